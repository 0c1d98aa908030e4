/*
 * Fetches coded lookup lists and hazard codes from the business layer. Each GetCodeList overload
 * creates a fresh CodedBL, keeps it in objCodedBL, resets objViolations and returns what
 * CodedBL.GetCodedList gives back; the overloads differ only in where the jurisdiction and
 * location come from.
 */
using MvvmCross;

using RemoteInspection.BL;
using RemoteInspection.Objects;
using RemoteInspection.WSInterface;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public partial class CodedVM
    {        
        public CodedList CodeList { get; set; }
        public Hazards objHazard { get; set; }
        public RemoteInspection.BL.CodedBL objCodedBL;        
        public Violations objViolations { get; set; }
        public bool DroidExists { get; set; } = false;
        /// <summary>
        /// Passes the caller's location ID through, while the two-argument overload calls CodedBL
        /// without one.
        /// </summary>
        public CodedList GetCodeList(string CodedValue, string jurisID,int locationid)
        {
            CodedList codedlist;
            try
            {
                objViolations = new Violations();               
                objCodedBL = new CodedBL();
                codedlist = objCodedBL.GetCodedList(CodedValue, jurisID,locationid);
            }
            finally { }
            return codedlist;
        }
        public CodedList GetCodeList(string CodedValue, string jurisID)
        {
            CodedList codedlist;
            try
            {
                objViolations = new Violations();
                objCodedBL = new CodedBL();
                codedlist = objCodedBL.GetCodedList(CodedValue, jurisID);
            }
            finally { }
            return codedlist;
        }
        /// <summary>
        /// Uses the selected registration's jurisdiction and a location of 0.
        /// </summary>
        public CodedList GetCodeList(string CodedValue)
        {
            CodedList codedlist;
            try
            {
               int LocationId = 0;
                objViolations = new Violations();
                objCodedBL = new CodedBL();
                codedlist = objCodedBL.GetCodedList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID, LocationId);
            }
            finally { }
            return codedlist;
        }

        /// <summary>
        /// Unlike the GetCodeList overloads, this uses a temporary CodedBL and leaves objCodedBL
        /// unchanged.
        /// </summary>
        public CodedList GetHazardsCodeList(string BusinessType, string JurisID)
        {
            return new CodedBL().GetHazardsCodeList(BusinessType, JurisID);
        }
    }
}
