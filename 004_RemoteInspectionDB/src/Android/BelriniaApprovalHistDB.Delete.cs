/*
 * Removes the BelriniaApprovalHist row whose ApprovalHistID equals the given key, using the
 * caller's DALUtil so the delete shares that object's connection state.
 */
using System;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        public void Delete(ref DALUtil objDAL, long ApprovalHistID)
        {
            DALWhereList objDbCommandWhere = new DALWhereList();

            try
            {
                // The only condition is equality on ApprovalHistID, so only the rows carrying this
                // one key are removed.
                objDbCommandWhere.Add("ApprovalHistID", Operator.EQ, ApprovalHistID);

                objDAL.Delete("BelriniaApprovalHist", objDbCommandWhere);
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
                ApprovalHistID = long.MinValue;
                objDbCommandWhere = null;
            }
        }
    }
}
