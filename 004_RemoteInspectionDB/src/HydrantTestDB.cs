/*
 * Moves hydrant test records between HydrantTest objects and the HydrantTest table through
 * DALUtil, and runs a few related lookups on the Hydrant, Coded, BelriniaQAFormType and
 * parametername tables. The write methods build a DALParamList of column, value and null-flag
 * entries and hand it to DALUtil Insert or Update. Insert, Update and Delete run on a DALUtil the
 * caller supplies, so several calls can share one connection; the read methods and QuitHydrant
 * create their own. Readers fill objects by column ordinal, so each method's ordinals must stay in
 * step with its own column list. Each method that catches an exception rethrows it, except
 * GetNextHydrantDueDttm, which logs it and returns.
 */
using System;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.DeviceDB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using System.Data;
namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each method's connection
    /// handling depends only on the DALUtil it uses.
    /// </summary>
    public class HydrantTestDB
    {
        
        /// <summary>
        /// Nothing to set up, since the class keeps no state between calls.
        /// </summary>
        public HydrantTestDB()
        {
        }


        /// <summary>
        /// Inserts the HydrantTest entity into the DB
        /// </summary>
        /// <param name="objDAL">Instance of the DALUtil</param>
        /// <param name="objHydrantTest">Instance of the HydrantTest that needs to be inserted</param>
        public void Insert(ref DALUtil objDAL, HydrantTest objHydrantTest)
        {

            // Insert does not assign HydrantTestID, so the caller must already have set it;
            // DeviceInsert differs by drawing a new ID from the counter first. The DALUtil is not
            // closed here, so the caller keeps ownership and can run further statements on the
            // same connection.
            try
            {
                // Each Add passes the column name, the value and the object's matching IsNull
                // flag, so the DAL can be told when a column has no value. The column names must
                // match the HydrantTest table exactly.
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("HydrantTestID", objHydrantTest.HydrantTestID, objHydrantTest.HydrantTestIDIsNull);
                objDALParamList.Add("JurisID", objHydrantTest.JurisID, objHydrantTest.JurisIDIsNull);
                objDALParamList.Add("HydrantID", objHydrantTest.HydrantID, objHydrantTest.HydrantIDIsNull);
                objDALParamList.Add("ActivityType", objHydrantTest.ActivityType, objHydrantTest.ActivityTypeIsNull);
                // The four date columns pass DALDBType.DateTime explicitly, so the DAL binds them
                // as date-time rather than working out a type from the value.
                objDALParamList.Add("ActivityFromDttm", objHydrantTest.ActivityFromDttm, objHydrantTest.ActivityFromDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityToDttm", objHydrantTest.ActivityToDttm, objHydrantTest.ActivityToDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityPFID", objHydrantTest.ActivityPFID, objHydrantTest.ActivityPFIDIsNull);
                objDALParamList.Add("NextDueDttm", objHydrantTest.NextDueDttm, objHydrantTest.NextDueDttmIsNull, DALDBType.DateTime);
                // The three pressure readings go in as the strings the object holds; Select reads
                // them back with GetString.
                objDALParamList.Add("StaticPres", objHydrantTest.StaticPres, objHydrantTest.StaticPresIsNull);
                objDALParamList.Add("ResidPres", objHydrantTest.ResidPres, objHydrantTest.ResidPresIsNull);
                objDALParamList.Add("PitotPres", objHydrantTest.PitotPres, objHydrantTest.PitotPresIsNull);
                objDALParamList.Add("Color", objHydrantTest.Color, objHydrantTest.ColorIsNull);
                objDALParamList.Add("Custom1", objHydrantTest.Custom1, objHydrantTest.Custom1IsNull);
                objDALParamList.Add("Custom2", objHydrantTest.Custom2, objHydrantTest.Custom2IsNull);
                objDALParamList.Add("Custom3", objHydrantTest.Custom3, objHydrantTest.Custom3IsNull);
                objDALParamList.Add("Custom4", objHydrantTest.Custom4, objHydrantTest.Custom4IsNull);
                objDALParamList.Add("Custom5", objHydrantTest.Custom5, objHydrantTest.Custom5IsNull);
                objDALParamList.Add("Custom6", objHydrantTest.Custom6, objHydrantTest.Custom6IsNull);
                objDALParamList.Add("Custom7", objHydrantTest.Custom7, objHydrantTest.Custom7IsNull);
                objDALParamList.Add("Custom8", objHydrantTest.Custom8, objHydrantTest.Custom8IsNull);
                objDALParamList.Add("Custom9", objHydrantTest.Custom9, objHydrantTest.Custom9IsNull);
                objDALParamList.Add("Custom10", objHydrantTest.Custom10, objHydrantTest.Custom10IsNull);
                objDALParamList.Add("CreatedPFID", objHydrantTest.CreatedPFID, objHydrantTest.CreatedPFIDIsNull);
                // The audit timestamps come from the local clock at insert time, not from the
                // object, so any CreatedDttm or ModifiedDttm already on objHydrantTest is ignored.
                // The two DateTime.Now reads are separate and can differ by a few ticks.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objHydrantTest.ModifiedPFID, objHydrantTest.ModifiedPFIDIsNull);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                // The flow figures are the object's values; the readers below get them back as
                // decimals.
                objDALParamList.Add("MeasureFlow", objHydrantTest.MeasureFlow, objHydrantTest.MeasureFlowIsNull);
                objDALParamList.Add("CalculatedFlow", objHydrantTest.CalculatedFlow, objHydrantTest.CalculatedFlowIsNull);
                objDALParamList.Add("AvailFlow", objHydrantTest.AvailFlow, objHydrantTest.AvailFlowIsNull);
                objDALParamList.Add("TestNotes", objHydrantTest.TestNotes, objHydrantTest.TestNotesIsNull);
                // Select reads IsFPB back with GetInt16, so the value sent here has to fit that
                // column.
                objDALParamList.Add("IsFPB",objHydrantTest.IsFPB,objHydrantTest.IsFPBIsNull);
                // The table name and the parameter list are all DALUtil receives to build the
                // insert statement.
                objDAL.Insert("HydrantTest", objDALParamList);

            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Any other failure from building the list or running the insert goes back to the
                // caller with its type unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// Updates the HydrantTest entity in the DB
        /// </summary>
        /// <param name="objDAL">Instance of the DALUtil</param>
        /// <param name="objHydrantTest">Instance of the HydrantTest that needs to be updated</param>
        public void Update(ref DALUtil objDAL, HydrantTest objHydrantTest)
        {
            // Update sends every editable column from the object. A field left unset on
            // objHydrantTest therefore overwrites the stored value with the object's current
            // value, or with the null form where its IsNull flag is set.
            try
            {

                // Mirrors Insert's list except that CreatedPFID and CreatedDttm are left out, so
                // the row's creation audit fields keep their stored values through an update.
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("HydrantTestID", objHydrantTest.HydrantTestID, objHydrantTest.HydrantTestIDIsNull);
                objDALParamList.Add("JurisID", objHydrantTest.JurisID, objHydrantTest.JurisIDIsNull);
                objDALParamList.Add("HydrantID", objHydrantTest.HydrantID, objHydrantTest.HydrantIDIsNull);
                objDALParamList.Add("ActivityType", objHydrantTest.ActivityType, objHydrantTest.ActivityTypeIsNull);
                objDALParamList.Add("ActivityFromDttm", objHydrantTest.ActivityFromDttm, objHydrantTest.ActivityFromDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityToDttm", objHydrantTest.ActivityToDttm, objHydrantTest.ActivityToDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityPFID", objHydrantTest.ActivityPFID, objHydrantTest.ActivityPFIDIsNull);
                objDALParamList.Add("NextDueDttm", objHydrantTest.NextDueDttm, objHydrantTest.NextDueDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("StaticPres", objHydrantTest.StaticPres, objHydrantTest.StaticPresIsNull);
                objDALParamList.Add("ResidPres", objHydrantTest.ResidPres, objHydrantTest.ResidPresIsNull);
                objDALParamList.Add("PitotPres", objHydrantTest.PitotPres, objHydrantTest.PitotPresIsNull);
                objDALParamList.Add("Color", objHydrantTest.Color, objHydrantTest.ColorIsNull);
                objDALParamList.Add("Custom1", objHydrantTest.Custom1, objHydrantTest.Custom1IsNull);
                objDALParamList.Add("Custom2", objHydrantTest.Custom2, objHydrantTest.Custom2IsNull);
                objDALParamList.Add("Custom3", objHydrantTest.Custom3, objHydrantTest.Custom3IsNull);
                objDALParamList.Add("Custom4", objHydrantTest.Custom4, objHydrantTest.Custom4IsNull);
                objDALParamList.Add("Custom5", objHydrantTest.Custom5, objHydrantTest.Custom5IsNull);
                objDALParamList.Add("Custom6", objHydrantTest.Custom6, objHydrantTest.Custom6IsNull);
                objDALParamList.Add("Custom7", objHydrantTest.Custom7, objHydrantTest.Custom7IsNull);
                objDALParamList.Add("Custom8", objHydrantTest.Custom8, objHydrantTest.Custom8IsNull);
                objDALParamList.Add("Custom9", objHydrantTest.Custom9, objHydrantTest.Custom9IsNull);
                objDALParamList.Add("Custom10", objHydrantTest.Custom10, objHydrantTest.Custom10IsNull);
                // Only the modification audit pair is refreshed: ModifiedPFID comes from the
                // object and ModifiedDttm from the local clock.
                objDALParamList.Add("ModifiedPFID", objHydrantTest.ModifiedPFID, objHydrantTest.ModifiedPFIDIsNull);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("MeasureFlow", objHydrantTest.MeasureFlow, objHydrantTest.MeasureFlowIsNull);
                objDALParamList.Add("CalculatedFlow", objHydrantTest.CalculatedFlow, objHydrantTest.CalculatedFlowIsNull);
                objDALParamList.Add("AvailFlow", objHydrantTest.AvailFlow, objHydrantTest.AvailFlowIsNull);
                objDALParamList.Add("TestNotes", objHydrantTest.TestNotes, objHydrantTest.TestNotesIsNull);
                // DeviceDB is not in this list, so an update never changes the flag that
                // DeviceInsert wrote.
                objDALParamList.Add("IsFPB", objHydrantTest.IsFPB, objHydrantTest.IsFPBIsNull);
                // HydrantTestID is also in the SET list above, so it is written back with the same
                // value the WHERE clause matches on.
                DALWhereList objDALWhereList = new DALWhereList();
                // Only rows whose HydrantTestID equals the object's are changed; if none match,
                // the statement changes nothing.
                objDALWhereList.Add("HydrantTestID", Operator.EQ, objHydrantTest.HydrantTestID);
                // Runs on the caller's DALUtil and leaves it open.
                objDAL.Update("HydrantTest", objDALParamList, objDALWhereList);

            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Other failures go back to the caller with their type unchanged.
                throw ex;
            }
        }


        /// <summary>
        /// Deletes the HydrantTest entity from the DB
        /// </summary>
        /// <param name="objDAL">Instance of the DALUtil</param>
        /// <param name="HydrantTestID">ID of the HydrantTest that needs to be deleted</param>
        public void Delete(ref DALUtil objDAL, long HydrantTestID)
        {
            // Deletes by ID only; no related rows in other tables are touched here, unlike
            // QuitHydrant, which also clears history rows for one activity type.
            try
            {

                DALWhereList objDALWhereList = new DALWhereList();

                // The ID is passed through DALWhereList as a value rather than joined into SQL
                // text.
                objDALWhereList.Add("HydrantTestID", Operator.EQ, HydrantTestID);

                // The caller's DALUtil runs the delete and stays open afterwards.
                objDAL.Delete("HydrantTest", objDALWhereList);

            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Other failures go back to the caller with their type unchanged.
                throw ex;
            }
        }


        /// <summary>
        /// Select the HydrantTest entity from the DB
        /// </summary>
        /// <param name="HydrantTestID">ID of the HydrantTest that needs to be selected</param>
        public HydrantTest Select(long HydrantTestID)
        {
            // The column order fixes the ordinals read below: HydrantTestID is 0, JurisID 1, the
            // Custom fields 12 through 21, the flow values 26 to 28, TestNotes 29 and IsFPB 30.
            // Adding or moving a column means renumbering every later read.
            string strColumnList = "HydrantTestID, JurisID, HydrantID, ActivityType, ActivityFromDttm, ActivityToDttm, ActivityPFID, NextDueDttm, StaticPres, ResidPres, PitotPres, Color, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, Custom7, Custom8, Custom9, Custom10, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, MeasureFlow, CalculatedFlow, AvailFlow, TestNotes,IsFPB";
            // Declared outside the try so the close check after the read can reach it.
            IDataReader objIDataReader = null;

            // Stays null when no row matches, which lets callers tell a missing test from a found
            // one.
            HydrantTest objHydrantTest = null;
            try
            {

                // A fresh DALUtil is created for each call rather than taken from the caller.
                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();

                // The filter value goes through DALWhereList, and GetCursor builds the select from
                // the table name, column list and where list.
                objDALWhereList.Add("HydrantTestID", Operator.EQ, HydrantTestID);

                objIDataReader = objDAL.GetCursor("HydrantTest", strColumnList, objDALWhereList);
                // Only the first row is read. The filter is on HydrantTestID, so any further
                // matching row is ignored.
                if (objIDataReader != null && objIDataReader.Read())
                {
                    // The object is created only once a row exists, so the return value is either
                    // a filled object or null.
                    objHydrantTest = new HydrantTest();

                    // IsDBNull guards each typed getter, because a typed getter on a NULL column
                    // throws. A NULL column leaves the property at the value a new HydrantTest
                    // starts with.
                    if (!objIDataReader.IsDBNull(0))
                        objHydrantTest.HydrantTestID = objIDataReader.GetInt64(0);
                    // JurisID is read as Int32 while the IDs around it are Int64. Each getter's
                    // type has to match the column's stored type.
                    if (!objIDataReader.IsDBNull(1))
                        objHydrantTest.JurisID = objIDataReader.GetInt32(1);
                    if (!objIDataReader.IsDBNull(2))
                        objHydrantTest.HydrantID = objIDataReader.GetInt64(2);
                    if (!objIDataReader.IsDBNull(3))
                        objHydrantTest.ActivityType = objIDataReader.GetString(3);
                    if (!objIDataReader.IsDBNull(4))
                        objHydrantTest.ActivityFromDttm = objIDataReader.GetDateTime(4);
                    if (!objIDataReader.IsDBNull(5))
                        objHydrantTest.ActivityToDttm = objIDataReader.GetDateTime(5);
                    if (!objIDataReader.IsDBNull(6))
                        objHydrantTest.ActivityPFID = objIDataReader.GetInt64(6);
                    if (!objIDataReader.IsDBNull(7))
                        objHydrantTest.NextDueDttm = objIDataReader.GetDateTime(7);
                    // The pressure readings are stored and read as strings, not numbers.
                    if (!objIDataReader.IsDBNull(8))
                        objHydrantTest.StaticPres = objIDataReader.GetString(8);
                    if (!objIDataReader.IsDBNull(9))
                        objHydrantTest.ResidPres = objIDataReader.GetString(9);
                    if (!objIDataReader.IsDBNull(10))
                        objHydrantTest.PitotPres = objIDataReader.GetString(10);
                    if (!objIDataReader.IsDBNull(11))
                        objHydrantTest.Color = objIDataReader.GetString(11);
                    if (!objIDataReader.IsDBNull(12))
                        objHydrantTest.Custom1 = objIDataReader.GetString(12);
                    if (!objIDataReader.IsDBNull(13))
                        objHydrantTest.Custom2 = objIDataReader.GetString(13);
                    if (!objIDataReader.IsDBNull(14))
                        objHydrantTest.Custom3 = objIDataReader.GetString(14);
                    if (!objIDataReader.IsDBNull(15))
                        objHydrantTest.Custom4 = objIDataReader.GetString(15);
                    if (!objIDataReader.IsDBNull(16))
                        objHydrantTest.Custom5 = objIDataReader.GetString(16);
                    if (!objIDataReader.IsDBNull(17))
                        objHydrantTest.Custom6 = objIDataReader.GetString(17);
                    if (!objIDataReader.IsDBNull(18))
                        objHydrantTest.Custom7 = objIDataReader.GetString(18);
                    if (!objIDataReader.IsDBNull(19))
                        objHydrantTest.Custom8 = objIDataReader.GetString(19);
                    if (!objIDataReader.IsDBNull(20))
                        objHydrantTest.Custom9 = objIDataReader.GetString(20);
                    if (!objIDataReader.IsDBNull(21))
                        objHydrantTest.Custom10 = objIDataReader.GetString(21);
                    // The Created audit pair is read back here, although Update never writes it.
                    if (!objIDataReader.IsDBNull(22))
                        objHydrantTest.CreatedPFID = objIDataReader.GetInt64(22);
                    if (!objIDataReader.IsDBNull(23))
                        objHydrantTest.CreatedDttm = objIDataReader.GetDateTime(23);
                    if (!objIDataReader.IsDBNull(24))
                        objHydrantTest.ModifiedPFID = objIDataReader.GetInt64(24);
                    if (!objIDataReader.IsDBNull(25))
                        objHydrantTest.ModifiedDttm = objIDataReader.GetDateTime(25);
                    // MeasureFlow, CalculatedFlow and AvailFlow come back as decimals.
                    if (!objIDataReader.IsDBNull(26))
                        objHydrantTest.MeasureFlow = objIDataReader.GetDecimal(26);
                    if (!objIDataReader.IsDBNull(27))
                        objHydrantTest.CalculatedFlow = objIDataReader.GetDecimal(27);
                    if (!objIDataReader.IsDBNull(28))
                        objHydrantTest.AvailFlow = objIDataReader.GetDecimal(28);
                    if (!objIDataReader.IsDBNull(29))
                        objHydrantTest.TestNotes = objIDataReader.GetString(29);
                    // IsFPB is read as a 16-bit integer.
                    if (!objIDataReader.IsDBNull(30))
                        objHydrantTest.IsFPB = objIDataReader.GetInt16(30);
                }
                // The reader is closed here only when the DAL uses a global connection; otherwise
                // this method leaves it open.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();

            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Other failures go back to the caller with their type unchanged.
                throw ex;
            }

            // Null when GetCursor returned null or no row matched.
            return objHydrantTest;
        }

        /// <summary>
        /// Reads one test the way Select does, but through a hand-built SQL statement. The
        /// statement also returns the display descriptions for the activity type and the colour
        /// from the Coded table.
        /// </summary>
        public HydrantTest DeviceSelect(long HydrantTestID)
        {
            // The order differs from Select. The two descriptions sit at ordinals 29 and 30, which
            // pushes TestNotes to 31 and IsFPB to 32, so Select's ordinals must not be copied into
            // this method.
            string strSQL = " Select HT.HydrantTestID, HT.JurisID, HT.HydrantID, HT.ActivityType, HT.ActivityFromDttm, HT.ActivityToDttm, HT.ActivityPFID, HT.NextDueDttm, HT.StaticPres, HT.ResidPres, HT.PitotPres, HT.Color, HT.Custom1, HT.Custom2, HT.Custom3, HT.Custom4, HT.Custom5, HT.Custom6, HT.Custom7, HT.Custom8, HT.Custom9, HT.Custom10, HT.CreatedPFID, HT.CreatedDttm, HT.ModifiedPFID, HT.ModifiedDttm, HT.MeasureFlow, HT.CalculatedFlow, HT.AvailFlow,CD.Description ActivityTypeDesc,CD1.Description ColorDesc , HT.TestNotes,HT.IsFPB";
            // The left outer join keeps the test row even when no Coded entry matches, and the
            // description then comes back NULL. Both sides of each comparison are trimmed, so
            // padded codes or JurisID values still match entries under code ID 5126 against
            // ActivityType.
            strSQL = strSQL + " from HydrantTest HT Left Outer Join Coded CD on trim(CD.CodeID)= trim('5126') and trim(CD.JurisID) = trim(HT.JurisID) and trim(CD.CodeValue) = trim(HT.ActivityType) ";
            // The second join matches Color the same way against entries under code ID 3077, and
            // it supplies ColorDesc.
            strSQL = strSQL + " Left Outer Join Coded CD1 on trim(CD1.CodeID) = trim('3077') and trim(CD1.JurisID) = trim(HT.JurisID) and trim(CD1.CodeValue) = trim(HT.Color) ";
            // The long ID is appended to the statement text as plain digits.
            strSQL = strSQL + " where HydrantTestID = " + HydrantTestID;
            IDataReader objIDataReader = null;
            HydrantTest objHydrantTest = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                // The single-argument GetCursor runs the statement text as given.
                objIDataReader = objDAL.GetCursor(strSQL);
                // Only the first row is read.
                if (objIDataReader != null && objIDataReader.Read())
                {
                    objHydrantTest = new HydrantTest();
                    // Each field is set only when DALUtil.IsValueNull returns true for the raw
                    // column value, a different check from the IsDBNull test Select uses. GetValue
                    // is read first and the typed getter second, at the same ordinal.
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        objHydrantTest.HydrantTestID = objIDataReader.GetInt64(0);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        objHydrantTest.JurisID = objIDataReader.GetInt32(1);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        objHydrantTest.HydrantID = objIDataReader.GetInt64(2);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        objHydrantTest.ActivityType = objIDataReader.GetString(3);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        objHydrantTest.ActivityFromDttm = objIDataReader.GetDateTime(4);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        objHydrantTest.ActivityToDttm = objIDataReader.GetDateTime(5);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        objHydrantTest.ActivityPFID = objIDataReader.GetInt64(6);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        objHydrantTest.NextDueDttm = objIDataReader.GetDateTime(7);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        objHydrantTest.StaticPres = objIDataReader.GetString(8);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        objHydrantTest.ResidPres = objIDataReader.GetString(9);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        objHydrantTest.PitotPres = objIDataReader.GetString(10);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        objHydrantTest.Color = objIDataReader.GetString(11);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        objHydrantTest.Custom1 = objIDataReader.GetString(12);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        objHydrantTest.Custom2 = objIDataReader.GetString(13);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        objHydrantTest.Custom3 = objIDataReader.GetString(14);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        objHydrantTest.Custom4 = objIDataReader.GetString(15);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        objHydrantTest.Custom5 = objIDataReader.GetString(16);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                        objHydrantTest.Custom6 = objIDataReader.GetString(17);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                        objHydrantTest.Custom7 = objIDataReader.GetString(18);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                        objHydrantTest.Custom8 = objIDataReader.GetString(19);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(20)))
                        objHydrantTest.Custom9 = objIDataReader.GetString(20);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(21)))
                        objHydrantTest.Custom10 = objIDataReader.GetString(21);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(22)))
                        objHydrantTest.CreatedPFID = objIDataReader.GetInt64(22);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(23)))
                        objHydrantTest.CreatedDttm = objIDataReader.GetDateTime(23);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(24)))
                        objHydrantTest.ModifiedPFID = objIDataReader.GetInt64(24);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(25)))
                        objHydrantTest.ModifiedDttm = objIDataReader.GetDateTime(25);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(26)))
                        objHydrantTest.MeasureFlow = objIDataReader.GetDecimal(26);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(27)))
                        objHydrantTest.CalculatedFlow = objIDataReader.GetDecimal(27);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(28)))
                        objHydrantTest.AvailFlow = objIDataReader.GetDecimal(28);
                    // ActivityTypeDesc and ColorDesc are filled only by this method; Select leaves
                    // them unset.
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(29)))
                        objHydrantTest.ActivityTypeDesc = objIDataReader.GetString(29);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(30)))
                        objHydrantTest.ColorDesc = objIDataReader.GetString(30);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(31)))
                        objHydrantTest.TestNotes = objIDataReader.GetString(31);
                    if (DALUtil.IsValueNull(objIDataReader.GetValue(32)))
                        objHydrantTest.IsFPB = objIDataReader.GetInt16(32);
                }
                // As in Select, the reader is closed here only under a global connection.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Other failures go back to the caller with their type unchanged.
                throw ex;
            }
            // Null when GetCursor returned null or no row matched.
            return objHydrantTest;
        }
        /// <summary>
        /// Loads a hydrant's header fields from the Hydrant table. The argument is compared with
        /// Hydrant.HydrantID.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.Hydrant SelectHydrantInsHeader(long HydrantTestID)
        {
            // The DALUtil is created outside the try and is never passed back to the caller.
            DALUtil objDAL = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant = null;
            IDataReader objIDataReader = null;
            string strSQL = "";
            try
            {
                // Here HT aliases Hydrant, not HydrantTest. Model is taken from the Coded
                // description, so the object's Model holds the description text, and it is NULL
                // when no code matches.
                strSQL = " SELECT HT.HydrantID,HT.HydrantNbr,HT.Location,CD1. Description as Model,HT.CrossStreet,HT.Flow,HT.OrificeType,HT.MainSize FROM Hydrant HT";
                // Unlike DeviceSelect's joins, only Model and CodeValue are trimmed here; JurisID
                // and code ID 4015 are compared directly.
                strSQL = strSQL + " Left Outer Join Coded CD1 on trim(HT.Model) = trim(CD1.CodeValue) And HT.JurisID = CD1.JurisID And CD1.CodeID = 4015 ";
                strSQL = strSQL + " where HT.HydrantID = " + HydrantTestID.ToString();
                objIDataReader = objDAL.GetCursor(strSQL);
                // The Hydrant object is created as soon as the cursor exists, so a missing hydrant
                // gives an empty object rather than null. Null comes back only when GetCursor
                // returns null.
                if (objIDataReader != null)
                {
                    objHydrant = new ZENDATRO.Phoenix.Object.Inspection.Hydrant();
                    // Every returned row is read into the same object, so with several rows the
                    // last one's values win. Any column skipped in that row keeps the value from
                    // an earlier row.
                    while (objIDataReader.Read())
                    {
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objHydrant.HydrantID = objIDataReader.GetInt64(0);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objHydrant.HydrantNbr = objIDataReader.GetString(1);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                            objHydrant.Location = objIDataReader.GetString(2);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                            objHydrant.Model = objIDataReader.GetString(3);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                            objHydrant.CrossStreet = objIDataReader.GetString(4);
                        // Flow is read as Int32, unlike the test flow figures, which are read as
                        // decimals.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                            objHydrant.Flow = objIDataReader.GetInt32(5);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                            objHydrant.OrificeType = objIDataReader.GetString(6);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                            objHydrant.MainSize = objIDataReader.GetString(7);
                    }
                }
                // The reader is closed here only under a global connection.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();

            }

            catch (System.Exception ex)
            {

                // Any failure goes back to the caller with its type unchanged; there is no
                // separate ZENDATROException handler here.
                throw ex;
            }
            // An empty Hydrant when nothing matched, or null when the cursor was null.
            return objHydrant;
        }
        /// <summary>
        /// Looks up a qaformtypeid for the jurisdiction in BelriniaQAFormType and hands it back
        /// inside a Hydrant object.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.Hydrant SelectQAFormIDforHydrant(int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant = null;
            IDataReader objIDataReader = null;
            string strSQL = "";
            try
            {
                // Matches rows whose trimmed formnbr is 'HYD' for the given JurisID. limit 1 caps
                // the result at one row, and with no ORDER BY the database decides which row is
                // returned when several qualify.
                strSQL = " select qaformtypeid from BelriniaQAFormType where  trim(formnbr)= trim ('HYD') and jurisid=" + JurisID.ToString() + " limit 1 ";
                objIDataReader = objDAL.GetCursor(strSQL);
                if (objIDataReader != null)
                {
                    // Created before any row is read, so no match gives an empty Hydrant rather
                    // than null.
                    objHydrant = new ZENDATRO.Phoenix.Object.Inspection.Hydrant();
                    while (objIDataReader.Read())
                    {
                        // The form type ID is stored in HydrantID, the only field this method
                        // sets, so callers read it from there.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objHydrant.HydrantID = objIDataReader.GetInt64(0);
                    }
                }
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();

            }

            catch (System.Exception ex)
            {

                // Failures go back to the caller with their type unchanged.
                throw ex;
            }
            return objHydrant;
        }

        /// <summary>
        /// Builds the list of active hydrant activity types for one jurisdiction as Coded entries.
        /// </summary>
        public CodedList LoadHydrantActivityType(int iJurisID, bool IsRestrictFlowTest)
        {
           
            DALUtil objDAL = new DALUtil();
            CodedList objCoded = null;
            IDataReader objIDataReader = null;
            
            string strSQL = "";
            try
            {
                // CD holds entries under code ID 5124. CD1 holds those under 5126 whose
                // Miscellaneous value equals a CD CodeValue in the same jurisdiction, which links
                // each child code to its parent.
                strSQL = "Select CD1.CodeValue,CD1.Description from Coded CD  Left Outer Join Coded CD1 on CD1.Miscellaneous=CD.CodeValue and CD1.JurisID=CD.JurisID And CD1.CodeID=5126";
                // The parent must be the system entry whose trimmed description is 'Hydrant'. The
                // CD1.IsActive=1 test in WHERE also drops rows where the left join found no CD1,
                // so the join acts like an inner join.
                strSQL = strSQL + " Where CD.CodeID=5124 and CD.JurisID=" + iJurisID.ToString() + " and LTRIM(RTRIM(CD.Description))='Hydrant' and CD1.IsActive=1 And CD.IsSystem=1";
                objIDataReader = objDAL.GetCursor(strSQL);
                if (objIDataReader != null)
                {
                    // A cursor with no rows gives an empty list; null comes back only if GetCursor
                    // returned null.
                    objCoded = new CodedList();
                    while (objIDataReader.Read())
                    {
                        Coded objC = new Coded();
                        // Convert.ToString accepts whatever type the provider returns for these
                        // columns, unlike the typed getters used elsewhere.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objC.CodeValue = Convert.ToString(objIDataReader.GetValue(0));
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objC.Description = Convert.ToString(objIDataReader.GetValue(1));
                        // Each row is added even if both values were skipped, which produces a
                        // Coded that keeps its default values.
                        objCoded.Add(objC);

                    }
                }
                // The reader is closed here only under a global connection.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();

            }

            catch (System.Exception ex)
            {

                throw ex;
            }
            // An empty list when nothing matched, or null when the cursor was null.
            return objCoded;
        }


        /// <summary>
        /// Inserts a test under a newly drawn ID, records the DeviceDB flag and returns the new ID.
        /// The caller's DALUtil is closed when it finishes.
        /// </summary>
        public Int64 DeviceInsert(ref DALUtil objDAL, HydrantTest objHydrantTest)
        {

            try
            {
                // Get counter ID 
                
                DALParamList objDALParamList = new DALParamList();
                // The ID comes from ZENDATROCounter for the test's JurisID on the caller's
                // connection. It is written onto the object before the list is built, so the same
                // value goes into the row, stays on the object and is returned.
                objHydrantTest.HydrantTestID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objHydrantTest.JurisID, ref objDAL);
                objDALParamList.Add("HydrantTestID", objHydrantTest.HydrantTestID, objHydrantTest.HydrantTestIDIsNull);
                objDALParamList.Add("JurisID", objHydrantTest.JurisID, objHydrantTest.JurisIDIsNull);
                objDALParamList.Add("HydrantID", objHydrantTest.HydrantID, objHydrantTest.HydrantIDIsNull);
                objDALParamList.Add("ActivityType", objHydrantTest.ActivityType, objHydrantTest.ActivityTypeIsNull);
                objDALParamList.Add("ActivityFromDttm", objHydrantTest.ActivityFromDttm, objHydrantTest.ActivityFromDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityToDttm", objHydrantTest.ActivityToDttm, objHydrantTest.ActivityToDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("ActivityPFID", objHydrantTest.ActivityPFID, objHydrantTest.ActivityPFIDIsNull);
                objDALParamList.Add("NextDueDttm", objHydrantTest.NextDueDttm, objHydrantTest.NextDueDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("StaticPres", objHydrantTest.StaticPres, objHydrantTest.StaticPresIsNull);
                objDALParamList.Add("ResidPres", objHydrantTest.ResidPres, objHydrantTest.ResidPresIsNull);
                objDALParamList.Add("PitotPres", objHydrantTest.PitotPres, objHydrantTest.PitotPresIsNull);
                objDALParamList.Add("Color", objHydrantTest.Color, objHydrantTest.ColorIsNull);
                objDALParamList.Add("Custom1", objHydrantTest.Custom1, objHydrantTest.Custom1IsNull);
                objDALParamList.Add("Custom2", objHydrantTest.Custom2, objHydrantTest.Custom2IsNull);
                objDALParamList.Add("Custom3", objHydrantTest.Custom3, objHydrantTest.Custom3IsNull);
                objDALParamList.Add("Custom4", objHydrantTest.Custom4, objHydrantTest.Custom4IsNull);
                objDALParamList.Add("Custom5", objHydrantTest.Custom5, objHydrantTest.Custom5IsNull);
                objDALParamList.Add("Custom6", objHydrantTest.Custom6, objHydrantTest.Custom6IsNull);
                objDALParamList.Add("Custom7", objHydrantTest.Custom7, objHydrantTest.Custom7IsNull);
                objDALParamList.Add("Custom8", objHydrantTest.Custom8, objHydrantTest.Custom8IsNull);
                objDALParamList.Add("Custom9", objHydrantTest.Custom9, objHydrantTest.Custom9IsNull);
                objDALParamList.Add("Custom10", objHydrantTest.Custom10, objHydrantTest.Custom10IsNull);
                objDALParamList.Add("CreatedPFID", objHydrantTest.CreatedPFID, objHydrantTest.CreatedPFIDIsNull);
                // As in Insert, both audit timestamps come from the local clock, not from the
                // object.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("ModifiedPFID", objHydrantTest.ModifiedPFID, objHydrantTest.ModifiedPFIDIsNull);
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("MeasureFlow", objHydrantTest.MeasureFlow, objHydrantTest.MeasureFlowIsNull);
                objDALParamList.Add("CalculatedFlow", objHydrantTest.CalculatedFlow, objHydrantTest.CalculatedFlowIsNull);
                objDALParamList.Add("AvailFlow", objHydrantTest.AvailFlow, objHydrantTest.AvailFlowIsNull);
                // DeviceDB is the one column Insert does not send; GetCompletedHydrantTestList
                // returns only rows where it equals 1.
                objDALParamList.Add("DeviceDB", objHydrantTest.IsDeviceDB, objHydrantTest.IsDeviceDBIsNull);
                objDALParamList.Add("TestNotes", objHydrantTest.TestNotes, objHydrantTest.TestNotesIsNull);
                objDALParamList.Add("IsFPB", objHydrantTest.IsFPB, objHydrantTest.IsFPBIsNull);
                objDAL.Insert("HydrantTest", objDALParamList);

                // The return value is fixed before the finally block runs, so the ID still reaches
                // the caller after objDAL is closed.
                return objHydrantTest.HydrantTestID;
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the caller's DALUtil on success and failure alike, so a caller that
                // shares its DALUtil should treat it as closed once this returns.
                objDAL.Close();
            }
        }


        /// <summary>
        /// Lists the tests for one hydrant whose DeviceDB flag is 1, each carrying the hydrant's
        /// Location.
        /// </summary>
        public HydrantTestList GetCompletedHydrantTestList(Int64 HydrantID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objIDataReader = null;
           
            HydrantTestList objHydrantTestList = null;
            string strSQL = string.Empty;
            // The inner join with Hydrant drops tests whose HydrantID has no Hydrant row. Location
            // sits at ordinal 29, TestNotes at 30 and IsFPB at 31, a third layout that differs
            // from both Select and DeviceSelect.
            strSQL = "select HT.HydrantTestID, HT.JurisID, HT.HydrantID, HT.ActivityType, HT.ActivityFromDttm, HT.ActivityToDttm, HT.ActivityPFID, HT.NextDueDttm, HT.StaticPres, HT.ResidPres, HT.PitotPres, HT.Color, HT.Custom1, HT.Custom2, HT.Custom3, HT.Custom4, HT.Custom5, HT.Custom6, HT.Custom7, HT.Custom8, HT.Custom9, HT.Custom10, HT.CreatedPFID, HT.CreatedDttm, HT.ModifiedPFID, HT.ModifiedDttm,HT.MeasureFlow, HT.CalculatedFlow, HT.AvailFlow,H.Location, HT.TestNotes,HT.IsFPB from HydrantTest HT inner join Hydrant H on HT.HydrantID = H.HydrantID where HT.DeviceDB=1 and HT.HydrantID = " + HydrantID.ToString();
            try
            {
                objIDataReader = objDAL.GetCursor(strSQL);
                if (objIDataReader != null)
                {
                    // The list is created once the cursor exists, so a hydrant without matching
                    // tests gives an empty list rather than null.
                    objHydrantTestList=new HydrantTestList();
                    while(objIDataReader.Read())
                    {
                        // A new HydrantTest for each row keeps rows from sharing field values.
                        HydrantTest objHydrantTest = new HydrantTest();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objHydrantTest.HydrantTestID = objIDataReader.GetInt64(0);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objHydrantTest.JurisID = objIDataReader.GetInt32(1);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                            objHydrantTest.HydrantID = objIDataReader.GetInt64(2);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                            objHydrantTest.ActivityType = objIDataReader.GetString(3);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                            objHydrantTest.ActivityFromDttm = objIDataReader.GetDateTime(4);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                            objHydrantTest.ActivityToDttm = objIDataReader.GetDateTime(5);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                            objHydrantTest.ActivityPFID = objIDataReader.GetInt64(6);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                            objHydrantTest.NextDueDttm = objIDataReader.GetDateTime(7);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                            objHydrantTest.StaticPres = objIDataReader.GetString(8);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                            objHydrantTest.ResidPres = objIDataReader.GetString(9);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                            objHydrantTest.PitotPres = objIDataReader.GetString(10);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                            objHydrantTest.Color = objIDataReader.GetString(11);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                            objHydrantTest.Custom1 = objIDataReader.GetString(12);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                            objHydrantTest.Custom2 = objIDataReader.GetString(13);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                            objHydrantTest.Custom3 = objIDataReader.GetString(14);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                            objHydrantTest.Custom4 = objIDataReader.GetString(15);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                            objHydrantTest.Custom5 = objIDataReader.GetString(16);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                            objHydrantTest.Custom6 = objIDataReader.GetString(17);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                            objHydrantTest.Custom7 = objIDataReader.GetString(18);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                            objHydrantTest.Custom8 = objIDataReader.GetString(19);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(20)))
                            objHydrantTest.Custom9 = objIDataReader.GetString(20);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(21)))
                            objHydrantTest.Custom10 = objIDataReader.GetString(21);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(22)))
                            objHydrantTest.CreatedPFID = objIDataReader.GetInt64(22);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(23)))
                            objHydrantTest.CreatedDttm = objIDataReader.GetDateTime(23);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(24)))
                            objHydrantTest.ModifiedPFID = objIDataReader.GetInt64(24);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(25)))
                            objHydrantTest.ModifiedDttm = objIDataReader.GetDateTime(25);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(26)))
                            objHydrantTest.MeasureFlow = objIDataReader.GetDecimal(26);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(27)))
                            objHydrantTest.CalculatedFlow = objIDataReader.GetDecimal(27);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(28)))
                            objHydrantTest.AvailFlow = objIDataReader.GetDecimal(28);
                        // Location is filled only by this method.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(29)))
                            objHydrantTest.Location = objIDataReader.GetString(29);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(30)))
                            objHydrantTest.TestNotes = objIDataReader.GetString(30);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(31)))
                            objHydrantTest.IsFPB = objIDataReader.GetInt16(31);
                        // Rows are added in the order the database returns them; the query has no
                        // ORDER BY.
                        objHydrantTestList.Add(objHydrantTest);
                    }
                }
                // The reader is closed here only under a global connection; the DALUtil itself is
                // closed in finally.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
               }

            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {

                throw ex;
            }
            finally
            {
                // This method owns its DALUtil and closes it whether the loop finished or an
                // exception is being rethrown.
                objDAL.Close();
            }
            // An empty list when nothing matched, or null when the cursor was null.
            return objHydrantTestList;
            }

        /// <summary>
        /// Reads the parameternames row whose paramID is 526 and returns its ParamValue as text.
        /// </summary>
        public string GetNextHydrantDueDttm()
        {
            InsParameter objInsParameter = null;
            IDataReader objIDataReader = null;
            DALUtil objDAL = new DALUtil();

            try
            {
                // There is no jurisdiction filter, so every row with that paramID is read.
                string strSQL = "select paramvalue,defaultvalue from parametername where paramID = 526";
                objIDataReader = objDAL.GetCursor(strSQL);
                if (objIDataReader != null)
                {
                    // A new InsParameter for each row replaces the previous one, so with several
                    // rows only the last is used.
                    while (objIDataReader.Read())
                    {
                        objInsParameter = new InsParameter();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                            objInsParameter.ParamValue = objIDataReader.GetString(0);
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                            objInsParameter.DefaultValue = objIDataReader.GetString(1);
                    }
                }
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                    objIDataReader.Close();
               
            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown. The method then returns whatever was read
                // before the failure, or null.
                ZENDATROLog.Error(ex);
            }
            finally
            {
                // The DALUtil is closed on every path, including after a logged error.
                objDAL.Close();

            }
            // Null when no row was read; otherwise ParamValue, which stays null if that column was
            // skipped.
            return objInsParameter != null ? objInsParameter.ParamValue : null;
        }

        /// <summary>
        /// Removes a hydrant test. For activity type 37 it first resets the hydrant's due record
        /// and deletes the test's history rows.
        /// </summary>
        public void QuitHydrant(long HydrantTestID, long HydrantID)
        {
            DALUtil objDAL = new DALUtil();

            string strSQL = string.Empty;
            try
            {
                // The activity type is read before anything is deleted, because the HydrantTest
                // row that holds it is removed at the end.
                strSQL = "select ActivityType from HydrantTest where HydrantTestID = " + HydrantTestID;
                object objActivityType = objDAL.GetUniq(strSQL);
                // The value is compared as text against "37", so its ToString form must be exactly
                // that; a null result skips the extra steps.
                if ((objActivityType != null) && (objActivityType.ToString() == "37"))
                {
                    strSQL = string.Empty;
                    // IsInspected goes back to 0 on InsDue rows whose RefID is the hydrant, while
                    // the history delete below keys on the test ID, so the two filters use
                    // different IDs.
                    strSQL = "update InsDue set IsInspected = 0 where RefID =" + HydrantID;
                    objDAL.Update(strSQL);
                    objDAL.Delete("Delete from InsHistory where Refid = " + HydrantTestID);
                }
                // Runs for every activity type, after the optional extra steps. The statements run
                // one after another on the same DALUtil, and no transaction is opened in this
                // method.
                objDAL.Delete("Delete from HydrantTest where HydrantTestID = " + HydrantTestID);

            }
            catch (ZENDATROException zendatroEx)
            {
                // Rethrown so the caller sees the ZENDATROException itself.
                throw zendatroEx;
            }
            catch (System.Exception ex)
            {
                // Other failures go back to the caller with their type unchanged.
                throw ex;
            }
            finally
            {
                // Closes this method's own DALUtil on every path.
                objDAL.Close();
            }

        }
    }
}
