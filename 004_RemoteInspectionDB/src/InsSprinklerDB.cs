/*
 * Reads and writes rows of the InsSprinkler table through the DALUtil layer, turning each row into
 * an InsSprinkler object and back. Insert, DeviceInsert, Update, DeviceUpdate, Delete and
 * DeleteAll, along with the two list readers that take a JurisID, run on a DALUtil passed in by
 * ref, so they share the caller's connection. Select, Select16, GetSquenceNo and the two list
 * readers that take only a RegID create their own DALUtil. The readers build SQL text, open a
 * cursor and copy columns by position into properties. On writes the Int16 Is2018 argument decides
 * whether Comments is sent, and on reads the methods ending in 16 never select Comments while
 * their counterparts do. Every method catches an exception only to rethrow it to its caller.
 */
using ZENDATRO.Phoenix.Object.Inspection;  
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// The class has no fields, so an instance carries no state between calls and each method
    /// depends only on its arguments and the DALUtil it uses. Writers and the two list readers that
    /// take a JurisID use the caller's DALUtil. Select, Select16, GetSquenceNo and the two list
    /// readers that take only a RegID each build a new DALUtil for the one query they run.
    /// </summary>
    public class InsSprinklerDB
    {
        /// <summary>
        /// Empty parameterless constructor: there is nothing to set up, so an instance can be
        /// created just before use or kept and reused for any number of calls.
        /// </summary>
        public InsSprinklerDB()
        { }
        /// <summary>
        /// Adds one InsSprinkler row keyed by the SprinklerID already on the object, so the ID
        /// comes from the caller rather than from a counter as in DeviceInsert. Is2018 decides
        /// whether Comments is written. The insert goes through the caller's DALUtil and therefore
        /// runs on whatever connection that object holds.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsSprinkler objInsSprinkler, Int16 Is2018)
        {

            // All of the parameter building and the single objDAL.Insert call sit in one try
            // block, and nothing goes to the database until the list is complete. A failure while
            // reading a property therefore leaves the table untouched by this call.
            try
            {
                //insert data into InsSprinkler table
                DALParamList alParams = new DALParamList();
                // Parameter names are the InsSprinkler column names, and each value goes in
                // together with the object's matching IsNull flag. SprinklerID is taken from the
                // object as it stands, with no lookup or counter.
                alParams.Add("SprinklerID", objInsSprinkler.SprinklerID, objInsSprinkler.SprinklerIDIsNull);
                alParams.Add("RegID", objInsSprinkler.RegID, objInsSprinkler.RegIDIsNull);
                alParams.Add("JurisID", objInsSprinkler.JurisID, objInsSprinkler.JurisIDIsNull);
                // SeqNo is written as the caller set it and is not checked for clashes here.
                // GetSquenceNo reports the current highest SeqNo for a registration, which is
                // where a caller can find the last one in use.
                alParams.Add("SeqNo", objInsSprinkler.SeqNo, objInsSprinkler.SeqNoIsNull);
                alParams.Add("SprinkType", objInsSprinkler.SprinkType, objInsSprinkler.SprinkTypeIsNull);
                alParams.Add("IsBackflow", objInsSprinkler.IsBackflow, objInsSprinkler.IsBackflowIsNull);
                alParams.Add("DFCLocation", objInsSprinkler.DFCLocation, objInsSprinkler.DFCLocationIsNull);
                alParams.Add("AreaProt", objInsSprinkler.AreaProt, objInsSprinkler.AreaProtIsNull);
                // Worked example: Is2018 = 1 adds the Comments parameter between AreaProt and
                // ValveLocation. Is2018 = 0, or any value other than 1, skips it, so the INSERT
                // names no Comments column at all. DeviceInsert, Update and DeviceUpdate apply the
                // same test.
                if (Is2018 == 1)
                {
                    alParams.Add("Comments", objInsSprinkler.Comments, objInsSprinkler.CommentsIsNull);
                }

                alParams.Add("ValveLocation", objInsSprinkler.ValveLocation, objInsSprinkler.ValveLocationIsNull);
                alParams.Add("SuperType", objInsSprinkler.SuperType, objInsSprinkler.SuperTypeIsNull);
                alParams.Add("CompanyID", objInsSprinkler.CompanyID, objInsSprinkler.CompanyIDIsNull);
                // Date fields use the overload that also takes DALDBType.DateTime. The six dates
                // from InsDttm to AntiTestDttm, and LastInsDttm and NextInsDttm further down, all
                // follow this pattern.
                alParams.Add("InsDttm", objInsSprinkler.InsDttm, objInsSprinkler.InsDttmIsNull, DALDBType.DateTime);
                alParams.Add("TripTestDttm", objInsSprinkler.TripTestDttm, objInsSprinkler.TripTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("FlowTestDttm", objInsSprinkler.FlowTestDttm, objInsSprinkler.FlowTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("StaticTestDttm", objInsSprinkler.StaticTestDttm, objInsSprinkler.StaticTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("IntPipeTestDttm", objInsSprinkler.IntPipeTestDttm, objInsSprinkler.IntPipeTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("AntiTestDttm", objInsSprinkler.AntiTestDttm, objInsSprinkler.AntiTestDttmIsNull, DALDBType.DateTime);
                // CreatedPFID and ModifiedPFID use the two-argument overload with no IsNull flag,
                // so both are written from whatever the object holds at the time of the call.
                alParams.Add("CreatedPFID", objInsSprinkler.CreatedPFID);
                // CreatedDttm and ModifiedDttm are stamped from DateTime.Now, the local clock at
                // the moment the list is built, and not from any property of the object. On a new
                // row the two columns hold the same moment, give or take the few instructions
                // between these two calls.
                alParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                alParams.Add("ModifiedPFID", objInsSprinkler.ModifiedPFID);
                alParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                // Custom1 and Custom2 are copied through with their own IsNull flags. Nothing in
                // this class interprets them; the readers here never select them back.
                alParams.Add("Custom1", objInsSprinkler.Custom1, objInsSprinkler.Custom1IsNull);
                alParams.Add("Custom2", objInsSprinkler.Custom2, objInsSprinkler.Custom2IsNull);
                alParams.Add("LastInsDttm", objInsSprinkler.LastInsDttm, objInsSprinkler.LastInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("NextInsDttm", objInsSprinkler.NextInsDttm, objInsSprinkler.NextInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("IsInsReq", objInsSprinkler.IsInsReq, objInsSprinkler.IsInsReqIsNull);
                alParams.Add("IsDeleted", objInsSprinkler.IsDeleted, objInsSprinkler.IsDeletedIsNull);
                alParams.Add("InsCycle", objInsSprinkler.InsCycle, objInsSprinkler.InsCycleIsNull);
                alParams.Add("CompanyIDDesc", objInsSprinkler.CompanyIDDesc, objInsSprinkler.CompanyIDIsNull);
                // The object's IsDeviceDB property is stored in the DeviceDB column. The list
                // readers that take only a RegID return rows with DeviceDB > 0, so the value
                // written here decides whether the row appears in their results.
                alParams.Add("DeviceDB", objInsSprinkler.IsDeviceDB, objInsSprinkler.IsDeviceDBIsNull);
                // BaseMonth is passed as held on the object. The joined readers compare its
                // trimmed text against a coded value for the description and convert it back to
                // Int16 when mapping.
                alParams.Add("BaseMonth", objInsSprinkler.BaseMonth, objInsSprinkler.BaseMonthIsNull);
                alParams.Add("IsFull", objInsSprinkler.IsFull, objInsSprinkler.IsFullIsNull);
                alParams.Add("IsTestrecords", objInsSprinkler.IsTestRecords, objInsSprinkler.IsTestRecordsIsNull);
                alParams.Add("IsBasement", objInsSprinkler.IsBasement, objInsSprinkler.IsBasementIsNull);
                alParams.Add("IsSpraybooth", objInsSprinkler.IsSpraybooth, objInsSprinkler.IsSprayboothIsNull);



                // The only database call in the method: objDAL.Insert receives the table name and
                // the finished list. If it throws, the exception reaches one of the catch blocks
                // below and goes back to the caller.
                objDAL.Insert("InsSprinkler", alParams);
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                // Two catch blocks, one for the DAL library's own exception type and one for
                // everything else. Both rethrow, so the caller sees every failure; nothing is
                // logged or undone here.
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a sprinkler row created on the device. Unlike Insert, it always assigns a fresh
        /// SprinklerID from the per-jurisdiction counter instead of taking the caller's. It has no
        /// separate handler for ZENDATROException, so any failure goes through the single general catch.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsSprinkler objInsSprinkler, Int16 Is2018)
        {

            // The counter call below sits inside this try, so a failure to get an ID is rethrown
            // before any parameter is built and nothing is inserted.
            try
            {
                //insert data into InsSprinkler table
                DALParamList alParams = new DALParamList();
                // A new SprinklerID is drawn from ZENDATROCounter for the record's JurisID and written
                // back onto the caller's object before any parameter is built. The SprinklerID
                // parameter on the next line reads that property, so this assignment must stay
                // first. After the call the caller's object carries the ID that was stored. Any
                // SprinklerID the caller had set is overwritten.
                objInsSprinkler.SprinklerID = ZENDATROCounter.GetCounterID(objInsSprinkler.JurisID, ref objDAL);
                alParams.Add("SprinklerID", objInsSprinkler.SprinklerID, objInsSprinkler.SprinklerIDIsNull);
                alParams.Add("RegID", objInsSprinkler.RegID, objInsSprinkler.RegIDIsNull);
                // JurisID is sent as given. It is also the value the counter was asked for above,
                // so the new SprinklerID and the row's jurisdiction both come from this one
                // property.
                alParams.Add("JurisID", objInsSprinkler.JurisID, objInsSprinkler.JurisIDIsNull);
                alParams.Add("SeqNo", objInsSprinkler.SeqNo, objInsSprinkler.SeqNoIsNull);
                alParams.Add("SprinkType", objInsSprinkler.SprinkType, objInsSprinkler.SprinkTypeIsNull);
                alParams.Add("IsBackflow", objInsSprinkler.IsBackflow, objInsSprinkler.IsBackflowIsNull);
                alParams.Add("DFCLocation", objInsSprinkler.DFCLocation, objInsSprinkler.DFCLocationIsNull);
                alParams.Add("AreaProt", objInsSprinkler.AreaProt, objInsSprinkler.AreaProtIsNull);
                // Same Comments rule as in Insert: only Is2018 == 1 puts the column into the
                // statement.
                if (Is2018 == 1)
                {
                    alParams.Add("Comments", objInsSprinkler.Comments, objInsSprinkler.CommentsIsNull);
                }

                alParams.Add("ValveLocation", objInsSprinkler.ValveLocation, objInsSprinkler.ValveLocationIsNull);
                alParams.Add("SuperType", objInsSprinkler.SuperType, objInsSprinkler.SuperTypeIsNull);
                alParams.Add("CompanyID", objInsSprinkler.CompanyID, objInsSprinkler.CompanyIDIsNull);
                alParams.Add("InsDttm", objInsSprinkler.InsDttm, objInsSprinkler.InsDttmIsNull, DALDBType.DateTime);
                alParams.Add("TripTestDttm", objInsSprinkler.TripTestDttm, objInsSprinkler.TripTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("FlowTestDttm", objInsSprinkler.FlowTestDttm, objInsSprinkler.FlowTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("StaticTestDttm", objInsSprinkler.StaticTestDttm, objInsSprinkler.StaticTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("IntPipeTestDttm", objInsSprinkler.IntPipeTestDttm, objInsSprinkler.IntPipeTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("AntiTestDttm", objInsSprinkler.AntiTestDttm, objInsSprinkler.AntiTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("CreatedPFID", objInsSprinkler.CreatedPFID);
                // The created and modified stamps come from DateTime.Now just as in Insert. A row
                // arriving from the device therefore records when this method ran, not a time
                // carried on the object.
                alParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                alParams.Add("ModifiedPFID", objInsSprinkler.ModifiedPFID);
                alParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                alParams.Add("Custom1", objInsSprinkler.Custom1, objInsSprinkler.Custom1IsNull);
                alParams.Add("Custom2", objInsSprinkler.Custom2, objInsSprinkler.Custom2IsNull);
                alParams.Add("LastInsDttm", objInsSprinkler.LastInsDttm, objInsSprinkler.LastInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("NextInsDttm", objInsSprinkler.NextInsDttm, objInsSprinkler.NextInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("IsInsReq", objInsSprinkler.IsInsReq, objInsSprinkler.IsInsReqIsNull);
                alParams.Add("IsDeleted", objInsSprinkler.IsDeleted, objInsSprinkler.IsDeletedIsNull);
                alParams.Add("InsCycle", objInsSprinkler.InsCycle, objInsSprinkler.InsCycleIsNull);
                alParams.Add("CompanyIDDesc", objInsSprinkler.CompanyIDDesc, objInsSprinkler.CompanyIDIsNull);
                alParams.Add("DeviceDB", objInsSprinkler.IsDeviceDB, objInsSprinkler.IsDeviceDBIsNull);
                // From here on DeviceInsert sends the same columns as Insert, only with BaseMonth
                // moved to the end. Each value is still paired with its own IsNull flag.
                alParams.Add("IsFull", objInsSprinkler.IsFull, objInsSprinkler.IsFullIsNull);
                alParams.Add("IsTestrecords", objInsSprinkler.IsTestRecords, objInsSprinkler.IsTestRecordsIsNull);
                alParams.Add("IsBasement", objInsSprinkler.IsBasement, objInsSprinkler.IsBasementIsNull);
                alParams.Add("IsSpraybooth", objInsSprinkler.IsSpraybooth, objInsSprinkler.IsSprayboothIsNull);
                alParams.Add("BaseMonth", objInsSprinkler.BaseMonth, objInsSprinkler.BaseMonthIsNull);
                
                // After this insert the caller's object holds the new SprinklerID. That is the key
                // DeviceUpdate and Update match on in their WHERE clause, so later writes for this
                // row can use the same object.
                objDAL.Insert("InsSprinkler", alParams);
            }
            
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the row whose SprinklerID matches the object. It sets every column Insert sets
        /// except CreatedPFID, CreatedDttm and CompanyIDDesc, so the stored creation user and time
        /// stay as they were. It also refreshes ModifiedDttm from the clock. If no row has that
        /// SprinklerID, the WHERE clause matches nothing and no row changes; how that outcome is
        /// reported is left to objDAL.Update.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsSprinkler objInsSprinkler, Int16 Is2018)
        {
            try
            {
                //update data in InsSprinkler table
                DALParamList alParams = new DALParamList();
                // SprinklerID is also in the SET list, with the same value it is matched on below,
                // so the key is written back unchanged. RegID, JurisID and SeqNo, however, are
                // overwritten from the object, so an Update can move a sprinkler to another
                // registration, jurisdiction or sequence position.
                alParams.Add("SprinklerID", objInsSprinkler.SprinklerID, objInsSprinkler.SprinklerIDIsNull);
                alParams.Add("RegID", objInsSprinkler.RegID, objInsSprinkler.RegIDIsNull);
                alParams.Add("JurisID", objInsSprinkler.JurisID, objInsSprinkler.JurisIDIsNull);
                alParams.Add("SeqNo", objInsSprinkler.SeqNo, objInsSprinkler.SeqNoIsNull);
                alParams.Add("SprinkType", objInsSprinkler.SprinkType, objInsSprinkler.SprinkTypeIsNull);
                alParams.Add("IsBackflow", objInsSprinkler.IsBackflow, objInsSprinkler.IsBackflowIsNull);
                alParams.Add("DFCLocation", objInsSprinkler.DFCLocation, objInsSprinkler.DFCLocationIsNull);
                alParams.Add("AreaProt", objInsSprinkler.AreaProt, objInsSprinkler.AreaProtIsNull);
                // When Is2018 is not 1, Comments is left out of the SET list and the stored
                // comment stays as it was. With 1 it is overwritten from the object.
                if (Is2018 == 1)
                {
                    alParams.Add("Comments", objInsSprinkler.Comments, objInsSprinkler.CommentsIsNull);
                }

                alParams.Add("ValveLocation", objInsSprinkler.ValveLocation, objInsSprinkler.ValveLocationIsNull);
                alParams.Add("SuperType", objInsSprinkler.SuperType, objInsSprinkler.SuperTypeIsNull);
                alParams.Add("CompanyID", objInsSprinkler.CompanyID, objInsSprinkler.CompanyIDIsNull);
                alParams.Add("InsDttm", objInsSprinkler.InsDttm, objInsSprinkler.InsDttmIsNull, DALDBType.DateTime);
                alParams.Add("TripTestDttm", objInsSprinkler.TripTestDttm, objInsSprinkler.TripTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("FlowTestDttm", objInsSprinkler.FlowTestDttm, objInsSprinkler.FlowTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("StaticTestDttm", objInsSprinkler.StaticTestDttm, objInsSprinkler.StaticTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("IntPipeTestDttm", objInsSprinkler.IntPipeTestDttm, objInsSprinkler.IntPipeTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("AntiTestDttm", objInsSprinkler.AntiTestDttm, objInsSprinkler.AntiTestDttmIsNull, DALDBType.DateTime);
                // Only the modified pair is written: ModifiedPFID from the object and ModifiedDttm
                // from DateTime.Now. Leaving the created pair out is what keeps the row's original
                // creation user and time.
                alParams.Add("ModifiedPFID", objInsSprinkler.ModifiedPFID);
                alParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                alParams.Add("Custom1", objInsSprinkler.Custom1, objInsSprinkler.Custom1IsNull);
                alParams.Add("Custom2", objInsSprinkler.Custom2, objInsSprinkler.Custom2IsNull);
                alParams.Add("LastInsDttm", objInsSprinkler.LastInsDttm, objInsSprinkler.LastInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("NextInsDttm", objInsSprinkler.NextInsDttm, objInsSprinkler.NextInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("IsInsReq", objInsSprinkler.IsInsReq, objInsSprinkler.IsInsReqIsNull);
                alParams.Add("IsDeleted", objInsSprinkler.IsDeleted, objInsSprinkler.IsDeletedIsNull);
                alParams.Add("DeviceDB", objInsSprinkler.IsDeviceDB, objInsSprinkler.IsDeviceDBIsNull);
                alParams.Add("BaseMonth", objInsSprinkler.BaseMonth, objInsSprinkler.BaseMonthIsNull);
                alParams.Add("InsCycle", objInsSprinkler.InsCycle, objInsSprinkler.InsCycleIsNull);
                alParams.Add("IsFull", objInsSprinkler.IsFull, objInsSprinkler.IsFullIsNull);
                alParams.Add("IsTestrecords", objInsSprinkler.IsTestRecords, objInsSprinkler.IsTestRecordsIsNull);
                alParams.Add("IsBasement", objInsSprinkler.IsBasement, objInsSprinkler.IsBasementIsNull);
                alParams.Add("IsSpraybooth", objInsSprinkler.IsSpraybooth, objInsSprinkler.IsSprayboothIsNull);
                alParams.Add("DeviceDB", objInsSprinkler.IsDeviceDB, objInsSprinkler.IsDeviceDBIsNull);


                // The WHERE list has one condition, SprinklerID equal to the object's SprinklerID.
                // For SprinklerID 1234 the update reaches rows where SprinklerID = 1234 and
                // nothing else.
                DALWhereList alWhere = new DALWhereList();
                alWhere.Add("SprinklerID", Belrinia.Global.Device.DAL.Operator.EQ, objInsSprinkler.SprinklerID);
                // The table name, the SET list and the WHERE list go to objDAL.Update in one call
                // on the caller's connection.
                objDAL.Update("InsSprinkler", alParams, alWhere);
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Device counterpart of Update. It writes the descriptive, date and flag columns of one
        /// row found by SprinklerID and stamps ModifiedDttm from the clock. Is2018 controls
        /// Comments as in the other writers, and CreatedPFID and CreatedDttm are left alone as in
        /// Update.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsSprinkler objInsSprinkler, Int16 Is2018)
        {

            try
            {
                //update data in InsSprinkler table
                DALParamList alParams = new DALParamList();
                // The SET list starts at SprinkType. SprinklerID, RegID, JurisID and SeqNo are
                // never sent from this method, so they keep their stored values whatever the
                // object holds, and a device update cannot move a sprinkler to another
                // registration or position.
                alParams.Add("SprinkType", objInsSprinkler.SprinkType, objInsSprinkler.SprinkTypeIsNull);
                alParams.Add("IsBackflow", objInsSprinkler.IsBackflow, objInsSprinkler.IsBackflowIsNull);
                alParams.Add("DFCLocation", objInsSprinkler.DFCLocation, objInsSprinkler.DFCLocationIsNull);
                alParams.Add("AreaProt", objInsSprinkler.AreaProt, objInsSprinkler.AreaProtIsNull);
                // Is2018 == 1 overwrites the stored Comments from the object; any other value
                // leaves the stored comment as it is.
                if (Is2018 == 1)
                {
                    alParams.Add("Comments", objInsSprinkler.Comments, objInsSprinkler.CommentsIsNull);
                }

                alParams.Add("ValveLocation", objInsSprinkler.ValveLocation, objInsSprinkler.ValveLocationIsNull);
                alParams.Add("SuperType", objInsSprinkler.SuperType, objInsSprinkler.SuperTypeIsNull);
                alParams.Add("CompanyID", objInsSprinkler.CompanyID, objInsSprinkler.CompanyIDIsNull);
                alParams.Add("InsDttm", objInsSprinkler.InsDttm, objInsSprinkler.InsDttmIsNull, DALDBType.DateTime);
                alParams.Add("TripTestDttm", objInsSprinkler.TripTestDttm, objInsSprinkler.TripTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("FlowTestDttm", objInsSprinkler.FlowTestDttm, objInsSprinkler.FlowTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("StaticTestDttm", objInsSprinkler.StaticTestDttm, objInsSprinkler.StaticTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("IntPipeTestDttm", objInsSprinkler.IntPipeTestDttm, objInsSprinkler.IntPipeTestDttmIsNull, DALDBType.DateTime);
                alParams.Add("AntiTestDttm", objInsSprinkler.AntiTestDttm, objInsSprinkler.AntiTestDttmIsNull, DALDBType.DateTime);
                // As in Update, only the modified pair is touched, and ModifiedDttm records when
                // this method ran.
                alParams.Add("ModifiedPFID", objInsSprinkler.ModifiedPFID);
                alParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                alParams.Add("Custom1", objInsSprinkler.Custom1, objInsSprinkler.Custom1IsNull);
                alParams.Add("Custom2", objInsSprinkler.Custom2, objInsSprinkler.Custom2IsNull);
                alParams.Add("LastInsDttm", objInsSprinkler.LastInsDttm, objInsSprinkler.LastInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("NextInsDttm", objInsSprinkler.NextInsDttm, objInsSprinkler.NextInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("IsInsReq", objInsSprinkler.IsInsReq, objInsSprinkler.IsInsReqIsNull);
                alParams.Add("IsDeleted", objInsSprinkler.IsDeleted, objInsSprinkler.IsDeletedIsNull);
                alParams.Add("LastInsDttm", objInsSprinkler.LastInsDttm, objInsSprinkler.LastInsDttmIsNull, DALDBType.DateTime);
                alParams.Add("BaseMonth", objInsSprinkler.BaseMonth, objInsSprinkler.BaseMonthIsNull);
                alParams.Add("InsCycle", objInsSprinkler.InsCycle, objInsSprinkler.InsCycleIsNull);
                alParams.Add("IsFull", objInsSprinkler.IsFull, objInsSprinkler.IsFullIsNull);
                alParams.Add("IsTestrecords", objInsSprinkler.IsTestRecords, objInsSprinkler.IsTestRecordsIsNull);
                alParams.Add("IsBasement", objInsSprinkler.IsBasement, objInsSprinkler.IsBasementIsNull);
                alParams.Add("IsSpraybooth", objInsSprinkler.IsSpraybooth, objInsSprinkler.IsSprayboothIsNull);
                alParams.Add("DeviceDB", objInsSprinkler.IsDeviceDB, objInsSprinkler.IsDeviceDBIsNull);



                // SprinklerID appears only in the WHERE list here. The object must carry the ID of
                // an existing row, for example one set by DeviceInsert, or the update matches no
                // row.
                DALWhereList alWhere = new DALWhereList();
                alWhere.Add("SprinklerID", Belrinia.Global.Device.DAL.Operator.EQ, objInsSprinkler.SprinklerID);
                // The update runs on the caller's DALUtil, in the same way as the other writers.
                objDAL.Update("InsSprinkler", alParams, alWhere);
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes the InsSprinkler rows whose SprinklerID equals the argument, on the caller's
        /// connection. The ID goes into a WHERE list as a long instead of being pasted into SQL
        /// text. An ID with no matching row leaves the table as it was.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long SprinklerID)
        {
            try
            {
                //Delete data from InsSprinkler table
                DALWhereList alWhere = new DALWhereList();
                alWhere.Add("SprinklerID", Belrinia.Global.Device.DAL.Operator.EQ, SprinklerID);
                // objDAL.Delete takes the table name and the WHERE list here. DeleteAll below uses
                // a Delete overload that takes a whole SQL statement instead.
                objDAL.Delete("InsSprinkler",  alWhere);
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empties the InsSprinkler table with no filter at all: every row of every registration
        /// and jurisdiction is removed, on the caller's connection.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            // Unlike Delete, this method passes a complete DELETE statement as text to
            // objDAL.Delete rather than a table name and a WHERE list.
            try
            {
                //Delete all data from InsSprinkler table

                objDAL.Delete("Delete from InsSprinkler");
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Select by SprinklerID
        public InsSprinkler Select(long SprinklerID)
        {
            // Fetches one sprinkler by SprinklerID together with looked-up descriptions. It opens
            // its own DALUtil instead of taking the caller's and returns null when no row comes
            // back.
            StringBuilder strSQL = null;
            // Every join is LEFT OUTER, so a sprinkler with no matching code, vendor or name row
            // still comes back, with those description columns null. Each coded lookup is limited
            // to the sprinkler's own JurisID and a fixed CodeID. SprinkType, InsCycle and
            // BaseMonth are compared after trimming both sides, while SuperType is compared
            // without trimming. The vendor row is found by CompanyID = NameID, and its name row
            // must have SeqNo 0. SprinklerID is appended as text, so 1234 gives where SprinklerID
            // =1234.
            strSQL = new StringBuilder(" SELECT SprinklerID, RegID, ISP.JurisID, ISP.SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm ,  c.Description SprinkTypeDesc,c1.Description SuperTypeDesc,  NV.BusinessID CompanyCode,AN.FullName CompanyDesc,InsCycle,C2.Description InsCycleDesc,ISP.BaseMonth ,c3.Description BaseCodeDesc , ISP.DeviceDB , ISP.NextInsDttm ,IsFull,IsTestRecords,IsBasement,IsSpraybooth,Comments " +
          " FROM InsSprinkler ISP " +
          " LEFT OUTER JOIN coded c on  trim(c.CodeValue) = trim(ISP.SprinkType) and c.CodeID = 4507 and c.JurisID = ISP.JurisID " +
          " LEFT OUTER JOIN Coded c1 on c1.Codevalue = ISP.SuperType and c1.CodeID = 2519 and c1.JurisID = ISP.JurisID " +
          " LEFT OUTER JOIN Namevendor NV on ISP.CompanyID = NV.NameID and ISP.JurisID = NV.JurisID " +
          " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +
          " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C2.JurisID " +
          " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C3.JurisID " +
          " where SprinklerID =" + SprinklerID.ToString());
            

            IDataReader iDtReader = null;
            // Stays null unless a row is read, and null is what the method returns when the
            // SprinklerID matches nothing.
            InsSprinkler objInsSprinkler = null;
            try
            {
                //retrieve the sprinkler record
                DALUtil objDAL = new DALUtil();
                // The order of the SELECT list is the contract for all the reads below, which take
                // columns by position 0 to 32. Adding or moving a column shifts every later index.
                // Comments, for example, is the 33rd item and is read as GetValue(32). Aliases
                // such as BaseCodeDesc play no part, because nothing reads by name.
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                // Read is called once, so only the first row is mapped and any further rows are
                // not read. A null reader is treated the same as an empty result.
                if (iDtReader != null && iDtReader.Read())
                {

                    // The object is created only after a row is confirmed, so callers can test the
                    // return value for null to find out whether the sprinkler exists.
                    objInsSprinkler = new InsSprinkler();
                    // Each column is copied only when DALUtil.IsValueNull returns true for it.
                    // Otherwise the property keeps the value a new InsSprinkler starts with. The
                    // same guard wraps every column in every reader of this class.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                    {
                        // assign the SprinklerID value to the object
                        objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                    {
                        // assign the RegID value to the object
                        objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                    }
                    // JurisID is converted to Int32 and SeqNo to Int16, the widths the other
                    // readers use. A stored SeqNo outside -32768 to 32767 makes Convert.ToInt16
                    // throw OverflowException, which the general catch rethrows.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                    {
                        // assign the JurisID value to the object
                        objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                    {
                        // assign the SeqNo value to the object
                        objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                    {
                        // assign the SprinkType value to the object
                        objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                    {
                        // assign the IsBackflow value to the object
                        objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                    {
                        // assign the DFCLocation value to the object
                        objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                    {
                        // assign the AreaProt value to the object
                        objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                    {
                        // assign the ValveLocation value to the object
                        objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                    {
                        // assign the SuperType value to the object
                        objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                    {
                        // assign the CompanyID value to the object
                        objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                    }
                    // LastInsDttm is at index 11 and IsInsReq at 12, ahead of the test dates,
                    // because that is their place in the SELECT list, not their order in the
                    // writers.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                    {
                        // assign the LastInsDttm value to the object
                        objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                    {
                        // assign the IsInsReq value to the object
                        objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                    {
                        // assign the TripTestDttm value to the object
                        objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                    {
                        // assign the FlowTestDttm value to the object
                        objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                    {
                        // assign the StaticTestDttm value to the object
                        objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                    {
                        // assign the IntPipeTestDttm value to the object
                        objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                    {
                        // assign the AntiTestDttm value to the object
                        objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                    }

                    // Indexes 18 to 21, 23 and 25 hold joined values rather than InsSprinkler
                    // columns. When a LEFT OUTER JOIN finds no match they are null, and the
                    // description properties are left unset.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                    {
                        // assign the SprinkTypeDesc value to the object
                        objInsSprinkler.SprinkTypeDesc = iDtReader.GetValue(18).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                    {
                        // assign the SuperTypeDesc value to the object
                        objInsSprinkler.SuperTypeDesc = iDtReader.GetValue(19).ToString();
                    }
                    // CompanyCode comes from the vendor row's BusinessID and CompanyIDDesc, below,
                    // from the name row's FullName. Both are reached through CompanyID.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                    {
                        // assign the CompanyCode value to the object
                        objInsSprinkler.CompanyCode = iDtReader.GetValue(20).ToString();
                    }

                    if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                    {
                        // assign the CompanyDesc value to the object
                        objInsSprinkler.CompanyIDDesc = iDtReader.GetValue(21).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                    {
                        // assign the InsCycle value to the object
                        objInsSprinkler.InsCycle = iDtReader.GetValue(22).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                    {
                        // assign the InsCycleDesc value to the object
                        objInsSprinkler.InsCycleDesc = iDtReader.GetValue(23).ToString();
                    }

                    // BaseMonth is converted to Int16 here, while the join above compared its
                    // trimmed text against the coded value.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                    {
                        // assign the BaseMonth value to the object
                        objInsSprinkler.BaseMonth = Convert.ToInt16(iDtReader.GetValue(24));
                    }
                    // The SELECT list calls this column BaseCodeDesc, yet it fills BaseMonthDesc.
                    // Position 25 is the only link between them.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(25)))
                    {
                        // assign the BaseMonthDesc value to the object
                        objInsSprinkler.BaseMonthDesc = iDtReader.GetValue(25).ToString();
                    }
                    // The DeviceDB column fills the IsDeviceDB property, the reverse of how the
                    // writers send IsDeviceDB into DeviceDB.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(26)))
                    {
                        // assign the Is Devicedb  value to the object
                        objInsSprinkler.IsDeviceDB = Convert.ToInt16(iDtReader.GetValue(26));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(27)))
                    {
                        // assign the NextInsDttm value to the object
                        objInsSprinkler.NextInsDttm = Convert.ToDateTime(iDtReader.GetValue(27));
                    }
                    // Indexes 28 to 31 are the four flag columns IsFull, IsTestRecords, IsBasement
                    // and IsSpraybooth, each converted to Int16.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(28)))
                    {
                        objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(28));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(29)))
                    {
                        objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(29));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(30)))
                    {
                        objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(30));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(31)))
                    {
                        objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(31));
                    }
                    // Comments, at index 32, is the one column Select reads that Select16 does
                    // not. It is filled whenever the column holds a value, whatever Is2018 was
                    // when the row was written.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(32)))
                    {
                        // assign the Comments value to the object
                        objInsSprinkler.Comments = iDtReader.GetValue(32).ToString();
                    }
                }

                // The reader is closed here only when objDAL reports UseGlobalConnection and the
                // reader is still open; in the other case this method does not close it.
                if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                {
                    iDtReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Setting strSQL to null in finally only drops the local reference. It runs on
                // success and on failure and has no effect on the result.
                strSQL = null;
            }
            // Returns the mapped object, or null when the cursor was null or had no row.
            return objInsSprinkler;
        }

        //Select by SprinklerID
        public InsSprinkler Select16(long SprinklerID)
        {
            StringBuilder strSQL = null;
            // Same joins and SprinklerID filter as Select, but Comments is not in the SELECT list.
            // The row therefore has 32 columns, indexes 0 to 31, and the returned object's
            // Comments is never filled.
            strSQL = new StringBuilder(" SELECT SprinklerID, RegID, ISP.JurisID, ISP.SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm ,  c.Description SprinkTypeDesc,c1.Description SuperTypeDesc,  NV.BusinessID CompanyCode,AN.FullName CompanyDesc,InsCycle,C2.Description InsCycleDesc,ISP.BaseMonth ,c3.Description BaseCodeDesc , ISP.DeviceDB , ISP.NextInsDttm ,IsFull,IsTestRecords,IsBasement,IsSpraybooth " +
          " FROM InsSprinkler ISP " +
          " LEFT OUTER JOIN coded c on  trim(c.CodeValue) = trim(ISP.SprinkType) and c.CodeID = 4507 and c.JurisID = ISP.JurisID " +
          " LEFT OUTER JOIN Coded c1 on c1.Codevalue = ISP.SuperType and c1.CodeID = 2519 and c1.JurisID = ISP.JurisID " +
          " LEFT OUTER JOIN Namevendor NV on ISP.CompanyID = NV.NameID and ISP.JurisID = NV.JurisID " +
          " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +
          " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C2.JurisID " +
          " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C3.JurisID " +
          " where SprinklerID =" + SprinklerID.ToString());


            IDataReader iDtReader = null;
            InsSprinkler objInsSprinkler = null;
            try
            {
                //retrieve the sprinkler record
                DALUtil objDAL = new DALUtil();
                // A new DALUtil is used here as in Select; the DALUtil that the writers share by
                // ref plays no part.
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                // A null reader and an empty result both leave objInsSprinkler null.
                if (iDtReader != null && iDtReader.Read())
                {

                    // Created only once a row exists, so a null return means no sprinkler has that
                    // ID.
                    objInsSprinkler = new InsSprinkler();
                    // Same guard and same positions as Select for indexes 0 to 31.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                    {
                        // assign the SprinklerID value to the object
                        objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                    {
                        // assign the RegID value to the object
                        objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                    {
                        // assign the JurisID value to the object
                        objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                    {
                        // assign the SeqNo value to the object
                        objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                    {
                        // assign the SprinkType value to the object
                        objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                    {
                        // assign the IsBackflow value to the object
                        objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                    {
                        // assign the DFCLocation value to the object
                        objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                    {
                        // assign the AreaProt value to the object
                        objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                    {
                        // assign the ValveLocation value to the object
                        objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                    {
                        // assign the SuperType value to the object
                        objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                    {
                        // assign the CompanyID value to the object
                        objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                    {
                        // assign the LastInsDttm value to the object
                        objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                    {
                        // assign the IsInsReq value to the object
                        objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                    {
                        // assign the TripTestDttm value to the object
                        objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                    {
                        // assign the FlowTestDttm value to the object
                        objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                    {
                        // assign the StaticTestDttm value to the object
                        objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                    {
                        // assign the IntPipeTestDttm value to the object
                        objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                    {
                        // assign the AntiTestDttm value to the object
                        objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                    }

                    if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                    {
                        // assign the SprinkTypeDesc value to the object
                        objInsSprinkler.SprinkTypeDesc = iDtReader.GetValue(18).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                    {
                        // assign the SuperTypeDesc value to the object
                        objInsSprinkler.SuperTypeDesc = iDtReader.GetValue(19).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                    {
                        // assign the CompanyCode value to the object
                        objInsSprinkler.CompanyCode = iDtReader.GetValue(20).ToString();
                    }

                    if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                    {
                        // assign the CompanyDesc value to the object
                        objInsSprinkler.CompanyIDDesc = iDtReader.GetValue(21).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                    {
                        // assign the InsCycle value to the object
                        objInsSprinkler.InsCycle = iDtReader.GetValue(22).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                    {
                        // assign the InsCycleDesc value to the object
                        objInsSprinkler.InsCycleDesc = iDtReader.GetValue(23).ToString();
                    }

                    if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                    {
                        // assign the BaseMonth value to the object
                        objInsSprinkler.BaseMonth = Convert.ToInt16(iDtReader.GetValue(24));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(25)))
                    {
                        // assign the BaseMonthDesc value to the object
                        objInsSprinkler.BaseMonthDesc = iDtReader.GetValue(25).ToString();
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(26)))
                    {
                        // assign the Is Devicedb  value to the object
                        objInsSprinkler.IsDeviceDB = Convert.ToInt16(iDtReader.GetValue(26));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(27)))
                    {
                        // assign the NextInsDttm value to the object
                        objInsSprinkler.NextInsDttm = Convert.ToDateTime(iDtReader.GetValue(27));
                    }
                    // IsSpraybooth, at index 31, is the last column in this narrower row.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(28)))
                    {
                        objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(28));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(29)))
                    {
                        objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(29));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(30)))
                    {
                        objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(30));
                    }
                    if (DALUtil.IsValueNull(iDtReader.GetValue(31)))
                    {
                        objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(31));
                    }
                }

                // Same closing rule as in Select: the reader is closed only under the global
                // connection.
                if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                {
                    iDtReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // Null when nothing matched; otherwise an object whose Comments is unset.
            return objInsSprinkler;
        }

        /// <summary>
        /// Lists every sprinkler of one registration within one jurisdiction, ordered by SeqNo,
        /// with the joined descriptions and Comments. It runs on the caller's DAL passed by ref, so
        /// it shares that connection. The reader is closed here only when the global connection is
        /// in use.
        /// </summary>
        public InsSprinklerList SelectAllSprinklerByList(ref DALUtil objDAL, long RegID, Int32 JurisID)
        {
            // The list starts null and stays null if GetCursor returns null. A cursor with no rows
            // makes the method return an empty list instead, so callers have two different
            // "nothing found" results to handle.
            StringBuilder strSQL = null;
            InsSprinklerList objInsSprinklerList = null;
            IDataReader iDtReader = null;
            InsSprinkler objInsSprinkler = null;
            try
            {
                // DISTINCT drops result rows that are identical in every selected column, and
                // ORDER BY ISP.SeqNo sets the list order. With RegID 5021 and JurisID 7 the filter
                // reads where RegID =5021 And ISP.JurisID=7. The column list and joins are
                // Select's, so indexes 0 to 32 mean the same things here.
                strSQL = new StringBuilder(" SELECT distinct SprinklerID, RegID, ISP.JurisID, ISP.SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm ,  c.Description SprinkTypeDesc,c1.Description SuperTypeDesc,  NV.BusinessID CompanyCode,AN.FullName CompanyDesc,InsCycle,C2.Description InsCycleDesc,ISP.BaseMonth ,c3.Description BaseCodeDesc , ISP.DeviceDB , ISP.NextInsDttm ,IsFull,IsTestRecords,IsBasement,IsSpraybooth,Comments " +
                                                 " FROM InsSprinkler ISP " +
                                                 " LEFT OUTER JOIN coded c on trim(c.CodeValue) = trim(ISP.SprinkType) and c.CodeID = 4507 and c.JurisID = ISP.JurisID " +
                                                 " LEFT OUTER JOIN Coded c1 on c1.Codevalue = ISP.SuperType and c1.CodeID = 2519 and c1.JurisID = ISP.JurisID " +
                                                  " LEFT OUTER JOIN Namevendor NV on ISP.CompanyID = NV.NameID and ISP.JurisID = NV.JurisID " +
                                                   " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +
                                                   " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C2.JurisID " +
                                                  " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C3.JurisID " +
                                                 " where RegID =" + RegID.ToString() + " And ISP.JurisID=" + JurisID.ToString() + " ORDER BY ISP.SeqNo");

                // The cursor comes from the caller's DALUtil, so the query runs on the same
                // connection as any writes the caller made through it.
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                if (iDtReader != null)
                {
                    // The list is created only when a cursor exists, which is what separates the
                    // null result from the empty one.
                    objInsSprinklerList = new InsSprinklerList();
                    // Rows arrive in SeqNo order, and each one becomes its own InsSprinkler,
                    // created fresh on the next line, so no values carry over from one row to the
                    // next.
                    while (iDtReader.Read())
                    {
                        objInsSprinkler = new InsSprinkler();
                        // Same IsValueNull guard and column positions as Select.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                        {
                            // assign the SprinklerID value to the object
                            objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                        {
                            // assign the RegID value to the object
                            objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                        {
                            // assign the JurisID value to the object
                            objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                        {
                            // assign the SeqNo value to the object
                            objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                        {
                            // assign the SprinkType value to the object
                            objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                        {
                            // assign the IsBackflow value to the object
                            objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                        {
                            // assign the DFCLocation value to the object
                            objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                        {
                            // assign the AreaProt value to the object
                            objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                        {
                            // assign the ValveLocation value to the object
                            objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                        {
                            // assign the SuperType value to the object
                            objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                        {
                            // assign the CompanyID value to the object
                            objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                        {
                            // assign the LastInsDttm value to the object
                            objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                        {
                            // assign the IsInsReq value to the object
                            objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                        {
                            // assign the TripTestDttm value to the object
                            objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                        {
                            // assign the FlowTestDttm value to the object
                            objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                        {
                            // assign the StaticTestDttm value to the object
                            objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                        {
                            // assign the IntPipeTestDttm value to the object
                            objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                        {
                            // assign the AntiTestDttm value to the object
                            objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                        }

                        if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                        {
                            // assign the SprinkTypeDesc value to the object
                            objInsSprinkler.SprinkTypeDesc = iDtReader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                        {
                            // assign the SuperTypeDesc value to the object
                            objInsSprinkler.SuperTypeDesc = iDtReader.GetValue(19).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                        {
                            // assign the CompanyCode value to the object
                            objInsSprinkler.CompanyCode = iDtReader.GetValue(20).ToString();
                        }

                        if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                        {
                            // assign the CompanyDesc value to the object
                            objInsSprinkler.CompanyIDDesc = iDtReader.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                        {
                            // assign the InsCycle value to the object
                            objInsSprinkler.InsCycle = iDtReader.GetValue(22).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                        {
                            // assign the InsCycleDesc value to the object
                            objInsSprinkler.InsCycleDesc = iDtReader.GetValue(23).ToString();
                        }

                        // BaseMonth is read as Int16 at index 24, and its description comes from
                        // index 25 under the BaseCodeDesc alias.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                        {
                            // assign the BaseMonth value to the object
                            objInsSprinkler.BaseMonth = Convert.ToInt16(iDtReader.GetValue(24));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(25)))
                        {
                            // assign the BaseMonthDesc value to the object
                            objInsSprinkler.BaseMonthDesc = iDtReader.GetValue(25).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(26)))
                        {
                            // assign the Is Devicedb  value to the object
                            objInsSprinkler.IsDeviceDB = Convert.ToInt16(iDtReader.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(27)))
                        {
                            // assign the NextInsDttm value to the object
                            objInsSprinkler.NextInsDttm = Convert.ToDateTime(iDtReader.GetValue(27));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(28)))
                        {
                            objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(28));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(29)))
                        {
                            objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(29));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(30)))
                        {
                            objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(30));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(31)))
                        {
                            objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(31));
                        }
                        // Comments is read here because this query selects it;
                        // SelectAllSprinklerByList16 stops at index 31.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(32)))
                        {
                            // assign the Comments value to the object
                            objInsSprinkler.Comments = iDtReader.GetValue(32).ToString();
                        }
                        // add the object to the list
                        objInsSprinklerList.Add(objInsSprinkler);
                    }
                    // The close step sits after the loop, inside the non-null branch, and runs
                    // only under the global connection.
                    if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                    {
                        iDtReader.Close();
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // Null if the cursor was null; otherwise the list, which may be empty, in SeqNo order.
            return objInsSprinklerList;
        }

        /// <summary>
        /// Same filter, joins and ordering as the SelectAllSprinklerByList overload that takes a
        /// JurisID, but without Comments. Rows have 32 columns and each object's Comments stays
        /// unset. The caller's DALUtil supplies the connection.
        /// </summary>
        public InsSprinklerList SelectAllSprinklerByList16(ref DALUtil objDAL, long RegID, Int32 JurisID)
        {
            StringBuilder strSQL = null;
            InsSprinklerList objInsSprinklerList = null;
            IDataReader iDtReader = null;
            InsSprinkler objInsSprinkler = null;
            try
            {
                // ORDER BY ISP.SeqNo makes list positions follow the sequence numbers: stored
                // SeqNo 4, 1 and 2 come back as 1, 2, 4. With RegID 5021 and JurisID 7 the filter
                // reads where RegID =5021 And ISP.JurisID=7.
                strSQL = new StringBuilder(" SELECT distinct SprinklerID, RegID, ISP.JurisID, ISP.SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm ,  c.Description SprinkTypeDesc,c1.Description SuperTypeDesc,  NV.BusinessID CompanyCode,AN.FullName CompanyDesc,InsCycle,C2.Description InsCycleDesc,ISP.BaseMonth ,c3.Description BaseCodeDesc , ISP.DeviceDB , ISP.NextInsDttm ,IsFull,IsTestRecords,IsBasement,IsSpraybooth " +
                                                 " FROM InsSprinkler ISP " +
                                                 " LEFT OUTER JOIN coded c on trim(c.CodeValue) = trim(ISP.SprinkType) and c.CodeID = 4507 and c.JurisID = ISP.JurisID " +
                                                 " LEFT OUTER JOIN Coded c1 on c1.Codevalue = ISP.SuperType and c1.CodeID = 2519 and c1.JurisID = ISP.JurisID " +
                                                  " LEFT OUTER JOIN Namevendor NV on ISP.CompanyID = NV.NameID and ISP.JurisID = NV.JurisID " +
                                                   " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +
                                                   " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ISP.InsCycle) and ISP.JurisID =C2.JurisID " +
                                                  " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(ISP.BaseMonth) and ISP.JurisID =C3.JurisID " +
                                                 " where RegID =" + RegID.ToString() + " And ISP.JurisID=" + JurisID.ToString() + " ORDER BY ISP.SeqNo");

                // Runs on the caller's connection through the DALUtil passed by ref.
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                // A null cursor leaves the result null; a cursor with no rows gives an empty list.
                if (iDtReader != null)
                {
                    objInsSprinklerList = new InsSprinklerList();
                    while (iDtReader.Read())
                    {
                        // A new object per row, filled only for columns that pass the IsValueNull
                        // guard.
                        objInsSprinkler = new InsSprinkler();
                        if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                        {
                            // assign the SprinklerID value to the object
                            objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                        {
                            // assign the RegID value to the object
                            objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                        {
                            // assign the JurisID value to the object
                            objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                        {
                            // assign the SeqNo value to the object
                            objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                        {
                            // assign the SprinkType value to the object
                            objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                        {
                            // assign the IsBackflow value to the object
                            objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                        {
                            // assign the DFCLocation value to the object
                            objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                        {
                            // assign the AreaProt value to the object
                            objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                        {
                            // assign the ValveLocation value to the object
                            objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                        {
                            // assign the SuperType value to the object
                            objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                        {
                            // assign the CompanyID value to the object
                            objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                        {
                            // assign the LastInsDttm value to the object
                            objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                        {
                            // assign the IsInsReq value to the object
                            objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                        {
                            // assign the TripTestDttm value to the object
                            objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                        {
                            // assign the FlowTestDttm value to the object
                            objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                        {
                            // assign the StaticTestDttm value to the object
                            objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                        {
                            // assign the IntPipeTestDttm value to the object
                            objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                        {
                            // assign the AntiTestDttm value to the object
                            objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                        }

                        if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                        {
                            // assign the SprinkTypeDesc value to the object
                            objInsSprinkler.SprinkTypeDesc = iDtReader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                        {
                            // assign the SuperTypeDesc value to the object
                            objInsSprinkler.SuperTypeDesc = iDtReader.GetValue(19).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                        {
                            // assign the CompanyCode value to the object
                            objInsSprinkler.CompanyCode = iDtReader.GetValue(20).ToString();
                        }

                        if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                        {
                            // assign the CompanyDesc value to the object
                            objInsSprinkler.CompanyIDDesc = iDtReader.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                        {
                            // assign the InsCycle value to the object
                            objInsSprinkler.InsCycle = iDtReader.GetValue(22).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                        {
                            // assign the InsCycleDesc value to the object
                            objInsSprinkler.InsCycleDesc = iDtReader.GetValue(23).ToString();
                        }

                        if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                        {
                            // assign the BaseMonth value to the object
                            objInsSprinkler.BaseMonth = Convert.ToInt16(iDtReader.GetValue(24));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(25)))
                        {
                            // assign the BaseMonthDesc value to the object
                            objInsSprinkler.BaseMonthDesc = iDtReader.GetValue(25).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(26)))
                        {
                            // assign the Is Devicedb  value to the object
                            objInsSprinkler.IsDeviceDB = Convert.ToInt16(iDtReader.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(27)))
                        {
                            // assign the NextInsDttm value to the object
                            objInsSprinkler.NextInsDttm = Convert.ToDateTime(iDtReader.GetValue(27));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(28)))
                        {
                            objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(28));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(29)))
                        {
                            objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(29));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(30)))
                        {
                            objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(30));
                        }
                        // IsSpraybooth, at index 31, is the last column of this query.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(31)))
                        {
                            objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(31));
                        }
                        // add the object to the list
                        objInsSprinklerList.Add(objInsSprinkler);
                    }
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // Returns null, an empty list or the rows in SeqNo order, none of them carrying
            // Comments.
            return objInsSprinklerList;
        }



        /// <summary>
        /// Returns the highest SeqNo stored for a registration, or 0 when it has no sprinklers. The
        /// query filters on RegID alone, so rows of every jurisdiction count. Example: stored SeqNo
        /// values 1, 2 and 5 give 5.
        /// </summary>
        public Int32 GetSquenceNo(long RegID)
        {
            // Creates its own DALUtil rather than taking one by ref like the writers.
            DALUtil objDAL = new DALUtil();
            // Starts at 0, which is the value returned when the cursor is null, has no row, or MAX
            // yields NULL.
            Int32 SquenceNo = 0;
            StringBuilder strSQL = null;
            IDataReader iDtReader = null;
            try
            {   //retrieve the highest sequence number of the registration
                // An aggregate without GROUP BY returns exactly one row even when no sprinkler
                // matches, and in that case the row holds NULL. So with no sprinklers the guard
                // below skips the value and 0 comes back.
                strSQL = new StringBuilder("SELECT	Max(SeqNo) FROM InsSprinkler " +
                                      " WHERE RegID =" + RegID.ToString());
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                if (iDtReader != null && iDtReader.Read())
                {
                    // Convert.ToInt32 is wider than the Int16 the readers use for SeqNo, so any
                    // stored SeqNo fits.
                    if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                    {
                        //assign value if not null
                        SquenceNo = Convert.ToInt32(iDtReader.GetValue(0));
                    }
                }
                // The reader is closed only under the global connection, as in the other readers.
                if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                {
                    iDtReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // The highest SeqNo, or 0 for a registration with no rows.
            return SquenceNo;
        }
        /// <summary>
        /// Lists the sprinklers of a registration whose DeviceDB is greater than 0, reading
        /// straight from InsSprinkler with no joins, so none of the description properties are
        /// filled. It opens its own DALUtil and returns a List&lt;InsSprinkler&gt;, not an
        /// InsSprinklerList. There is no ORDER BY, so rows come in whatever order the database
        /// returns them.
        /// </summary>
        public List<InsSprinkler> SelectAllSprinklerByList(long RegID)
        {

            // A new DALUtil for this query alone; no connection is taken from the caller.
            DALUtil objDAL = new DALUtil();
            List<InsSprinkler> objInsSprinklerList = null;
            IDataReader iDtReader = null;
            InsSprinkler objInsSprinkler = null;
            StringBuilder strSQL = null;
            try
            {

                // Rows with DeviceDB of 0, a negative number or NULL are all excluded, since NULL
                // > 0 is not true in SQL. The 26 columns map to indexes 0 to 25, with InsCycle at
                // 18, DeviceDB at 19, BaseMonth at 20 and Comments at 25. These positions differ
                // from the joined queries. NextInsDttm is not selected.
                strSQL = new StringBuilder("SELECT SprinklerID, RegID, JurisID, SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm , InsCycle ,DeviceDB,BaseMonth,IsFull,IsTestRecords,IsBasement,IsSpraybooth,Comments " +
                                                 " FROM InsSprinkler  where RegID =" + RegID.ToString() + " And DeviceDB > 0 ");
                 iDtReader = objDAL.GetCursor(strSQL.ToString());
                 // Reset to null right before the null check: a null cursor gives a null result,
                 // while a cursor with no rows gives an empty list.
                 objInsSprinklerList = null;
                if (iDtReader != null)
                {
                    objInsSprinklerList = new List<InsSprinkler>();
                    while (iDtReader.Read())
                    {
                        objInsSprinkler = new InsSprinkler();
                        // Same IsValueNull guard as the joined readers; the indexes follow this
                        // shorter SELECT list.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                        {
                            objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                        {
                            // assign the RegID value to the object
                            objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                        {
                            objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                        {
                            objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                        {
                            objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                        {
                            objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                        {
                            objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                        {
                            objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                        {
                            objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                        {
                            objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                        {
                            objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                        {
                            objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                        {
                            objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                        {
                            objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                        {
                            objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                        {
                            objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                        {
                            objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                        {
                            objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                        }
                        // From index 18 on the positions belong to this query only: InsCycle is 18
                        // here but 22 in Select.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                        {
                            objInsSprinkler.InsCycle = iDtReader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                        {
                            // DeviceDB and BaseMonth are read with the typed GetInt16 as 16-bit
                            // integers directly, without the Convert.ToInt16 step the other Int16
                            // columns go through.
                            objInsSprinkler.IsDeviceDB = iDtReader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                        {
                            // BaseMonth is read at index 20, right after DeviceDB, because that is
                            // its place in this SELECT list.
                            objInsSprinkler.BaseMonth = iDtReader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                        {
                            objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(21));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                        {
                            objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                        {
                            objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(23));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                        {
                            objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(24));
                        }
                        // Comments is the last column here, at index 25.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(25)))
                        {
                            objInsSprinkler.Comments = iDtReader.GetValue(25).ToString();
                        }
                       
                        // Each row becomes one entry, in the order the cursor delivers them.
                        objInsSprinklerList.Add(objInsSprinkler);
                    }
                }
                // The reader is closed under the global connection only, after the loop and
                // outside the null check.
                if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                {
                    iDtReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // Null if the cursor was null; otherwise the device rows of the registration, possibly
            // none.
            return objInsSprinklerList;
        }

        /// <summary>
        /// Same DeviceDB &gt; 0 filter and unjoined column list as the SelectAllSprinklerByList
        /// overload that takes only a RegID, minus Comments. The 25 columns map to indexes 0 to 24,
        /// and Comments is never filled. It opens its own DALUtil.
        /// </summary>
        public List<InsSprinkler> SelectAllSprinklerByList16(long RegID)
        {

            DALUtil objDAL = new DALUtil();
            List<InsSprinkler> objInsSprinklerList = null;
            IDataReader iDtReader = null;
            InsSprinkler objInsSprinkler = null;
            StringBuilder strSQL = null;
            try
            {

                // With RegID 5021 the statement ends in where RegID =5021 And DeviceDB > 0. There
                // is no ORDER BY.
                strSQL = new StringBuilder("SELECT SprinklerID, RegID, JurisID, SeqNo, SprinkType, IsBackflow, DFCLocation, AreaProt, ValveLocation, SuperType, CompanyID, LastInsDttm,ISInsReq, TripTestDttm, FlowTestDttm, StaticTestDttm,IntPipeTestDttm, AntiTestDttm , InsCycle ,DeviceDB,BaseMonth,IsFull,IsTestRecords,IsBasement,IsSpraybooth " +
                                                 " FROM InsSprinkler  where RegID =" + RegID.ToString() + " And DeviceDB > 0 ");
                iDtReader = objDAL.GetCursor(strSQL.ToString());
                objInsSprinklerList = null;
                // A null cursor leaves the result null; a cursor with no rows gives an empty list.
                if (iDtReader != null)
                {
                    objInsSprinklerList = new List<InsSprinkler>();
                    while (iDtReader.Read())
                    {
                        objInsSprinkler = new InsSprinkler();
                        if (DALUtil.IsValueNull(iDtReader.GetValue(0)))
                        {
                            objInsSprinkler.SprinklerID = Convert.ToInt64(iDtReader.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(1)))
                        {
                            // assign the RegID value to the object
                            objInsSprinkler.RegID = Convert.ToInt64(iDtReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(2)))
                        {
                            objInsSprinkler.JurisID = Convert.ToInt32(iDtReader.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(3)))
                        {
                            objInsSprinkler.SeqNo = Convert.ToInt16(iDtReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(4)))
                        {
                            objInsSprinkler.SprinkType = iDtReader.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(5)))
                        {
                            objInsSprinkler.IsBackflow = Convert.ToInt16(iDtReader.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(6)))
                        {
                            objInsSprinkler.DFCLocation = iDtReader.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(7)))
                        {
                            objInsSprinkler.AreaProt = iDtReader.GetValue(7).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(8)))
                        {
                            objInsSprinkler.ValveLocation = iDtReader.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(9)))
                        {
                            objInsSprinkler.SuperType = iDtReader.GetValue(9).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(10)))
                        {
                            objInsSprinkler.CompanyID = Convert.ToInt64(iDtReader.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(11)))
                        {
                            objInsSprinkler.LastInsDttm = Convert.ToDateTime(iDtReader.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(12)))
                        {
                            objInsSprinkler.IsInsReq = Convert.ToInt16(iDtReader.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(13)))
                        {
                            objInsSprinkler.TripTestDttm = Convert.ToDateTime(iDtReader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(14)))
                        {
                            objInsSprinkler.FlowTestDttm = Convert.ToDateTime(iDtReader.GetValue(14));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(15)))
                        {
                            objInsSprinkler.StaticTestDttm = Convert.ToDateTime(iDtReader.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(16)))
                        {
                            objInsSprinkler.IntPipeTestDttm = Convert.ToDateTime(iDtReader.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(17)))
                        {
                            objInsSprinkler.AntiTestDttm = Convert.ToDateTime(iDtReader.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(18)))
                        {
                            objInsSprinkler.InsCycle = iDtReader.GetValue(18).ToString();
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(19)))
                        {
                            // GetInt16 again reads DeviceDB and BaseMonth as 16-bit integers
                            // without the Convert step.
                            objInsSprinkler.IsDeviceDB = iDtReader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(20)))
                        {
                            objInsSprinkler.BaseMonth = iDtReader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(21)))
                        {
                            objInsSprinkler.IsFull = Convert.ToInt16(iDtReader.GetValue(21));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(22)))
                        {
                            objInsSprinkler.IsTestRecords = Convert.ToInt16(iDtReader.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(iDtReader.GetValue(23)))
                        {
                            objInsSprinkler.IsBasement = Convert.ToInt16(iDtReader.GetValue(23));
                        }
                        // IsSpraybooth, at index 24, is the last column in this query.
                        if (DALUtil.IsValueNull(iDtReader.GetValue(24)))
                        {
                            objInsSprinkler.IsSpraybooth = Convert.ToInt16(iDtReader.GetValue(24));
                        }
                        

                        // One entry per row read, in the order the database returns them.
                        objInsSprinklerList.Add(objInsSprinkler);
                    }
                }
                // The reader is closed only under the global connection.
                if (objDAL.UseGlobalConnection && !iDtReader.IsClosed)
                {
                    iDtReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pnxex)
            {
                throw pnxex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }
            // Null, an empty list, or the device rows without Comments.
            return objInsSprinklerList;
        }


    }
    
}
