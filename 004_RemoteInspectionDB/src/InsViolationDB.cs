/*
 * Writes inspection violation records by copying the fields of an InsViolation object into a
 * DALParamList, one named entry per column, and passing that list with a table name to
 * DALUtil.Insert. Insert and Insert16 store the identifiers and sequence numbers the object
 * already carries. InsertDeviceViolations and InsertDeviceViolations16 first assign a new
 * ViolationID from the counter helper and a SeqNo from GetSeqNo, then write the row and return the
 * ID. The methods with the 16 suffix leave out the ViolSeqNo and IsManual columns, and
 * InsertSeqViol writes a four-column row to InsViolationTemp. Every method works through the
 * DALUtil the caller passes by reference, and exceptions go back to the caller.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using Phoenix = ZENDATRO.Phoenix.Object;

namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {
        /// <summary>
        /// The constructor sets nothing, and the methods below use only their parameters, so one
        /// instance can serve any number of calls.
        /// </summary>
        public InsViolationDB() { }


        /// <summary>
        /// Insert All ViolationColumns
        /// </summary>
        public void Insert(ref DALUtil objDAL, Phoenix.Inspection.InsViolation objInsViolation)
        {
            // Builds one parameter per InsViolation column and inserts a single row. Each Add
            // passes the property value together with the object's own IsNull flag for that field,
            // so the caller must set both before calling. ViolationID, SeqNo and ViolSeqNo are
            // written as they stand: nothing here generates them, unlike InsertDeviceViolations.
            DALParamList objDALParamsInsViolation = new DALParamList();
            try{

                // ViolationID is copied straight from the object, so the caller must already have
                // assigned it; a repeated or unset value reaches the insert unchanged.
                objDALParamsInsViolation.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);
                objDALParamsInsViolation.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
                objDALParamsInsViolation.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
                // SeqNo and ViolSeqNo are both taken from the object here, so the caller decides
                // their numbering; for example, two calls with the same SeqNo write two rows with
                // equal SeqNo unless the table rejects it.
                objDALParamsInsViolation.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);
                objDALParamsInsViolation.Add("ViolSeqNo", objInsViolation.ViolSeqNo, objInsViolation.ViolSeqNoIsNull);
                // IsManual is written here and in InsertDeviceViolations, but neither 16 variant
                // names this column.
                objDALParamsInsViolation.Add("IsManual", objInsViolation.IsManual, objInsViolation.IsManualIsNull);
                objDALParamsInsViolation.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
                objDALParamsInsViolation.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);
                objDALParamsInsViolation.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
                objDALParamsInsViolation.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);
                objDALParamsInsViolation.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
                // The date columns AbateDttm, InsDttm and AppDttm pass DALDBType.DateTime as a
                // fourth argument after the null flag.
                objDALParamsInsViolation.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
                objDALParamsInsViolation.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
                objDALParamsInsViolation.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
                objDALParamsInsViolation.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);
                objDALParamsInsViolation.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);
                objDALParamsInsViolation.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
                objDALParamsInsViolation.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);
                objDALParamsInsViolation.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
                objDALParamsInsViolation.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
                objDALParamsInsViolation.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);
                objDALParamsInsViolation.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
                objDALParamsInsViolation.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
                objDALParamsInsViolation.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
                objDALParamsInsViolation.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);
                // CreatedDttm and ModifiedDttm ignore any value on the object and take the local
                // clock through DateTime.Now, using an Add form with a type and a trailing 0 in
                // place of a null flag. The two calls read the clock separately, so the two stamps
                // can differ by a few ticks.
                objDALParamsInsViolation.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamsInsViolation.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamsInsViolation.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
                objDALParamsInsViolation.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);
                objDALParamsInsViolation.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
                objDALParamsInsViolation.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
                objDALParamsInsViolation.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
                objDALParamsInsViolation.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
                objDALParamsInsViolation.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
                objDALParamsInsViolation.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
                objDALParamsInsViolation.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
                objDALParamsInsViolation.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
                objDALParamsInsViolation.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
                objDALParamsInsViolation.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
                objDALParamsInsViolation.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
                objDALParamsInsViolation.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
                objDALParamsInsViolation.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
                objDALParamsInsViolation.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);
                objDALParamsInsViolation.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
                objDALParamsInsViolation.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
                objDALParamsInsViolation.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
                objDALParamsInsViolation.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);
                // The DeviceDB column is fed from the IsDeviceDB property; the column and property
                // names differ, so a search by column name will not find the property.
                objDALParamsInsViolation.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);

                // The imminent hazard group: IsImminentHazard, the three premises flags and
                // IHRemoved each travel with their own IsNull flag.
                objDALParamsInsViolation.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
                objDALParamsInsViolation.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
                objDALParamsInsViolation.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
                objDALParamsInsViolation.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
                objDALParamsInsViolation.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);

                // The deadline is stored as two separate columns, date and time, and neither
                // passes a DALDBType hint.
                objDALParamsInsViolation.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
                objDALParamsInsViolation.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);

                // The Severity column is filled from the SeverityCode property and its
                // SeverityCodeIsNull flag.
                objDALParamsInsViolation.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);
                // IsTimeExt is paired with the property IsIsTimeExtIsNull, whose name carries the
                // doubled prefix as written.
                objDALParamsInsViolation.Add("IsTimeExt", objInsViolation.IsTimeExt, objInsViolation.IsIsTimeExtIsNull);
                objDALParamsInsViolation.Add("TimeExtDttm", objInsViolation.TimeExtDttm, objInsViolation.TimeExtDttmIsNull);

                // The table name and the built list go to objDAL.Insert. A failure while building
                // the list or inserting leaves the catch block and reaches the caller.
                objDAL.Insert("InsViolation", objDALParamsInsViolation);
           } catch (Exception ex){
                throw ex;
           } finally {
                objDALParamsInsViolation = null;
           }
        }

        /// <summary>
        /// Insert All ViolationColumns other then ViolSeqNo and IsManual
        /// </summary>
        public void Insert16(ref DALUtil objDAL, Phoenix.Inspection.InsViolation objInsViolation)
        {
            // Same column mapping as Insert except that ViolSeqNo and IsManual are never added, so
            // the insert does not name those two columns and whatever they hold in the new row is
            // left to the table. A column added to Insert has to be added here as well for the two
            // methods to write the same set.
            DALParamList objDALParamsInsViolation = new DALParamList();
            try
            {

                // ViolationID again comes from the caller's object; Insert16 assigns no key of its
                // own.
                objDALParamsInsViolation.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);
                objDALParamsInsViolation.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
                objDALParamsInsViolation.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
                // SeqNo is the only sequence value written here; the ViolSeqNo and IsManual
                // entries that follow it in Insert are absent.
                objDALParamsInsViolation.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);
                objDALParamsInsViolation.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
                objDALParamsInsViolation.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);
                objDALParamsInsViolation.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
                objDALParamsInsViolation.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);
                objDALParamsInsViolation.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
                // AbateDttm, InsDttm and AppDttm carry the DALDBType.DateTime argument, the same
                // as in Insert.
                objDALParamsInsViolation.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
                objDALParamsInsViolation.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
                objDALParamsInsViolation.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
                objDALParamsInsViolation.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);
                objDALParamsInsViolation.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);
                objDALParamsInsViolation.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
                objDALParamsInsViolation.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);
                objDALParamsInsViolation.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
                objDALParamsInsViolation.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
                objDALParamsInsViolation.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);
                objDALParamsInsViolation.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
                objDALParamsInsViolation.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
                objDALParamsInsViolation.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
                objDALParamsInsViolation.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);
                // Creation and modification stamps come from the local clock at insert time, not
                // from the object, exactly as in Insert.
                objDALParamsInsViolation.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamsInsViolation.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamsInsViolation.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
                objDALParamsInsViolation.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);
                objDALParamsInsViolation.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
                objDALParamsInsViolation.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
                objDALParamsInsViolation.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
                objDALParamsInsViolation.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
                objDALParamsInsViolation.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
                objDALParamsInsViolation.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
                objDALParamsInsViolation.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
                objDALParamsInsViolation.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
                objDALParamsInsViolation.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
                objDALParamsInsViolation.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
                objDALParamsInsViolation.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
                objDALParamsInsViolation.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
                objDALParamsInsViolation.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
                objDALParamsInsViolation.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);
                objDALParamsInsViolation.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
                objDALParamsInsViolation.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
                objDALParamsInsViolation.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
                objDALParamsInsViolation.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);
                // DeviceDB again reads IsDeviceDB, and Severity below reads SeverityCode.
                objDALParamsInsViolation.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);

                objDALParamsInsViolation.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
                objDALParamsInsViolation.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
                objDALParamsInsViolation.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
                objDALParamsInsViolation.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
                objDALParamsInsViolation.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);

                objDALParamsInsViolation.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
                objDALParamsInsViolation.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);

                objDALParamsInsViolation.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);
                // As in Insert, IsTimeExt and TimeExtDttm are passed with their IsNull flags.
                objDALParamsInsViolation.Add("IsTimeExt", objInsViolation.IsTimeExt, objInsViolation.IsIsTimeExtIsNull);
                objDALParamsInsViolation.Add("TimeExtDttm", objInsViolation.TimeExtDttm, objInsViolation.TimeExtDttmIsNull);

                // Writes to the same InsViolation table as Insert, with two fewer columns named.
                objDAL.Insert("InsViolation", objDALParamsInsViolation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamsInsViolation = null;
            }
        }

        /// <summary>
        /// Insert the violation sequence columns RegID, ViolSeqNo, InsType and InsDueID
        /// </summary>
        public void InsertSeqViol(ref DALUtil objDAL, Phoenix.Inspection.InsViolation objInsViolSeq)
        {
            // Writes a four-column row to InsViolationTemp rather than InsViolation: RegID,
            // ViolSeqNo, InsType and InsDueID. It takes a whole InsViolation object but reads only
            // those four fields and their IsNull flags, so every other property on it is ignored.
            // These are the same fields InsertDeviceViolations uses to look up ViolSeqNo.
            DALParamList objDALParamsInsViolSeq = new DALParamList();
            try
            {
                objDALParamsInsViolSeq.Add("RegID", objInsViolSeq.RegID, objInsViolSeq.RegIDIsNull);
                objDALParamsInsViolSeq.Add("ViolSeqNo", objInsViolSeq.ViolSeqNo, objInsViolSeq.ViolSeqNoIsNull);
                objDALParamsInsViolSeq.Add("InsType", objInsViolSeq.InsType, objInsViolSeq.InsTypeIsNull);
                objDALParamsInsViolSeq.Add("InsDueID", objInsViolSeq.InsDueID, objInsViolSeq.InsDueIDIsNull);
                // The target is InsViolationTemp; the InsViolation table is not touched by this
                // method.
                objDAL.Insert("InsViolationTemp", objDALParamsInsViolSeq);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamsInsViolSeq = null;
            }
        }

        /// <summary>
        /// Assigns keys and sequence numbers to the violation, inserts the full row and returns the
        /// new ViolationID. The order is fixed: the ID comes from the counter for the object's
        /// JurisID, then SeqNo from GetSeqNo plus one, then ViolSeqNo from GetViolSeqNo. Each
        /// result is stored on objInsViolation before the Add calls read it, so moving the Add
        /// calls above these steps would write the caller's earlier values.
        /// </summary>
        public Int64 InsertDeviceViolations(ref DALUtil objDAL, Phoenix.Inspection.InsViolation objInsViolation)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                // Seq and SeqViol start at 0 but are overwritten by the lookups below before use.
                // Just before GetSeqNo runs, the counter helper supplies the new ViolationID,
                // using the object's JurisID and the same DALUtil.
                Int16 Seq = 0;
                Int16 SeqViol = 0;

                //ID
                objInsViolation.ViolationID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsViolation.JurisID, ref objDAL);

                // GetSeqNo is keyed by RegID and JurisID, and the new row's SeqNo is its result
                // plus one: a returned 4 gives SeqNo 5, a returned 0 gives 1. Seq is an Int16 and
                // C# arithmetic is unchecked by default, so a returned 32767 would become -32768.
                Seq = GetSeqNo(ref objDAL, objInsViolation.RegID, objInsViolation.JurisID);
                Seq++;
                objInsViolation.SeqNo = Seq;
                try
                {
                    // ViolSeqNo is used exactly as GetViolSeqNo returns it, with no increment,
                    // unlike SeqNo. Its key is RegID, InsDueID and InsType rather than JurisID, so
                    // two violations with the same RegID can get different ViolSeqNo values when
                    // their InsDueID or InsType differ.
                    SeqViol = GetViolSeqNo(ref objDAL, objInsViolation.RegID, objInsViolation.InsDueID, objInsViolation.InsType);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The looked-up value is stored on the object so the ViolSeqNo parameter below
                // picks it up.
                objInsViolation.ViolSeqNo = SeqViol;

                // ViolationID was just assigned above, so its IsNull flag is whatever the object
                // reports after that assignment.
                objParamList.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);

                objParamList.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
                objParamList.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
                objParamList.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);
                // SeqNo and ViolSeqNo now hold the freshly computed values instead of anything the
                // caller supplied.
                objParamList.Add("ViolSeqNo", objInsViolation.ViolSeqNo, objInsViolation.ViolSeqNoIsNull);

                // IsManual is still taken from the caller's object; this method computes only the
                // ID and the two sequence numbers.
                objParamList.Add("IsManual", objInsViolation.IsManual, objInsViolation.IsManualIsNull);

                objParamList.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
                objParamList.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);

                objParamList.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
                objParamList.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);


                objParamList.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
                // AbateDttm, InsDttm and AppDttm keep the DALDBType.DateTime argument used in
                // Insert.
                objParamList.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
                objParamList.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
                objParamList.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
                objParamList.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);

                objParamList.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);

                objParamList.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
                objParamList.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);

                objParamList.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
                objParamList.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
                objParamList.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);

                objParamList.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
                objParamList.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
                objParamList.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
                objParamList.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);

                // Both timestamps come from DateTime.Now at this point, after the ID and sequence
                // lookups have run.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objParamList.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
                objParamList.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);

                objParamList.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
                objParamList.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
                objParamList.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
                objParamList.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
                objParamList.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
                objParamList.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
                objParamList.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
                objParamList.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
                objParamList.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
                objParamList.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
                objParamList.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
                objParamList.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
                objParamList.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
                objParamList.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);

                objParamList.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
                objParamList.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
                objParamList.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
                objParamList.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);

                // DeviceDB is filled from IsDeviceDB, the same as in the other inserts.
                objParamList.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);

                objParamList.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
                objParamList.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
                objParamList.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
                objParamList.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
                objParamList.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);
                // The deadline date and time are passed as two columns without a DALDBType
                // argument.
                objParamList.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
                objParamList.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);
                // IsTimeExt and TimeExtDttm use the Add form that takes only the value, so
                // IsIsTimeExtIsNull and TimeExtDttmIsNull are not read here, whereas Insert and
                // Insert16 pass them.
                objParamList.Add("IsTimeExt", objInsViolation.IsTimeExt);
                objParamList.Add("TimeExtDttm", objInsViolation.TimeExtDttm);

                // Severity comes from SeverityCode and is added last in this method, after the
                // time extension fields.
                objParamList.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);


                // The row is inserted only after the counter call and both sequence lookups
                // succeed; if any of them throws, no Insert call is made and the exception reaches
                // the caller.
                objDAL.Insert("InsViolation", objParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;

            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            // Returns the ID assigned at the start, the same value written to the ViolationID
            // column.
            return objInsViolation.ViolationID;
        }

        /// <summary>
        /// This is Insert Violation without ViolSeqNo
        /// </summary>
        /// <returns>Violation ID</returns>
        public Int64 InsertDeviceViolations16(ref DALUtil objDAL, Phoenix.Inspection.InsViolation objInsViolation)
        {
            try
            {
                // Same flow as InsertDeviceViolations without the GetViolSeqNo lookup: a new
                // ViolationID and SeqNo are assigned, then the row is written without ViolSeqNo
                // and IsManual columns, and the ID is returned. As in the full version, the
                // counter call runs first, so the ID is set on the object before any parameter
                // reads it.
                DALParamList objParamList = new DALParamList();
                Int16 Seq = 0;

                //ID
                objInsViolation.ViolationID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsViolation.JurisID, ref objDAL);

                // SeqNo is again the GetSeqNo result plus one for RegID and JurisID; a returned 0
                // gives SeqNo 1. The Int16 increment follows the same unchecked rule as in
                // InsertDeviceViolations.
                Seq = GetSeqNo(ref objDAL, objInsViolation.RegID, objInsViolation.JurisID);
                Seq++;
                objInsViolation.SeqNo = Seq;

                objParamList.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);
                objParamList.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
                objParamList.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
                // After SeqNo, neither ViolSeqNo nor IsManual is added, matching Insert16, so no
                // ViolSeqNo is computed or written by this method.
                objParamList.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);

                objParamList.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
                objParamList.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);

                objParamList.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
                objParamList.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);


                objParamList.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
                // The date columns here take the same DALDBType.DateTime argument as in the other
                // inserts.
                objParamList.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
                objParamList.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
                objParamList.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
                objParamList.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);

                objParamList.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);

                objParamList.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
                objParamList.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);

                objParamList.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
                objParamList.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
                objParamList.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);

                objParamList.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
                objParamList.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
                objParamList.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
                objParamList.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);

                // Creation and modification stamps come from the local clock at this point, not
                // from the object.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objParamList.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
                objParamList.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);

                objParamList.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
                objParamList.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
                objParamList.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
                objParamList.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
                objParamList.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
                objParamList.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
                objParamList.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
                objParamList.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
                objParamList.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
                objParamList.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
                objParamList.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
                objParamList.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
                objParamList.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
                objParamList.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);

                objParamList.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
                objParamList.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
                objParamList.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
                objParamList.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);

                // DeviceDB again reads IsDeviceDB.
                objParamList.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);

                objParamList.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
                objParamList.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
                objParamList.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
                objParamList.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
                objParamList.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);
                objParamList.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
                objParamList.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);

                // IsTimeExt and TimeExtDttm are passed without their IsNull flags, as in
                // InsertDeviceViolations.
                objParamList.Add("IsTimeExt", objInsViolation.IsTimeExt);
                objParamList.Add("TimeExtDttm", objInsViolation.TimeExtDttm);

                // Severity, filled from SeverityCode, is the last column added before the insert.
                objParamList.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);

                // The insert runs only after the counter call and GetSeqNo succeed; a failure in
                // either skips it and the exception goes to the caller.
                objDAL.Insert("InsViolation", objParamList);
            }
            catch (ZENDATROException ex)
            {
                throw ex;

            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            // Returns the ViolationID taken from the counter at the start of the call.
            return objInsViolation.ViolationID;
        }


    }
}
