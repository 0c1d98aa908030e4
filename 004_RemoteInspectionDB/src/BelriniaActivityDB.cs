/*
 * Maps BelriniaActivity objects to rows of the BelriniaActivity table and reads activity and staff
 * rows back from BelriniaActivity and BelriniaActPF. Writes put one entry per column, holding the
 * property value and its null flag, into a DALParamList and pass it to DALUtil.Insert or
 * DALUtil.Update. The device variants also store IsDeviceDB, ApprovalRequest and ScreenID in
 * DeviceDB, Custom1 and Custom2, and the device queries read those columns back as strings and
 * convert them to numbers. Every read opens an IDataReader through GetCursor and copies columns by
 * ordinal, so each column list and its reads must stay in step. The class has no fields, so calls
 * share no state beyond the DALUtil they are given.
 */
using System;
using System.Linq;
using System.Text;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Data;
using ZENDATRO.Global.Helper;


namespace RemoteInspection.DB
{
    /// <summary>
    /// Data access for the BelriniaActivity table and its staff rows in BelriniaActPF. Methods that take a
    /// DALUtil by ref run on the caller's connection. Methods without one create their own DALUtil.
    /// </summary>
    public class BelriniaActivityDB
    {
        /// <summary>
        /// This method will add new record into the BelriniaActivity
        /// </summary>
        public void Insert(ref DALUtil objDAL, BelriniaActivity objBelriniaActivity)
        {
            // The statement is built by DALUtil.Insert from this list, so the method holds no SQL
            // text. Each Add pairs a column name with the property value and the property's IsNull
            // flag.
            DALParamList objParamList = new DALParamList();
            
            // The list below has one entry per column written on insert. Custom1, Custom2 and
            // DeviceDB have no entry here, so a plain Insert never sends the values that
            // InsertDeviceActivityLog puts in those columns.
            try
            {
                // The caller must supply BelriniaActivityID. Insert does not fetch a counter, unlike
                // InsertDeviceActivityLog.
                objParamList.Add("BelriniaActivityID", objBelriniaActivity.BelriniaActivityID, objBelriniaActivity.BelriniaActivityIDIsNull);
                objParamList.Add("JurisID", objBelriniaActivity.JurisID, objBelriniaActivity.JurisIDIsNull);
                objParamList.Add("ActivityNo", objBelriniaActivity.ActivityNo, objBelriniaActivity.ActivityNoIsNull);
                objParamList.Add("ReportedPFID", objBelriniaActivity.ReportedPFID, objBelriniaActivity.ReportedPFIDIsNull);
                // Date properties are added with DALDBType.DateTime so the parameter is typed as a
                // date. The other entries leave the type to the Add overload chosen by the
                // property's own type.
                objParamList.Add("EntryDttm", objBelriniaActivity.EntryDttm, objBelriniaActivity.EntryDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ActivityStatus", objBelriniaActivity.ActivityStatus, objBelriniaActivity.ActivityStatusIsNull);
                objParamList.Add("VehID", objBelriniaActivity.VehID, objBelriniaActivity.VehIDIsNull);
                objParamList.Add("JMBuildID", objBelriniaActivity.JMBuildID, objBelriniaActivity.JMBuildIDIsNull);
                objParamList.Add("JMFloorID", objBelriniaActivity.JMFloorID, objBelriniaActivity.JMFloorIDIsNull);
                objParamList.Add("JMPodID", objBelriniaActivity.JMPodID, objBelriniaActivity.JMPodIDIsNull);
                objParamList.Add("JMCellID", objBelriniaActivity.JMCellID, objBelriniaActivity.JMCellIDIsNull);
                objParamList.Add("StationID", objBelriniaActivity.StationID, objBelriniaActivity.StationIDIsNull);
                objParamList.Add("Category", objBelriniaActivity.Category, objBelriniaActivity.CategoryIsNull);
                objParamList.Add("SubCategory", objBelriniaActivity.SubCategory, objBelriniaActivity.SubCategoryIsNull);
                objParamList.Add("ActivityType", objBelriniaActivity.ActivityType, objBelriniaActivity.ActivityTypeIsNull);
                objParamList.Add("ActivityDttm", objBelriniaActivity.ActivityDttm, objBelriniaActivity.ActivityDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Priority", objBelriniaActivity.Priority, objBelriniaActivity.PriorityIsNull);
                objParamList.Add("Subject", objBelriniaActivity.Subject, objBelriniaActivity.SubjectIsNull);
                objParamList.Add("DueDttm", objBelriniaActivity.DueDttm, objBelriniaActivity.DueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("RefType", objBelriniaActivity.RefType, objBelriniaActivity.RefTypeIsNull);
                objParamList.Add("RefNbr", objBelriniaActivity.RefNbr, objBelriniaActivity.RefNbrIsNull);
                objParamList.Add("CompletedDttm", objBelriniaActivity.CompletedDttm, objBelriniaActivity.CompletedDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CurMileage", objBelriniaActivity.CurMileage, objBelriniaActivity.CurMileageIsNull);
                objParamList.Add("Hours", objBelriniaActivity.Hours, objBelriniaActivity.HoursIsNull);
                objParamList.Add("IsCms", objBelriniaActivity.IsCms, objBelriniaActivity.IsCmsIsNull);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag, unlike the
                // columns around them. The object's value is sent as it stands, whatever it holds.
                objParamList.Add("CreatedPFID", objBelriniaActivity.CreatedPFID);
                // CreatedDttm and ModifiedDttm come from DateTime.Now when the list is built, that
                // is, from the local clock of the process running this code. Any values set on the
                // object for these two properties are not used. The two DateTime.Now calls are
                // separate, so the stored times can differ by a few ticks.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objBelriniaActivity.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("UnitID", objBelriniaActivity.UnitID, objBelriniaActivity.UnitIDIsNull);
                objParamList.Add("RefID", objBelriniaActivity.RefID, objBelriniaActivity.RefIDIsNull);
                objParamList.Add("RecType", objBelriniaActivity.RecType, objBelriniaActivity.RecTypeIsNull);
                objParamList.Add("IsAllDays", objBelriniaActivity.IsAllDays, objBelriniaActivity.IsAllDaysIsNull);
                objParamList.Add("IsCalendar", objBelriniaActivity.IsCalendar, objBelriniaActivity.IsCalendarIsNull);
                objParamList.Add("AssignedToPFID", objBelriniaActivity.AssignedToPFID, objBelriniaActivity.AssignedToPFIDIsNull);
                objParamList.Add("ActivityToDttm", objBelriniaActivity.ActivityToDttm, objBelriniaActivity.ActivityToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Division", objBelriniaActivity.Division, objBelriniaActivity.DivisionIsNull);
                objParamList.Add("Sections", objBelriniaActivity.Sections, objBelriniaActivity.SectionsIsNull);
                objParamList.Add("Squad", objBelriniaActivity.Squad, objBelriniaActivity.SquadIsNull);
                objParamList.Add("ProgName", objBelriniaActivity.ProgName, objBelriniaActivity.ProgNameIsNull);
                objParamList.Add("Quantity", objBelriniaActivity.Quantity, objBelriniaActivity.QuantityIsNull);
                objParamList.Add("LocName", objBelriniaActivity.LocName, objBelriniaActivity.LocNameIsNull);
                objParamList.Add("ContactName", objBelriniaActivity.ContactName, objBelriniaActivity.ContactNameIsNull);
                objParamList.Add("ContactInfo", objBelriniaActivity.ContactInfo, objBelriniaActivity.ContactInfoIsNull);
                objParamList.Add("AdultsCnt", objBelriniaActivity.AdultsCnt, objBelriniaActivity.AdultsCntIsNull);
                objParamList.Add("ChildCnt", objBelriniaActivity.ChildCnt, objBelriniaActivity.ChildCntIsNull);
                objParamList.Add("MaintainHrs", objBelriniaActivity.MaintainHrs, objBelriniaActivity.MaintainHrsIsNull);
                objParamList.Add("IsSchAllDays", objBelriniaActivity.IsSchAllDays, objBelriniaActivity.IsSchAllDaysIsNull);
                objParamList.Add("SchFrmDttm", objBelriniaActivity.SchFrmDttm, objBelriniaActivity.SchFrmDttmIsNull, DALDBType.DateTime);
                objParamList.Add("SchToDttm", objBelriniaActivity.SchToDttm, objBelriniaActivity.SchToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ResourceID", objBelriniaActivity.ResourceID, objBelriniaActivity.ResourceIDIsNull);
                objParamList.Add("IsActive", objBelriniaActivity.IsActive, objBelriniaActivity.IsActiveIsNull);
                // Column names in the list must match the BelriniaActivity table, since DALUtil inserts
                // them by name.
                objDAL.Insert("BelriniaActivity", objParamList);
            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks pass the exception on, so a failure while building the list or
                // inside DALUtil.Insert reaches the caller. Nothing is rolled back here. Undoing
                // work on the shared connection is left to whoever owns objDAL.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objBelriniaActivity = null;
                objParamList = null;
            }
        }
        
		        
        /// <summary>
        /// This method updates the data in BelriniaActivity
        /// </summary>
        public void Update(ref DALUtil objDAL, BelriniaActivity objBelriniaActivity)
        {
            // Update builds the same column list as Insert except for CreatedPFID, CreatedDttm and
            // ModifiedPFID. The object's values for those three are therefore never sent on
            // update.
            DALParamList objParamList = new DALParamList();
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                // BelriniaActivityID is in the set list as well as in the where list, with the
                // same value in both, so the key column is written back with the value it already
                // has.
                objParamList.Add("BelriniaActivityID", objBelriniaActivity.BelriniaActivityID, objBelriniaActivity.BelriniaActivityIDIsNull);
                objParamList.Add("JurisID", objBelriniaActivity.JurisID, objBelriniaActivity.JurisIDIsNull);
                objParamList.Add("ActivityNo", objBelriniaActivity.ActivityNo, objBelriniaActivity.ActivityNoIsNull);
                objParamList.Add("ReportedPFID", objBelriniaActivity.ReportedPFID, objBelriniaActivity.ReportedPFIDIsNull);
                objParamList.Add("EntryDttm", objBelriniaActivity.EntryDttm, objBelriniaActivity.EntryDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ActivityStatus", objBelriniaActivity.ActivityStatus, objBelriniaActivity.ActivityStatusIsNull);
                objParamList.Add("VehID", objBelriniaActivity.VehID, objBelriniaActivity.VehIDIsNull);
                objParamList.Add("JMBuildID", objBelriniaActivity.JMBuildID, objBelriniaActivity.JMBuildIDIsNull);
                objParamList.Add("JMFloorID", objBelriniaActivity.JMFloorID, objBelriniaActivity.JMFloorIDIsNull);
                objParamList.Add("JMPodID", objBelriniaActivity.JMPodID, objBelriniaActivity.JMPodIDIsNull);
                objParamList.Add("JMCellID", objBelriniaActivity.JMCellID, objBelriniaActivity.JMCellIDIsNull);
                objParamList.Add("StationID", objBelriniaActivity.StationID, objBelriniaActivity.StationIDIsNull);
                objParamList.Add("Category", objBelriniaActivity.Category, objBelriniaActivity.CategoryIsNull);
                objParamList.Add("SubCategory", objBelriniaActivity.SubCategory, objBelriniaActivity.SubCategoryIsNull);
                objParamList.Add("ActivityType", objBelriniaActivity.ActivityType, objBelriniaActivity.ActivityTypeIsNull);
                objParamList.Add("ActivityDttm", objBelriniaActivity.ActivityDttm, objBelriniaActivity.ActivityDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Priority", objBelriniaActivity.Priority, objBelriniaActivity.PriorityIsNull);
                objParamList.Add("Subject", objBelriniaActivity.Subject, objBelriniaActivity.SubjectIsNull);
                objParamList.Add("DueDttm", objBelriniaActivity.DueDttm, objBelriniaActivity.DueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("RefType", objBelriniaActivity.RefType, objBelriniaActivity.RefTypeIsNull);
                objParamList.Add("RefNbr", objBelriniaActivity.RefNbr, objBelriniaActivity.RefNbrIsNull);
                objParamList.Add("CompletedDttm", objBelriniaActivity.CompletedDttm, objBelriniaActivity.CompletedDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CurMileage", objBelriniaActivity.CurMileage, objBelriniaActivity.CurMileageIsNull);
                objParamList.Add("Hours", objBelriniaActivity.Hours, objBelriniaActivity.HoursIsNull);
                objParamList.Add("IsCms", objBelriniaActivity.IsCms, objBelriniaActivity.IsCmsIsNull);
                // ModifiedDttm is stamped from the local clock, not taken from the object. For
                // example, two Update calls a minute apart leave the row with the time of the
                // second call.
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("UnitID", objBelriniaActivity.UnitID, objBelriniaActivity.UnitIDIsNull);
                objParamList.Add("RefID", objBelriniaActivity.RefID, objBelriniaActivity.RefIDIsNull);
                objParamList.Add("RecType", objBelriniaActivity.RecType, objBelriniaActivity.RecTypeIsNull);
                objParamList.Add("IsAllDays", objBelriniaActivity.IsAllDays, objBelriniaActivity.IsAllDaysIsNull);
                objParamList.Add("IsCalendar", objBelriniaActivity.IsCalendar, objBelriniaActivity.IsCalendarIsNull);
                objParamList.Add("AssignedToPFID", objBelriniaActivity.AssignedToPFID, objBelriniaActivity.AssignedToPFIDIsNull);
                objParamList.Add("ActivityToDttm", objBelriniaActivity.ActivityToDttm, objBelriniaActivity.ActivityToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Division", objBelriniaActivity.Division, objBelriniaActivity.DivisionIsNull);
                objParamList.Add("Sections", objBelriniaActivity.Sections, objBelriniaActivity.SectionsIsNull);
                objParamList.Add("Squad", objBelriniaActivity.Squad, objBelriniaActivity.SquadIsNull);
                objParamList.Add("ProgName", objBelriniaActivity.ProgName, objBelriniaActivity.ProgNameIsNull);
                objParamList.Add("Quantity", objBelriniaActivity.Quantity, objBelriniaActivity.QuantityIsNull);
                objParamList.Add("LocName", objBelriniaActivity.LocName, objBelriniaActivity.LocNameIsNull);
                objParamList.Add("ContactName", objBelriniaActivity.ContactName, objBelriniaActivity.ContactNameIsNull);
                objParamList.Add("ContactInfo", objBelriniaActivity.ContactInfo, objBelriniaActivity.ContactInfoIsNull);
                objParamList.Add("AdultsCnt", objBelriniaActivity.AdultsCnt, objBelriniaActivity.AdultsCntIsNull);
                objParamList.Add("ChildCnt", objBelriniaActivity.ChildCnt, objBelriniaActivity.ChildCntIsNull);
                objParamList.Add("MaintainHrs", objBelriniaActivity.MaintainHrs, objBelriniaActivity.MaintainHrsIsNull);
                objParamList.Add("IsSchAllDays", objBelriniaActivity.IsSchAllDays, objBelriniaActivity.IsSchAllDaysIsNull);
                objParamList.Add("SchFrmDttm", objBelriniaActivity.SchFrmDttm, objBelriniaActivity.SchFrmDttmIsNull, DALDBType.DateTime);
                objParamList.Add("SchToDttm", objBelriniaActivity.SchToDttm, objBelriniaActivity.SchToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ResourceID", objBelriniaActivity.ResourceID, objBelriniaActivity.ResourceIDIsNull);
                objParamList.Add("IsActive", objBelriniaActivity.IsActive, objBelriniaActivity.IsActiveIsNull);
                // The row is chosen by the object's BelriniaActivityID. An ID with no row updates
                // nothing.
                objWhereList.Add("BelriniaActivityID", Operator.EQ, objBelriniaActivity.BelriniaActivityID);
                // The update runs on the caller's DALUtil, so it takes part in whatever that
                // connection already has open. Failures reach the caller through the catch blocks
                // below.
                objDAL.Update("BelriniaActivity", objParamList, objWhereList);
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
                
                objBelriniaActivity = null;
                objParamList = null;
                objWhereList = null;
            }
        }
        
		        
        /// <summary>
        /// This method will delete existing record in BelriniaActivity
        /// </summary>
        public void Delete(ref DALUtil objDAL, long BelriniaActivityID)
        {
            // Delete takes only the key. The where list holds one equality condition and no table
            // other than BelriniaActivity is named.
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                // The row goes only when BelriniaActivityID equals the argument, and an ID with no
                // row deletes nothing. BelriniaActPF rows for the same activity are not addressed
                // here and stay in place.
                objWhereList.Add("BelriniaActivityID",Operator.EQ, BelriniaActivityID);
                objDAL.Delete("BelriniaActivity", objWhereList);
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
                BelriniaActivityID = long.MinValue; 
                objWhereList = null;
            }
        }
        
		        
        /// <summary>
        /// This method will select the record in BelriniaActivity according to the Key and return a record 
        /// </summary>
        public BelriniaActivity Select(long BelriniaActivityID)
        {
		    // Select builds its own DALUtil instead of taking one by ref, so its read never runs
		    // on the DALUtil a caller passed to Insert or Update.
		    DALUtil objDAL = new DALUtil();
            DALWhereList objWhereList = null;
            // The column names go to GetCursor as one comma-separated string, and the reads below
            // fetch by position: 0 is BelriniaActivityID, 25 and 26 are Custom1 and Custom2, 27 is
            // CreatedPFID, and 53 is IsActive, 54 columns in all. Adding, removing or reordering a
            // name here shifts every ordinal after it.
            StringBuilder objCommandText = new StringBuilder("BelriniaActivityID, JurisID, ActivityNo, ReportedPFID, EntryDttm, ActivityStatus, VehID, JMBuildID, JMFloorID, JMPodID, JMCellID, StationID, Category, SubCategory, ActivityType, ActivityDttm, Priority, Subject, DueDttm, RefType, RefNbr, CompletedDttm, CurMileage, Hours, IsCms, Custom1, Custom2, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, UnitID, RefID, RecType, IsAllDays, IsCalendar, AssignedToPFID, ActivityToDttm, Division, Sections, Squad, ProgName, Quantity, LocName, ContactName, ContactInfo, AdultsCnt, ChildCnt, MaintainHrs, IsSchAllDays, SchFrmDttm, SchToDttm, ResourceID, IsActive");
			IDataReader objReader = null;
            BelriniaActivity objResult = null;
            try
            {

                objWhereList = new DALWhereList();
                objWhereList.Add("BelriniaActivityID", Operator.EQ, BelriniaActivityID);
                // This overload takes the table, the column string and the where list separately.
                // The ID therefore goes in as a where entry and is not spliced into SQL text as it
                // is in the device methods.
                objReader = objDAL.GetCursor("BelriniaActivity", objCommandText.ToString(), objWhereList);
                if (objReader != null)
                {
                    // Read is called once, so at most one row is mapped. When the key matches
                    // nothing, objResult stays null and null is returned, and callers must check
                    // for that before use.
                    if (objReader.Read())
                    {
                        objResult = new BelriniaActivity();
                        // Each field is set only when the column is not DB null. A null column
                        // leaves the property at the default that BelriniaActivity gives it.
                        if(!objReader.IsDBNull(0)){objResult.BelriniaActivityID = objReader.GetInt64(0);}
                        // Each typed getter has to match the stored column type: JurisID and Hours
                        // use GetInt32, flags such as IsCms and IsActive use GetInt16, and IDs use
                        // GetInt64. If a column's database type changes, the getter here must
                        // change with it, or the read fails when that row is mapped.
                        if(!objReader.IsDBNull(1)){objResult.JurisID = objReader.GetInt32(1);}
                        if(!objReader.IsDBNull(2)){objResult.ActivityNo = objReader.GetInt64(2);}
                        if(!objReader.IsDBNull(3)){objResult.ReportedPFID = objReader.GetInt64(3);}
                        if(!objReader.IsDBNull(4)){objResult.EntryDttm = objReader.GetDateTime(4);}
                        if(!objReader.IsDBNull(5)){objResult.ActivityStatus = objReader.GetString(5);}
                        if(!objReader.IsDBNull(6)){objResult.VehID = objReader.GetInt64(6);}
                        if(!objReader.IsDBNull(7)){objResult.JMBuildID = objReader.GetInt64(7);}
                        if(!objReader.IsDBNull(8)){objResult.JMFloorID = objReader.GetInt64(8);}
                        if(!objReader.IsDBNull(9)){objResult.JMPodID = objReader.GetInt64(9);}
                        if(!objReader.IsDBNull(10)){objResult.JMCellID = objReader.GetInt64(10);}
                        if(!objReader.IsDBNull(11)){objResult.StationID = objReader.GetInt64(11);}
                        if(!objReader.IsDBNull(12)){objResult.Category = objReader.GetString(12);}
                        if(!objReader.IsDBNull(13)){objResult.SubCategory = objReader.GetString(13);}
                        if(!objReader.IsDBNull(14)){objResult.ActivityType = objReader.GetString(14);}
                        if(!objReader.IsDBNull(15)){objResult.ActivityDttm = objReader.GetDateTime(15);}
                        if(!objReader.IsDBNull(16)){objResult.Priority = objReader.GetString(16);}
                        if(!objReader.IsDBNull(17)){objResult.Subject = objReader.GetString(17);}
                        if(!objReader.IsDBNull(18)){objResult.DueDttm = objReader.GetDateTime(18);}
                        if(!objReader.IsDBNull(19)){objResult.RefType = objReader.GetString(19);}
                        if(!objReader.IsDBNull(20)){objResult.RefNbr = objReader.GetString(20);}
                        if(!objReader.IsDBNull(21)){objResult.CompletedDttm = objReader.GetDateTime(21);}
                        // CurMileage at ordinal 22 and Quantity at ordinal 42 are read as decimal.
                        // Every other numeric column in this method is read as an integer type.
                        if(!objReader.IsDBNull(22)){objResult.CurMileage = objReader.GetDecimal(22);}
                        if(!objReader.IsDBNull(23)){objResult.Hours = objReader.GetInt32(23);}
                        if(!objReader.IsDBNull(24)){objResult.IsCms = objReader.GetInt16(24);}
                        // Here ordinals 25 and 26 fill the Custom1 and Custom2 properties as
                        // strings. SelectDeviceActivityLog and SelectDeviceActivityLogByID read
                        // the same two columns into ApprovalRequest and ScreenID as numbers.
                        if(!objReader.IsDBNull(25)){objResult.Custom1 = objReader.GetString(25);}
                        if(!objReader.IsDBNull(26)){objResult.Custom2 = objReader.GetString(26);}
                        if(!objReader.IsDBNull(27)){objResult.CreatedPFID = objReader.GetInt64(27);}
                        if(!objReader.IsDBNull(28)){objResult.CreatedDttm = objReader.GetDateTime(28);}
                        if(!objReader.IsDBNull(29)){objResult.ModifiedPFID = objReader.GetInt64(29);}
                        if(!objReader.IsDBNull(30)){objResult.ModifiedDttm = objReader.GetDateTime(30);}
                        if(!objReader.IsDBNull(31)){objResult.UnitID = objReader.GetInt64(31);}
                        if(!objReader.IsDBNull(32)){objResult.RefID = objReader.GetInt64(32);}
                        if(!objReader.IsDBNull(33)){objResult.RecType = objReader.GetInt16(33);}
                        if(!objReader.IsDBNull(34)){objResult.IsAllDays = objReader.GetInt16(34);}
                        if(!objReader.IsDBNull(35)){objResult.IsCalendar = objReader.GetInt16(35);}
                        if(!objReader.IsDBNull(36)){objResult.AssignedToPFID = objReader.GetInt64(36);}
                        if(!objReader.IsDBNull(37)){objResult.ActivityToDttm = objReader.GetDateTime(37);}
                        if(!objReader.IsDBNull(38)){objResult.Division = objReader.GetString(38);}
                        if(!objReader.IsDBNull(39)){objResult.Sections = objReader.GetString(39);}
                        if(!objReader.IsDBNull(40)){objResult.Squad = objReader.GetString(40);}
                        if(!objReader.IsDBNull(41)){objResult.ProgName = objReader.GetString(41);}
                        if(!objReader.IsDBNull(42)){objResult.Quantity = objReader.GetDecimal(42);}
                        if(!objReader.IsDBNull(43)){objResult.LocName = objReader.GetString(43);}
                        if(!objReader.IsDBNull(44)){objResult.ContactName = objReader.GetInt64(44);}
                        if(!objReader.IsDBNull(45)){objResult.ContactInfo = objReader.GetString(45);}
                        if(!objReader.IsDBNull(46)){objResult.AdultsCnt = objReader.GetInt32(46);}
                        if(!objReader.IsDBNull(47)){objResult.ChildCnt = objReader.GetInt32(47);}
                        if(!objReader.IsDBNull(48)){objResult.MaintainHrs = objReader.GetInt32(48);}
                        if(!objReader.IsDBNull(49)){objResult.IsSchAllDays = objReader.GetInt16(49);}
                        if(!objReader.IsDBNull(50)){objResult.SchFrmDttm = objReader.GetDateTime(50);}
                        if(!objReader.IsDBNull(51)){objResult.SchToDttm = objReader.GetDateTime(51);}
                        if(!objReader.IsDBNull(52)){objResult.ResourceID = objReader.GetInt64(52);}
                        if(!objReader.IsDBNull(53)){objResult.IsActive = objReader.GetInt16(53);}
                    }
                }
                // The reader is closed when it is still open, on both the found and the not-found
                // paths, before the result is returned.
                if (!objReader.IsClosed) objReader.Close();
                return objResult; 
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
                
                objCommandText = null;
                BelriniaActivityID = long.MinValue; 
            }            
        }

        /// <summary>
        /// Inserts a new activity under a key the method obtains itself, and returns that key. The
        /// counter comes from ZENDATROCounter.GetCounterID, called with the activity's JurisID and
        /// the same DALUtil that then runs the insert, so JurisID must be set before the call.
        /// Besides every column Insert writes, it also writes DeviceDB, Custom1 and Custom2. Only
        /// ZENDATROException has a catch here, and other exceptions leave the method as they are.
        /// </summary>
        public long InsertDeviceActivityLog(BelriniaActivity objBelriniaActivity)
        {
            // long.MinValue is only the starting value. The method returns only after the insert
            // has succeeded, and by then this holds the counter value.
            long lngActivityID = long.MinValue;
            DALUtil objDAL = new DALUtil();
            DALParamList objParamList = new DALParamList();
            try
            {
                // The chained assignment writes the new key into both the object and lngActivityID
                // before the list is built, so the first Add below sends the new key. Because the
                // object is the caller's reference, the caller's BelriniaActivity holds the new ID
                // once this line has run.
                lngActivityID = objBelriniaActivity.BelriniaActivityID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objBelriniaActivity.JurisID,ref objDAL);
                objParamList.Add("BelriniaActivityID", objBelriniaActivity.BelriniaActivityID, objBelriniaActivity.BelriniaActivityIDIsNull);
                objParamList.Add("JurisID", objBelriniaActivity.JurisID, objBelriniaActivity.JurisIDIsNull);
                objParamList.Add("ActivityNo", objBelriniaActivity.ActivityNo, objBelriniaActivity.ActivityNoIsNull);
                objParamList.Add("ReportedPFID", objBelriniaActivity.ReportedPFID, objBelriniaActivity.ReportedPFIDIsNull);
                objParamList.Add("EntryDttm", objBelriniaActivity.EntryDttm, objBelriniaActivity.EntryDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ActivityStatus", objBelriniaActivity.ActivityStatus, objBelriniaActivity.ActivityStatusIsNull);
                objParamList.Add("VehID", objBelriniaActivity.VehID, objBelriniaActivity.VehIDIsNull);
                objParamList.Add("JMBuildID", objBelriniaActivity.JMBuildID, objBelriniaActivity.JMBuildIDIsNull);
                objParamList.Add("JMFloorID", objBelriniaActivity.JMFloorID, objBelriniaActivity.JMFloorIDIsNull);
                objParamList.Add("JMPodID", objBelriniaActivity.JMPodID, objBelriniaActivity.JMPodIDIsNull);
                objParamList.Add("JMCellID", objBelriniaActivity.JMCellID, objBelriniaActivity.JMCellIDIsNull);
                objParamList.Add("StationID", objBelriniaActivity.StationID, objBelriniaActivity.StationIDIsNull);
                objParamList.Add("Category", objBelriniaActivity.Category, objBelriniaActivity.CategoryIsNull);
                objParamList.Add("SubCategory", objBelriniaActivity.SubCategory, objBelriniaActivity.SubCategoryIsNull);
                objParamList.Add("ActivityType", objBelriniaActivity.ActivityType, objBelriniaActivity.ActivityTypeIsNull);
                objParamList.Add("ActivityDttm", objBelriniaActivity.ActivityDttm, objBelriniaActivity.ActivityDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Priority", objBelriniaActivity.Priority, objBelriniaActivity.PriorityIsNull);
                objParamList.Add("Subject", objBelriniaActivity.Subject, objBelriniaActivity.SubjectIsNull);
                objParamList.Add("DueDttm", objBelriniaActivity.DueDttm, objBelriniaActivity.DueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("RefType", objBelriniaActivity.RefType, objBelriniaActivity.RefTypeIsNull);
                objParamList.Add("RefNbr", objBelriniaActivity.RefNbr, objBelriniaActivity.RefNbrIsNull);
                objParamList.Add("CompletedDttm", objBelriniaActivity.CompletedDttm, objBelriniaActivity.CompletedDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CurMileage", objBelriniaActivity.CurMileage, objBelriniaActivity.CurMileageIsNull);
                objParamList.Add("Hours", objBelriniaActivity.Hours, objBelriniaActivity.HoursIsNull);
                objParamList.Add("IsCms", objBelriniaActivity.IsCms, objBelriniaActivity.IsCmsIsNull);
                // As in Insert, CreatedPFID and ModifiedPFID carry no null flag, and both
                // timestamps below come from DateTime.Now rather than from the object.
                objParamList.Add("CreatedPFID", objBelriniaActivity.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objBelriniaActivity.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("UnitID", objBelriniaActivity.UnitID, objBelriniaActivity.UnitIDIsNull);
                objParamList.Add("RefID", objBelriniaActivity.RefID, objBelriniaActivity.RefIDIsNull);
                objParamList.Add("RecType", objBelriniaActivity.RecType, objBelriniaActivity.RecTypeIsNull);
                objParamList.Add("IsAllDays", objBelriniaActivity.IsAllDays, objBelriniaActivity.IsAllDaysIsNull);
                objParamList.Add("IsCalendar", objBelriniaActivity.IsCalendar, objBelriniaActivity.IsCalendarIsNull);
                objParamList.Add("AssignedToPFID", objBelriniaActivity.AssignedToPFID, objBelriniaActivity.AssignedToPFIDIsNull);
                objParamList.Add("ActivityToDttm", objBelriniaActivity.ActivityToDttm, objBelriniaActivity.ActivityToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Division", objBelriniaActivity.Division, objBelriniaActivity.DivisionIsNull);
                objParamList.Add("Sections", objBelriniaActivity.Sections, objBelriniaActivity.SectionsIsNull);
                objParamList.Add("Squad", objBelriniaActivity.Squad, objBelriniaActivity.SquadIsNull);
                objParamList.Add("ProgName", objBelriniaActivity.ProgName, objBelriniaActivity.ProgNameIsNull);
                objParamList.Add("Quantity", objBelriniaActivity.Quantity, objBelriniaActivity.QuantityIsNull);
                objParamList.Add("LocName", objBelriniaActivity.LocName, objBelriniaActivity.LocNameIsNull);
                objParamList.Add("ContactName", objBelriniaActivity.ContactName, objBelriniaActivity.ContactNameIsNull);
                objParamList.Add("ContactInfo", objBelriniaActivity.ContactInfo, objBelriniaActivity.ContactInfoIsNull);
                objParamList.Add("AdultsCnt", objBelriniaActivity.AdultsCnt, objBelriniaActivity.AdultsCntIsNull);
                objParamList.Add("ChildCnt", objBelriniaActivity.ChildCnt, objBelriniaActivity.ChildCntIsNull);
                objParamList.Add("MaintainHrs", objBelriniaActivity.MaintainHrs, objBelriniaActivity.MaintainHrsIsNull);
                objParamList.Add("IsSchAllDays", objBelriniaActivity.IsSchAllDays, objBelriniaActivity.IsSchAllDaysIsNull);
                objParamList.Add("SchFrmDttm", objBelriniaActivity.SchFrmDttm, objBelriniaActivity.SchFrmDttmIsNull, DALDBType.DateTime);
                objParamList.Add("SchToDttm", objBelriniaActivity.SchToDttm, objBelriniaActivity.SchToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ResourceID", objBelriniaActivity.ResourceID, objBelriniaActivity.ResourceIDIsNull);
                objParamList.Add("IsActive", objBelriniaActivity.IsActive, objBelriniaActivity.IsActiveIsNull);
                
                // These three entries set the device variants apart: IsDeviceDB goes to DeviceDB,
                // ApprovalRequest to Custom1 and ScreenID to Custom2. The device queries read
                // Custom1 and Custom2 back with GetString and convert them with Convert.ToInt16
                // and Convert.ToInt32, so a stored value must parse as a whole number in those
                // ranges. For example, a ScreenID of 12 is read back as 12.
                objParamList.Add("DeviceDB", objBelriniaActivity.IsDeviceDB, objBelriniaActivity.IsDeviceDBIsNull);
                objParamList.Add("Custom1", objBelriniaActivity.ApprovalRequest, objBelriniaActivity.ApprovalRequestIsNull);                
                objParamList.Add("Custom2", objBelriniaActivity.ScreenID, objBelriniaActivity.ScreenIDIsNull);
                
                // The insert runs on the DALUtil created at the top of this method, the same one
                // used to fetch the counter, and not on any DALUtil the caller holds.
                objDAL.Insert("BelriniaActivity", objParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            finally
            {
                objParamList = null;
                objBelriniaActivity = null;               
            }
            // This line is reached only when neither the counter call nor the insert threw, so a
            // returned value is always a key that was written.
            return lngActivityID;
        }

        /// <summary>
        /// Same as Update but also writes DeviceDB, Custom1 and Custom2 from IsDeviceDB,
        /// ApprovalRequest and ScreenID. It runs on the caller's DALUtil and picks the row by
        /// BelriniaActivityID. As in Update, CreatedPFID, CreatedDttm and ModifiedPFID are not
        /// sent. The caller must have set BelriniaActivityID, for example from
        /// InsertDeviceActivityLog's return value.
        /// </summary>
        public void DeviceUpdateActivityLog(ref DALUtil objDAL, BelriniaActivity objBelriniaActivity)
        {
            DALParamList objParamList = new DALParamList();
            DALWhereList objWhereList = new DALWhereList();
            try
            {
                objParamList.Add("BelriniaActivityID", objBelriniaActivity.BelriniaActivityID, objBelriniaActivity.BelriniaActivityIDIsNull);
                objParamList.Add("JurisID", objBelriniaActivity.JurisID, objBelriniaActivity.JurisIDIsNull);
                objParamList.Add("ActivityNo", objBelriniaActivity.ActivityNo, objBelriniaActivity.ActivityNoIsNull);
                objParamList.Add("ReportedPFID", objBelriniaActivity.ReportedPFID, objBelriniaActivity.ReportedPFIDIsNull);
                objParamList.Add("EntryDttm", objBelriniaActivity.EntryDttm, objBelriniaActivity.EntryDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ActivityStatus", objBelriniaActivity.ActivityStatus, objBelriniaActivity.ActivityStatusIsNull);
                objParamList.Add("VehID", objBelriniaActivity.VehID, objBelriniaActivity.VehIDIsNull);
                objParamList.Add("JMBuildID", objBelriniaActivity.JMBuildID, objBelriniaActivity.JMBuildIDIsNull);
                objParamList.Add("JMFloorID", objBelriniaActivity.JMFloorID, objBelriniaActivity.JMFloorIDIsNull);
                objParamList.Add("JMPodID", objBelriniaActivity.JMPodID, objBelriniaActivity.JMPodIDIsNull);
                objParamList.Add("JMCellID", objBelriniaActivity.JMCellID, objBelriniaActivity.JMCellIDIsNull);
                objParamList.Add("StationID", objBelriniaActivity.StationID, objBelriniaActivity.StationIDIsNull);
                objParamList.Add("Category", objBelriniaActivity.Category, objBelriniaActivity.CategoryIsNull);
                objParamList.Add("SubCategory", objBelriniaActivity.SubCategory, objBelriniaActivity.SubCategoryIsNull);
                objParamList.Add("ActivityType", objBelriniaActivity.ActivityType, objBelriniaActivity.ActivityTypeIsNull);
                objParamList.Add("ActivityDttm", objBelriniaActivity.ActivityDttm, objBelriniaActivity.ActivityDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Priority", objBelriniaActivity.Priority, objBelriniaActivity.PriorityIsNull);
                objParamList.Add("Subject", objBelriniaActivity.Subject, objBelriniaActivity.SubjectIsNull);
                objParamList.Add("DueDttm", objBelriniaActivity.DueDttm, objBelriniaActivity.DueDttmIsNull, DALDBType.DateTime);
                objParamList.Add("RefType", objBelriniaActivity.RefType, objBelriniaActivity.RefTypeIsNull);
                objParamList.Add("RefNbr", objBelriniaActivity.RefNbr, objBelriniaActivity.RefNbrIsNull);
                objParamList.Add("CompletedDttm", objBelriniaActivity.CompletedDttm, objBelriniaActivity.CompletedDttmIsNull, DALDBType.DateTime);
                objParamList.Add("CurMileage", objBelriniaActivity.CurMileage, objBelriniaActivity.CurMileageIsNull);
                objParamList.Add("Hours", objBelriniaActivity.Hours, objBelriniaActivity.HoursIsNull);
                objParamList.Add("IsCms", objBelriniaActivity.IsCms, objBelriniaActivity.IsCmsIsNull);
                // ModifiedDttm is stamped with the local time of this call and the object's value
                // is not used.
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("UnitID", objBelriniaActivity.UnitID, objBelriniaActivity.UnitIDIsNull);
                objParamList.Add("RefID", objBelriniaActivity.RefID, objBelriniaActivity.RefIDIsNull);
                objParamList.Add("RecType", objBelriniaActivity.RecType, objBelriniaActivity.RecTypeIsNull);
                objParamList.Add("IsAllDays", objBelriniaActivity.IsAllDays, objBelriniaActivity.IsAllDaysIsNull);
                objParamList.Add("IsCalendar", objBelriniaActivity.IsCalendar, objBelriniaActivity.IsCalendarIsNull);
                objParamList.Add("AssignedToPFID", objBelriniaActivity.AssignedToPFID, objBelriniaActivity.AssignedToPFIDIsNull);
                objParamList.Add("ActivityToDttm", objBelriniaActivity.ActivityToDttm, objBelriniaActivity.ActivityToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("Division", objBelriniaActivity.Division, objBelriniaActivity.DivisionIsNull);
                objParamList.Add("Sections", objBelriniaActivity.Sections, objBelriniaActivity.SectionsIsNull);
                objParamList.Add("Squad", objBelriniaActivity.Squad, objBelriniaActivity.SquadIsNull);
                objParamList.Add("ProgName", objBelriniaActivity.ProgName, objBelriniaActivity.ProgNameIsNull);
                objParamList.Add("Quantity", objBelriniaActivity.Quantity, objBelriniaActivity.QuantityIsNull);
                objParamList.Add("LocName", objBelriniaActivity.LocName, objBelriniaActivity.LocNameIsNull);
                objParamList.Add("ContactName", objBelriniaActivity.ContactName, objBelriniaActivity.ContactNameIsNull);
                objParamList.Add("ContactInfo", objBelriniaActivity.ContactInfo, objBelriniaActivity.ContactInfoIsNull);
                objParamList.Add("AdultsCnt", objBelriniaActivity.AdultsCnt, objBelriniaActivity.AdultsCntIsNull);
                objParamList.Add("ChildCnt", objBelriniaActivity.ChildCnt, objBelriniaActivity.ChildCntIsNull);
                objParamList.Add("MaintainHrs", objBelriniaActivity.MaintainHrs, objBelriniaActivity.MaintainHrsIsNull);
                objParamList.Add("IsSchAllDays", objBelriniaActivity.IsSchAllDays, objBelriniaActivity.IsSchAllDaysIsNull);
                objParamList.Add("SchFrmDttm", objBelriniaActivity.SchFrmDttm, objBelriniaActivity.SchFrmDttmIsNull, DALDBType.DateTime);
                objParamList.Add("SchToDttm", objBelriniaActivity.SchToDttm, objBelriniaActivity.SchToDttmIsNull, DALDBType.DateTime);
                objParamList.Add("ResourceID", objBelriniaActivity.ResourceID, objBelriniaActivity.ResourceIDIsNull);
                objParamList.Add("IsActive", objBelriniaActivity.IsActive, objBelriniaActivity.IsActiveIsNull);
                // The mapping here matches InsertDeviceActivityLog's. Plain Update has no entries
                // for these three columns, so it never sends values for them.
                objParamList.Add("DeviceDB", objBelriniaActivity.IsDeviceDB, objBelriniaActivity.IsDeviceDBIsNull);
                objParamList.Add("Custom1", objBelriniaActivity.ApprovalRequest, objBelriniaActivity.ApprovalRequestIsNull);
                objParamList.Add("Custom2", objBelriniaActivity.ScreenID, objBelriniaActivity.ScreenIDIsNull);              
                // An ID with no matching row updates nothing and raises no error in the code shown
                // here.
                objWhereList.Add("BelriniaActivityID", Operator.EQ, objBelriniaActivity.BelriniaActivityID);
                objDAL.Update("BelriniaActivity", objParamList, objWhereList);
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
                objParamList = null;
                objWhereList = null;
                objBelriniaActivity = null;
            }
        }

        /// <summary>
        /// Returns the staff rows of one activity, with seven columns each. It builds its own
        /// DALUtil and puts the ID into the SQL text through long.ToString. For example, an ID of
        /// 1042 gives "where BelriniaActivityID=1042". Rows are not filtered by jurisdiction.
        /// </summary>
        public BelriniaActPFList SelectDevicePFList(long BelriniaActivityID)
        {
            DALUtil objDAL = new DALUtil();            
            IDataReader objReader = null;
            BelriniaActPFList objResult = null;            
            // Ordinals used below follow this list: 0 BelriniaActivityID, 1 pfid, 2 createdpfid, 3
            // starttime, 4 endtime, 5 hourswrk, 6 jurisid. A change to the list must be matched in
            // the reads.
            StringBuilder objCommandText = new StringBuilder("select BelriniaActivityID,pfid,createdpfid,starttime,endtime,hourswrk, jurisid from BelriniaActPF where BelriniaActivityID=" + BelriniaActivityID.ToString());

            try
            {   
               
                objReader = objDAL.GetCursor(objCommandText.ToString());               

                // When GetCursor returns null, the method returns null. When the query matches no
                // rows, it returns an empty list. Callers need to handle both cases.
                if (objReader != null)
                {   
                     objResult = new BelriniaActPFList();

                    while (objReader.Read())
                    {
                        BelriniaActPF  objActBelriniaActPF = new BelriniaActPF();

                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // that column's value. Otherwise the property keeps the default that
                        // BelriniaActPF gives it.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objActBelriniaActPF.BelriniaActivityID = objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objActBelriniaActPF.PFID = objReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objActBelriniaActPF.CreatedPFID = objReader.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objActBelriniaActPF.StartTime = objReader.GetDateTime(3);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objActBelriniaActPF.EndTime = objReader.GetDateTime(4);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            // HoursWrk is read with GetInt32 and JurisID with GetInt32, while the
                            // ID columns use GetInt64. The getters must match the stored column
                            // types.
                            objActBelriniaActPF.HoursWrk = objReader.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objActBelriniaActPF.JurisID = objReader.GetInt32(6);
                        }  
                       
                        // One BelriniaActPF is added per row, in reader order. The query has no
                        // order by, so the order is whatever the database returns.
                        objResult.Add(objActBelriniaActPF);
                    }
                }

                // The reader is closed here only when objDAL.UseGlobalConnection is true and the
                // reader is still open. When UseGlobalConnection is false, this method does not
                // close it.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objCommandText = null;  
            }
        }

        /// <summary>
        /// Lists activities from every jurisdiction, with no ID or JurisID filter, together with
        /// looked-up descriptions. It takes no parameters, builds its own DALUtil, and returns null
        /// or a list in the same way as SelectDevicePFList.
        /// </summary>
        public BelriniaActivityList SelectDeviceActivityLog()
        {
            DALUtil objDAL = new DALUtil();            
            IDataReader objReader = null;
            BelriniaActivityList objResult = null;
            // The where clause compares PNXPF columns, so only activities with at least one
            // BelriniaActPF row for the same BelriniaActivityID and JurisID come back. Distinct folds the
            // repeats when an activity has several staff rows. For example, three staff rows on
            // one activity give one row here.
            StringBuilder objCommandText = new StringBuilder("select distinct " +
                                               "PA.BelriniaActivityID," +
                                               "PA.ActivityDttm," +
                                               "PA.ActivityToDttm," +
                                               "PA.Hours," +                                               
                                               "CD.Description CategoryDesc," +
                                               "CD1.Description ActivityTypeDesc " +
                                               " ,VehicleDesc.FleetNbr Fleet," +
                                               "UnitDesc.UnitRef UnitDesc," +                                               
                                               "PA.Subject," +
                                               "PA.UnitID UnitCode," +
                                               "PA.VehID," +
                                               "PA.Category," +
                                               "PA.ActivityType," +
                                               "PA.JurisID," +
                                               "PA.CreatedPFID," +
                                               "PA.ActivityStatus," +
                                               "PA.ReportedPFID," +
                                               "PA.Custom1," +
                                               "PA.Custom2 " +                                               
                                               "  from BelriniaActivity PA " +
                                               "left outer join BelriniaActPF PNXPF " +
                                               "left outer join Coded CD on trim(CD.codevalue) = trim(PA.Category) and trim(CD.Codeid) = '5124' and CD.JurisID = PA.JurisId " +
                                               " left outer join Coded CD1 on trim(CD1.codevalue) = trim(PA.ActivityType) and trim(CD1.Codeid) = '5126' and CD1.JurisID = PA.JurisId " +                                               
                                               " left outer join Vehicle VehicleDesc on trim(VehicleDesc.VehID) = trim(PA.VehID) " +
                                               " left outer join UnitC UnitDesc on trim(UnitDesc.UnitID) = trim(PA.UnitID) and UnitDesc.JurisID = PA.JurisId " +                                               
                                                " where PA.BelriniaActivityID=PNXPF.BelriniaActivityID " +
                                                " and PA.JurisID=PNXPF.JurisID");

            // Ordinal map for the reads below: 0 BelriniaActivityID, 4 CategoryDesc, 5
            // ActivityTypeDesc, 6 Fleet, 7 UnitDesc, 9 UnitCode (PA.UnitID), 13 JurisID, 17
            // Custom1, 18 Custom2. Category and activity type descriptions come from Coded rows
            // with Codeid '5124' and '5126' in the same jurisdiction. They are matched after
            // trimming both sides, so 'AB ' matches 'AB'. The Vehicle join has no jurisdiction
            // condition, unlike the Coded and UnitC joins.
            try
            {
                // The whole statement is passed as raw text, so the column order written in the
                // builder above fixes every ordinal read below.
                objReader = objDAL.GetCursor(objCommandText.ToString());

                if (objReader != null)
                {
                    // The list is created only when a reader comes back. With no matching
                    // activities it stays empty, and with a null reader the method returns null.
                    objResult = new BelriniaActivityList();

                    while (objReader.Read())
                    { 
                        BelriniaActivity objActBelriniaActivity = new BelriniaActivity();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objActBelriniaActivity.BelriniaActivityID = objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objActBelriniaActivity.ActivityDttm = objReader.GetDateTime(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objActBelriniaActivity.ActivityToDttm = objReader.GetDateTime(2);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objActBelriniaActivity.Hours = objReader.GetInt32(3);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            // CategoryDesc and ActivityDesc come from the joined Coded rows, not
                            // from BelriniaActivity. A code with no matching description row gives
                            // DB null in these columns.
                            objActBelriniaActivity.CategoryDesc = objReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objActBelriniaActivity.ActivityDesc = objReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objActBelriniaActivity.Fleet = objReader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objActBelriniaActivity.UnitDesc = objReader.GetString(7);
                        }                        
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                            objActBelriniaActivity.Subject = objReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                            // The UnitCode alias is PA.UnitID read as a long into UnitID. UnitDesc
                            // at ordinal 7 is the joined UnitC.UnitRef text.
                            objActBelriniaActivity.UnitID = objReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                            objActBelriniaActivity.VehID = objReader.GetInt64(10);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        {
                            objActBelriniaActivity.Category = objReader.GetString(11);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        {
                            objActBelriniaActivity.ActivityType = objReader.GetString(12);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        {
                            objActBelriniaActivity.JurisID = objReader.GetInt32(13);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        {
                            objActBelriniaActivity.CreatedPFID = objReader.GetInt64(14);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        {
                            objActBelriniaActivity.ActivityStatus = objReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(16)))
                        {
                            objActBelriniaActivity.ReportedPFID = objReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(17)))
                        {
                            // Custom1 is read as a string and parsed with Convert.ToInt16, so "3"
                            // becomes 3. Text that is not a whole number in Int16 range, such as
                            // "abc" or "40000", throws FormatException or OverflowException. That
                            // exception passes through the catch, and no list is returned.
                            objActBelriniaActivity.ApprovalRequest = Convert.ToInt16(objReader.GetString(17));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(18)))
                        {
                            // Custom2 is parsed the same way with Convert.ToInt32 into ScreenID.
                            // Its range is wider, but non-numeric text still throws and ends the
                            // whole read.
                            objActBelriniaActivity.ScreenID = Convert.ToInt32(objReader.GetString(18));
                        }
                        // An activity joined to several staff rows is added once, because the
                        // query uses distinct.
                        objResult.Add(objActBelriniaActivity);
                    }
                }

                // The same close rule as SelectDevicePFList applies: the reader is closed only
                // when UseGlobalConnection is true.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objCommandText = null;                
            }
        }

        /// <summary>
        /// Deletes one activity row by ID through a DALUtil of its own, with the ID appended to the
        /// SQL text. Unlike Delete, it does not take part in a caller's DALUtil. Only
        /// BelriniaActivity is touched, and an ID with no row removes nothing.
        /// </summary>
        public void DeleteDeviceActivityLog(long ActivityID)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                objDAL.Delete("Delete from BelriniaActivity where BelriniaActivityID = " + ActivityID.ToString());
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
                ActivityID = long.MinValue;                
            }
        }

        /// <summary>
        /// Removes every BelriniaActivity row for every jurisdiction. BelriniaActPF rows are not touched
        /// here.
        /// </summary>
        public void ResetActivityLog()
        {
            // ResetActivityLog has no parameters and no where clause. It runs on its own DALUtil,
            // not on one passed in by a caller.
            DALUtil objDAL = new DALUtil();

            try
            {
                objDAL.Delete("Delete from BelriniaActivity");
            }        
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {               
                throw ex;
            }
        }

        /// <summary>
        /// Returns the QA form types linked to one activity type code. Each result row becomes a
        /// Coded whose CodeValue holds the QAFormTypeID as text and whose Description holds the
        /// form name. It builds its own DALUtil and returns null or a list in the same way as the
        /// other list readers.
        /// </summary>
        public CodedList CheckQAFormAvailable(string ActivityTypeCode)
        {
            DALUtil objDAL = new DALUtil();            
            IDataReader objReader = null;
            StringBuilder objCommandText = null;
            CodedList objCodedList = null;
            Coded objCoded = null;

            try
            {
                // The code is put inside quotes with each single quote doubled, and null is
                // treated as empty. "A'B" becomes 'A''B', and null becomes ''. The in list holds
                // exactly one value. Because of the left outer join, a link row with no matching
                // BelriniaQAFormType row still comes back, with a null FormName.
                objCommandText = new StringBuilder("select PQRPL.QAFormTypeID,PQFT.FormName from BelriniaQARepLink PQRPL left outer join BelriniaQAFormType PQFT on PQRPL.QAFormTypeID=PQFT.QAFormTypeID " +
                                 " where ActivityType in ('"+ (ActivityTypeCode ?? string.Empty).Replace("'", "''") + "')");



                objReader = objDAL.GetCursor(objCommandText.ToString());

                if (objReader != null)
                {
                    // An activity type with no linked forms gives an empty list, not null. Null
                    // comes back only when GetCursor returns no reader.
                    objCodedList = new CodedList();
                    while (objReader.Read())
                    {
                        objCoded = new Coded();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            // The form type ID is read as a long and turned into text, so 42
                            // becomes "42". Callers comparing CodeValue must compare strings.
                            objCoded.CodeValue = Convert.ToString(objReader.GetInt64(0));
                        }

                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objCoded.Description = objReader.GetString(1);
                        }

                        // A Coded is added for every row, even one where both columns were skipped
                        // and its properties keep their defaults.
                        objCodedList.Add(objCoded);
                    }
                }

                // The reader is closed only when UseGlobalConnection is true, as in the other list
                // readers.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
                return objCodedList;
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
                objCommandText = null;         
            }
        }

        /// <summary>
        /// To list multiple Activity on Resource
        /// </summary>
        public BelriniaActPFList GetMultipleActPFList(long BelriniaActivityID)
        {
            // Reads the full staff rows of one activity, 16 columns in all. Besides
            // SelectDevicePFList's columns, it adds the row key, createddttm, credits, hourspaid,
            // payscale, pfactivity, pfstatus, includeres and isinspection. It builds its own
            // DALUtil and does not filter by jurisdiction.
            DALUtil objDAL = new DALUtil();            
            IDataReader objReader = null;
            StringBuilder objCommandText = null;
            BelriniaActPFList objBelriniaActPFList = null;
            BelriniaActPF objPnxactpf = null;

            try
            {   
                // Ordinals follow this list: 0 BelriniaActPFID, 1 BelriniaActivityID, 2 pfid, 6
                // credits, 11 starttime, 12 endtime, 14 isinspection, 15 jurisid. The ID is
                // appended as digits, for example 1042 gives "=1042".
                objCommandText = new StringBuilder("select BelriniaActPFID,BelriniaActivityID,pfid,createdpfid,createddttm,hourswrk,credits,  " +
                                                   "hourspaid,payscale,pfactivity,pfstatus,starttime,endtime,includeres,"+
                                                   "isinspection,  "+
                                                   "jurisid from BelriniaActPF where BelriniaActivityID=" + BelriniaActivityID.ToString());


                objReader = objDAL.GetCursor(objCommandText.ToString());               

                if (objReader != null)
                {   
                     objBelriniaActPFList = new BelriniaActPFList();

                    while (objReader.Read())
                    {
                        objPnxactpf = new BelriniaActPF();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objPnxactpf.BelriniaActPFID= objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objPnxactpf.BelriniaActivityID= objReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objPnxactpf.PFID = objReader.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objPnxactpf.CreatedPFID = objReader.GetInt64(3);
                        }                        
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objPnxactpf.CreatedDttm = objReader.GetDateTime(4);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objPnxactpf.HoursWrk = objReader.GetInt32(5);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            // Credits is read as an Int32 and widened to decimal, so a stored 4
                            // becomes 4m. The getter must match the column's stored type.
                            objPnxactpf.Credits = Convert.ToDecimal(objReader.GetInt32(6));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objPnxactpf.HoursPaid = objReader.GetInt32(7);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                            objPnxactpf.PayScale = objReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                            objPnxactpf.PFActivity = objReader.GetString(9);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                            objPnxactpf.PFStatus= objReader.GetString(10);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        {
                            objPnxactpf.StartTime= objReader.GetDateTime(11);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        {
                            objPnxactpf.EndTime = objReader.GetDateTime(12);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        {
                            objPnxactpf.IncludeRes = objReader.GetString(13);
                        }                        
                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        {
                            // IsInspection uses GetInt16, the same as the other flag-style columns
                            // in this file.
                            objPnxactpf.IsInspection = objReader.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        {
                            objPnxactpf.JurisID = objReader.GetInt32(15);
                        }
                       
                        // One BelriniaActPF per row, in reader order. An activity with no staff
                        // rows gives an empty list.
                        objBelriniaActPFList.Add(objPnxactpf);
                    }
                }

                // The reader is closed only when UseGlobalConnection is true and it is still open.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
             return objBelriniaActPFList;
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
                objCommandText = null;
            }
        }

        /// <summary>
        /// Returns a single activity by ID using the same columns and joins as
        /// SelectDeviceActivityLog, with an ID condition added. It builds its own DALUtil and
        /// returns null when no row comes back.
        /// </summary>
        public BelriniaActivity SelectDeviceActivityLogByID(long BelriniaActivityID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader objReader = null;
            BelriniaActivity  objBelriniaActivity = null;
            // This query has no distinct, so an activity with several staff rows can give several
            // identical rows, and only the first is read. Its ordinals match
            // SelectDeviceActivityLog's, so a change to either column list must be made in both
            // queries and in both sets of reads.
            StringBuilder objCommandText = new StringBuilder("select PA.BelriniaActivityID," +
                                               "PA.ActivityDttm," +
                                               "PA.ActivityToDttm," +
                                               "PA.Hours," +                                               
                                               "CD.Description CategoryDesc," +
                                               "CD1.Description ActivityTypeDesc " +
                                               " ,VehicleDesc.FleetNbr Fleet," +
                                               "UnitDesc.UnitRef UnitDesc," +                                               
                                               "PA.Subject," +
                                               "PA.UnitID UnitCode," +
                                               "PA.VehID," +
                                               "PA.Category," +
                                               "PA.ActivityType," +
                                               "PA.JurisID," +
                                               "PA.CreatedPFID," +
                                               "PA.ActivityStatus," +
                                               "PA.ReportedPFID," +
                                               "PA.Custom1," +
                                               "PA.Custom2 " +
                                               "  from BelriniaActivity PA " +
                                               "left outer join BelriniaActPF PNXPF " +
                                               "left outer join Coded CD on trim(CD.codevalue) = trim(PA.Category) and trim(CD.Codeid) = '5124' and CD.JurisID = PA.JurisId " +
                                                " left outer join Coded CD1 on trim(CD1.codevalue) = trim(PA.ActivityType) and trim(CD1.Codeid) = '5126' and CD1.JurisID = PA.JurisId " +                                               
                                                " left outer join Vehicle VehicleDesc on trim(VehicleDesc.VehID) = trim(PA.VehID) " +
                                               " left outer join UnitC UnitDesc on trim(UnitDesc.UnitID) = trim(PA.UnitID) and UnitDesc.JurisID = PA.JurisId " +                                               
                                               " where PA.BelriniaActivityID=PNXPF.BelriniaActivityID " +
                                               " and PA.JurisID=PNXPF.JurisID and PA.BelriniaActivityID =" + BelriniaActivityID.ToString());
            try
            {
                objReader = objDAL.GetCursor(objCommandText.ToString());

                if (objReader != null)
                {
                    // Reads the first row only. Returns null when the activity has no BelriniaActPF row
                    // for its JurisID, because of the where clause, even if the BelriniaActivity row
                    // exists.
                    if (objReader.Read())
                    {
                        objBelriniaActivity = new BelriniaActivity();

                        // The mapping blocks below repeat SelectDeviceActivityLog's ordinal by
                        // ordinal, with the same IsValueNull test before each assignment.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objBelriniaActivity.BelriniaActivityID = objReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objBelriniaActivity.ActivityDttm = objReader.GetDateTime(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objBelriniaActivity.ActivityToDttm = objReader.GetDateTime(2);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objBelriniaActivity.Hours = objReader.GetInt32(3);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        {
                            objBelriniaActivity.CategoryDesc = objReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        {
                            objBelriniaActivity.ActivityDesc = objReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        {
                            objBelriniaActivity.Fleet = objReader.GetString(6);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        {
                            objBelriniaActivity.UnitDesc = objReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        {
                            objBelriniaActivity.Subject = objReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        {
                            objBelriniaActivity.UnitID = objReader.GetInt64(9);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        {
                            objBelriniaActivity.VehID = objReader.GetInt64(10);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        {
                            objBelriniaActivity.Category = objReader.GetString(11);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        {
                            objBelriniaActivity.ActivityType = objReader.GetString(12);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        {
                            objBelriniaActivity.JurisID = objReader.GetInt32(13);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        {
                            objBelriniaActivity.CreatedPFID = objReader.GetInt64(14);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        {
                            objBelriniaActivity.ActivityStatus = objReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(16)))
                        {
                            objBelriniaActivity.ReportedPFID = objReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(17)))
                        {
                            // Custom1 and Custom2 are parsed with Convert.ToInt16 and
                            // Convert.ToInt32 as in SelectDeviceActivityLog. Non-numeric or
                            // out-of-range text throws here instead of returning an activity.
                            objBelriniaActivity.ApprovalRequest = Convert.ToInt16(objReader.GetString(17));
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(18)))
                        {
                            objBelriniaActivity.ScreenID = Convert.ToInt32(objReader.GetString(18));
                        }
                        
                    }
                }

                // The reader is closed only when UseGlobalConnection is true. The result may be
                // null, so callers must check it before use.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed) objReader.Close();
                return objBelriniaActivity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objCommandText = null;
            }
        }
    }
}
