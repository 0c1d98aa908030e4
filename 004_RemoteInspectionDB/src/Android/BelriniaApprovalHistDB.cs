/*
 * Holds the constructor and the plain Insert for BelriniaApprovalHist. Insert copies all sixteen
 * fields of the given object, each with its IsNull flag, into a parameter list and hands it to the
 * caller's DALUtil. Nothing here assigns ApprovalHistID, so the caller must set the key before
 * calling.
 */
using System;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        /// <summary>
        /// The constructor sets nothing up; each method builds its own lists on each call.
        /// </summary>
        public BelriniaApprovalHistDB()
        {
        }
        /// <summary>
        /// Saves one row into BelriniaApprovalHist through the caller's DALUtil, so the write joins
        /// whatever connection or transaction that object carries.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApprovalHist objBelriniaApprovalHist)
        {
            DALParamList objDbParamList = new DALParamList();

            try
            {
                // ApprovalHistID is written exactly as given, so a duplicate or unset key reaches
                // the insert unchanged.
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

                // The parameter names must match the BelriniaApprovalHist column names exactly, since
                // they are passed straight to the DAL insert.
                objDAL.Insert("BelriniaApprovalHist", objDbParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaApprovalHist = null;
                objDbParamList = null;
            }
        }
    }
}
