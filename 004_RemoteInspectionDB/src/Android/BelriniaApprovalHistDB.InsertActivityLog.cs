using System;
using ZENDATRO.Global.Helper;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        /// <summary>
        /// Saves a new history row with its own DALUtil and returns the counter value taken for it.
        /// </summary>
        public long InsertDeviceApprovalHistActivityLog(ZENDATRO.Phoenix.Object.Inspection.BelriniaApprovalHist objBelriniaApprovalHist)
        {
            // Stays at long.MinValue unless the counter call succeeds.
            long mActivityId = long.MinValue;

            DALUtil objDAL = new DALUtil();
            DALParamList objDbParamList = new DALParamList();

            try
            {
                // The counter value for the row's JurisID is written into ApprovalHistID and also
                // returned; ApprovalID is still taken from the object as given.
                mActivityId = objBelriniaApprovalHist.ApprovalHistID = ZENDATROCounter.GetCounterID(objBelriniaApprovalHist.JurisID,  ref objDAL);

                // The counter must run before this list is built, so the new ApprovalHistID is the one
                // that gets saved.
                objDbParamList.Add("ApprovalHistID", objBelriniaApprovalHist.ApprovalHistID, objBelriniaApprovalHist.ApprovalHistIDIsNull);
                objDbParamList.Add("ApprovalID", objBelriniaApprovalHist.ApprovalID, objBelriniaApprovalHist.ApprovalIDIsNull);
                objDbParamList.Add("JurisID", objBelriniaApprovalHist.JurisID, objBelriniaApprovalHist.JurisIDIsNull);
                objDbParamList.Add("RecType", objBelriniaApprovalHist.RecType, objBelriniaApprovalHist.RecTypeIsNull);
                objDbParamList.Add("RejCount", objBelriniaApprovalHist.RejCount, objBelriniaApprovalHist.RejCountIsNull);
                objDbParamList.Add("RejCode", objBelriniaApprovalHist.RejCode, objBelriniaApprovalHist.RejCodeIsNull);
                objDbParamList.Add("RejDttm", objBelriniaApprovalHist.RejDttm, objBelriniaApprovalHist.RejDttmIsNull);
                objDbParamList.Add("RejComments", objBelriniaApprovalHist.RejComments, objBelriniaApprovalHist.RejCommentsIsNull);
                objDbParamList.Add("CreatedPFID", objBelriniaApprovalHist.CreatedPFID, objBelriniaApprovalHist.CreatedPFIDIsNull);
                objDbParamList.Add("CreatedDttm", objBelriniaApprovalHist.CreatedDttm, objBelriniaApprovalHist.CreatedDttmIsNull);
                objDbParamList.Add("SvrPFID", objBelriniaApprovalHist.SvrPFID, objBelriniaApprovalHist.SvrPFIDIsNull);
                objDbParamList.Add("SvrDiv", objBelriniaApprovalHist.SvrDiv, objBelriniaApprovalHist.SvrDivIsNull);
                objDbParamList.Add("SvrSec", objBelriniaApprovalHist.SvrSec, objBelriniaApprovalHist.SvrSecIsNull);
                objDbParamList.Add("SvrSquad", objBelriniaApprovalHist.SvrSquad, objBelriniaApprovalHist.SvrSquadIsNull);
                objDbParamList.Add("PFID", objBelriniaApprovalHist.PFID, objBelriniaApprovalHist.PFIDIsNull);
                objDbParamList.Add("IsSystem", objBelriniaApprovalHist.IsSystem, objBelriniaApprovalHist.IsSystemIsNull);

                // Uses the same DALUtil as the counter call.
                objDAL.Insert("BelriniaApprovalHist", objDbParamList);
            }
            catch (ZENDATROException ex)
            {
                // Only ZENDATROException is caught here; any other exception passes straight to the
                // caller.
                throw ex;
            }
            finally
            {
                objDbParamList = null;
                objBelriniaApprovalHist = null;
            }

            // For example, if the counter hands out 42, ApprovalHistID is set to 42 and 42 is
            // returned.
            return mActivityId;
        }
    }
}
