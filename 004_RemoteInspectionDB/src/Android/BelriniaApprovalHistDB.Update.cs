/*
 * Overwrites all sixteen columns of one BelriniaApprovalHist row with the given object's values,
 * matched by its ApprovalHistID, through the caller's DALUtil. Each value is passed together with
 * its IsNull flag, and the DAL receives both. ApprovalHistID is in the SET list as well as the
 * filter, with the same value in each, so the key itself is not changed.
 */
using System;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApprovalHist objBelriniaApprovalHist)
        {
            // Both lists are built fresh for each call and are only passed to objDAL.Update.
            DALParamList objDbParamList = new DALParamList();
            DALWhereList objDbCommandWhere = new DALWhereList();

            try
            {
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

                // The key must be set on the object before the call; if it matches no row, the
                // update changes nothing.
                objDbCommandWhere.Add("ApprovalHistID", Operator.EQ, objBelriniaApprovalHist.ApprovalHistID);

                // Runs on the caller's DALUtil, so it takes part in whatever connection or
                // transaction that object holds.
                objDAL.Update("BelriniaApprovalHist", objDbParamList, objDbCommandWhere);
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
                objDbCommandWhere = null;
            }
        }
    }
}
