/*
 * Writes an edited activity-log entry back to BelriniaApprovalHist, replacing all sixteen columns
 * of the row whose ApprovalHistID matches the object's. It builds the same parameter and filter
 * lists as Update and runs on the caller's DALUtil, so it shares that object's connection state.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        // For editing the activity log
        public void DeviceUpdateApprovalHistLog(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.BelriniaApprovalHist objBelriniaApprovalHist)
        {
            DALParamList objDbParamList = new DALParamList();
            DALWhereList objDbCommandWhere = new DALWhereList();

            try
            {
                // These sixteen column names must stay in line with those used in Insert, Update
                // and Select, which use the same set.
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

                // The filter uses the object's own ApprovalHistID, the same value placed in the
                // SET list above, so the key of the edited row does not change.
                objDbCommandWhere.Add("ApprovalHistID", Operator.EQ, objBelriniaApprovalHist.ApprovalHistID);

                // If no row has this key, the update changes nothing.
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
                objDbParamList = null;
                objDbCommandWhere = null;
                objBelriniaApprovalHist = null;
            }
        }
    }
}
