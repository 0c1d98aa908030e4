/*
 * Reads and writes rows of the ZENDATROImageStore table, copying columns to and from
 * ZENDATROImageStore objects by position. Writers either fill a DALParamList or DALWhereList and
 * hand it to a DALUtil the caller supplies, or build SQL text and run it through Execute. Readers
 * open a reader with GetCursor and copy each column into a new object. When the object has no
 * ImgID, the device-side inserts first take one from ZENDATROCounter on that same DALUtil, so the
 * counter call and the insert share the caller's connection. Lookups go by ImgID or by RefID, and
 * most device queries also filter on DeviceDB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;
using RemoteInspection.DB;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Data access for the ZENDATROImageStore table. Each row is an image tied to a parent record
    /// through RefID, and DeviceDB marks rows written on the device. Methods that take a ref
    /// DALUtil run on the caller's connection, so they join whatever transaction the caller holds.
    /// Methods without one open their own DALUtil.
    /// </summary>
    public class ZENDATROImageStoreDB
    {
        public ZENDATROImageStoreDB()
        {
        }

        /// <summary>
        /// Writes one new row with the ImgID already on the object. Unlike DeviceInsert, it never
        /// takes an ID from the counter, so the caller must set a unique ImgID before calling. Each
        /// column is passed with the object's matching IsNull flag next to its value.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALParamList dbParam = new DALParamList();
                dbParam.Add("ImgID", objZENDATROImageStore.ImgID, objZENDATROImageStore.ImgIDIsNull);
                dbParam.Add("JurisID", objZENDATROImageStore.JurisID, objZENDATROImageStore.JurisIDIsNull);
                dbParam.Add("IsActive", objZENDATROImageStore.IsActive, objZENDATROImageStore.IsActiveIsNull);
                dbParam.Add("RefType", objZENDATROImageStore.RefType, objZENDATROImageStore.RefTypeIsNull);
                dbParam.Add("RefID", objZENDATROImageStore.RefID, objZENDATROImageStore.RefIDIsNull);
                dbParam.Add("RefSeqNo", objZENDATROImageStore.RefSeqNo, objZENDATROImageStore.RefSeqNoIsNull);
                dbParam.Add("ImgType", objZENDATROImageStore.ImgType, objZENDATROImageStore.ImgTypeIsNull);
                dbParam.Add("ImageDttm", objZENDATROImageStore.ImageDttm, objZENDATROImageStore.ImageDttmIsNull, DALDBType.DateTime);
                dbParam.Add("ImageFileName", objZENDATROImageStore.ImageFileName, objZENDATROImageStore.ImageFileNameIsNull);
                dbParam.Add("ImageData", objZENDATROImageStore.ImageData, objZENDATROImageStore.ImageDataIsNull);
                dbParam.Add("AssocID", objZENDATROImageStore.AssocID, objZENDATROImageStore.AssocIDIsNull);
                dbParam.Add("TerminalID", objZENDATROImageStore.TerminalID, objZENDATROImageStore.TerminalIDIsNull);
                dbParam.Add("CreatedPFID", objZENDATROImageStore.CreatedPFID, objZENDATROImageStore.CreatedPFIDIsNull);
                // CreatedDttm gets the local clock at insert time rather than the object's
                // property, so any CreatedDttm the caller set is not used here.
                dbParam.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                dbParam.Add("IsAssocMain", objZENDATROImageStore.IsAssocMain, objZENDATROImageStore.IsAssocMainIsNull);
                dbParam.Add("XRef1", objZENDATROImageStore.XRef1, objZENDATROImageStore.XRef1IsNull);
                dbParam.Add("SMT", objZENDATROImageStore.SMT, objZENDATROImageStore.SMTIsNull);
                dbParam.Add("BarCode", objZENDATROImageStore.BarCode, objZENDATROImageStore.BarCodeIsNull);
                // The object's IsDeviceDB property feeds the DeviceDB column. DeviceDelete,
                // RegImgDelete and the device select methods filter on that column.
                dbParam.Add("DeviceDB", objZENDATROImageStore.IsDeviceDB, objZENDATROImageStore.IsDeviceDBIsNull);

                // objDAL is passed by ref, but this method never reassigns it, so the insert runs
                // on exactly the connection the caller handed in.
                objDAL.Insert("ZENDATROImageStore", dbParam);
            }
            catch (ZENDATROException kex)
            {
                // Both catch blocks rethrow the exception they caught, so callers learn of
                // failures only by an exception. The ZENDATROException branch does the same thing
                // as the general one.
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites every column except CreatedPFID, CreatedDttm and DeviceDB on the row whose
        /// ImgID matches the object. Those three columns keep their stored values, so the creation
        /// stamp and device flag survive an update.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALParamList dbParam = new DALParamList();
                // ImgID is also in the SET list. The WHERE clause matches on the same value, so it
                // is written back unchanged.
                dbParam.Add("ImgID", objZENDATROImageStore.ImgID, objZENDATROImageStore.ImgIDIsNull);
                dbParam.Add("JurisID", objZENDATROImageStore.JurisID, objZENDATROImageStore.JurisIDIsNull);
                dbParam.Add("IsActive", objZENDATROImageStore.IsActive, objZENDATROImageStore.IsActiveIsNull);
                dbParam.Add("RefType", objZENDATROImageStore.RefType, objZENDATROImageStore.RefTypeIsNull);
                dbParam.Add("RefID", objZENDATROImageStore.RefID, objZENDATROImageStore.RefIDIsNull);
                dbParam.Add("RefSeqNo", objZENDATROImageStore.RefSeqNo, objZENDATROImageStore.RefSeqNoIsNull);
                dbParam.Add("ImgType", objZENDATROImageStore.ImgType, objZENDATROImageStore.ImgTypeIsNull);
                dbParam.Add("ImageDttm", objZENDATROImageStore.ImageDttm, objZENDATROImageStore.ImageDttmIsNull, DALDBType.DateTime);
                dbParam.Add("ImageFileName", objZENDATROImageStore.ImageFileName, objZENDATROImageStore.ImageFileNameIsNull);
                dbParam.Add("ImageData", objZENDATROImageStore.ImageData, objZENDATROImageStore.ImageDataIsNull);
                dbParam.Add("AssocID", objZENDATROImageStore.AssocID, objZENDATROImageStore.AssocIDIsNull);
                dbParam.Add("TerminalID", objZENDATROImageStore.TerminalID, objZENDATROImageStore.TerminalIDIsNull);
                dbParam.Add("IsAssocMain", objZENDATROImageStore.IsAssocMain, objZENDATROImageStore.IsAssocMainIsNull);
                dbParam.Add("XRef1", objZENDATROImageStore.XRef1, objZENDATROImageStore.XRef1IsNull);
                dbParam.Add("SMT", objZENDATROImageStore.SMT, objZENDATROImageStore.SMTIsNull);
                dbParam.Add("BarCode", objZENDATROImageStore.BarCode, objZENDATROImageStore.BarCodeIsNull);

                //Where
                DALWhereList dbWhereParam = new DALWhereList();
                dbWhereParam.Add("ImgID", Operator.EQ, objZENDATROImageStore.ImgID);
                
                objDAL.Update("ZENDATROImageStore", dbParam, dbWhereParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the row with this ImgID on the caller's DALUtil, whatever its DeviceDB value.
        /// The RefID-based deletes further down remove only rows whose DeviceDB equals 1.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ImgID)
        {
            try
            {
                DALWhereList dbWhereParam = new DALWhereList();
                dbWhereParam.Add("ImgID", Operator.EQ, ImgID);
                
                objDAL.Delete("ZENDATROImageStore", dbWhereParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one row by ImgID on a DALUtil it opens itself. It returns null when the reader
        /// is null or has no row; otherwise only the first row is copied into a new object.
        /// </summary>
        public ZENDATROImageStore Select(long ImgID)
        {
            // Only the column list is built here, without the select keyword. GetCursor receives
            // the table name and the WHERE list separately. The positions in this list are the
            // indexes used by the reads below, so adding or reordering a column means shifting
            // every index after it.
            string sSQL = "ImgID, JurisID, IsActive, RefType, RefID, RefSeqNo, ImgType, ImageDttm, ImageFileName, ImageData" +
                                ", AssocID, TerminalID, CreatedPFID, CreatedDttm, IsAssocMain, XRef1, SMT, BarCode";
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;
            
            try
            {
                //Get Connection
                DALUtil objDAL = new DALUtil();

                //Where
                DALWhereList dbWhereParam = new DALWhereList();
                dbWhereParam.Add("ImgID", Operator.EQ, ImgID);

                // The ImgID condition goes through DALWhereList rather than into the SQL text, the
                // same way Update and Delete build theirs.
                dbReader = objDAL.GetCursor("ZENDATROImageStore", sSQL, dbWhereParam);

                if (dbReader != null)
                {
                    if (dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        // A null column is skipped with IsDBNull, which leaves that property at
                        // the new object's default. The typed getters must match the stored column
                        // types: IsActive, RefType, RefSeqNo and IsAssocMain are read as 16-bit
                        // integers, JurisID as 32-bit, and the ID columns as 64-bit.
                        if (!dbReader.IsDBNull(0)) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (!dbReader.IsDBNull(1)) objZENDATROImageStore.JurisID = dbReader.GetInt32(1);
                        if (!dbReader.IsDBNull(2)) objZENDATROImageStore.IsActive = dbReader.GetInt16(2);
                        if (!dbReader.IsDBNull(3)) objZENDATROImageStore.RefType = dbReader.GetInt16(3);
                        if (!dbReader.IsDBNull(4)) objZENDATROImageStore.RefID = dbReader.GetInt64(4);
                        if (!dbReader.IsDBNull(5)) objZENDATROImageStore.RefSeqNo = dbReader.GetInt16(5);
                        if (!dbReader.IsDBNull(6)) objZENDATROImageStore.ImgType = dbReader.GetString(6);
                        if (!dbReader.IsDBNull(7)) objZENDATROImageStore.ImageDttm = dbReader.GetDateTime(7);
                        if (!dbReader.IsDBNull(8)) objZENDATROImageStore.ImageFileName = dbReader.GetString(8);
                        // ImageData is read as text, so the object holds the image as a string
                        // rather than as bytes.
                        if (!dbReader.IsDBNull(9)) objZENDATROImageStore.ImageData = dbReader.GetString(9);
                        if (!dbReader.IsDBNull(10)) objZENDATROImageStore.AssocID = dbReader.GetInt64(10);
                        if (!dbReader.IsDBNull(11)) objZENDATROImageStore.TerminalID = dbReader.GetInt64(11);
                        if (!dbReader.IsDBNull(12)) objZENDATROImageStore.CreatedPFID = dbReader.GetInt64(12);
                        if (!dbReader.IsDBNull(13)) objZENDATROImageStore.CreatedDttm = dbReader.GetDateTime(13);
                        if (!dbReader.IsDBNull(14)) objZENDATROImageStore.IsAssocMain = dbReader.GetInt16(14);
                        if (!dbReader.IsDBNull(15)) objZENDATROImageStore.XRef1 = dbReader.GetString(15);
                        if (!dbReader.IsDBNull(16)) objZENDATROImageStore.SMT = dbReader.GetString(16);
                        if (!dbReader.IsDBNull(17)) objZENDATROImageStore.BarCode = dbReader.GetString(17);
                    }
                }

                //If connection is a global connection do not close the connection
                //connection will be closed from global connection pool controller
                if ((objDAL.UseGlobalConnection) && (dbReader.IsClosed == false)) { dbReader.Close(); }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            // Still null here if no row matched.
            return objZENDATROImageStore;
        }

        /// <summary>
        /// Fetches only ImageData for one ImgID through raw SQL on a DALUtil it opens itself.
        /// Returns null when no row comes back.
        /// </summary>
        public string SelectImg(long ImgID)
        {
            string SQL = null;
            IDataReader dbReader = null;
            string objZENDATROImageStore = null;
            try
            {
                //Get Connection
                DALUtil objDAL = new DALUtil();

                // ImgID is a long turned into text with ToString, so only digits and a leading
                // minus sign reach the SQL; for example, 1005 gives "where ImgID = 1005".
                SQL = "select ImageData from ZENDATROImageStore where ImgID = " + ImgID.ToString();

                dbReader = objDAL.GetCursor(SQL);

                if (dbReader != null)
                {
                    if (dbReader.Read())
                    {
                        // The string is read only when DALUtil.IsValueNull returns true for the
                        // column value; in every other case the method returns null.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0)))
                            objZENDATROImageStore = dbReader.GetString(0);
                    }
                }
                //If connection is a global connection do not close the connection
                //connection will be closed from global connection pool controller
                if ((objDAL.UseGlobalConnection) && (dbReader.IsClosed == false)) { dbReader.Close(); }

            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return objZENDATROImageStore;
        }
        
        /// <summary>
        /// Inserts like Insert, but first assigns an ImgID when the object's ImgID is zero or
        /// negative. The counter call gets the object's JurisID and the same DALUtil, so it runs on
        /// the caller's connection. The new ID is stored back on the caller's object, so the caller
        /// can read it after the call returns.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                DALParamList dbParam = new DALParamList();

                // This check must run before the parameters are built, because ImgID is copied
                // into dbParam next. A caller that passes an ImgID above zero keeps it unchanged.
                if (objZENDATROImageStore.ImgID <= 0)
                {
                    objZENDATROImageStore.ImgID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objZENDATROImageStore.JurisID, ref objDAL);
                }

                dbParam.Add("ImgID", objZENDATROImageStore.ImgID, objZENDATROImageStore.ImgIDIsNull);
                dbParam.Add("JurisID", objZENDATROImageStore.JurisID, objZENDATROImageStore.JurisIDIsNull);
                dbParam.Add("IsActive", objZENDATROImageStore.IsActive, objZENDATROImageStore.IsActiveIsNull);
                dbParam.Add("RefType", objZENDATROImageStore.RefType, objZENDATROImageStore.RefTypeIsNull);
                dbParam.Add("RefID", objZENDATROImageStore.RefID, objZENDATROImageStore.RefIDIsNull);
                dbParam.Add("RefSeqNo", objZENDATROImageStore.RefSeqNo, objZENDATROImageStore.RefSeqNoIsNull);
                dbParam.Add("ImgType", objZENDATROImageStore.ImgType, objZENDATROImageStore.ImgTypeIsNull);
                dbParam.Add("ImageDttm", objZENDATROImageStore.ImageDttm, objZENDATROImageStore.ImageDttmIsNull, DALDBType.DateTime);
                dbParam.Add("ImageFileName", objZENDATROImageStore.ImageFileName, objZENDATROImageStore.ImageFileNameIsNull);
                dbParam.Add("ImageData", objZENDATROImageStore.ImageData, objZENDATROImageStore.ImageDataIsNull);
                dbParam.Add("AssocID", objZENDATROImageStore.AssocID, objZENDATROImageStore.AssocIDIsNull);
                dbParam.Add("TerminalID", objZENDATROImageStore.TerminalID, objZENDATROImageStore.TerminalIDIsNull);
                dbParam.Add("CreatedPFID", objZENDATROImageStore.CreatedPFID, objZENDATROImageStore.CreatedPFIDIsNull);
                dbParam.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                dbParam.Add("IsAssocMain", objZENDATROImageStore.IsAssocMain, objZENDATROImageStore.IsAssocMainIsNull);
                dbParam.Add("XRef1", objZENDATROImageStore.XRef1, objZENDATROImageStore.XRef1IsNull);
                dbParam.Add("SMT", objZENDATROImageStore.SMT, objZENDATROImageStore.SMTIsNull);
                dbParam.Add("BarCode", objZENDATROImageStore.BarCode, objZENDATROImageStore.BarCodeIsNull);
                dbParam.Add("DeviceDB", objZENDATROImageStore.IsDeviceDB, objZENDATROImageStore.IsDeviceDBIsNull);

                objDAL.Insert("ZENDATROImageStore", dbParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as DeviceInsert, but also returns the ImgID it used. The starting
        /// value long.MinValue is never returned: every exception is rethrown, so the return line
        /// is reached only after a successful insert. For example, ImgID 0 with a counter value of
        /// 7001 inserts the row as 7001 and returns 7001, while ImgID 55 is kept and returned as
        /// 55.
        /// </summary>
        public long RegImagInsert(ref DALUtil objDAL, ZENDATROImageStore objZENDATROImageStore)
        {
            long retValue = long.MinValue;
            try
            {
                DALParamList dbParam = new DALParamList();

                if (objZENDATROImageStore.ImgID <= 0)
                {
                    objZENDATROImageStore.ImgID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objZENDATROImageStore.JurisID, ref objDAL);

                }
                // Captured right after the ID is assigned, so the returned value is the one placed
                // in the ImgID parameter.
                retValue = objZENDATROImageStore.ImgID;

                dbParam.Add("ImgID", objZENDATROImageStore.ImgID, objZENDATROImageStore.ImgIDIsNull);
                dbParam.Add("JurisID", objZENDATROImageStore.JurisID, objZENDATROImageStore.JurisIDIsNull);
                dbParam.Add("IsActive", objZENDATROImageStore.IsActive, objZENDATROImageStore.IsActiveIsNull);
                dbParam.Add("RefType", objZENDATROImageStore.RefType, objZENDATROImageStore.RefTypeIsNull);
                dbParam.Add("RefID", objZENDATROImageStore.RefID, objZENDATROImageStore.RefIDIsNull);
                dbParam.Add("RefSeqNo", objZENDATROImageStore.RefSeqNo, objZENDATROImageStore.RefSeqNoIsNull);
                dbParam.Add("ImgType", objZENDATROImageStore.ImgType, objZENDATROImageStore.ImgTypeIsNull);
                dbParam.Add("ImageDttm", objZENDATROImageStore.ImageDttm, objZENDATROImageStore.ImageDttmIsNull, DALDBType.DateTime);
                dbParam.Add("ImageFileName", objZENDATROImageStore.ImageFileName, objZENDATROImageStore.ImageFileNameIsNull);
                dbParam.Add("ImageData", objZENDATROImageStore.ImageData, objZENDATROImageStore.ImageDataIsNull);
                dbParam.Add("AssocID", objZENDATROImageStore.AssocID, objZENDATROImageStore.AssocIDIsNull);
                dbParam.Add("TerminalID", objZENDATROImageStore.TerminalID, objZENDATROImageStore.TerminalIDIsNull);
                dbParam.Add("CreatedPFID", objZENDATROImageStore.CreatedPFID, objZENDATROImageStore.CreatedPFIDIsNull);
                dbParam.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                dbParam.Add("IsAssocMain", objZENDATROImageStore.IsAssocMain, objZENDATROImageStore.IsAssocMainIsNull);
                dbParam.Add("XRef1", objZENDATROImageStore.XRef1, objZENDATROImageStore.XRef1IsNull);
                dbParam.Add("SMT", objZENDATROImageStore.SMT, objZENDATROImageStore.SMTIsNull);
                dbParam.Add("BarCode", objZENDATROImageStore.BarCode, objZENDATROImageStore.BarCodeIsNull);
                dbParam.Add("DeviceDB", objZENDATROImageStore.IsDeviceDB, objZENDATROImageStore.IsDeviceDBIsNull);

                objDAL.Insert("ZENDATROImageStore", dbParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return retValue;
        }

        /// <summary>
        /// Turns a comma-separated ID string into a list of whole numbers for the IN clause in
        /// DeviceSelect. Each item is trimmed of spaces and then of single quotes, and any item
        /// that does not parse as a long is dropped. For example, " 12,'34', abc,56 " becomes
        /// "12,34,56". A null input, or one with no valid numbers, gives an empty string.
        /// </summary>
        private static string ToIDList(string ids)
        {
            List<string> idList = new List<string>();
            if (ids != null)
            {
                foreach (string item in ids.Split(','))
                {
                    long id;
                    // The parsed value is written back with id.ToString() instead of the raw item,
                    // so only digits and a minus sign are placed into the SQL text.
                    if (long.TryParse(item.Trim().Trim('\''), out id)) idList.Add(id.ToString());
                }
            }
            return string.Join(",", idList);
        }

        /// <summary>
        /// Returns every row whose RefID is among the IDs in ViolationID and whose DeviceDB equals
        /// IsDeviceDB. The list is created before the query, so the result is never null; it stays
        /// empty when the reader is null or finds no rows. Unlike Select, it builds the full SQL
        /// text itself and opens its own DALUtil.
        /// </summary>
        public ZENDATROImageStoreList DeviceSelect(string ViolationID, int IsDeviceDB)
        {
            // ViolationID goes through ToIDList, so quoted or spaced IDs such as "'7', '8'" become
            // "7,8". IsDeviceDB is an int and is appended as digits.
            string sSQL = "Select ImgID, JurisID, IsActive, RefType, RefID, RefSeqNo, ImgType, ImageDttm, ImageFileName, ImageData" +
                                ", AssocID, TerminalID, CreatedPFID, CreatedDttm, IsAssocMain, XRef1, SMT, BarCode from ZENDATROImageStore" +
                                 " where RefID in (" + ToIDList(ViolationID) + ") and DeviceDB =" + IsDeviceDB;
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;
            ZENDATROImageStoreList ret = new ZENDATROImageStoreList(); ;

            try
            {
                //Get Connection
                DALUtil objDAL = new DALUtil();

                dbReader = objDAL.GetCursor(sSQL);

                if (dbReader != null)
                {
                
                    // A new object is created for every row read, so each entry in the list is a
                    // separate instance.
                    while(dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        // Each property is set only when DALUtil.IsValueNull returns true for that
                        // column's value; a column that fails the check leaves the object's
                        // default. The indexes follow the column order in sSQL.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0))) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dbReader.GetValue(1))) objZENDATROImageStore.JurisID = dbReader.GetInt32(1);
                        if (DALUtil.IsValueNull(dbReader.GetValue(2))) objZENDATROImageStore.IsActive = dbReader.GetInt16(2);
                        if (DALUtil.IsValueNull(dbReader.GetValue(3))) objZENDATROImageStore.RefType = dbReader.GetInt16(3);
                        if (DALUtil.IsValueNull(dbReader.GetValue(4))) objZENDATROImageStore.RefID = dbReader.GetInt64(4);
                        if (DALUtil.IsValueNull(dbReader.GetValue(5))) objZENDATROImageStore.RefSeqNo = dbReader.GetInt16(5);
                        if (DALUtil.IsValueNull(dbReader.GetValue(6))) objZENDATROImageStore.ImgType = dbReader.GetString(6);
                        if (DALUtil.IsValueNull(dbReader.GetValue(7))) objZENDATROImageStore.ImageDttm = dbReader.GetDateTime(7);
                        if (DALUtil.IsValueNull(dbReader.GetValue(8))) objZENDATROImageStore.ImageFileName = dbReader.GetString(8);
                        if (DALUtil.IsValueNull(dbReader.GetValue(9))) objZENDATROImageStore.ImageData = dbReader.GetString(9);
                        if (DALUtil.IsValueNull(dbReader.GetValue(10))) objZENDATROImageStore.AssocID = dbReader.GetInt64(10);
                        if (DALUtil.IsValueNull(dbReader.GetValue(11))) objZENDATROImageStore.TerminalID = dbReader.GetInt64(11);
                        if (DALUtil.IsValueNull(dbReader.GetValue(12))) objZENDATROImageStore.CreatedPFID = dbReader.GetInt64(12);
                        if (DALUtil.IsValueNull(dbReader.GetValue(13))) objZENDATROImageStore.CreatedDttm = dbReader.GetDateTime(13);
                        if (DALUtil.IsValueNull(dbReader.GetValue(14))) objZENDATROImageStore.IsAssocMain = dbReader.GetInt16(14);
                        if (DALUtil.IsValueNull(dbReader.GetValue(15))) objZENDATROImageStore.XRef1 = dbReader.GetString(15);
                        if (DALUtil.IsValueNull(dbReader.GetValue(16))) objZENDATROImageStore.SMT = dbReader.GetString(16);
                        if (DALUtil.IsValueNull(dbReader.GetValue(17))) objZENDATROImageStore.BarCode = dbReader.GetString(17);

                        ret.Add(objZENDATROImageStore);
                    }
                }

                //If connection is a global connection do not close the connection
                //connection will be closed from global connection pool controller
                if ((objDAL.UseGlobalConnection) && (dbReader.IsClosed == false)) { dbReader.Close(); }

              }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Replaces ImageData on every row whose RefID matches the object's RefID, on the caller's
        /// connection, with no DeviceDB filter. All other columns, ImgID included, are left as they
        /// are.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, ZENDATROImageStore objZENDATROImageStore)
        {
            try
            {
                // A null ImageData is written as an empty string, and each single quote is doubled
                // so the value stays inside the SQL literal; for example, it's becomes it''s.
                // RefID is a long and is appended as digits.
                string sSQL = "update ZENDATROImageStore set ImageData =" + "'" + (objZENDATROImageStore.ImageData ?? "").Replace("'", "''") +
                "'" + " where RefID = " + objZENDATROImageStore.RefID;
                objDAL.Execute(sSQL);
                 
              
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
      
        /// <summary>
        /// Reads ImgID and ImageData from the first row the reader returns for this RefID, on a
        /// DALUtil it opens itself. There is no ORDER BY and no DeviceDB filter, so when several
        /// images share the RefID, which one comes back depends on the database. Returns null when
        /// no row matches.
        /// </summary>
        public ZENDATROImageStore DoGetViolationImage(long ViolationID)
        {
            string SQL = "select Imgid,ImageData from ZENDATROImageStore where RefID = " + ViolationID;
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                dbReader = objDAL.GetCursor(SQL);
                if (dbReader != null)
                {

                    if (dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        // Only these two properties are filled; every other property of the
                        // returned object keeps its default.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0))) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dbReader.GetValue(1))) objZENDATROImageStore.ImageData = dbReader.GetString(1);

                    }
                }
                //If connection is a global connection do not close the connection
                //connection will be closed from global connection pool controller
                if ((objDAL.UseGlobalConnection) && (dbReader.IsClosed == false)) { dbReader.Close(); }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return objZENDATROImageStore;
        }
      
        /// <summary>
        /// Deletes all rows with this RefID and DeviceDB equal to 1, on the caller's connection.
        /// Rows with the same RefID but any other DeviceDB value are kept.
        /// </summary>
        public void DeviceDelete(ref DALUtil objDAL, long ViolationID)
        {
            try
            {
                DALWhereList dbWhereParam = new DALWhereList();
                dbWhereParam.Add("RefID", Operator.EQ, ViolationID);
                dbWhereParam.Add("DeviceDB", Operator.EQ, 1);

                objDAL.Delete("ZENDATROImageStore", dbWhereParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the same WHERE list as DeviceDelete (RefID plus DeviceDB equal to 1), so the two
        /// differ only in the name of their parameter.
        /// </summary>
        public void RegImgDelete(ref DALUtil objDAL, long RegID)
        {
            try
            {
                DALWhereList dbWhereParam = new DALWhereList();
                dbWhereParam.Add("RefID", Operator.EQ, RegID);
                dbWhereParam.Add("DeviceDB", Operator.EQ, 1);

                objDAL.Delete("ZENDATROImageStore", dbWhereParam);
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves image rows from one RefID to another, running one Execute per list entry on the
        /// caller's DALUtil. Each entry has the form "oldID,newID": "1001,5002" runs "update ...
        /// set RefID ='5002' where RefID = 1001". Any parts after the second are ignored, and an
        /// empty list runs no statements.
        /// </summary>
        public void UpdateDeviceRefIDWithSysRefID(ref DALUtil objDAL, List<string> ViolationIDList)
        {
            try
            {
                
                for(int i = 0; i< ViolationIDList.Count;i++)
                {
                    // An entry without a comma makes valueList[1] throw IndexOutOfRangeException,
                    // and a non-numeric first part makes long.Parse throw FormatException. Either
                    // one ends the loop, and statements for earlier entries have already been sent
                    // through objDAL.
                    string[] valueList =ViolationIDList[i].Split(',');
                    // The new ID is placed as quoted text with its quotes doubled, while the old
                    // ID is parsed to a long. Only the lookup side is forced to be numeric.
                    string sSQL = "update ZENDATROImageStore set RefID =" + "'" + valueList[1].Replace("'", "''") +
                    "'" + " where RefID = " + long.Parse(valueList[0]);
                    objDAL.Execute(sSQL);
                }
               
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows with this ImgID whose DeviceDB equals IsDeviceDB and whose RefType is
        /// '42', read on the caller's DALUtil. The ImgID filter limits the list to that one ID,
        /// even though the result is a list.
        /// </summary>
        public ZENDATROImageStoreList SelectAllDeviceViolationImage(ref DALUtil objDAL, int IsDeviceDB, long ImgID)
        {
            string sSQL = "Select ImgID, JurisID, IsActive, RefType, RefID, RefSeqNo, ImgType," + 
                        " ImageDttm, ImageFileName, ImageData" +
                                ", AssocID, TerminalID, CreatedPFID, CreatedDttm, IsAssocMain," + 
                                " XRef1, SMT, BarCode from ZENDATROImageStore" +
                        " where DeviceDB =" + IsDeviceDB + " and RefType = '42' " +
                        " and ImgID='" + ImgID + "' ";
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;
            ZENDATROImageStoreList ret = null;
            try
            {
                dbReader = objDAL.GetCursor(sSQL);

                if (dbReader != null)
                {
                    // The list is created only once a reader exists, so callers must handle a null
                    // result as well as an empty list.
                    ret = new ZENDATROImageStoreList();
                    while (dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        // The same IsValueNull gate and column indexes as DeviceSelect apply,
                        // because the column list here is in the same order.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0))) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dbReader.GetValue(1))) objZENDATROImageStore.JurisID = dbReader.GetInt32(1);
                        if (DALUtil.IsValueNull(dbReader.GetValue(2))) objZENDATROImageStore.IsActive = dbReader.GetInt16(2);
                        if (DALUtil.IsValueNull(dbReader.GetValue(3))) objZENDATROImageStore.RefType = dbReader.GetInt16(3);
                        if (DALUtil.IsValueNull(dbReader.GetValue(4))) objZENDATROImageStore.RefID = dbReader.GetInt64(4);
                        if (DALUtil.IsValueNull(dbReader.GetValue(5))) objZENDATROImageStore.RefSeqNo = dbReader.GetInt16(5);
                        if (DALUtil.IsValueNull(dbReader.GetValue(6))) objZENDATROImageStore.ImgType = dbReader.GetString(6);
                        if (DALUtil.IsValueNull(dbReader.GetValue(7))) objZENDATROImageStore.ImageDttm = dbReader.GetDateTime(7);
                        if (DALUtil.IsValueNull(dbReader.GetValue(8))) objZENDATROImageStore.ImageFileName = dbReader.GetString(8);
                        if (DALUtil.IsValueNull(dbReader.GetValue(9))) objZENDATROImageStore.ImageData = dbReader.GetString(9);
                        if (DALUtil.IsValueNull(dbReader.GetValue(10))) objZENDATROImageStore.AssocID = dbReader.GetInt64(10);
                        if (DALUtil.IsValueNull(dbReader.GetValue(11))) objZENDATROImageStore.TerminalID = dbReader.GetInt64(11);
                        if (DALUtil.IsValueNull(dbReader.GetValue(12))) objZENDATROImageStore.CreatedPFID = dbReader.GetInt64(12);
                        if (DALUtil.IsValueNull(dbReader.GetValue(13))) objZENDATROImageStore.CreatedDttm = dbReader.GetDateTime(13);
                        if (DALUtil.IsValueNull(dbReader.GetValue(14))) objZENDATROImageStore.IsAssocMain = dbReader.GetInt16(14);
                        if (DALUtil.IsValueNull(dbReader.GetValue(15))) objZENDATROImageStore.XRef1 = dbReader.GetString(15);
                        if (DALUtil.IsValueNull(dbReader.GetValue(16))) objZENDATROImageStore.SMT = dbReader.GetString(16);
                        if (DALUtil.IsValueNull(dbReader.GetValue(17))) objZENDATROImageStore.BarCode = dbReader.GetString(17);
                        

                        ret.Add(objZENDATROImageStore);
                    }
                }

               
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }
        /// <summary>
        /// Gathers the device images for every InsViolation row with this RegID. The join matches
        /// on both RefID and JurisID, so an image links to a violation only when both values agree.
        /// With an inner join, an image matched by two InsViolation rows with this RegID appears
        /// twice in the list. Returns null when the reader is null.
        /// </summary>
        public ZENDATROImageStoreList SelectDeviceViolationImageByRegID(ref DALUtil objDAL, int IsDeviceDB, long RegID)
        {
            // The image columns carry the KIS alias so they stay distinct from InsViolation's
            // columns in the join. Their order matches the other full selects, so the index-based
            // reads below line up.
            string sSQL = "Select KIS.ImgID, KIS.JurisID, KIS.IsActive, KIS.RefType, KIS.RefID, KIS.RefSeqNo, KIS.ImgType," +
                            " KIS.ImageDttm, KIS.ImageFileName, KIS.ImageData" +
                                    ", KIS.AssocID, KIS.TerminalID, KIS.CreatedPFID, KIS.CreatedDttm, KIS.IsAssocMain," +
                                    " KIS.XRef1, KIS.SMT, KIS.BarCode from ZENDATROImageStore KIS " +
                            " inner join  InsViolation IV on KIS.RefID = IV.RefID and KIS.JurisID =  IV.JurisID" +
                            " where KIS.DeviceDB =" + IsDeviceDB + " and RefType = '42' and IV.RegID =" + RegID;
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;
            ZENDATROImageStoreList ret = null;
            try
            {
                dbReader = objDAL.GetCursor(sSQL);

                if (dbReader != null)
                {
                    // As in SelectAllDeviceViolationImage, a null reader gives a null result
                    // rather than an empty list.
                    ret = new ZENDATROImageStoreList();
                    while (dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        if (DALUtil.IsValueNull(dbReader.GetValue(0))) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dbReader.GetValue(1))) objZENDATROImageStore.JurisID = dbReader.GetInt32(1);
                        if (DALUtil.IsValueNull(dbReader.GetValue(2))) objZENDATROImageStore.IsActive = dbReader.GetInt16(2);
                        if (DALUtil.IsValueNull(dbReader.GetValue(3))) objZENDATROImageStore.RefType = dbReader.GetInt16(3);
                        if (DALUtil.IsValueNull(dbReader.GetValue(4))) objZENDATROImageStore.RefID = dbReader.GetInt64(4);
                        if (DALUtil.IsValueNull(dbReader.GetValue(5))) objZENDATROImageStore.RefSeqNo = dbReader.GetInt16(5);
                        if (DALUtil.IsValueNull(dbReader.GetValue(6))) objZENDATROImageStore.ImgType = dbReader.GetString(6);
                        if (DALUtil.IsValueNull(dbReader.GetValue(7))) objZENDATROImageStore.ImageDttm = dbReader.GetDateTime(7);
                        if (DALUtil.IsValueNull(dbReader.GetValue(8))) objZENDATROImageStore.ImageFileName = dbReader.GetString(8);
                        if (DALUtil.IsValueNull(dbReader.GetValue(9))) objZENDATROImageStore.ImageData = dbReader.GetString(9);
                        if (DALUtil.IsValueNull(dbReader.GetValue(10))) objZENDATROImageStore.AssocID = dbReader.GetInt64(10);
                        if (DALUtil.IsValueNull(dbReader.GetValue(11))) objZENDATROImageStore.TerminalID = dbReader.GetInt64(11);
                        if (DALUtil.IsValueNull(dbReader.GetValue(12))) objZENDATROImageStore.CreatedPFID = dbReader.GetInt64(12);
                        if (DALUtil.IsValueNull(dbReader.GetValue(13))) objZENDATROImageStore.CreatedDttm = dbReader.GetDateTime(13);
                        if (DALUtil.IsValueNull(dbReader.GetValue(14))) objZENDATROImageStore.IsAssocMain = dbReader.GetInt16(14);
                        if (DALUtil.IsValueNull(dbReader.GetValue(15))) objZENDATROImageStore.XRef1 = dbReader.GetString(15);
                        if (DALUtil.IsValueNull(dbReader.GetValue(16))) objZENDATROImageStore.SMT = dbReader.GetString(16);
                        if (DALUtil.IsValueNull(dbReader.GetValue(17))) objZENDATROImageStore.BarCode = dbReader.GetString(17);
                        

                        ret.Add(objZENDATROImageStore);
                    }
                }

               
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Returns the first row with this RefID whose DeviceDB is above zero, so any positive flag
        /// counts; DeviceDelete, by contrast, matches only 1. Only fourteen columns are selected,
        /// so IsAssocMain, XRef1, SMT and BarCode keep their defaults on the result. Returns null
        /// when no row matches.
        /// </summary>
        public ZENDATROImageStore DeviceSelect(long RefID)
        {
            string sSQL = " Select ImgID, JurisID, IsActive, RefType, RefID, RefSeqNo, ImgType," +
                        " ImageDttm, ImageFileName, ImageData" +
                                ", AssocID, TerminalID, CreatedPFID, CreatedDttm " +
                                "  from ZENDATROImageStore" +
                        " where  DeviceDB > 0 and RefID = " + RefID;
            IDataReader dbReader = null;
            ZENDATROImageStore objZENDATROImageStore = null;
            try
            {
                //Get Connection
                DALUtil objDAL = new DALUtil();
                dbReader = objDAL.GetCursor(sSQL);

                if (dbReader != null)
                {
                    if (dbReader.Read())
                    {
                        objZENDATROImageStore = new ZENDATROImageStore();

                        // Indexes here stop at 13 because the select list ends at CreatedDttm;
                        // reading a higher index would go past the columns this query returns.
                        if (DALUtil.IsValueNull(dbReader.GetValue(0))) objZENDATROImageStore.ImgID = dbReader.GetInt64(0);
                        if (DALUtil.IsValueNull(dbReader.GetValue(1))) objZENDATROImageStore.JurisID = dbReader.GetInt32(1);
                        if (DALUtil.IsValueNull(dbReader.GetValue(2))) objZENDATROImageStore.IsActive = dbReader.GetInt16(2);
                        if (DALUtil.IsValueNull(dbReader.GetValue(3))) objZENDATROImageStore.RefType = dbReader.GetInt16(3);
                        if (DALUtil.IsValueNull(dbReader.GetValue(4))) objZENDATROImageStore.RefID = dbReader.GetInt64(4);
                        if (DALUtil.IsValueNull(dbReader.GetValue(5))) objZENDATROImageStore.RefSeqNo = dbReader.GetInt16(5);
                        if (DALUtil.IsValueNull(dbReader.GetValue(6))) objZENDATROImageStore.ImgType = dbReader.GetString(6);
                        // Both dates go through Convert.ToDateTime on the raw value instead of
                        // GetDateTime. A value the provider returns as text or another convertible
                        // type is still accepted, while a string that cannot be parsed as a date
                        // throws FormatException.
                        if (DALUtil.IsValueNull(dbReader.GetValue(7))) objZENDATROImageStore.ImageDttm = Convert.ToDateTime(dbReader.GetValue(7));
                        if (DALUtil.IsValueNull(dbReader.GetValue(8))) objZENDATROImageStore.ImageFileName = dbReader.GetString(8);
                        if (DALUtil.IsValueNull(dbReader.GetValue(9))) objZENDATROImageStore.ImageData = dbReader.GetString(9);
                        if (DALUtil.IsValueNull(dbReader.GetValue(10))) objZENDATROImageStore.AssocID = dbReader.GetInt64(10);
                        if (DALUtil.IsValueNull(dbReader.GetValue(11))) objZENDATROImageStore.TerminalID = dbReader.GetInt64(11);
                        if (DALUtil.IsValueNull(dbReader.GetValue(12))) objZENDATROImageStore.CreatedPFID = dbReader.GetInt64(12);
                        if (DALUtil.IsValueNull(dbReader.GetValue(13))) objZENDATROImageStore.CreatedDttm = Convert.ToDateTime(dbReader.GetValue(13));
                        

                    }
                }
                //If connection is a global connection do not close the connection
                //connection will be closed from global connection pool controller
                if ((objDAL.UseGlobalConnection) && (dbReader.IsClosed == false)) { dbReader.Close(); }
            }
            catch (ZENDATROException kex)
            {
                throw kex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return objZENDATROImageStore;
        }

    }
}
