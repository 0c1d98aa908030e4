/*
 * Reads one BelriniaApprovalHist row by ApprovalHistID and maps it into a new object, returning
 * null when no row matches. The column list fixes the ordinal positions used by the reader's typed
 * getters, so the list order and the index passed to each getter must stay in step. Unlike the
 * other methods of this class, it creates its own DALUtil rather than taking one by ref, so it
 * does not share a caller's connection state. Only the first row the cursor yields is read.
 */
using System;
using System.Text;
using System.Data;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;

using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.DB.Android
{
    public partial class BelriniaApprovalHistDB
    {
        //
        // Gets the record based on primary key columns. 
        // 
        public BelriniaApprovalHist Select(long ApprovalHistID)
        {
            // Sixteen columns, at ordinals 0 to 15; adding a column anywhere but the end shifts
            // every index used below.
            StringBuilder SELECT_COLUMN = new StringBuilder("ApprovalHistID  , ApprovalID, JurisID " +
                                                                   ", RecType " +
                                                                   ", RejCount, RejCode " +
                                                                   ", RejDttm " +
                                                                   ", RejComments " +
                                                                   ", CreatedPFID " +
                                                                   ", CreatedDttm " +
                                                                   ", SvrPFID " +
                                                                   ", SvrDiv " +
                                                                   ", SvrSec " +
                                                                   ", SvrSquad " +
                                                                   ", PFID " +
                                                                   ", IsSystem");

            IDataReader objReader = null;
            // Stays null unless a row is read, which is how a caller sees that the key was not
            // found.
            BelriniaApprovalHist objpnxapprovalhist = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList objDbWhereList = new DALWhereList();

                objDbWhereList.Add("ApprovalHistID", Operator.EQ, ApprovalHistID);

                objReader = objDAL.GetCursor("BelriniaApprovalHist", SELECT_COLUMN.ToString(), objDbWhereList);

                // Read is called once, so if several rows carried this key only the first would be
                // mapped.
                if (objReader != null && objReader.Read())
                {
                    objpnxapprovalhist = new BelriniaApprovalHist();

                    // Columns that are null in the database are skipped, so those properties keep
                    // whatever default a new BelriniaApprovalHist has.
                    if (!objReader.IsDBNull(0))
                        objpnxapprovalhist.ApprovalHistID = objReader.GetInt64(0);

                    if (!objReader.IsDBNull(1))
                        objpnxapprovalhist.ApprovalID = objReader.GetInt64(1);

                    // Each getter must match the column's stored type: JurisID is read as 32-bit,
                    // RejCount and IsSystem as 16-bit, and the ID and PFID columns as 64-bit.
                    if (!objReader.IsDBNull(2))
                        objpnxapprovalhist.JurisID = objReader.GetInt32(2);

                    if (!objReader.IsDBNull(3))
                        objpnxapprovalhist.RecType = objReader.GetString(3);

                    if (!objReader.IsDBNull(4))
                        objpnxapprovalhist.RejCount = objReader.GetInt16(4);

                    if (!objReader.IsDBNull(5))
                        objpnxapprovalhist.RejCode = objReader.GetString(5);

                    if (!objReader.IsDBNull(6))
                        objpnxapprovalhist.RejDttm = objReader.GetDateTime(6);

                    if (!objReader.IsDBNull(7))
                        objpnxapprovalhist.RejComments = objReader.GetString(7);

                    if (!objReader.IsDBNull(8))
                        objpnxapprovalhist.CreatedPFID = objReader.GetInt64(8);

                    if (!objReader.IsDBNull(9))
                        objpnxapprovalhist.CreatedDttm = objReader.GetDateTime(9);

                    if (!objReader.IsDBNull(10))
                        objpnxapprovalhist.SvrPFID = objReader.GetInt64(10);

                    if (!objReader.IsDBNull(11))
                        objpnxapprovalhist.SvrDiv = objReader.GetString(11);

                    if (!objReader.IsDBNull(12))
                        objpnxapprovalhist.SvrSec = objReader.GetString(12);

                    if (!objReader.IsDBNull(13))
                        objpnxapprovalhist.SvrSquad = objReader.GetString(13);

                    if (!objReader.IsDBNull(14))
                        objpnxapprovalhist.PFID = objReader.GetInt64(14);

                    if (!objReader.IsDBNull(15))
                        objpnxapprovalhist.IsSystem = objReader.GetInt16(15);

                }

                // Closing here releases the cursor before the object is handed back.
                if (!objReader.IsClosed)
                    objReader.Close();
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
                SELECT_COLUMN = null;
                ApprovalHistID = long.MinValue;
            }

            // Holds the mapped object, or null when the key matched no row.
            return objpnxapprovalhist;
        }

    }
}
