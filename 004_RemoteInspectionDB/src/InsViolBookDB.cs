/*
 * Maps rows of the InsViolBook table to InsViolBook objects through the DALUtil layer. Insert,
 * Update and Delete build parameter and where lists and pass them to a DALUtil that the caller
 * supplies by ref, while the read methods each create their own DALUtil, get an IDataReader and
 * copy columns into new objects by ordinal position. Every method catches exceptions only to throw
 * them again. The three list-style readers select only rows with IsActive=1 ordered by SortSeqNo,
 * and two of them take the name from CustomBookName ahead of BookName. A reader is closed here
 * only when the DALUtil reports UseGlobalConnection.
 */
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; the write methods depend only
    /// on the DALUtil passed in.
    /// </summary>
    public class InsViolBookDB
    {
        /// <summary>
        /// Inserts one row built from every property of the object, plus audit columns whose times
        /// come from the local clock rather than the object.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsViolBook objInsViolBook)
        {
            try
            {
                DALParamList objParams = new DALParamList();

                // Each column is added with its value and the object's matching IsNull flag, so
                // the DAL receives both what to write and whether the property counts as null.
                objParams.Add("ViolBookID", objInsViolBook.ViolBookID, objInsViolBook.ViolBookIDIsNull);
                objParams.Add("JurisID", objInsViolBook.JurisID, objInsViolBook.JurisIDIsNull);
                objParams.Add("BookName", objInsViolBook.BookName, objInsViolBook.BookNameIsNull);
                objParams.Add("State", objInsViolBook.State, objInsViolBook.StateIsNull);
                objParams.Add("SortSeqNo", objInsViolBook.SortSeqNo, objInsViolBook.SortSeqNoIsNull);
                objParams.Add("BaseCode", objInsViolBook.BaseCode, objInsViolBook.BaseCodeIsNull);
                objParams.Add("ParsingHint", objInsViolBook.ParsingHint, objInsViolBook.ParsingHintIsNull);
                // The two date columns from the object pass DALDBType.DateTime explicitly; the
                // other columns are added without a type argument.
                objParams.Add("VersionDttm", objInsViolBook.VersionDttm, objInsViolBook.VersionDttmIsNull, DALDBType.DateTime);
                objParams.Add("Version", objInsViolBook.Version, objInsViolBook.VersionIsNull);
                objParams.Add("IsActive", objInsViolBook.IsActive, objInsViolBook.IsActiveIsNull);
                objParams.Add("InActiveDttm", objInsViolBook.InActiveDttm, objInsViolBook.InActiveDttmIsNull, DALDBType.DateTime);
                objParams.Add("Custom1", objInsViolBook.Custom1, objInsViolBook.Custom1IsNull);
                objParams.Add("Custom2", objInsViolBook.Custom2, objInsViolBook.Custom2IsNull);
                objParams.Add("Custom3", objInsViolBook.Custom3, objInsViolBook.Custom3IsNull);
                // The PFID audit columns are added without an IsNull flag, so whatever the object
                // holds is passed as it stands.
                objParams.Add("CreatedPFID", objInsViolBook.CreatedPFID);
                // DateTime.Now is called separately for CreatedDttm and ModifiedDttm, so the two
                // stamps can differ by a few ticks on the same insert.
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsViolBook.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDAL.Insert("InsViolBook", objParams);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes every editable column back to the row whose ViolBookID equals the object's
        /// ViolBookID; the caller's DALUtil carries out the update.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsViolBook objInsViolBook)
        {
            try
            {
                DALParamList objParams = new DALParamList();

                // ViolBookID is set to the same value used in the where clause below, so this call
                // does not move a row to a new key.
                objParams.Add("ViolBookID", objInsViolBook.ViolBookID, objInsViolBook.ViolBookIDIsNull);
                objParams.Add("JurisID", objInsViolBook.JurisID, objInsViolBook.JurisIDIsNull);
                objParams.Add("BookName", objInsViolBook.BookName, objInsViolBook.BookNameIsNull);
                objParams.Add("State", objInsViolBook.State, objInsViolBook.StateIsNull);
                objParams.Add("SortSeqNo", objInsViolBook.SortSeqNo, objInsViolBook.SortSeqNoIsNull);
                objParams.Add("BaseCode", objInsViolBook.BaseCode, objInsViolBook.BaseCodeIsNull);
                objParams.Add("ParsingHint", objInsViolBook.ParsingHint, objInsViolBook.ParsingHintIsNull);
                objParams.Add("VersionDttm", objInsViolBook.VersionDttm, objInsViolBook.VersionDttmIsNull, DALDBType.DateTime);
                objParams.Add("Version", objInsViolBook.Version, objInsViolBook.VersionIsNull);
                objParams.Add("IsActive", objInsViolBook.IsActive, objInsViolBook.IsActiveIsNull);
                objParams.Add("InActiveDttm", objInsViolBook.InActiveDttm, objInsViolBook.InActiveDttmIsNull, DALDBType.DateTime);
                objParams.Add("Custom1", objInsViolBook.Custom1, objInsViolBook.Custom1IsNull);
                objParams.Add("Custom2", objInsViolBook.Custom2, objInsViolBook.Custom2IsNull);
                objParams.Add("Custom3", objInsViolBook.Custom3, objInsViolBook.Custom3IsNull);

                // CreatedPFID and CreatedDttm are left out of this list, so an update passes no
                // value for them; only the Modified pair is refreshed.
                objParams.Add("ModifiedPFID", objInsViolBook.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                DALWhereList objWhere = new DALWhereList();
                // The filter is a single equality on ViolBookID, so at most the rows carrying that
                // ID are touched.
                objWhere.Add("ViolBookID", Belrinia.Global.Device.DAL.Operator.EQ, objInsViolBook.ViolBookID);

                objDAL.Update("InsViolBook", objParams, objWhere);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes rows whose ViolBookID matches; the method returns nothing, so the caller cannot
        /// tell from here whether any row existed.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ViolBookID)
        {
            try
            {
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("ViolBookID", Belrinia.Global.Device.DAL.Operator.EQ, ViolBookID);

                objDAL.Delete("InsViolBook", objWhere);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads one row by ViolBookID into a new object, or returns null when the reader is null
        /// or yields no row.
        /// </summary>
        public InsViolBook Select(long ViolBookID)
        {
            // The order of names in this string fixes the ordinals read below (0 is ViolBookID, 17
            // is ModifiedDttm); adding or reordering a column means shifting every index after it.
            string strColumns = "ViolBookID, JurisID, BookName, State, SortSeqNo, BaseCode, ParsingHint, VersionDttm, Version, IsActive, InActiveDttm, Custom1, Custom2, Custom3, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm";
            IDataReader objReader = null;
            // Stays null unless a row is read, and that null is what the caller receives for an
            // unknown ID.
            InsViolBook objInsViolBook = null;

            try
            {
                // A fresh DALUtil is created here instead of taking one from the caller, unlike
                // the write methods.
                DALUtil objDAL = new DALUtil();

                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("ViolBookID", Belrinia.Global.Device.DAL.Operator.EQ, ViolBookID);

                objReader = objDAL.GetCursor("InsViolBook", strColumns, objWhere);

                if (objReader != null)
                {
                    // Only the first row is read; any further rows for the same ID are ignored.
                    if (objReader.Read())
                    {
                        objInsViolBook = new InsViolBook();

                        // Each column is guarded by IsDBNull, so a database null leaves the
                        // property at whatever a new InsViolBook holds.
                        if (!objReader.IsDBNull(0))
                            objInsViolBook.ViolBookID = objReader.GetInt64(0);

                        if (!objReader.IsDBNull(1))
                            objInsViolBook.JurisID = objReader.GetInt32(1);

                        if (!objReader.IsDBNull(2))
                            objInsViolBook.BookName = objReader.GetString(2);

                        if (!objReader.IsDBNull(3))
                            objInsViolBook.State = objReader.GetString(3);

                        // SortSeqNo and IsActive are read with GetInt16, JurisID with GetInt32 and
                        // the ID columns with GetInt64; these typed getters must agree with the
                        // column types the provider reports.
                        if (!objReader.IsDBNull(4))
                            objInsViolBook.SortSeqNo = objReader.GetInt16(4);

                        if (!objReader.IsDBNull(5))
                            objInsViolBook.BaseCode = objReader.GetString(5);

                        if (!objReader.IsDBNull(6))
                            objInsViolBook.ParsingHint = objReader.GetString(6);

                        if (!objReader.IsDBNull(7))
                            objInsViolBook.VersionDttm = objReader.GetDateTime(7);

                        if (!objReader.IsDBNull(8))
                            objInsViolBook.Version = objReader.GetString(8);

                        if (!objReader.IsDBNull(9))
                            objInsViolBook.IsActive = objReader.GetInt16(9);

                        if (!objReader.IsDBNull(10))
                            objInsViolBook.InActiveDttm = objReader.GetDateTime(10);

                        if (!objReader.IsDBNull(11))
                            objInsViolBook.Custom1 = objReader.GetString(11);

                        if (!objReader.IsDBNull(12))
                            objInsViolBook.Custom2 = objReader.GetString(12);

                        if (!objReader.IsDBNull(13))
                            objInsViolBook.Custom3 = objReader.GetString(13);

                        if (!objReader.IsDBNull(14))
                            objInsViolBook.CreatedPFID = objReader.GetInt64(14);

                        if (!objReader.IsDBNull(15))
                            objInsViolBook.CreatedDttm = objReader.GetDateTime(15);

                        if (!objReader.IsDBNull(16))
                            objInsViolBook.ModifiedPFID = objReader.GetInt64(16);

                        if (!objReader.IsDBNull(17))
                            objInsViolBook.ModifiedDttm = objReader.GetDateTime(17);

                    }
                }

                // The reader is closed here only under a global connection and only if still open.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed)
                    objReader.Close();
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsViolBook;
        }

        /// <summary>
        /// Returns ID and name pairs for the active books in SortSeqNo order; the list is created
        /// up front, so a null reader gives an empty list rather than null.
        /// </summary>
        public InsViolBookList GetInsViolBookName()
        {
            DALUtil objDAL = new DALUtil();
            InsViolBookList objInsViolBookList = new InsViolBookList();
            InsViolBook objInsViolBook = new InsViolBook();
            IDataReader objViolBookListData = null;
            string strSQL = "";

            try
            {
                // Only two columns are selected, so the objects returned carry just ViolBookID and
                // BookName and every other property keeps its default.
                strSQL = "Select ViolBookID,BookName from InsViolBook where IsActive=1 order by SortSeqNo";

                objViolBookListData = objDAL.GetCursor(strSQL);
                if (objViolBookListData != null)
                {
                    while (objViolBookListData.Read())
                    {
                        // A new object per row keeps list entries separate; reusing one instance
                        // would make every entry show the last row.
                        objInsViolBook = new InsViolBook();

                        if (!objViolBookListData.IsDBNull(0))
                            objInsViolBook.ViolBookID = objViolBookListData.GetInt64(0);

                        if (!objViolBookListData.IsDBNull(1))
                            objInsViolBook.BookName = objViolBookListData.GetString(1);

                        objInsViolBookList.Add(objInsViolBook);
                    }
                }
                // Same closing rule as Select: close only when the DALUtil uses the global
                // connection and the reader is open.
                if (objDAL.UseGlobalConnection && !objViolBookListData.IsClosed)
                    objViolBookListData.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsViolBookList;
        }

        /// <summary>
        /// Returns the first active book by SortSeqNo, with its ID and a name, or null when no row
        /// is read.
        /// </summary>
        public InsViolBook GetDefaultViolBookName()
        {
            DALUtil objDAL = new DALUtil();
            InsViolBook objInsViolBooks = null;
            IDataReader objReader = null;
            string strSQL = "";

            try
            {
                // Ordering by SortSeqNo and reading a single row makes the result the active book
                // with the lowest sort number; rows that tie on SortSeqNo have no defined order
                // here.
                strSQL = "Select ViolBookID,BookName,CustomBookName from InsViolBook where IsActive=1 order by SortSeqNo ";

                objReader = objDAL.GetCursor(strSQL);
                if ((objReader != null) && objReader.Read())
                {
                    objInsViolBooks = new InsViolBook();

                    // This method and GetInsViolBookList test columns with DALUtil.IsValueNull on
                    // GetValue instead of the reader's IsDBNull, and assign the property when that
                    // call returns true.
                    if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        objInsViolBooks.ViolBookID = objReader.GetInt64(0);

                    // CustomBookName (ordinal 2) is tested before BookName (ordinal 1); BookName
                    // is read only when the CustomBookName test returns false, so at most one of
                    // the two fills the property.
                    if(DALUtil.IsValueNull(objReader.GetValue(2)))
                        objInsViolBooks.BookName = objReader.GetString(2);
                    else if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        objInsViolBooks.BookName = objReader.GetString(1);
                }
                // Same conditional close as the other readers.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed)
                    objReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objInsViolBooks;
        }

        /// <summary>
        /// Loads every active book with all columns in SortSeqNo order, taking the name from
        /// CustomBookName ahead of BookName, and returns null instead of an empty list when the
        /// reader is null.
        /// </summary>
        public InsViolBookList GetInsViolBookList()
        {
            DALUtil objDal = new DALUtil();
            InsViolBookList objInsViolBookList = null;
            InsViolBook objInsViolBook = null;
            IDataReader objInsViolBookData = null;
            StringBuilder strBuilder = null;
            try
            {
                // Nineteen columns are selected, with CustomBookName appended at ordinal 18 after
                // ModifiedDttm, so the ordinals 0 to 17 match those in Select.
                strBuilder = new StringBuilder("Select ViolBookID, JurisID, BookName, State, SortSeqNo, BaseCode, ParsingHint, VersionDttm, Version, IsActive, InActiveDttm, Custom1, Custom2, Custom3, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm,CustomBookName from InsViolBook where IsActive=1 order by SortSeqNo");

                objInsViolBookData = objDal.GetCursor(strBuilder.ToString());
                if (objInsViolBookData != null)
                {
                    // The list exists only once a reader is returned, so callers must handle a
                    // null result here, unlike GetInsViolBookName.
                    objInsViolBookList = new InsViolBookList();
                    while (objInsViolBookData.Read())
                    {
                        objInsViolBook = new InsViolBook();

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(0)))
                            objInsViolBook.ViolBookID = objInsViolBookData.GetInt64(0);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(1)))
                            objInsViolBook.JurisID = objInsViolBookData.GetInt32(1);

                        // Same name precedence as GetDefaultViolBookName: ordinal 18
                        // (CustomBookName) is tried first and ordinal 2 (BookName) only when that
                        // test returns false.
                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(18)))
                            objInsViolBook.BookName = objInsViolBookData.GetString(18);
                        else if (DALUtil.IsValueNull(objInsViolBookData.GetValue(2)))
                            objInsViolBook.BookName = objInsViolBookData.GetString(2);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(3)))
                            objInsViolBook.State = objInsViolBookData.GetString(3);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(4)))
                            objInsViolBook.SortSeqNo = objInsViolBookData.GetInt16(4);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(5)))
                            objInsViolBook.BaseCode = objInsViolBookData.GetString(5);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(6)))
                            objInsViolBook.ParsingHint = objInsViolBookData.GetString(6);

                        // Date columns go through Convert.ToDateTime on GetValue rather than
                        // GetDateTime, so any value Convert can turn into a DateTime is accepted.
                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(7)))
                            objInsViolBook.VersionDttm = Convert.ToDateTime(objInsViolBookData.GetValue(7));

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(8)))
                            objInsViolBook.Version = objInsViolBookData.GetString(8);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(9)))
                            objInsViolBook.IsActive = objInsViolBookData.GetInt16(9);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(11)))
                            objInsViolBook.Custom1 = objInsViolBookData.GetString(11);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(12)))
                            objInsViolBook.Custom2 = objInsViolBookData.GetString(12);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(13)))
                            objInsViolBook.Custom3 = objInsViolBookData.GetString(13);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(14)))
                            objInsViolBook.CreatedPFID = objInsViolBookData.GetInt64(14);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(15)))
                            objInsViolBook.CreatedDttm = Convert.ToDateTime(objInsViolBookData.GetValue(15));

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(16)))
                            objInsViolBook.ModifiedPFID = objInsViolBookData.GetInt64(16);

                        if (DALUtil.IsValueNull(objInsViolBookData.GetValue(17)))
                            objInsViolBook.ModifiedDttm = Convert.ToDateTime(objInsViolBookData.GetValue(17));

                        // Each row's object is added once, so the list keeps the reader's
                        // SortSeqNo order.
                        objInsViolBookList.Add(objInsViolBook);
                    }
                }
                // The reader is closed only under a global connection and only if it is still
                // open, as in the other read methods.
                if (objDal.UseGlobalConnection && !objInsViolBookData.IsClosed)
                    objInsViolBookData.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block clears the local references whether the method returns or
                // throws; the list itself is still returned.
                strBuilder = null;
                objInsViolBook = null;
            }
            return objInsViolBookList;
        }
    }
}
