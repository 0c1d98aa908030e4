/*
 * Maps inspection violation history records to and from the "InsViolHist" table through the
 * DALUtil data layer. Insert and Update pair each column with the object's value and its matching
 * IsNull flag in a DALParamList, then hand the list to the DAL. Update, Delete and Select find a
 * row by the pair ViolHistID and ViolationID. Search filters by ViolHistID alone, and
 * DeleteLatestViol by ViolationID and JurisID. Methods that change data use a DALUtil the caller
 * passes by ref, while Select and Search each create their own. The class keeps no state between
 * calls.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so every call builds its own parameter and where lists and one instance can
    /// serve any number of calls.
    /// </summary>
    public class InsViolHistDB
    {
        public InsViolHistDB()
        {

        }

        /// <summary>
        /// Writes one new row holding all 24 columns. Each column is paired with the object's
        /// IsNull flag for that column, except CreatedDttm, which this method stamps itself.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsViolHist objInsViolHist)
        {
            try
            {
                DALParamList dalPList = new DALParamList();
                dalPList.Add("ViolHistID",  objInsViolHist.ViolHistID, objInsViolHist.ViolHistIDIsNull);
                dalPList.Add("ViolationID",  objInsViolHist.ViolationID, objInsViolHist.ViolationIDIsNull);
                dalPList.Add("JurisID",  objInsViolHist.JurisID, objInsViolHist.JurisIDIsNull);
                dalPList.Add("SeqNo",  objInsViolHist.SeqNo, objInsViolHist.SeqNoIsNull);
                dalPList.Add("InsNo",  objInsViolHist.InsNo, objInsViolHist.InsNoIsNull);
                dalPList.Add("InsType",  objInsViolHist.InsType, objInsViolHist.InsTypeIsNull);
                dalPList.Add("RefID",  objInsViolHist.RefID, objInsViolHist.RefIDIsNull);
                dalPList.Add("ViolLocation",  objInsViolHist.ViolLocation, objInsViolHist.ViolLocationIsNull);
                dalPList.Add("Floor",  objInsViolHist.Floor, objInsViolHist.FloorIsNull);
                dalPList.Add("ViolSectID",  objInsViolHist.ViolSectID, objInsViolHist.ViolSectIDIsNull);
                dalPList.Add("ActRequired",  objInsViolHist.ActRequired, objInsViolHist.ActRequiredIsNull);
                dalPList.Add("IsAbated",  objInsViolHist.IsAbated, objInsViolHist.IsAbatedIsNull);
                // Both date columns, AbateDttm and InsDttm, pass DALDBType.DateTime explicitly,
                // while the other columns pass no type.
                dalPList.Add("AbateDttm",  objInsViolHist.AbateDttm, objInsViolHist.AbateDttmIsNull, DALDBType.DateTime);
                dalPList.Add("PenaltyAmt",  objInsViolHist.PenaltyAmt, objInsViolHist.PenaltyAmtIsNull);
                dalPList.Add("AddPenaltyAmt",  objInsViolHist.AddPenaltyAmt, objInsViolHist.AddPenaltyAmtIsNull);
                dalPList.Add("Reason",  objInsViolHist.Reason, objInsViolHist.ReasonIsNull);
                dalPList.Add("InsPFID",  objInsViolHist.InsPFID, objInsViolHist.InsPFIDIsNull);
                dalPList.Add("InsDttm",  objInsViolHist.InsDttm, objInsViolHist.InsDttmIsNull, DALDBType.DateTime);
                dalPList.Add("CreatedPFID",  objInsViolHist.CreatedPFID, objInsViolHist.CreatedPFIDIsNull);
                // CreatedDttm comes from DateTime.Now, the local clock of this machine, so any
                // CreatedDttm set on the object is ignored on insert.
                dalPList.Add("CreatedDttm",  DateTime.Now, DALDBType.DateTime, 0);
                dalPList.Add("Custom1",  objInsViolHist.Custom1, objInsViolHist.Custom1IsNull);
                dalPList.Add("Custom2",  objInsViolHist.Custom2, objInsViolHist.Custom2IsNull);
                dalPList.Add("InsDueID",  objInsViolHist.InsDueID, objInsViolHist.InsDueIDIsNull);
                dalPList.Add("InsSysType",  objInsViolHist.InsSysType, objInsViolHist.InsSysTypeIsNull);
                // The same 24 column names appear in Select's Fields list, so a column added here
                // must also be added there and read at the next ordinal.
                objDAL.Insert("InsViolHist", dalPList);
            }
            catch (Belrinia.Global.Device.ZENDATROException k)
            {
                throw k;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Rewrites a row in place. It sends the same columns as Insert except CreatedPFID and
        /// CreatedDttm, so Update never changes the creation stamps.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsViolHist objInsViolHist)
        {
            try
            {
                DALParamList dalPList = new DALParamList();
                // The two key columns are in the SET list as well as the where list, with the same
                // values, so they are written back unchanged.
                dalPList.Add("ViolHistID",  objInsViolHist.ViolHistID, objInsViolHist.ViolHistIDIsNull);
                dalPList.Add("ViolationID",  objInsViolHist.ViolationID, objInsViolHist.ViolationIDIsNull);
                dalPList.Add("JurisID",  objInsViolHist.JurisID, objInsViolHist.JurisIDIsNull);
                dalPList.Add("SeqNo",  objInsViolHist.SeqNo, objInsViolHist.SeqNoIsNull);
                dalPList.Add("InsNo",  objInsViolHist.InsNo, objInsViolHist.InsNoIsNull);
                dalPList.Add("InsType",  objInsViolHist.InsType, objInsViolHist.InsTypeIsNull);
                dalPList.Add("RefID",  objInsViolHist.RefID, objInsViolHist.RefIDIsNull);
                dalPList.Add("ViolLocation",  objInsViolHist.ViolLocation, objInsViolHist.ViolLocationIsNull);
                dalPList.Add("Floor",  objInsViolHist.Floor, objInsViolHist.FloorIsNull);
                dalPList.Add("ViolSectID",  objInsViolHist.ViolSectID, objInsViolHist.ViolSectIDIsNull);
                dalPList.Add("ActRequired",  objInsViolHist.ActRequired, objInsViolHist.ActRequiredIsNull);
                dalPList.Add("IsAbated",  objInsViolHist.IsAbated, objInsViolHist.IsAbatedIsNull);
                dalPList.Add("AbateDttm",  objInsViolHist.AbateDttm, objInsViolHist.AbateDttmIsNull, DALDBType.DateTime);
                dalPList.Add("PenaltyAmt",  objInsViolHist.PenaltyAmt, objInsViolHist.PenaltyAmtIsNull);
                dalPList.Add("AddPenaltyAmt",  objInsViolHist.AddPenaltyAmt, objInsViolHist.AddPenaltyAmtIsNull);
                dalPList.Add("Reason",  objInsViolHist.Reason, objInsViolHist.ReasonIsNull);
                dalPList.Add("InsPFID",  objInsViolHist.InsPFID, objInsViolHist.InsPFIDIsNull);
                dalPList.Add("InsDttm",  objInsViolHist.InsDttm, objInsViolHist.InsDttmIsNull, DALDBType.DateTime);
                dalPList.Add("Custom1",  objInsViolHist.Custom1, objInsViolHist.Custom1IsNull);
                dalPList.Add("Custom2",  objInsViolHist.Custom2, objInsViolHist.Custom2IsNull);
                dalPList.Add("InsDueID",  objInsViolHist.InsDueID, objInsViolHist.InsDueIDIsNull);
                dalPList.Add("InsSysType",  objInsViolHist.InsSysType, objInsViolHist.InsSysTypeIsNull);
                // Matches on both IDs, so only the row with this exact ViolHistID and ViolationID
                // pair is updated. With ViolHistID 10 and ViolationID 55, a row with ViolHistID 10
                // and ViolationID 56 is left alone.
                DALWhereList dalWList = new DALWhereList();
                dalWList.Add("ViolHistID",   Belrinia.Global.Device.DAL.Operator.EQ,  objInsViolHist.ViolHistID);
                dalWList.Add("ViolationID",   Belrinia.Global.Device.DAL.Operator.EQ,  objInsViolHist.ViolationID);
                objDAL.Update("InsViolHist", dalPList, dalWList);
            }
            catch (Belrinia.Global.Device.ZENDATROException k)
            {
                throw k;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Removes the rows whose ViolHistID and ViolationID both equal the given values. This is
        /// the same key pair that Update and Select use.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ViolHistID, long ViolationID)
        {
            try
            {
                DALWhereList dalWList = new DALWhereList();
                dalWList.Add("ViolHistID",   Belrinia.Global.Device.DAL.Operator.EQ,  ViolHistID);
                dalWList.Add("ViolationID",   Belrinia.Global.Device.DAL.Operator.EQ,  ViolationID);
                objDAL.Delete("InsViolHist", dalWList);
            }
            catch (Belrinia.Global.Device.ZENDATROException k)
            {
                throw k;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads one row by its key pair into a new object. It returns null when the DAL gives no
        /// reader or the query finds no row.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolHist Select(long ViolHistID, long ViolationID)
        {
            // The order here sets the ordinals 0 to 23 used below. Reordering or inserting a
            // column means shifting every index after it.
            string Fields = "ViolHistID, ViolationID, JurisID, SeqNo, InsNo, InsType, RefID, ViolLocation, Floor, ViolSectID, ActRequired, IsAbated, AbateDttm, PenaltyAmt, AddPenaltyAmt, Reason, InsPFID, InsDttm, CreatedPFID, CreatedDttm, Custom1, Custom2, InsDueID,InsSysType";
            IDataReader dbReader = null;
            ZENDATRO.Phoenix.Object.Inspection.InsViolHist objInsViolHist = null;
            try
            {
                // Creates its own DALUtil rather than taking one from the caller. Its
                // UseGlobalConnection setting decides where the reader is closed.
                DALUtil objDAL = new DALUtil();
                DALWhereList dalWList = new DALWhereList();
                dalWList.Add("ViolHistID",   Belrinia.Global.Device.DAL.Operator.EQ,  ViolHistID);
                dalWList.Add("ViolationID",   Belrinia.Global.Device.DAL.Operator.EQ,  ViolationID);
                dbReader = objDAL.GetCursor("InsViolHist", Fields, dalWList);
                if (dbReader != null)
                {
                    // Only the first row is read. The key pair is expected to match at most one
                    // row, and any further rows are ignored.
                    if (dbReader.Read())
                    {
                        objInsViolHist = new ZENDATRO.Phoenix.Object.Inspection.InsViolHist();
                        // A NULL column leaves the matching property as the new object's default,
                        // since the setter is skipped.
                        if (!dbReader.IsDBNull(0))
                            objInsViolHist.ViolHistID = dbReader.GetInt64(0);
                        if (!dbReader.IsDBNull(1))
                            objInsViolHist.ViolationID = dbReader.GetInt64(1);
                        if (!dbReader.IsDBNull(2))
                            objInsViolHist.JurisID = dbReader.GetInt32(2);
                        // The typed getters must match the column types the provider returns.
                        // SeqNo and IsAbated are read as Int16, JurisID and InsSysType as Int32,
                        // and the money columns as Decimal.
                        if (!dbReader.IsDBNull(3))
                            objInsViolHist.SeqNo = dbReader.GetInt16(3);
                        if (!dbReader.IsDBNull(4))
                            objInsViolHist.InsNo = dbReader.GetInt64(4);
                        if (!dbReader.IsDBNull(5))
                            objInsViolHist.InsType = dbReader.GetString(5);
                        if (!dbReader.IsDBNull(6))
                            objInsViolHist.RefID = dbReader.GetInt64(6);
                        if (!dbReader.IsDBNull(7))
                            objInsViolHist.ViolLocation = dbReader.GetString(7);
                        if (!dbReader.IsDBNull(8))
                            objInsViolHist.Floor = dbReader.GetString(8);
                        if (!dbReader.IsDBNull(9))
                            objInsViolHist.ViolSectID = dbReader.GetInt64(9);
                        if (!dbReader.IsDBNull(10))
                            objInsViolHist.ActRequired = dbReader.GetString(10);
                        if (!dbReader.IsDBNull(11))
                            objInsViolHist.IsAbated = dbReader.GetInt16(11);
                        if (!dbReader.IsDBNull(12))
                            objInsViolHist.AbateDttm = dbReader.GetDateTime(12);
                        if (!dbReader.IsDBNull(13))
                            objInsViolHist.PenaltyAmt = dbReader.GetDecimal(13);
                        if (!dbReader.IsDBNull(14))
                            objInsViolHist.AddPenaltyAmt = dbReader.GetDecimal(14);
                        if (!dbReader.IsDBNull(15))
                            objInsViolHist.Reason = dbReader.GetString(15);
                        if (!dbReader.IsDBNull(16))
                            objInsViolHist.InsPFID = dbReader.GetInt64(16);
                        if (!dbReader.IsDBNull(17))
                            objInsViolHist.InsDttm = dbReader.GetDateTime(17);
                        if (!dbReader.IsDBNull(18))
                            objInsViolHist.CreatedPFID = dbReader.GetInt64(18);
                        if (!dbReader.IsDBNull(19))
                            objInsViolHist.CreatedDttm = dbReader.GetDateTime(19);
                        if (!dbReader.IsDBNull(20))
                            objInsViolHist.Custom1 = dbReader.GetString(20);
                        if (!dbReader.IsDBNull(21))
                            objInsViolHist.Custom2 = dbReader.GetString(21);
                        if (!dbReader.IsDBNull(22))
                            objInsViolHist.InsDueID = dbReader.GetInt64(22);
                        if (!dbReader.IsDBNull(23))
                            objInsViolHist.InsSysType = dbReader.GetInt32(23);
                    }
                }
                // The reader is closed here only when the DAL shares a global connection.
                // Otherwise it is closed by the finally block below.
                if (objDAL.UseGlobalConnection && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException k)
            {
                throw k;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the reader whenever it is still open, including when an exception left it
                // open. This also covers the case the block above skips when UseGlobalConnection
                // is false.
                if (dbReader != null && !dbReader.IsClosed)
                {
                    dbReader.Close();
                }
            }
            // Returned after the finally block, so the caller receives a fully filled object and
            // never an open reader.
            return objInsViolHist;
        }

        /// <summary>
        /// Returns an open reader for every row with this ViolHistID. That can be several rows, one
        /// per ViolationID. Nothing here closes the reader, so closing it falls to the caller.
        /// </summary>
        public IDataReader Search(long ViolHistID)
        {
            // Lists 18 columns, stopping at InsDttm. CreatedPFID, CreatedDttm, Custom1, Custom2,
            // InsDueID and InsSysType are not returned, so readers of this cursor must not ask for
            // ordinals above 17.
            string Fields = "ViolHistID, ViolationID, JurisID, SeqNo, InsNo, InsType, RefID, ViolLocation, Floor, ViolSectID, ActRequired, IsAbated, AbateDttm, PenaltyAmt, AddPenaltyAmt, Reason, InsPFID, InsDttm";
            DALUtil objDAL = new DALUtil();
            DALWhereList dalWList = new DALWhereList();
            dalWList.Add("ViolHistID",   Belrinia.Global.Device.DAL.Operator.EQ,  ViolHistID);
            return objDAL.GetCursor("InsViolHist", Fields, dalWList);
        }

        /// <summary>
        /// Deletes every history row for the violation InsViolID within JurisID, whatever its
        /// ViolHistID. It uses raw SQL text rather than a DALWhereList, unlike Delete.
        /// </summary>
        public void DeleteLatestViol(ref DALUtil objDAL, int JurisID, long InsViolID)
        {
            try
            {
                string Q = "";

                // Both values are numbers, so the text holds only their digits and any minus sign.
                // For example, JurisID 7 and InsViolID 1234 give "Delete from InsViolHist where
                // ViolationID = 1234 AND JurisID = 7".
                Q = "Delete from InsViolHist where ViolationID = " + InsViolID.ToString() +
                    " AND JurisID = " + JurisID.ToString();
                // The statement runs through GetUniq on the caller's DALUtil, and its return value
                // is discarded.
                objDAL.GetUniq(Q);
            }
            catch (Belrinia.Global.Device.ZENDATROException k)
            {
                // On a ZENDATROException the DAL work is aborted before rethrowing. Other exceptions
                // are rethrown without calling Abort.
                objDAL.Abort();
                throw k;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
