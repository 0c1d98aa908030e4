/*
 * Maps the InsEscape table to and from InsEscape objects through the DALUtil data layer. Write
 * methods build a DALParamList of column values, plus a DALWhereList keyed on EscapeID or RegID
 * for updates and deletes, and hand it to a DALUtil the caller passes by ref. That lets the caller
 * choose the connection the write runs on. Read methods create their own DALUtil, run a query and
 * copy each reader column by ordinal position onto a new InsEscape, so each SELECT's column order
 * must match the indices read afterwards. The methods ending in For2020 leave out the InsCycle and
 * CompanyID columns that their counterparts write or read, and every method rethrows whatever its
 * DAL call throws.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Class for 'InsEscape' table.
    /// </summary>
    public class InsEscapeDB
    {
        #region Insert
        /// <summary>
        /// To insert a record into 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void Insert(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            try
            {
                // Each Add pairs a column name with the object's value and, for most columns, the
                // object's matching ...IsNull flag as a third argument, which the DAL layer
                // receives alongside the value.
                DALParamList objDALparam = new DALParamList();

                objDALparam.Add("EscapeID", objInsEscape.EscapeID, objInsEscape.EscapeIDIsNull);
                objDALparam.Add("RegID", objInsEscape.RegID, objInsEscape.RegIDIsNull);
                objDALparam.Add("JurisID", objInsEscape.JurisID, objInsEscape.JurisIDIsNull);
                objDALparam.Add("SeqNo", objInsEscape.SeqNo, objInsEscape.SeqNoIsNull);
                objDALparam.Add("EscapeType", objInsEscape.EscapeType, objInsEscape.EscapeTypeIsNull);
                objDALparam.Add("EscapeLoc", objInsEscape.EscapeLoc, objInsEscape.EscapeLocIsNull);
                // Of the values taken from the object, LastInsDttm is the only one given an
                // explicit DALDBType.DateTime next to its null flag.
                objDALparam.Add("LastInsDttm", objInsEscape.LastInsDttm, objInsEscape.LastInsDttmIsNull, DALDBType.DateTime);
                objDALparam.Add("Comments", objInsEscape.Comments, objInsEscape.CommentsIsNull);

                // The two audit IDs are added without a null flag, so whatever CreatedPFID and
                // ModifiedPFID hold is sent as it stands.
                objDALparam.Add("CreatedPFID", objInsEscape.CreatedPFID);
                // Both timestamps come from the local clock when this list is built, not from the
                // object, so any CreatedDttm or ModifiedDttm already set on objInsEscape is not
                // written. The two DateTime.Now calls are separate and can differ slightly.
                objDALparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALparam.Add("ModifiedPFID", objInsEscape.ModifiedPFID);
                objDALparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                // Custom1 and Custom2 follow the same value-plus-null-flag pattern as the
                // inspection columns above.
                objDALparam.Add("Custom1", objInsEscape.Custom1, objInsEscape.Custom1IsNull);
                objDALparam.Add("Custom2", objInsEscape.Custom2, objInsEscape.Custom2IsNull);

                // InsCycle and CompanyID are written here, and DeviceInsertFor2020 is the variant
                // that leaves them out.
                objDALparam.Add("InsCycle", objInsEscape.InsCycle, objInsEscape.InsCycleIsNull);
                objDALparam.Add("CompanyID", objInsEscape.CompanyID, objInsEscape.CompanyIDIsNull);
                // The DeviceDB column takes its value from the object's IsDeviceDB property, with
                // its own null flag.
                objDALparam.Add("DeviceDB", objInsEscape.IsDeviceDB, objInsEscape.IsDeviceDBIsNull);

                // The insert runs on the caller's DALUtil, and this method neither opens nor
                // closes anything itself.
                objDAL.Insert("InsEscape", objDALparam);
            }
            catch (ZENDATROException exp)
            {
                // Both catch blocks only rethrow, so a DAL failure reaches the caller as the same
                // exception type it was raised with.
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;

            }
        }
        #endregion

        #region DeviceInsert
        /// <summary>
        /// To insert a record into 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void DeviceInsert(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            try
            {
                // Builds the same column list as Insert, including InsCycle, CompanyID and
                // DeviceDB. The two methods are separate copies, so changing the columns in one
                // does not change the other.
                DALParamList objDALparam = new DALParamList();

                objDALparam.Add("EscapeID", objInsEscape.EscapeID, objInsEscape.EscapeIDIsNull);
                objDALparam.Add("RegID", objInsEscape.RegID, objInsEscape.RegIDIsNull);
                objDALparam.Add("JurisID", objInsEscape.JurisID, objInsEscape.JurisIDIsNull);
                objDALparam.Add("SeqNo", objInsEscape.SeqNo, objInsEscape.SeqNoIsNull);
                objDALparam.Add("EscapeType", objInsEscape.EscapeType, objInsEscape.EscapeTypeIsNull);
                objDALparam.Add("EscapeLoc", objInsEscape.EscapeLoc, objInsEscape.EscapeLocIsNull);
                objDALparam.Add("LastInsDttm", objInsEscape.LastInsDttm, objInsEscape.LastInsDttmIsNull, DALDBType.DateTime);
                objDALparam.Add("Comments", objInsEscape.Comments, objInsEscape.CommentsIsNull);

                objDALparam.Add("CreatedPFID", objInsEscape.CreatedPFID);
                // Creation and modification times are again taken from DateTime.Now rather than
                // from the object.
                objDALparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALparam.Add("ModifiedPFID", objInsEscape.ModifiedPFID);
                objDALparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDALparam.Add("Custom1", objInsEscape.Custom1, objInsEscape.Custom1IsNull);
                objDALparam.Add("Custom2", objInsEscape.Custom2, objInsEscape.Custom2IsNull);

                objDALparam.Add("InsCycle", objInsEscape.InsCycle, objInsEscape.InsCycleIsNull);
                objDALparam.Add("CompanyID", objInsEscape.CompanyID, objInsEscape.CompanyIDIsNull);
                // DeviceDB is written from IsDeviceDB exactly as in Insert.
                objDALparam.Add("DeviceDB", objInsEscape.IsDeviceDB, objInsEscape.IsDeviceDBIsNull);

                // Like Insert, this uses the caller's DALUtil and table name "InsEscape".
                objDAL.Insert("InsEscape", objDALparam);
              
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;

            }
        }
        #endregion

        #region DeviceInsertFor2020
        /// <summary>
        /// To insert a record into 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void DeviceInsertFor2020(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            try
            {
                // Same list as DeviceInsert except that InsCycle and CompanyID are never added.
                DALParamList objDALparam = new DALParamList();

                objDALparam.Add("EscapeID", objInsEscape.EscapeID, objInsEscape.EscapeIDIsNull);
                objDALparam.Add("RegID", objInsEscape.RegID, objInsEscape.RegIDIsNull);
                objDALparam.Add("JurisID", objInsEscape.JurisID, objInsEscape.JurisIDIsNull);
                objDALparam.Add("SeqNo", objInsEscape.SeqNo, objInsEscape.SeqNoIsNull);
                objDALparam.Add("EscapeType", objInsEscape.EscapeType, objInsEscape.EscapeTypeIsNull);
                objDALparam.Add("EscapeLoc", objInsEscape.EscapeLoc, objInsEscape.EscapeLocIsNull);
                objDALparam.Add("LastInsDttm", objInsEscape.LastInsDttm, objInsEscape.LastInsDttmIsNull, DALDBType.DateTime);
                objDALparam.Add("Comments", objInsEscape.Comments, objInsEscape.CommentsIsNull);

                objDALparam.Add("CreatedPFID", objInsEscape.CreatedPFID);
                objDALparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALparam.Add("ModifiedPFID", objInsEscape.ModifiedPFID);
                objDALparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDALparam.Add("Custom1", objInsEscape.Custom1, objInsEscape.Custom1IsNull);
                objDALparam.Add("Custom2", objInsEscape.Custom2, objInsEscape.Custom2IsNull);

                // With InsCycle and CompanyID absent, the INSERT leaves those two columns to
                // whatever the database assigns when they are omitted.
                objDALparam.Add("DeviceDB", objInsEscape.IsDeviceDB, objInsEscape.IsDeviceDBIsNull);

                // The row goes through the caller's DALUtil, as in the other insert methods.
                objDAL.Insert("InsEscape", objDALparam);

            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;

            }
        }
        #endregion

        #region DeviceUpdate
        /// <summary>
        /// To update a record using EscapeID of 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void DeviceUpdate(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            // Passing true makes the shared private overload also write InsCycle and CompanyID.
            DeviceUpdate(ref objDAL, objInsEscape, true);
        }
        #endregion

        #region DeviceUpdateFor2020
        /// <summary>
        /// To update a record using EscapeID of 'InsEscape' table. Unlike DeviceUpdate, InsCycle
        /// and CompanyID are not touched, so values already stored in those columns stay as they
        /// are.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void DeviceUpdateFor2020(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            DeviceUpdate(ref objDAL, objInsEscape, false);
        }
        #endregion

        /// <summary>
        /// Shared worker for both public device updates, where WithCycleAndCompany decides whether
        /// InsCycle and CompanyID join the SET list. Only the inspection-detail columns and
        /// DeviceDB are written. RegID, JurisID, SeqNo, the Created and Modified audit columns, and
        /// Custom1/Custom2 keep their stored values, so unlike Update, ModifiedDttm is not
        /// refreshed.
        /// </summary>
        private void DeviceUpdate(ref DALUtil objDAL, InsEscape objInsEscape, bool WithCycleAndCompany)
        {
            try
            {
                // Values are passed as parameters, as in Update; a null text value is passed as
                // an empty string, so that column is stored as an empty string rather than NULL.
                DALParamList objDALparam = new DALParamList();
                objDALparam.Add("EscapeType", objInsEscape.EscapeType ?? "", false);
                objDALparam.Add("EscapeLoc", objInsEscape.EscapeLoc ?? "", false);
                // LastInsDttm, unlike the text columns around it, keeps its own null flag and an
                // explicit DateTime type.
                objDALparam.Add("LastInsDttm", objInsEscape.LastInsDttm, objInsEscape.LastInsDttmIsNull, DALDBType.DateTime);
                objDALparam.Add("Comments", objInsEscape.Comments ?? "", false);
                if (WithCycleAndCompany)
                {
                    // InsCycle gets the same empty-string substitution as the other text columns
                    // when it is null.
                    objDALparam.Add("InsCycle", objInsEscape.InsCycle ?? "", false);
                    // CompanyID is passed with a false null flag, so its current value is sent
                    // regardless of CompanyIDIsNull.
                    objDALparam.Add("CompanyID", objInsEscape.CompanyID, false);
                }
                // DeviceDB is likewise sent with a false flag, so IsDeviceDBIsNull is not
                // consulted here.
                objDALparam.Add("DeviceDB", objInsEscape.IsDeviceDB, false);

                DALWhereList objDALWhereList = new DALWhereList();
                // The update is matched on EscapeID alone. The method returns nothing, so a call
                // whose EscapeID matches no row gives no sign of that.
                objDALWhereList.Add("EscapeID", Operator.EQ, objInsEscape.EscapeID);
                objDAL.Update("InsEscape", objDALparam, objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #region GetSquenceNo

        /// <summary>
        /// To get the next sequence number of 'InsEscape' records for a registration.
        /// </summary>        
        /// <paramref name="RegID">Registration ID</paramref>
        public int GetSquenceNo(long RegID)
        {
            // Unlike the write methods, this creates its own DALUtil instead of taking one from
            // the caller.
            DALUtil objDAL = new DALUtil();
            // Stays 1 when the reader is null, no row is read, or DALUtil.IsValueNull returns
            // false for the value.
            int SequnceNo = 1;
            IDataReader IDR = null;
            try
            {
                // The database computes the next number itself, so a registration whose highest
                // SeqNo is 3 yields 4. RegID is a long, so its ToString adds only digits and a
                // possible minus sign to the SQL text.
                string selQry = "SELECT	Max(SeqNo)+1 FROM InsEscape WHERE RegID =" + RegID.ToString();

                IDR = objDAL.GetCursor(selQry);

                if (IDR != null)
                {
                    // The aggregate query returns a single row, so one Read is enough.
                    if (IDR.Read())
                    {
                        InsUtility objInsUtility = new InsUtility();
                        // The value is converted to int only when DALUtil.IsValueNull returns true
                        // for it, and otherwise the default of 1 is kept.
                        if (DALUtil.IsValueNull(IDR.GetValue(0)))
                        {
                            SequnceNo = Convert.ToInt32(IDR.GetValue(0));

                        }

                    }

                }

                // The reader is closed here only when UseGlobalConnection is true and it is still
                // open, and in any other case this method does not close it.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            // The number is only computed, not reserved, so the caller uses it as the SeqNo of a
            // record it writes later.
            return SequnceNo;
        }
        #endregion

        #region Update
        /// <summary>
        /// To update a record using PK of 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
        /// <paramref name="objInsEscape">InsEscape class reference</paramref>
        public void Update(ref DALUtil objDAL, InsEscape objInsEscape)
        {
            try
            {
                // Sends every column except CreatedPFID and CreatedDttm, so the creation audit
                // values from the insert stay as stored while ModifiedDttm is reset to the current
                // time.
                DALParamList objDALparam = new DALParamList();
                // EscapeID is both in the SET list and the WHERE key, so the value written equals
                // the one being matched.
                objDALparam.Add("EscapeID", objInsEscape.EscapeID, objInsEscape.EscapeIDIsNull);
                objDALparam.Add("RegID", objInsEscape.RegID, objInsEscape.RegIDIsNull);
                objDALparam.Add("JurisID", objInsEscape.JurisID, objInsEscape.JurisIDIsNull);
                objDALparam.Add("SeqNo", objInsEscape.SeqNo, objInsEscape.SeqNoIsNull);
                objDALparam.Add("EscapeType", objInsEscape.EscapeType, objInsEscape.EscapeTypeIsNull);
                objDALparam.Add("EscapeLoc", objInsEscape.EscapeLoc, objInsEscape.EscapeLocIsNull);
                objDALparam.Add("LastInsDttm", objInsEscape.LastInsDttm, objInsEscape.LastInsDttmIsNull, DALDBType.DateTime);
                objDALparam.Add("Comments", objInsEscape.Comments, objInsEscape.CommentsIsNull);


                // ModifiedPFID comes from the object without a null flag, and ModifiedDttm comes
                // from the clock.
                objDALparam.Add("ModifiedPFID", objInsEscape.ModifiedPFID);
                objDALparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDALparam.Add("Custom1", objInsEscape.Custom1, objInsEscape.Custom1IsNull);
                objDALparam.Add("Custom2", objInsEscape.Custom2, objInsEscape.Custom2IsNull);

                // Unlike DeviceUpdate, InsCycle and CompanyID keep their own null flags here
                // rather than being forced to a value.
                objDALparam.Add("InsCycle", objInsEscape.InsCycle, objInsEscape.InsCycleIsNull);
                objDALparam.Add("CompanyID", objInsEscape.CompanyID, objInsEscape.CompanyIDIsNull);
                objDALparam.Add("DeviceDB", objInsEscape.IsDeviceDB, objInsEscape.IsDeviceDBIsNull);

                DALWhereList objDALWhereList = new DALWhereList();
                // Only EscapeID identifies the row. RegID, JurisID and SeqNo are written as new
                // values, not used as filters.
                objDALWhereList.Add("EscapeID", Operator.EQ, objInsEscape.EscapeID);
                objDAL.Update("InsEscape", objDALparam, objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// To delete a record using Primary Key from 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
		/// <paramref name="EscapeID">PK/FK Field</paramref>
        public void Delete(ref DALUtil objDAL, Int64 EscapeID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                // Deletes whichever rows have this EscapeID. If none match, nothing is removed and
                // no error is raised by this method.
                objDALWhereList.Add("EscapeID", Operator.EQ, EscapeID);
                objDAL.Delete("InsEscape", objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region DeleteAllByRegID
        /// <summary>
        /// To delete all records of a registration from 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>		
		/// <paramref name="RegID">Registration ID</paramref>
        public void DeleteAllByRegID(ref DALUtil objDAL, Int64 RegID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();
                // Only RegID is in the where list, so every escape row for the registration is
                // removed, whatever its JurisID.
                objDALWhereList.Add("RegID", Operator.EQ, RegID);
                objDAL.Delete("InsEscape", objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region DeleteAll
        /// <summary>
        /// To delete all records from 'InsEscape' table.
        /// </summary>        
        /// <paramref name="objDAL">DALUtil class reference</paramref>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                // Here Delete receives a complete SQL statement instead of a table name and where
                // list. The statement has no condition, so every row in InsEscape is removed.
                objDAL.Delete("Delete from InsEscape");
            }
            catch (ZENDATROException exp)
            {
                throw exp;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion




        #region Select
        /// <summary>
        /// To get a record as class using 'PK'.
        /// </summary>    		
        ///  <paramref name="EscapeID">PK/FK Field</paramref>
        ///  <returns>'InsEscape' class reference</returns>
        public InsEscape Select(long EscapeID)
        {
            // The ordinals 0 to 15 read below follow this column order. DeviceDB is not in the
            // list, so IsDeviceDB is never set on the object this method returns.
            string QRY = "EscapeID, RegID, JurisID, SeqNo, EscapeType, EscapeLoc, LastInsDttm, Comments, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, InsCycle, CompanyID";
            IDataReader IDR = null;
            // Stays null when GetCursor returns null or no row matches, so an unknown EscapeID
            // gives the caller null.
            InsEscape objInsEscape = null;
            try
            {
                // A fresh DALUtil is created here rather than sharing one with the caller.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("EscapeID", Operator.EQ, EscapeID);

                // GetCursor receives the table name, the column list and the where list
                // separately.
                IDR = objDAL.GetCursor("InsEscape", QRY, objDALWhereList);
                if (IDR != null)
                {
                    // Only the first row the reader yields is read.
                    if (IDR.Read())
                    {
                        objInsEscape = new InsEscape();

                        // Each column is copied only when it is not DBNull, so a NULL leaves that
                        // property at its InsEscape default. The typed getters expect the stored
                        // types used here: Int64 for the IDs, Int32 for JurisID, Int16 for SeqNo,
                        // and strings and DateTimes for the rest.
                        if (!IDR.IsDBNull(0)) { objInsEscape.EscapeID = IDR.GetInt64(0); }
                        if (!IDR.IsDBNull(1)) { objInsEscape.RegID = IDR.GetInt64(1); }
                        if (!IDR.IsDBNull(2)) { objInsEscape.JurisID = IDR.GetInt32(2); }
                        if (!IDR.IsDBNull(3)) { objInsEscape.SeqNo = IDR.GetInt16(3); }
                        if (!IDR.IsDBNull(4)) { objInsEscape.EscapeType = IDR.GetString(4); }
                        if (!IDR.IsDBNull(5)) { objInsEscape.EscapeLoc = IDR.GetString(5); }
                        if (!IDR.IsDBNull(6)) { objInsEscape.LastInsDttm = IDR.GetDateTime(6); }
                        if (!IDR.IsDBNull(7)) { objInsEscape.Comments = IDR.GetString(7); }
                        if (!IDR.IsDBNull(8)) { objInsEscape.CreatedPFID = IDR.GetInt64(8); }
                        if (!IDR.IsDBNull(9)) { objInsEscape.CreatedDttm = IDR.GetDateTime(9); }
                        if (!IDR.IsDBNull(10)) { objInsEscape.ModifiedPFID = IDR.GetInt64(10); }
                        if (!IDR.IsDBNull(11)) { objInsEscape.ModifiedDttm = IDR.GetDateTime(11); }
                        if (!IDR.IsDBNull(12)) { objInsEscape.Custom1 = IDR.GetString(12); }
                        if (!IDR.IsDBNull(13)) { objInsEscape.Custom2 = IDR.GetString(13); }
                        if (!IDR.IsDBNull(14)) { objInsEscape.InsCycle = IDR.GetString(14); }
                        if (!IDR.IsDBNull(15)) { objInsEscape.CompanyID = IDR.GetInt64(15); }
                    }

                }

                // Same conditional close as in GetSquenceNo.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return objInsEscape;

        }
        #endregion

        #region SelectAllEscapeByList
        /// <summary>
        /// To get a record list as class.
        /// </summary>            
        ///  <returns>'InsEscapeList' class reference</returns>
        public ZENDATRO.Phoenix.Object.Inspection.InsEscapeList SelectAllEscapeByList(long RegID, Int32 JurisID)
        {
            DALUtil objDAL = new DALUtil();
            // Null when GetCursor returns null, and an empty list when the registration has no
            // escapes in that jurisdiction.
            ZENDATRO.Phoenix.Object.Inspection.InsEscapeList objInsEscapeList = null;
            IDataReader IDR = null;
            string selQry = "";
            try
            {
                // Columns 0 to 9 come from InsEscape, and 10 to 13 are EscapeTypeDesc, DeviceDB,
                // InscycleDesc and CompanyDesc, in the order the reads below use.
                selQry = "SELECT EscapeID, RegID, IE.JurisID, IE.SeqNo, IE.EscapeType, EscapeLoc, LastInsDttm, Comments, InsCycle, CompanyID, ";
                selQry += "CD1.Description as EscapeTypeDesc , IE.DeviceDB , CD2.Description as InscycleDesc , AN.FullName CompanyDesc ";
                selQry += "FROM InsEscape IE ";
                // Every join is LEFT OUTER, so an escape with no matching code, vendor or name row
                // is still returned with a null description. CD1 matches EscapeType against Coded
                // rows with CodeID 4512 in the same JurisID, and CD2 does the same for InsCycle
                // with CodeID 2657.
                selQry += "LEFT OUTER JOIN Coded CD1 ON IE.EscapeType = CD1.CodeValue  AND CD1.CodeID = 4512 and IE.JurisID = CD1.JurisID ";
                selQry += "LEFT OUTER JOIN Coded CD2 ON IE.InsCycle = CD2.CodeValue  AND CD2.CodeID = 2657 and IE.JurisID = CD2.JurisID ";
                // The company name takes two hops: CompanyID to Namevendor.NameID, then to the
                // AName row with SeqNo 0 for that name and jurisdiction.
                selQry += "LEFT OUTER JOIN Namevendor NV on IE.CompanyID = NV.NameID and IE.JurisID = NV.JurisID ";
                selQry += "LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = AN.JurisID and AN.SeqNo = 0 ";
                // Both filters are numeric values turned into text. Rows come back sorted by the
                // escape's SeqNo.
                selQry += "WHERE RegID = " + RegID.ToString() + " And IE.JurisID=" + JurisID.ToString();
                selQry += " Order by IE.SeqNo ";

                IDR = objDAL.GetCursor(selQry);
                if (IDR != null)
                {
                    objInsEscapeList = new InsEscapeList();
                    while (IDR.Read())
                    {
                        // A new InsEscape per row keeps each list entry a separate object.
                        InsEscape ObjInsEscape = new InsEscape();

                        // As in GetSquenceNo, a column is copied only when DALUtil.IsValueNull
                        // returns true for it. Values go through Convert rather than typed
                        // getters, so a column the provider returns as another numeric type is
                        // still converted to Int64, Int32 or Int16.
                        if (DALUtil.IsValueNull(IDR.GetValue(0)))
                        {
                            ObjInsEscape.EscapeID = Convert.ToInt64(IDR.GetValue(0));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(1)))
                        {
                            ObjInsEscape.RegID = Convert.ToInt64(IDR.GetValue(1));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(2)))
                        {
                            ObjInsEscape.JurisID = Convert.ToInt32(IDR.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(3)))
                        {
                            ObjInsEscape.SeqNo = Convert.ToInt16(IDR.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(4)))
                        {
                            ObjInsEscape.EscapeType = IDR.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(5)))
                        {
                            ObjInsEscape.EscapeLoc = IDR.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(6)))
                        {
                            ObjInsEscape.LastInsDttm = Convert.ToDateTime(IDR.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(7)))
                        {
                            ObjInsEscape.Comments = IDR.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(8)))
                        {
                            ObjInsEscape.InsCycle = IDR.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(9)))
                        {
                            ObjInsEscape.CompanyID = Convert.ToInt64(IDR.GetValue(9));
                        }
                        // Column 10 is the CD1 alias EscapeTypeDesc, stored in TypeDesc.
                        if (DALUtil.IsValueNull(IDR.GetValue(10)))
                        {
                            ObjInsEscape.TypeDesc = IDR.GetValue(10).ToString();
                        }

                        // Column 11 is IE.DeviceDB, converted to Int16 for IsDeviceDB.
                        if (DALUtil.IsValueNull(IDR.GetValue(11)))
                        {
                            ObjInsEscape.IsDeviceDB = Convert.ToInt16(IDR.GetValue(11));
                        }

                        // Column 12 is the CD2 description of InsCycle.
                        if (DALUtil.IsValueNull(IDR.GetValue(12)))
                        {
                            ObjInsEscape.InsCycleDesc = IDR.GetValue(12).ToString();
                        }

                        // Column 13 is AName.FullName, stored in CompanyIDDesc.
                        if (DALUtil.IsValueNull(IDR.GetValue(13)))
                        {
                            ObjInsEscape.CompanyIDDesc = IDR.GetValue(13).ToString();
                        }

                        objInsEscapeList.Add(ObjInsEscape);
                    }

                }
                // The reader is closed only under UseGlobalConnection, as in the other reads.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return objInsEscapeList;

        }
        #endregion

        #region SelectAllEscapeByListFor2020
        /// <summary>
        /// To get a record list as class.
        /// </summary>            
        ///  <returns>'InsEscapeList' class reference</returns>
        public ZENDATRO.Phoenix.Object.Inspection.InsEscapeList SelectAllEscapeByListFor2020(long RegID, Int32 JurisID)
        {
            DALUtil objDAL = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsEscapeList objInsEscapeList = null;
            IDataReader IDR = null;
            string selQry = "";
            try
            {
                // Selects ten columns: the eight InsEscape fields, the escape type description and
                // DeviceDB. InsCycle, CompanyID and their descriptions stay at their defaults on
                // every returned object.
                selQry = "SELECT EscapeID, RegID, IE.JurisID, SeqNo, IE.EscapeType, EscapeLoc, LastInsDttm, Comments, ";
                selQry += "CD1.Description as EscapeTypeDesc , IE.DeviceDB ";
                selQry += "FROM InsEscape IE ";
                // Only the escape-type join remains, LEFT OUTER with CodeID 4512 as in the full
                // version.
                selQry += "LEFT OUTER JOIN Coded CD1 ON IE.EscapeType = CD1.CodeValue  AND CD1.CodeID = 4512 and IE.JurisID = CD1.JurisID ";
                // Filters and sort order match SelectAllEscapeByList(RegID, JurisID).
                selQry += "WHERE RegID = " + RegID.ToString() + " And IE.JurisID=" + JurisID.ToString();
                selQry += " Order by SeqNo ";

                IDR = objDAL.GetCursor(selQry);
                if (IDR != null)
                {
                    // Null when GetCursor returns null, otherwise a list that may be empty.
                    objInsEscapeList = new InsEscapeList();
                    while (IDR.Read())
                    {
                        InsEscape ObjInsEscape = new InsEscape();

                        if (DALUtil.IsValueNull(IDR.GetValue(0)))
                        {
                            ObjInsEscape.EscapeID = Convert.ToInt64(IDR.GetValue(0));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(1)))
                        {
                            ObjInsEscape.RegID = Convert.ToInt64(IDR.GetValue(1));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(2)))
                        {
                            ObjInsEscape.JurisID = Convert.ToInt32(IDR.GetValue(2));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(3)))
                        {
                            ObjInsEscape.SeqNo = Convert.ToInt16(IDR.GetValue(3));
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(4)))
                        {
                            ObjInsEscape.EscapeType = IDR.GetValue(4).ToString();
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(5)))
                        {
                            ObjInsEscape.EscapeLoc = IDR.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(6)))
                        {
                            ObjInsEscape.LastInsDttm = Convert.ToDateTime(IDR.GetValue(6));
                        }
                        if (DALUtil.IsValueNull(IDR.GetValue(7)))
                        {
                            ObjInsEscape.Comments = IDR.GetValue(7).ToString();
                        }

                        // The ordinals shift compared with the full query: EscapeTypeDesc is
                        // column 8 here and DeviceDB column 9, not 10 and 11.
                        if (DALUtil.IsValueNull(IDR.GetValue(8)))
                        {
                            ObjInsEscape.TypeDesc = IDR.GetValue(8).ToString();
                        }

                        if (DALUtil.IsValueNull(IDR.GetValue(9)))
                        {
                            ObjInsEscape.IsDeviceDB = Convert.ToInt16(IDR.GetValue(9));
                        }

                        objInsEscapeList.Add(ObjInsEscape);
                    }

                }
                // Same conditional reader close as above.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return objInsEscapeList;

        }
        #endregion

        #region SelectEscapesByListSqLite

        /// <summary>
        /// To get a record list as class.
        /// </summary>            
        ///  <returns>List of 'InsEscape' class references</returns>
        public List<InsEscape> SelectAllEscapeByList(long RegID)
        {
            // Returns only rows whose DeviceDB is greater than 0, with no JurisID filter and no
            // ORDER BY. Row order is therefore whatever the database yields, and all seventeen
            // columns, including the audit and custom fields, are read.
            string selQry = "select EscapeID, RegID, JurisID, SeqNo, EscapeType, EscapeLoc, LastInsDttm, Comments, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, InsCycle, CompanyID, DeviceDB from InsEscape where DeviceDB >0 and RegID =  " + RegID.ToString();
            IDataReader IDR = null;
            InsEscape objInsEscape = null;
            // Null when GetCursor returns null, otherwise a list that may be empty.
            List<InsEscape> objInsEscapeList = null;
            try
            {
                // Uses its own DALUtil like the other read methods.
                DALUtil objDAL = new DALUtil();

                IDR = objDAL.GetCursor(selQry);
                if (IDR != null)
                {
                    objInsEscapeList = new List<InsEscape>();
                    while (IDR.Read())
                    {
                        objInsEscape = new InsEscape();

                        // Each check calls DALUtil.IsValueNull on the boxed value and then reads
                        // the same ordinal through a typed getter.
                        if (DALUtil.IsValueNull(IDR.GetValue(0))) { objInsEscape.EscapeID = IDR.GetInt64(0); }
                        if (DALUtil.IsValueNull(IDR.GetValue(1))) { objInsEscape.RegID = IDR.GetInt64(1); }
                        if (DALUtil.IsValueNull(IDR.GetValue(2))) { objInsEscape.JurisID = IDR.GetInt32(2); }
                        if (DALUtil.IsValueNull(IDR.GetValue(3))) { objInsEscape.SeqNo = IDR.GetInt16(3); }
                        if (DALUtil.IsValueNull(IDR.GetValue(4))) { objInsEscape.EscapeType = IDR.GetString(4); }
                        if (DALUtil.IsValueNull(IDR.GetValue(5))) { objInsEscape.EscapeLoc = IDR.GetString(5); }
                        // LastInsDttm alone goes through Convert.ToDateTime, while CreatedDttm and
                        // ModifiedDttm use GetDateTime.
                        if (DALUtil.IsValueNull(IDR.GetValue(6))) { objInsEscape.LastInsDttm = Convert.ToDateTime(IDR.GetValue(6)); }
                        if (DALUtil.IsValueNull(IDR.GetValue(7))) { objInsEscape.Comments = IDR.GetString(7); }
                        if (DALUtil.IsValueNull(IDR.GetValue(8))) { objInsEscape.CreatedPFID = IDR.GetInt64(8); }
                        if (DALUtil.IsValueNull(IDR.GetValue(9))) { objInsEscape.CreatedDttm = IDR.GetDateTime(9); }
                        if (DALUtil.IsValueNull(IDR.GetValue(10))) { objInsEscape.ModifiedPFID = IDR.GetInt64(10); }
                        if (DALUtil.IsValueNull(IDR.GetValue(11))) { objInsEscape.ModifiedDttm = IDR.GetDateTime(11); }
                        if (DALUtil.IsValueNull(IDR.GetValue(12))) { objInsEscape.Custom1 = IDR.GetString(12); }
                        if (DALUtil.IsValueNull(IDR.GetValue(13))) { objInsEscape.Custom2 = IDR.GetString(13); }
                        if (DALUtil.IsValueNull(IDR.GetValue(14))) { objInsEscape.InsCycle = IDR.GetString(14); }
                        if (DALUtil.IsValueNull(IDR.GetValue(15))) { objInsEscape.CompanyID = IDR.GetInt64(15); }
                        // Column 16, DeviceDB, fills IsDeviceDB, so every entry returned here
                        // carries the value that passed the DeviceDB > 0 filter.
                        if (DALUtil.IsValueNull(IDR.GetValue(16))) { objInsEscape.IsDeviceDB = IDR.GetInt16(16); }

                        // objInsEscape is declared outside the loop but reassigned for each row,
                        // so the list holds distinct objects.
                        objInsEscapeList.Add(objInsEscape);
                    }

                }
                // Closed here only when UseGlobalConnection is true and the reader is still open.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return objInsEscapeList;

        }
        #endregion

        #region SelectEscapesByListSqLiteFor2020

        /// <summary>
        /// To get a record list as class.
        /// </summary>            
        ///  <returns>List of 'InsEscape' class references</returns>
        public List<InsEscape> SelectAllEscapeByListFor2020(long RegID)
        {
            // Same DeviceDB > 0 and RegID filter as the overload above, but with fifteen columns.
            // Dropping InsCycle and CompanyID moves DeviceDB to ordinal 14.
            string selQry = "select EscapeID, RegID, JurisID, SeqNo, EscapeType, EscapeLoc, LastInsDttm, Comments, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, DeviceDB from InsEscape where DeviceDB >0 and RegID =  " + RegID.ToString();
            IDataReader IDR = null;
            InsEscape objInsEscape = null;
            List<InsEscape> objInsEscapeList = null;
            try
            {
                DALUtil objDAL = new DALUtil();

                IDR = objDAL.GetCursor(selQry);
                if (IDR != null)
                {
                    // Null stays the result only when GetCursor returns null.
                    objInsEscapeList = new List<InsEscape>();
                    while (IDR.Read())
                    {
                        objInsEscape = new InsEscape();

                        if (DALUtil.IsValueNull(IDR.GetValue(0))) { objInsEscape.EscapeID = IDR.GetInt64(0); }
                        if (DALUtil.IsValueNull(IDR.GetValue(1))) { objInsEscape.RegID = IDR.GetInt64(1); }
                        if (DALUtil.IsValueNull(IDR.GetValue(2))) { objInsEscape.JurisID = IDR.GetInt32(2); }
                        if (DALUtil.IsValueNull(IDR.GetValue(3))) { objInsEscape.SeqNo = IDR.GetInt16(3); }
                        if (DALUtil.IsValueNull(IDR.GetValue(4))) { objInsEscape.EscapeType = IDR.GetString(4); }
                        if (DALUtil.IsValueNull(IDR.GetValue(5))) { objInsEscape.EscapeLoc = IDR.GetString(5); }
                        // As in the overload above, LastInsDttm is converted with
                        // Convert.ToDateTime while the other dates use GetDateTime.
                        if (DALUtil.IsValueNull(IDR.GetValue(6))) { objInsEscape.LastInsDttm = Convert.ToDateTime(IDR.GetValue(6)); }
                        if (DALUtil.IsValueNull(IDR.GetValue(7))) { objInsEscape.Comments = IDR.GetString(7); }
                        if (DALUtil.IsValueNull(IDR.GetValue(8))) { objInsEscape.CreatedPFID = IDR.GetInt64(8); }
                        if (DALUtil.IsValueNull(IDR.GetValue(9))) { objInsEscape.CreatedDttm = IDR.GetDateTime(9); }
                        if (DALUtil.IsValueNull(IDR.GetValue(10))) { objInsEscape.ModifiedPFID = IDR.GetInt64(10); }
                        if (DALUtil.IsValueNull(IDR.GetValue(11))) { objInsEscape.ModifiedDttm = IDR.GetDateTime(11); }
                        if (DALUtil.IsValueNull(IDR.GetValue(12))) { objInsEscape.Custom1 = IDR.GetString(12); }
                        if (DALUtil.IsValueNull(IDR.GetValue(13))) { objInsEscape.Custom2 = IDR.GetString(13); }
                        // DeviceDB is read from ordinal 14 here, and InsCycle and CompanyID are
                        // left at their defaults.
                        if (DALUtil.IsValueNull(IDR.GetValue(14))) { objInsEscape.IsDeviceDB = IDR.GetInt16(14); }

                        objInsEscapeList.Add(objInsEscape);
                    }

                }
                // Same conditional close as in the other read methods.
                if (objDAL.UseGlobalConnection && !IDR.IsClosed)
                {
                    IDR.Close();
                }

            }
            catch (ZENDATROException zendatroExp)
            {
                throw zendatroExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return objInsEscapeList;

        }
        #endregion
    }
}
