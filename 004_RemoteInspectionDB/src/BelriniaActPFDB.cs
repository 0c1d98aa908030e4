/*
 * Maps BelriniaActPF objects to and from the BelriniaActPF table, building a DALParamList of
 * column values and, for updates and deletes, a DALWhereList of filters, then passing both to
 * DALUtil. Insert, Update, Delete and DeviceUpdateActivityLog work on a DALUtil the caller already
 * holds, so their writes go through that object together with whatever else the caller runs on it.
 * Select, InsertDeviceActivityLog, DeleteDeviceActivityLog and ResetActivityLog create a fresh
 * DALUtil for each call. Most fields are passed with their IsNull flag so the DAL can tell an
 * unset value from a real one. Every catch rethrows, so any DAL or provider error reaches the
 * caller unchanged.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Text;
namespace RemoteInspection.DB
{
   /// <summary>
   /// Data access for the BelriniaActPF table: one row per staff member per activity with hours,
   /// credits, pay, times and location. Methods taking DALUtil by ref run on the caller's
   /// connection; the others make their own.
   /// </summary>
   public class BelriniaActPFDB
   {
      /// <summary>
      /// Holds no state, so one instance can serve any number of calls; each method builds its own
      /// parameter and where lists.
      /// </summary>
      public BelriniaActPFDB()
      {
      }
      /// <summary>
      /// Writes one new row through the caller's DALUtil. The key BelriniaActPFID is taken from the
      /// object like every other column; nothing in this method generates it.
      /// </summary>
      public void Insert(ref DALUtil objDAL, BelriniaActPF objBelriniaActPF)
      {
         DALParamList objPrmLst;
         try
         {
            objPrmLst = new DALParamList();
            objPrmLst.Add("BelriniaActPFID", objBelriniaActPF.BelriniaActPFID, objBelriniaActPF.BelriniaActPFIDIsNull);
            objPrmLst.Add("BelriniaActivityID", objBelriniaActPF.BelriniaActivityID, objBelriniaActPF.BelriniaActivityIDIsNull);
            objPrmLst.Add("PFID", objBelriniaActPF.PFID, objBelriniaActPF.PFIDIsNull);
            // CreatedPFID is added without a null flag, unlike the object's other fields, so no
            // IsNull check gates it here.
            objPrmLst.Add("CreatedPFID", objBelriniaActPF.CreatedPFID);
            // The creation time is read from the local clock when the call runs. Any CreatedDttm
            // already set on objBelriniaActPF is ignored.
            objPrmLst.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
            objPrmLst.Add("HoursWrk", objBelriniaActPF.HoursWrk, objBelriniaActPF.HoursWrkIsNull);
            objPrmLst.Add("Credits", objBelriniaActPF.Credits, objBelriniaActPF.CreditsIsNull);
            objPrmLst.Add("HoursPaid", objBelriniaActPF.HoursPaid, objBelriniaActPF.HoursPaidIsNull);
            objPrmLst.Add("PayScale", objBelriniaActPF.PayScale, objBelriniaActPF.PayScaleIsNull);
            objPrmLst.Add("PFActivity", objBelriniaActPF.PFActivity, objBelriniaActPF.PFActivityIsNull);
            objPrmLst.Add("PFStatus", objBelriniaActPF.PFStatus, objBelriniaActPF.PFStatusIsNull);
            // StartTime and EndTime are given DALDBType.DateTime explicitly, as CreatedDttm is,
            // while the other columns are passed without a type argument.
            objPrmLst.Add("StartTime", objBelriniaActPF.StartTime, objBelriniaActPF.StartTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("EndTime", objBelriniaActPF.EndTime, objBelriniaActPF.EndTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("IncludeRes", objBelriniaActPF.IncludeRes, objBelriniaActPF.IncludeResIsNull);
            objPrmLst.Add("IsInspection", objBelriniaActPF.IsInspection, objBelriniaActPF.IsInspectionIsNull);
            objPrmLst.Add("JurisID", objBelriniaActPF.JurisID, objBelriniaActPF.JurisIDIsNull);
            objPrmLst.Add("StationID", objBelriniaActPF.StationID, objBelriniaActPF.StationIDIsNull);
            objPrmLst.Add("UnitID", objBelriniaActPF.UnitID, objBelriniaActPF.UnitIDIsNull);
            objDAL.Insert("BelriniaActPF", objPrmLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
      }
      /// <summary>
      /// Rewrites every column of the row matched by BelriniaActPFID. CreatedPFID and CreatedDttm are
      /// left out so the creation data stays as inserted.
      /// </summary>
      public void Update(ref DALUtil objDAL, BelriniaActPF objBelriniaActPF)
      {
         DALParamList objPrmLst;
         DALWhereList objWhrLst;
         try
         {
            objPrmLst = new DALParamList();
            // BelriniaActPFID appears in both the set list and the where clause, so the matched
            // row's key is rewritten with the same value.
            objPrmLst.Add("BelriniaActPFID", objBelriniaActPF.BelriniaActPFID, objBelriniaActPF.BelriniaActPFIDIsNull);
            objPrmLst.Add("BelriniaActivityID", objBelriniaActPF.BelriniaActivityID, objBelriniaActPF.BelriniaActivityIDIsNull);
            objPrmLst.Add("PFID", objBelriniaActPF.PFID, objBelriniaActPF.PFIDIsNull);
            objPrmLst.Add("HoursWrk", objBelriniaActPF.HoursWrk, objBelriniaActPF.HoursWrkIsNull);
            objPrmLst.Add("Credits", objBelriniaActPF.Credits, objBelriniaActPF.CreditsIsNull);
            objPrmLst.Add("HoursPaid", objBelriniaActPF.HoursPaid, objBelriniaActPF.HoursPaidIsNull);
            objPrmLst.Add("PayScale", objBelriniaActPF.PayScale, objBelriniaActPF.PayScaleIsNull);
            objPrmLst.Add("PFActivity", objBelriniaActPF.PFActivity, objBelriniaActPF.PFActivityIsNull);
            objPrmLst.Add("PFStatus", objBelriniaActPF.PFStatus, objBelriniaActPF.PFStatusIsNull);
            objPrmLst.Add("StartTime", objBelriniaActPF.StartTime, objBelriniaActPF.StartTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("EndTime", objBelriniaActPF.EndTime, objBelriniaActPF.EndTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("IncludeRes", objBelriniaActPF.IncludeRes, objBelriniaActPF.IncludeResIsNull);
            objPrmLst.Add("IsInspection", objBelriniaActPF.IsInspection, objBelriniaActPF.IsInspectionIsNull);
            objPrmLst.Add("JurisID", objBelriniaActPF.JurisID, objBelriniaActPF.JurisIDIsNull);
            objPrmLst.Add("StationID", objBelriniaActPF.StationID, objBelriniaActPF.StationIDIsNull);
            objPrmLst.Add("UnitID", objBelriniaActPF.UnitID, objBelriniaActPF.UnitIDIsNull);

            objWhrLst = new DALWhereList();
            // Only the row with this exact key is targeted. Other rows that share the same
            // BelriniaActivityID or PFID are left alone.
            objWhrLst.Add("BelriniaActPFID", Operator.EQ, objBelriniaActPF.BelriniaActPFID);
            objDAL.Update("BelriniaActPF", objPrmLst, objWhrLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
      }
      /// <summary>
      /// Removes only the row whose BelriniaActPFID equals the argument, through the caller's
      /// DALUtil, so other rows of the same activity remain.
      /// </summary>
      public void Delete(ref DALUtil objDAL, long BelriniaActPFID)
      {
         DALWhereList objWhrLst;
         try
         {
            objWhrLst = new DALWhereList();
            objWhrLst.Add("BelriniaActPFID", Operator.EQ, BelriniaActPFID);
            objDAL.Delete("BelriniaActPF", objWhrLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
      }
      /// <summary>
      /// Reads one row by key on its own DALUtil and returns it as a new BelriniaActPF, or null
      /// when no row matches. Any column that is DB null leaves its property at whatever value a
      /// new BelriniaActPF holds.
      /// </summary>
      public BelriniaActPF Select(long BelriniaActPFID)
      {
         // Column order here fixes the ordinal indexes used below (0 = BelriniaActPFID ... 17 =
         // UnitID); adding or reordering a column means renumbering every GetXxx call.
         string commaSeperatedColumnList = "BelriniaActPFID, BelriniaActivityID, PFID, CreatedPFID, CreatedDttm, HoursWrk, Credits, HoursPaid, PayScale, PFActivity, PFStatus, StartTime, EndTime, IncludeRes, IsInspection, JurisID, StationID, UnitID";
         IDataReader objReader = null;
         BelriniaActPF objBelriniaActPF = null;
         try
         {
            // This DALUtil is local, so the read does not share any DALUtil object a caller may be
            // holding.
            DALUtil dalUtil = new DALUtil();
            DALWhereList objWhrLst = new DALWhereList();
            objWhrLst.Add("BelriniaActPFID", Operator.EQ, BelriniaActPFID);

            objReader = dalUtil.GetCursor("BelriniaActPF", commaSeperatedColumnList, objWhrLst);
            // Only the first row is read; because the filter is on BelriniaActPFID, any further
            // rows would be ignored.
            if (objReader != null && objReader.Read())
            {
               objBelriniaActPF = new BelriniaActPF();
               if (!objReader.IsDBNull(0)) { objBelriniaActPF.BelriniaActPFID = objReader.GetInt64(0); }
               if (!objReader.IsDBNull(1)) { objBelriniaActPF.BelriniaActivityID = objReader.GetInt64(1); }
               if (!objReader.IsDBNull(2)) { objBelriniaActPF.PFID = objReader.GetInt64(2); }
               if (!objReader.IsDBNull(3)) { objBelriniaActPF.CreatedPFID = objReader.GetInt64(3); }
               if (!objReader.IsDBNull(4)) { objBelriniaActPF.CreatedDttm = objReader.GetDateTime(4); }
               // Each GetXxx call must match the type the provider returns for that column. For
               // example, HoursWrk is read as Int32, Credits as decimal and IsInspection as Int16,
               // so changing a column's type in the table means changing the call here as well.
               if (!objReader.IsDBNull(5)) { objBelriniaActPF.HoursWrk = objReader.GetInt32(5); }
               if (!objReader.IsDBNull(6)) { objBelriniaActPF.Credits = objReader.GetDecimal(6); }
               if (!objReader.IsDBNull(7)) { objBelriniaActPF.HoursPaid = objReader.GetInt32(7); }
               if (!objReader.IsDBNull(8)) { objBelriniaActPF.PayScale = objReader.GetString(8); }
               if (!objReader.IsDBNull(9)) { objBelriniaActPF.PFActivity = objReader.GetString(9); }
               if (!objReader.IsDBNull(10)) { objBelriniaActPF.PFStatus = objReader.GetString(10); }
               if (!objReader.IsDBNull(11)) { objBelriniaActPF.StartTime = objReader.GetDateTime(11); }
               if (!objReader.IsDBNull(12)) { objBelriniaActPF.EndTime = objReader.GetDateTime(12); }
               if (!objReader.IsDBNull(13)) { objBelriniaActPF.IncludeRes = objReader.GetString(13); }
               if (!objReader.IsDBNull(14)) { objBelriniaActPF.IsInspection = objReader.GetInt16(14); }
               if (!objReader.IsDBNull(15)) { objBelriniaActPF.JurisID = objReader.GetInt32(15); }
               if (!objReader.IsDBNull(16)) { objBelriniaActPF.StationID = objReader.GetInt64(16); }
               if (!objReader.IsDBNull(17)) { objBelriniaActPF.UnitID = objReader.GetInt64(17); }
            }
            // The reader is closed once mapping is done, before the object or null is returned.
            if (!objReader.IsClosed) { objReader.Close(); }
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }

         return objBelriniaActPF;
      }





      /// <summary>
      /// Inserts the same columns as Insert, plus DeviceDB, on a DALUtil created for this call
      /// alone. The insert is therefore not tied to any DALUtil the caller holds.
      /// </summary>
      public void InsertDeviceActivityLog(BelriniaActPF objBelriniaActPF)
      {
         DALUtil objDAL = new DALUtil();
         DALParamList objPrmLst = new DALParamList();
         try
         {
            objPrmLst.Add("BelriniaActPFID", objBelriniaActPF.BelriniaActPFID, objBelriniaActPF.BelriniaActPFIDIsNull);
            objPrmLst.Add("BelriniaActivityID", objBelriniaActPF.BelriniaActivityID, objBelriniaActPF.BelriniaActivityIDIsNull);
            objPrmLst.Add("PFID", objBelriniaActPF.PFID, objBelriniaActPF.PFIDIsNull);
            objPrmLst.Add("CreatedPFID", objBelriniaActPF.CreatedPFID);
            // CreatedDttm is the device's local time at the moment of the call, not a value
            // carried on objBelriniaActPF, so a record saved during sync gets a new creation time.
            objPrmLst.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
            objPrmLst.Add("HoursWrk", objBelriniaActPF.HoursWrk, objBelriniaActPF.HoursWrkIsNull);
            objPrmLst.Add("Credits", objBelriniaActPF.Credits, objBelriniaActPF.CreditsIsNull);
            objPrmLst.Add("HoursPaid", objBelriniaActPF.HoursPaid, objBelriniaActPF.HoursPaidIsNull);
            objPrmLst.Add("PayScale", objBelriniaActPF.PayScale, objBelriniaActPF.PayScaleIsNull);
            objPrmLst.Add("PFActivity", objBelriniaActPF.PFActivity, objBelriniaActPF.PFActivityIsNull);
            objPrmLst.Add("PFStatus", objBelriniaActPF.PFStatus, objBelriniaActPF.PFStatusIsNull);
            objPrmLst.Add("StartTime", objBelriniaActPF.StartTime, objBelriniaActPF.StartTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("EndTime", objBelriniaActPF.EndTime, objBelriniaActPF.EndTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("IncludeRes", objBelriniaActPF.IncludeRes, objBelriniaActPF.IncludeResIsNull);
            objPrmLst.Add("IsInspection", objBelriniaActPF.IsInspection, objBelriniaActPF.IsInspectionIsNull);
            objPrmLst.Add("JurisID", objBelriniaActPF.JurisID, objBelriniaActPF.JurisIDIsNull);
            objPrmLst.Add("StationID", objBelriniaActPF.StationID, objBelriniaActPF.StationIDIsNull);
            objPrmLst.Add("UnitID", objBelriniaActPF.UnitID, objBelriniaActPF.UnitIDIsNull);
            // DeviceDB is filled from IsDeviceDB; it is the one column that this method writes and
            // Insert does not.
            objPrmLst.Add("DeviceDB", objBelriniaActPF.IsDeviceDB, objBelriniaActPF.IsDeviceDBIsNull);
            objDAL.Insert("BelriniaActPF", objPrmLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
         finally
         {
            // Clearing these references affects only the method's own copies. The caller's
            // BelriniaActPF object is still reachable and unchanged by this.
            objBelriniaActPF = null;
            objPrmLst = null;
         }
      }
      /// <summary>
      /// Changes only PFID, HoursWrk, StartTime and EndTime, through the caller's DALUtil, on rows
      /// matching both ActivityID and the object's PFID. All other columns, including the pay and
      /// credit fields, keep their stored values.
      /// </summary>
      public void DeviceUpdateActivityLog(ref DALUtil objDAL, BelriniaActPF objBelriniaActPF, long ActivityID)
      {
         DALParamList objPrmLst = new DALParamList();
         DALWhereList objWhrLst = new DALWhereList();
         try
         {
            // Values keep their null flags, as in Update, so unset fields are written as DB nulls.
            objPrmLst.Add("PFID", objBelriniaActPF.PFID, objBelriniaActPF.PFIDIsNull);
            objPrmLst.Add("HoursWrk", objBelriniaActPF.HoursWrk, objBelriniaActPF.HoursWrkIsNull);
            objPrmLst.Add("StartTime", objBelriniaActPF.StartTime, objBelriniaActPF.StartTimeIsNull, DALDBType.DateTime);
            objPrmLst.Add("EndTime", objBelriniaActPF.EndTime, objBelriniaActPF.EndTimeIsNull, DALDBType.DateTime);
            // Only the staff row of this PFID in the activity is changed, not the activity's other
            // staff rows.
            objWhrLst.Add("BelriniaActivityID", Operator.EQ, ActivityID);
            // PFID is both set and matched with the same value from the object, so for a row found
            // by the filter the set rewrites the PFID it already holds.
            objWhrLst.Add("PFID", Operator.EQ, objBelriniaActPF.PFID);
            objDAL.Update("BelriniaActPF", objPrmLst, objWhrLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
         finally
         {
            objPrmLst = null;
            objWhrLst = null;
            // ActivityID is a long passed by value, so resetting it here changes only the local
            // copy, never the caller's variable.
            ActivityID = Int64.MinValue;
            objBelriniaActPF = null;
         }
      }
      /// <summary>
      /// Removes every row whose BelriniaActivityID equals ActivityID, covering every PFID recorded
      /// against that activity. It does this on its own DALUtil, unlike Delete, which removes one
      /// row by key through the caller's DALUtil.
      /// </summary>
      public void DeleteDeviceActivityLog(long ActivityID)
      {
         DALUtil objDAL = new DALUtil();
         try
         {
            DALWhereList objWhrLst = new DALWhereList();
            objWhrLst.Add("BelriniaActivityID", Operator.EQ, ActivityID);
            objDAL.Delete("BelriniaActPF", objWhrLst);
         }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
      }
      /// <summary>
      /// Empties the whole BelriniaActPF table on the device with a raw SQL statement.
      /// </summary>
      public void ResetActivityLog()
      {
         DALUtil objDAL = new DALUtil();
         // Uses the DALUtil.Delete overload that takes a full SQL statement instead of a table
         // name and a where list.
         try { objDAL.Delete("Delete from BelriniaActPF"); }
         catch (ZENDATROException knex) { throw knex; }
         catch (Exception ex) { throw ex; }
      }
   }
}
