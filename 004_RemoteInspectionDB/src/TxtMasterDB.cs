/*
 * Maps TxtMaster objects to rows of the TxtMaster table through DALUtil. Writes build a
 * DALParamList of column name, value and the object's matching IsNull flag, then call DALUtil
 * Insert or Update, and Delete and the reads match on a DALWhereList. Insert and Update use a
 * DALUtil the caller passes by ref, so they can run on the caller's connection; the other methods
 * create their own. InsertDeviceNotes gets a new TxtID from ZENDATROCounter first, writes the
 * DeviceDB column and returns the ID, and SelectByList reads back only rows with DeviceDB above
 * zero for one RefID. Both readers depend on the selected column order matching the ordinals 0 to
 * 23 they read.
 */
#region '' NameSpaces''

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Belrinia.Global.Device;   // Zendatro Exceptions
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
#endregion

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so each call carries everything it needs in its arguments and instances can
    /// be created freely.
    /// </summary>
    public class TxtMasterDB

    { 

        public TxtMasterDB()
        {
        }


        /// <summary>
        /// Adds one row using the caller's DALUtil, so it can share that object's connection with
        /// other calls. The caller must set TxtID, because nothing here generates it.
        /// </summary>
        public void Insert(ref DALUtil objDAL, TxtMaster objTxtMaster)
        {

            DALParamList param = new DALParamList();

            // Any exception from building the parameters or from the insert goes on to the caller
            // once the finally block has run.
            try
            {
                   
// Each Add passes the value with its IsNull flag, so the DAL layer can tell a missing value from a
// real one such as zero.
param.Add("TxtID",objTxtMaster.TxtID,objTxtMaster.TxtIDIsNull); 	
param.Add("JurisID",objTxtMaster.JurisID,objTxtMaster.JurisIDIsNull); 	
param.Add("RecType",objTxtMaster.RecType,objTxtMaster.RecTypeIsNull); 	
param.Add("RefID",objTxtMaster.RefID,objTxtMaster.RefIDIsNull); 	
param.Add("StationID",objTxtMaster.StationID,objTxtMaster.StationIDIsNull); 	
param.Add("UnitID",objTxtMaster.UnitID,objTxtMaster.UnitIDIsNull); 	
param.Add("PFID",objTxtMaster.PFID,objTxtMaster.PFIDIsNull); 	
param.Add("TextName",objTxtMaster.TextName,objTxtMaster.TextNameIsNull); 	
param.Add("Description",objTxtMaster.Description,objTxtMaster.DescriptionIsNull); 	
param.Add("SearchWords",objTxtMaster.SearchWords,objTxtMaster.SearchWordsIsNull); 	
param.Add("TxtDttm",objTxtMaster.TxtDttm,objTxtMaster.TxtDttmIsNull, DALDBType.DateTime); 	
param.Add("ActiveDttm",objTxtMaster.ActiveDttm,objTxtMaster.ActiveDttmIsNull, DALDBType.DateTime); 	
param.Add("ExpireDttm",objTxtMaster.ExpireDttm,objTxtMaster.ExpireDttmIsNull, DALDBType.DateTime); 	
param.Add("Category",objTxtMaster.Category,objTxtMaster.CategoryIsNull); 	
param.Add("CreatedPFID",objTxtMaster.CreatedPFID,objTxtMaster.CreatedPFIDIsNull); 	
// CreatedDttm and ModifiedDttm ignore whatever the object holds and take the local clock. Each
// calls DateTime.Now on its own, so the two stamps can differ by a few ticks.
param.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0); 	
param.Add("ModifiedPFID",objTxtMaster.ModifiedPFID,objTxtMaster.ModifiedPFIDIsNull); 	
param.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0); 	
param.Add("Custom1",objTxtMaster.Custom1,objTxtMaster.Custom1IsNull); 	
param.Add("Custom2",objTxtMaster.Custom2,objTxtMaster.Custom2IsNull);
param.Add("ScreenID",objTxtMaster.ScreenID,objTxtMaster.ScreenIDIsNull);
param.Add("AssocID",objTxtMaster.AssocID,objTxtMaster.AssocIDIsNull);
param.Add("IsSystem",objTxtMaster.IsSystem,objTxtMaster.IsSystemIsNull);
param.Add("IsCriticalFlag",objTxtMaster.IsCriticalFlag,objTxtMaster.IsCriticalFlagIsNull);

// Only the columns added above are written, and DeviceDB is not among them.
objDAL.Insert("TxtMaster", param);
                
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
                // Clearing these locals does not affect the caller's object, because the reference
                // parameter was passed by value.
                param = null; objTxtMaster =   null;
            }
        }

    /// <summary>
    /// Writes the same columns as Insert but on a DALUtil it creates itself, so it cannot join a
    /// caller's connection. The caller still supplies TxtID.
    /// </summary>
    public void InsertServerNotes(TxtMaster objTxtMaster)
    {        
        DALUtil objDAL = new DALUtil();
        DALParamList param = new DALParamList();

        try
        {

            param.Add("TxtID", objTxtMaster.TxtID, objTxtMaster.TxtIDIsNull);
            param.Add("JurisID", objTxtMaster.JurisID, objTxtMaster.JurisIDIsNull);
            param.Add("RecType", objTxtMaster.RecType, objTxtMaster.RecTypeIsNull);
            param.Add("RefID", objTxtMaster.RefID, objTxtMaster.RefIDIsNull);
            param.Add("StationID", objTxtMaster.StationID, objTxtMaster.StationIDIsNull);
            param.Add("UnitID", objTxtMaster.UnitID, objTxtMaster.UnitIDIsNull);
            param.Add("PFID", objTxtMaster.PFID, objTxtMaster.PFIDIsNull);
            param.Add("TextName", objTxtMaster.TextName, objTxtMaster.TextNameIsNull);
            param.Add("Description", objTxtMaster.Description, objTxtMaster.DescriptionIsNull);
            param.Add("SearchWords", objTxtMaster.SearchWords, objTxtMaster.SearchWordsIsNull);
            param.Add("TxtDttm", objTxtMaster.TxtDttm, objTxtMaster.TxtDttmIsNull, DALDBType.DateTime);
            param.Add("ActiveDttm", objTxtMaster.ActiveDttm, objTxtMaster.ActiveDttmIsNull, DALDBType.DateTime);
            param.Add("ExpireDttm", objTxtMaster.ExpireDttm, objTxtMaster.ExpireDttmIsNull, DALDBType.DateTime);
            param.Add("Category", objTxtMaster.Category, objTxtMaster.CategoryIsNull);
            param.Add("CreatedPFID", objTxtMaster.CreatedPFID, objTxtMaster.CreatedPFIDIsNull);
            // Stamped with the local clock, as in Insert.
            param.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
            param.Add("ModifiedPFID", objTxtMaster.ModifiedPFID, objTxtMaster.ModifiedPFIDIsNull);
            param.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
            param.Add("Custom1", objTxtMaster.Custom1, objTxtMaster.Custom1IsNull);
            param.Add("Custom2", objTxtMaster.Custom2, objTxtMaster.Custom2IsNull);
            param.Add("ScreenID", objTxtMaster.ScreenID, objTxtMaster.ScreenIDIsNull);
            param.Add("AssocID", objTxtMaster.AssocID, objTxtMaster.AssocIDIsNull);
            param.Add("IsSystem", objTxtMaster.IsSystem, objTxtMaster.IsSystemIsNull);    
            param.Add("IsCriticalFlag", objTxtMaster.IsCriticalFlag, objTxtMaster.IsCriticalFlagIsNull);          
           

            // As in Insert, no DeviceDB value is written here, so SelectByList, which filters on
            // DeviceDB > 0, depends on what the database stores when the column is left out.
            objDAL.Insert("TxtMaster", param);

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
            param = null; objTxtMaster = null;
        }
    }

    /// <summary>
    /// Returns the TxtID it assigns. JurisID must be set before the call, because the counter
    /// lookup is keyed on it.
    /// </summary>
    public long InsertDeviceNotes(TxtMaster objTxtMaster)
    {
        // Stays long.MinValue only if the counter call throws, and then the exception propagates,
        // so a normal return always carries the assigned ID.
        long lngID = long.MinValue;
        DALUtil objDAL = new DALUtil();
        DALParamList param = new DALParamList();

        // The chained assignment stores the counter value in both the object and lngID before any
        // parameter is built. The counter takes the same DALUtil by ref, so both steps use one
        // DALUtil object.
        try
        {
            // Get the ID from the system
            lngID = objTxtMaster.TxtID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objTxtMaster.JurisID, ref objDAL) ;

            // TxtID is read back from the object, so the row gets the value that was just
            // assigned.
            param.Add("TxtID", objTxtMaster.TxtID, objTxtMaster.TxtIDIsNull);
            param.Add("JurisID", objTxtMaster.JurisID, objTxtMaster.JurisIDIsNull);
            param.Add("RecType", objTxtMaster.RecType, objTxtMaster.RecTypeIsNull);
            param.Add("RefID", objTxtMaster.RefID, objTxtMaster.RefIDIsNull);
            param.Add("StationID", objTxtMaster.StationID, objTxtMaster.StationIDIsNull);
            param.Add("UnitID", objTxtMaster.UnitID, objTxtMaster.UnitIDIsNull);
            param.Add("PFID", objTxtMaster.PFID, objTxtMaster.PFIDIsNull);
            param.Add("TextName", objTxtMaster.TextName, objTxtMaster.TextNameIsNull);
            param.Add("Description", objTxtMaster.Description, objTxtMaster.DescriptionIsNull);
            param.Add("SearchWords", objTxtMaster.SearchWords, objTxtMaster.SearchWordsIsNull);
            param.Add("TxtDttm", objTxtMaster.TxtDttm, objTxtMaster.TxtDttmIsNull, DALDBType.DateTime);
            param.Add("ActiveDttm", objTxtMaster.ActiveDttm, objTxtMaster.ActiveDttmIsNull, DALDBType.DateTime);
            param.Add("ExpireDttm", objTxtMaster.ExpireDttm, objTxtMaster.ExpireDttmIsNull, DALDBType.DateTime);
            param.Add("Category", objTxtMaster.Category, objTxtMaster.CategoryIsNull);
            param.Add("CreatedPFID", objTxtMaster.CreatedPFID, objTxtMaster.CreatedPFIDIsNull);
            param.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
            param.Add("ModifiedPFID", objTxtMaster.ModifiedPFID, objTxtMaster.ModifiedPFIDIsNull);
            param.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
            param.Add("Custom1", objTxtMaster.Custom1, objTxtMaster.Custom1IsNull);
            param.Add("Custom2", objTxtMaster.Custom2, objTxtMaster.Custom2IsNull);
            param.Add("ScreenID", objTxtMaster.ScreenID, objTxtMaster.ScreenIDIsNull);
            param.Add("AssocID", objTxtMaster.AssocID, objTxtMaster.AssocIDIsNull);
            param.Add("IsSystem", objTxtMaster.IsSystem, objTxtMaster.IsSystemIsNull);
            // Only this insert writes DeviceDB, so the rows it creates are the ones SelectByList
            // can return when IsDeviceDB is above zero.
            param.Add("DeviceDB", objTxtMaster.IsDeviceDB, objTxtMaster.IsDeviceDBIsNull);
            param.Add("IsCriticalFlag", objTxtMaster.IsCriticalFlag, objTxtMaster.IsCriticalFlagIsNull);          

            objDAL.Insert("TxtMaster", param);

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
            param = null; objTxtMaster = null;
        }

        // Returned after the insert succeeds. For example, if the counter gives 5007, the row is
        // stored with TxtID 5007 and the caller gets 5007.
        return lngID;
    }


        /// <summary>
        /// Rewrites every listed column of the row matched by TxtID, using the caller's DALUtil.
        /// Fields whose IsNull flag is set are passed as null and not skipped, so an object only
        /// partly filled can blank out stored columns.
        /// </summary>
        public void Update(ref DALUtil objDAL, TxtMaster objTxtMaster)
        {
            DALParamList paramList = new DALParamList();
            try
            {

paramList.Add("TxtID", objTxtMaster.TxtID, objTxtMaster.TxtIDIsNull); 	
paramList.Add("JurisID", objTxtMaster.JurisID, objTxtMaster.JurisIDIsNull); 	
paramList.Add("RecType", objTxtMaster.RecType, objTxtMaster.RecTypeIsNull); 	
paramList.Add("RefID", objTxtMaster.RefID, objTxtMaster.RefIDIsNull); 	
paramList.Add("StationID", objTxtMaster.StationID, objTxtMaster.StationIDIsNull); 	
paramList.Add("UnitID", objTxtMaster.UnitID, objTxtMaster.UnitIDIsNull); 	
paramList.Add("PFID", objTxtMaster.PFID, objTxtMaster.PFIDIsNull); 	
paramList.Add("TextName", objTxtMaster.TextName, objTxtMaster.TextNameIsNull); 	
paramList.Add("Description", objTxtMaster.Description, objTxtMaster.DescriptionIsNull); 	
paramList.Add("SearchWords", objTxtMaster.SearchWords, objTxtMaster.SearchWordsIsNull); 	
paramList.Add("TxtDttm", objTxtMaster.TxtDttm, objTxtMaster.TxtDttmIsNull, DALDBType.DateTime); 	
paramList.Add("ActiveDttm", objTxtMaster.ActiveDttm, objTxtMaster.ActiveDttmIsNull, DALDBType.DateTime); 	
paramList.Add("ExpireDttm", objTxtMaster.ExpireDttm, objTxtMaster.ExpireDttmIsNull, DALDBType.DateTime); 	
paramList.Add("Category", objTxtMaster.Category, objTxtMaster.CategoryIsNull); 	
// CreatedPFID and CreatedDttm are not in this list, so the creation stamps written at insert stay
// unchanged.
paramList.Add("ModifiedPFID", objTxtMaster.ModifiedPFID, objTxtMaster.ModifiedPFIDIsNull); 	
// ModifiedDttm is always reset to the local clock, whatever the object holds.
paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0); 	
paramList.Add("Custom1", objTxtMaster.Custom1, objTxtMaster.Custom1IsNull); 	
paramList.Add("Custom2", objTxtMaster.Custom2, objTxtMaster.Custom2IsNull);
paramList.Add("ScreenID",objTxtMaster.ScreenID,objTxtMaster.ScreenIDIsNull);
paramList.Add("AssocID",objTxtMaster.AssocID,objTxtMaster.AssocIDIsNull);
paramList.Add("IsSystem",objTxtMaster.IsSystem,objTxtMaster.IsSystemIsNull);
paramList.Add("IsCriticalFlag", objTxtMaster.IsCriticalFlag, objTxtMaster.IsCriticalFlagIsNull);
                
// TxtID is both a SET column and the match key. For example, with TxtID 42 the update targets the
// row whose TxtID equals 42 and writes 42 back into it.
DALWhereList whereList = new DALWhereList();

whereList.Add("TxtID", Operator.EQ, objTxtMaster.TxtID); 
                
// If no row has that TxtID, nothing here checks the outcome and no exception is raised by this
// method.
objDAL.Update("TxtMaster", paramList, whereList);
                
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
                objTxtMaster = null; paramList = null;
            }
        }

        /// <summary>
        /// Removes the rows whose TxtID equals the argument, on a DALUtil of its own.
        /// </summary>
        public void Delete(long TxtID)
        {
            DALUtil objDAL = new DALUtil();
            DALWhereList paramList = new DALWhereList();
            
            try
            {

paramList.Add("TxtID", Operator.EQ, TxtID); 
                
// Nothing here checks whether a row matched.
objDAL.Delete("TxtMaster", paramList);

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
                // Resets only the local copy of the ID; the caller's value is untouched.
                TxtID = long.MinValue; paramList = null;
            }
        }

        /// <summary>
        /// Returns the first row matching TxtID as a TxtMaster, or null when the reader is null or
        /// yields no row.
        /// </summary>
        public TxtMaster Select(long TxtID)
        {
            
         
// Only the column list goes here; GetCursor gets the table name and the where list separately. The
// ordinals read below follow this order, so adding or moving a column means changing both places.
StringBuilder strQuery = new StringBuilder("TxtID, JurisID, RecType, RefID, StationID, UnitID, PFID, TextName, Description, SearchWords, TxtDttm, ActiveDttm, ExpireDttm, Category, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, ScreenID, AssocID, IsSystem,IsCriticalFlag");
            IDataReader objReader = null;
            TxtMaster objTxtMaster = null;
            DALWhereList paramList = new DALWhereList();
            try
            {
                DALUtil objDAL = new DALUtil();
                                                     
paramList.Add("TxtID", Operator.EQ, TxtID); 
             
                // For example, Select(42) asks for these columns from TxtMaster where TxtID = 42.
                objReader = objDAL.GetCursor("TxtMaster", strQuery.ToString(), paramList);

                // Read is called once, so only the first matching row is used.
                if (objReader != null && objReader.Read())
                {
					// Each field is set only when its column is not DBNull, so null columns keep
					// whatever default TxtMaster gives them.
					objTxtMaster = new TxtMaster();
                    if (!objReader.IsDBNull(0))
                    {  objTxtMaster.TxtID = objReader.GetInt64(0); } 
                    if (!objReader.IsDBNull(1))
                    {  objTxtMaster.JurisID = objReader.GetInt32(1); } 
                    // The typed getters must match the stored column types: RecType, IsSystem and
                    // IsCriticalFlag are read as Int16, JurisID and ScreenID as Int32, and the IDs
                    // as Int64.
                    if (!objReader.IsDBNull(2))
                    {  objTxtMaster.RecType = objReader.GetInt16(2); } 
                    if (!objReader.IsDBNull(3))
                    {  objTxtMaster.RefID = objReader.GetInt64(3); } 
                    if (!objReader.IsDBNull(4))
                    {  objTxtMaster.StationID = objReader.GetInt64(4); } 
                    if (!objReader.IsDBNull(5))
                    {  objTxtMaster.UnitID = objReader.GetInt64(5); } 
                    if (!objReader.IsDBNull(6))
                    {  objTxtMaster.PFID = objReader.GetInt64(6); } 
                    if (!objReader.IsDBNull(7))
                    {  objTxtMaster.TextName = objReader.GetString(7); } 
                    if (!objReader.IsDBNull(8))
                    {  objTxtMaster.Description = objReader.GetString(8); } 
                    if (!objReader.IsDBNull(9))
                    {  objTxtMaster.SearchWords = objReader.GetString(9); } 
                    if (!objReader.IsDBNull(10))
                    {  objTxtMaster.TxtDttm = objReader.GetDateTime(10); } 
                    if (!objReader.IsDBNull(11))
                    {  objTxtMaster.ActiveDttm = objReader.GetDateTime(11); } 
                    if (!objReader.IsDBNull(12))
                    {  objTxtMaster.ExpireDttm = objReader.GetDateTime(12); } 
                    if (!objReader.IsDBNull(13))
                    {  objTxtMaster.Category = objReader.GetString(13); } 
                    if (!objReader.IsDBNull(14))
                    {  objTxtMaster.CreatedPFID = objReader.GetInt64(14); } 
                    if (!objReader.IsDBNull(15))
                    {  objTxtMaster.CreatedDttm = objReader.GetDateTime(15); } 
                    if (!objReader.IsDBNull(16))
                    {  objTxtMaster.ModifiedPFID = objReader.GetInt64(16); } 
                    if (!objReader.IsDBNull(17))
                    {  objTxtMaster.ModifiedDttm = objReader.GetDateTime(17); } 
                    if (!objReader.IsDBNull(18))
                    {  objTxtMaster.Custom1 = objReader.GetString(18); } 
                    if (!objReader.IsDBNull(19))
                    {  objTxtMaster.Custom2 = objReader.GetString(19); } 
                    if (!objReader.IsDBNull(20))
                    { objTxtMaster.ScreenID = objReader.GetInt32(20); }
                    if (!objReader.IsDBNull(21))
                    { objTxtMaster.AssocID = objReader.GetInt64(21); }
                    if (!objReader.IsDBNull(22))
                    { objTxtMaster.IsSystem = objReader.GetInt16(22); }
                    if (!objReader.IsDBNull(23))
                    { objTxtMaster.IsCriticalFlag = objReader.GetInt16(23); }

                }

                // The reader is closed here only when the DALUtil uses a global connection.
                if ((objDAL.UseGlobalConnection) && (!objReader.IsClosed))
                { objReader.Close(); }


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
                paramList = null; TxtID = long.MinValue; strQuery = null;
            }

            // Null means no match. Callers must check for it before using the result.
            return objTxtMaster;

        }

    /// <summary>
    /// Returns every TxtMaster row whose RefID equals RegID and whose DeviceDB is above zero, in
    /// the order the database returns them.
    /// </summary>
    public List<TxtMaster> SelectByList(long RegID)
        {
            // Unlike Select, this passes a full SQL statement with RegID appended as text. For
            // example, RegID 1001 ends the query with "RefID = 1001".
            StringBuilder strQuery = new StringBuilder("select TxtID, JurisID, RecType, RefID, StationID, UnitID, PFID, TextName, Description, SearchWords, TxtDttm, ActiveDttm, ExpireDttm, Category, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, ScreenID, AssocID, IsSystem,IsCriticalFlag from TxtMaster  where DeviceDB > 0 and RefID = " + RegID.ToString());
            IDataReader objReader = null;
            TxtMaster objTxtMaster = null;
            List<TxtMaster> colList = null;

            try
            {
                DALUtil objDAL = new DALUtil();

                // This overload takes the SQL text alone, with no separate table or where list.
                objReader = objDAL.GetCursor(strQuery.ToString());

                // A null reader leaves colList null, while a reader with no rows gives an empty
                // list, so callers may get either.
                if (objReader != null)
                {
                    colList = new List<TxtMaster>();
                        while (objReader.Read())
                        {
                            // A new object for each row, so list entries never share state.
                            objTxtMaster = new TxtMaster();
                            // Each column is read only when DALUtil.IsValueNull returns true for
                            // its raw value; the getters and ordinals match Select.
                            if (DALUtil.IsValueNull(objReader.GetValue(0)))
                            { objTxtMaster.TxtID = objReader.GetInt64(0); }
                            if (DALUtil.IsValueNull(objReader.GetValue(1)))
                            { objTxtMaster.JurisID = objReader.GetInt32(1); }
                            if (DALUtil.IsValueNull(objReader.GetValue(2)))
                            { objTxtMaster.RecType = objReader.GetInt16(2); }
                            if (DALUtil.IsValueNull(objReader.GetValue(3)))
                            { objTxtMaster.RefID = objReader.GetInt64(3); }
                            if (DALUtil.IsValueNull(objReader.GetValue(4)))
                            { objTxtMaster.StationID = objReader.GetInt64(4); }
                            if (DALUtil.IsValueNull(objReader.GetValue(5)))
                            { objTxtMaster.UnitID = objReader.GetInt64(5); }
                            if (DALUtil.IsValueNull(objReader.GetValue(6)))
                            { objTxtMaster.PFID = objReader.GetInt64(6); }
                            if (DALUtil.IsValueNull(objReader.GetValue(7)))
                            { objTxtMaster.TextName = objReader.GetString(7); }
                            if (DALUtil.IsValueNull(objReader.GetValue(8)))
                            { objTxtMaster.Description = objReader.GetString(8); }
                            if (DALUtil.IsValueNull(objReader.GetValue(9)))
                            { objTxtMaster.SearchWords = objReader.GetString(9); }
                            if (DALUtil.IsValueNull(objReader.GetValue(10)))
                            { objTxtMaster.TxtDttm = objReader.GetDateTime(10); }
                            if (DALUtil.IsValueNull(objReader.GetValue(11)))
                            { objTxtMaster.ActiveDttm = objReader.GetDateTime(11); }
                            if (DALUtil.IsValueNull(objReader.GetValue(12)))
                            { objTxtMaster.ExpireDttm = objReader.GetDateTime(12); }
                            if (DALUtil.IsValueNull(objReader.GetValue(13)))
                            { objTxtMaster.Category = objReader.GetString(13); }
                            if (DALUtil.IsValueNull(objReader.GetValue(14)))
                            { objTxtMaster.CreatedPFID = objReader.GetInt64(14); }
                            if (DALUtil.IsValueNull(objReader.GetValue(15)))
                            { objTxtMaster.CreatedDttm = objReader.GetDateTime(15); }
                            if (DALUtil.IsValueNull(objReader.GetValue(16)))
                            { objTxtMaster.ModifiedPFID = objReader.GetInt64(16); }
                            if (DALUtil.IsValueNull(objReader.GetValue(17)))
                            { objTxtMaster.ModifiedDttm = objReader.GetDateTime(17); }
                            if (DALUtil.IsValueNull(objReader.GetValue(18)))
                            { objTxtMaster.Custom1 = objReader.GetString(18); }
                            if (DALUtil.IsValueNull(objReader.GetValue(19)))
                            { objTxtMaster.Custom2 = objReader.GetString(19); }
                            if (DALUtil.IsValueNull(objReader.GetValue(20)))
                            { objTxtMaster.ScreenID = objReader.GetInt32(20); }
                            if (DALUtil.IsValueNull(objReader.GetValue(21)))
                            { objTxtMaster.AssocID = objReader.GetInt64(21); }
                            if (DALUtil.IsValueNull(objReader.GetValue(22)))
                            { objTxtMaster.IsSystem = objReader.GetInt16(22); }
                            if (DALUtil.IsValueNull(objReader.GetValue(23)))
                            { objTxtMaster.IsCriticalFlag = objReader.GetInt16(23); }

                            // Rows are added in reader order.
                            colList.Add(objTxtMaster);
                        }
                    
                }

                // As in Select, the reader is closed here only under a global connection.
                if ((objDAL.UseGlobalConnection) && (!objReader.IsClosed))
                { objReader.Close(); }
                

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
                RegID = long.MinValue; strQuery = null; 
            }

            // Null if the cursor could not be opened, otherwise one entry per matching row.
            return colList;
        }

        

      
    }
}
