/*
 * Writes changes to inspection violation records through a caller-supplied DALUtil, covering the
 * InsViolation table and the insviolationtemp table, which stores a violation sequence number per
 * registration, due inspection and inspection type. Most methods fill a DALParamList with column
 * values and a DALWhereList with match conditions, then hand both to DALUtil.Update or
 * DALUtil.Delete. The two temp-sequence methods instead build SQL text themselves, run it through
 * GetUniq and Execute, and pass quoted string values through EscapeSqlLiteral. No method here
 * opens, commits or closes anything, so the connection and any transaction stay with the caller's
 * DALUtil. Every public method hands any failure back to its caller.
 */
using System;
using System.Linq;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;

namespace  RemoteInspection.DB
{


   public partial class InsViolationDB
   {
      // Summary:
		//	 Update InsViolation Table
		//
		// Parameters:
		//   objDAL: DALUtil Instance
		//    objInsViolation: InsViolation
		public void Update(ref DALUtil objDAL, InsViolation objInsViolation)
		{
			try
			{
				// Each column is added with its value and its IsNull flag, so one InsViolation
				// object can set some columns to database null and others to real values in a
				// single statement.
				DALParamList objParams = new DALParamList();

				// ViolationID is written back as a column as well as being used in the where
				// clause below, so it is set to the value it already has.
				objParams.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);
				objParams.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
				objParams.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
				objParams.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);
				objParams.Add("ViolSeqNo", objInsViolation.ViolSeqNo, objInsViolation.ViolSeqNoIsNull);
				// ViolSeqNo above and IsManual here are the two columns this overload writes that
				// Update16 does not.
				objParams.Add("IsManual", objInsViolation.IsManual, objInsViolation.IsManualIsNull);
				objParams.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
				objParams.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);
				objParams.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
				objParams.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);
				objParams.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
				// The DateTime columns name DALDBType.DateTime explicitly, while other columns
				// take the type the DAL infers from the value.
				objParams.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
				objParams.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
				objParams.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
				objParams.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);
				objParams.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);
				objParams.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
				objParams.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);
				objParams.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
				objParams.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
				objParams.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);
				objParams.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
				objParams.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
				objParams.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
				objParams.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);
				// Both timestamps come from the local clock when the call runs, through two
				// separate DateTime.Now reads, so the two values can differ slightly. CreatedDttm
				// is written on every call along with ModifiedDttm.
				objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objParams.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
				objParams.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);
				objParams.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
				objParams.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
				objParams.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
				objParams.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
				objParams.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
				objParams.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
				objParams.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
				objParams.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
				objParams.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
				objParams.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
				objParams.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
				objParams.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
				objParams.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
				objParams.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);
				objParams.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
				objParams.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
				objParams.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
				objParams.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);				
				objParams.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
				objParams.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
				objParams.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
				objParams.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
				objParams.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);
				objParams.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
				objParams.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);
				// IsTimeExt and TimeExtDttm are added without an IsNull flag, unlike the columns
				// around them, so the object's current values are passed as they are.
				objParams.Add("IsTimeExt", objInsViolation.IsTimeExt);
				objParams.Add("TimeExtDttm", objInsViolation.TimeExtDttm);
				// The column names differ from the property names here: Severity takes
				// SeverityCode and DeviceDB takes IsDeviceDB. A rename on either side has to keep
				// this pairing.
				objParams.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);
				objParams.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);
				
				
				DALWhereList objWhere = new DALWhereList();
				// Only the row whose ViolationID equals the object's ViolationID is changed. If no
				// row matches, the update changes nothing.
				objWhere.Add("ViolationID", Operator.EQ, objInsViolation.ViolationID);
				objDAL.Update("InsViolation", objParams, objWhere);
				
			}
			catch (ZENDATROException zendatroEx)
			{
				// Rethrowing with "throw zendatroEx" and "throw ex" resets the stack trace to this
				// method. Both catch blocks pass the exception on unchanged.
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Writes the same columns as the full Update except ViolSeqNo and IsManual, so those two
        /// keep their stored values. The match is still a single row by ViolationID.
        /// </summary>
        public void Update16(ref DALUtil objDAL, InsViolation objInsViolation)
        {
            try
            {
                DALParamList objParams = new DALParamList();

                objParams.Add("ViolationID", objInsViolation.ViolationID, objInsViolation.ViolationIDIsNull);
                objParams.Add("RegID", objInsViolation.RegID, objInsViolation.RegIDIsNull);
                objParams.Add("JurisID", objInsViolation.JurisID, objInsViolation.JurisIDIsNull);
                objParams.Add("SeqNo", objInsViolation.SeqNo, objInsViolation.SeqNoIsNull);
                objParams.Add("ViolLocation", objInsViolation.ViolLocation, objInsViolation.ViolLocationIsNull);
                objParams.Add("Floor", objInsViolation.Floor, objInsViolation.FloorIsNull);
                objParams.Add("ViolSectID", objInsViolation.ViolSectID, objInsViolation.ViolSectIDIsNull);
                objParams.Add("ActRequired", objInsViolation.ActRequired, objInsViolation.ActRequiredIsNull);
                objParams.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
                objParams.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
                objParams.Add("PenaltyAmt", objInsViolation.PenaltyAmt, objInsViolation.PenaltyAmtIsNull);
                objParams.Add("AddPenaltyAmt", objInsViolation.AddPenaltyAmt, objInsViolation.AddPenaltyAmtIsNull);
                objParams.Add("RecAmt", objInsViolation.RecAmt, objInsViolation.RecAmtIsNull);
                objParams.Add("Reason", objInsViolation.Reason, objInsViolation.ReasonIsNull);
                objParams.Add("IsDaily", objInsViolation.IsDaily, objInsViolation.IsDailyIsNull);
                objParams.Add("AbateDays", objInsViolation.AbateDays, objInsViolation.AbateDaysIsNull);
                objParams.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
                objParams.Add("InsPFID", objInsViolation.InsPFID, objInsViolation.InsPFIDIsNull);
                objParams.Add("InsDttm", objInsViolation.InsDttm, objInsViolation.InsDttmIsNull, DALDBType.DateTime);
                objParams.Add("IsAppReq", objInsViolation.IsAppReq, objInsViolation.IsAppReqIsNull);
                objParams.Add("IsApproved", objInsViolation.IsApproved, objInsViolation.IsApprovedIsNull);
                objParams.Add("AppPFID", objInsViolation.AppPFID, objInsViolation.AppPFIDIsNull);
                objParams.Add("AppDttm", objInsViolation.AppDttm, objInsViolation.AppDttmIsNull, DALDBType.DateTime);
                // As in Update, both CreatedDttm and ModifiedDttm are set to the current local
                // time on every call.
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsViolation.Custom1, objInsViolation.Custom1IsNull);
                objParams.Add("Custom2", objInsViolation.Custom2, objInsViolation.Custom2IsNull);
                objParams.Add("InsNo", objInsViolation.InsNo, objInsViolation.InsNoIsNull);
                objParams.Add("InsType", objInsViolation.InsType, objInsViolation.InsTypeIsNull);
                objParams.Add("RefID", objInsViolation.RefID, objInsViolation.RefIDIsNull);
                objParams.Add("InsDueID", objInsViolation.InsDueID, objInsViolation.InsDueIDIsNull);
                objParams.Add("ViolCodeID", objInsViolation.ViolCodeID, objInsViolation.ViolCodeIDIsNull);
                objParams.Add("InsPFID1", objInsViolation.InsPFID1, objInsViolation.InsPFID1IsNull);
                objParams.Add("InsSysType", objInsViolation.InsSysType, objInsViolation.InsSysTypeIsNull);
                objParams.Add("CheckListID", objInsViolation.CheckListID, objInsViolation.CheckListIDIsNull);
                objParams.Add("ActionID", objInsViolation.ActionID, objInsViolation.ActionIDIsNull);
                objParams.Add("Category", objInsViolation.Category, objInsViolation.CategoryIsNull);
                objParams.Add("ActionPrint", objInsViolation.ActionPrint, objInsViolation.ActionPrintIsNull);
                objParams.Add("FloorID", objInsViolation.FloorID, objInsViolation.FloorIDIsNull);
                objParams.Add("ViolCode", objInsViolation.ViolCode, objInsViolation.ViolCodeIsNull);
                objParams.Add("ViolLocationDescr", objInsViolation.ViolLocationDescr, objInsViolation.ViolLocationDescrIsNull);
                objParams.Add("IsVoid", objInsViolation.IsVoid, objInsViolation.IsVoidIsNull);
                objParams.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
                objParams.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
                objParams.Add("ViolDescr", objInsViolation.ViolDescr, objInsViolation.ViolDescrIsNull);
                objParams.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
                objParams.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
                objParams.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
                objParams.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
                objParams.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);
                objParams.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
                objParams.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);
                // These two are again passed without a null flag.
                objParams.Add("IsTimeExt", objInsViolation.IsTimeExt);
                objParams.Add("TimeExtDttm", objInsViolation.TimeExtDttm);
                objParams.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);
                objParams.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);


                DALWhereList objWhere = new DALWhereList();
                // The where clause matches on ViolationID alone, exactly as in Update.
                objWhere.Add("ViolationID", Operator.EQ, objInsViolation.ViolationID);
                objDAL.Update("InsViolation", objParams, objWhere);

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
		/// Stores the violation's ViolSeqNo in insviolationtemp for its RegID, InsDueID and
		/// InsType. It updates the matching temp row if one exists and inserts one otherwise,
		/// always with devicedb set to 1.
		/// </summary>
		public void UpdateViolationTempSeqNo(ref DALUtil objDAL, InsViolation objInsViolation)
		{
			// strSQL3 is later used to hold an inspection type value rather than SQL text. strSQL4
			// holds the type that is finally written, and strSQL5 holds the statement that is run.
			string strSQL = null;
			string strSQL1 = null;
			string strSQL2 = null;
			string strSQL3 = null;
			string strSQL4 = null;
			string strSQL5 = null;
			try
			{
				// Only InsType "11" gets the fallback lookup. All other types go straight to the
				// upsert with their own InsType.
				if (objInsViolation.InsType == "11")
				{
					strSQL1 = "select instype from insviolationtemp where instype='" + EscapeSqlLiteral(objInsViolation.InsType) + "' and regid=" + objInsViolation.RegID.ToString() + " and insdueid=" + objInsViolation.InsDueID.ToString();
					// The fallback applies only when the reg and due pair has no temp row of type
					// "11". When such a row exists, strSQL3 stays null and "11" is used.
					if (objDAL.GetUniq(strSQL1) == null)
					{
						// Takes the type of any existing temp row for the same due and reg.
						// Because of limit 1, the row picked is whichever one the database returns
						// first when there are several.
						strSQL2 = "select instype from insviolationtemp where insdueid='" + objInsViolation.InsDueID.ToString() + "' and regid=" + objInsViolation.RegID.ToString() + " limit 1";
						object objInsType = objDAL.GetUniq(strSQL2);
						// A null or empty result leaves strSQL3 null, so the violation's own
						// InsType is used.
						if (objInsType != null && !string.IsNullOrEmpty(objInsType.ToString()))
						{
							strSQL3 = objInsType.ToString();
						}
					}
				}

				// Example: a violation has InsType "11", RegID 5 and InsDueID 9, there is no temp
				// row of type "11", and there is one of type "3". strSQL4 becomes "3", so the
				// existing type "3" row gets the new ViolSeqNo and no "11" row is added.
				strSQL4 = !string.IsNullOrEmpty(strSQL3) ? strSQL3 : objInsViolation.InsType;
                strSQL = "select instype from insviolationtemp where instype='" + EscapeSqlLiteral(strSQL4) + "' and regid=" + objInsViolation.RegID.ToString() + " and insdueid=" + objInsViolation.InsDueID.ToString();
				// Checks for an existing row first so that each call either updates that row or
				// inserts a new one. Repeating the call for the same key updates in place.
				if (objDAL.GetUniq(strSQL) != null)
				{
					// Numeric values are joined into the SQL as their ToString text. Only the
					// inspection type string goes through EscapeSqlLiteral.
					strSQL5 = "update insviolationtemp set violseqno=" + objInsViolation.ViolSeqNo + ",devicedb=1 where insdueid=" + objInsViolation.InsDueID + " and instype='" + EscapeSqlLiteral(strSQL4) + "' and regid=" + objInsViolation.RegID;
				}
				else
				{
					strSQL5 = "insert into insviolationtemp(RegID,InsDueID,InsType,ViolSeqNo,devicedb) values(" + objInsViolation.RegID + "," + objInsViolation.InsDueID + ",'" + EscapeSqlLiteral(strSQL4) + "'," + objInsViolation.ViolSeqNo + ",1)";
				}

				// Exactly one statement runs: the update or the insert chosen above.
				objDAL.Execute(strSQL5);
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
      /// Resets the temp sequence for a due, type and reg to the highest ViolSeqNo currently stored
      /// in InsViolation for that same key. The three keys come in as strings and are quoted in
      /// both queries.
      /// </summary>
      public void UpdateViolationPreviousTempSeqNo(ref DALUtil objDAL, string InsType, string InsDueID, string RegID)
		{
			string strSQL1 = null;
         string strSQL = null;
			try
			{
                // The three key strings are escaped because each one sits inside single quotes in
                // the SQL.
                strSQL = "select max(violseqno) from insviolation where insdueid='" + EscapeSqlLiteral(InsDueID) + "' and instype='" + EscapeSqlLiteral(InsType) + "' and regid='" + EscapeSqlLiteral(RegID) + "'";
                
                object VSeqNo = objDAL.GetUniq(strSQL);
                // When no violation matches, the SQL max returns a null value. strSQL1 is built
                // and run only when GetUniq returns an actual value.
                if (VSeqNo != null && VSeqNo != DBNull.Value && !string.IsNullOrEmpty(VSeqNo.ToString()))
                {
                    // This is an update only. If insviolationtemp has no row for the key, no row
                    // is changed and nothing is inserted.
                    strSQL1 = "update insviolationtemp set violseqno=" + VSeqNo + ",devicedb=1 where insdueid='" + EscapeSqlLiteral(InsDueID) + "' and instype='" + EscapeSqlLiteral(InsType) + "' and regid='" + EscapeSqlLiteral(RegID) + "'";
                    objDAL.Execute(strSQL1);
                }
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
      /// Writes only the status, hazard, time-extension and abatement columns of one violation,
      /// matched by ViolationID. All other columns keep their stored values.
      /// </summary>
      public void UpdateSystemViolation(ref DALUtil objDAL, InsViolation objInsViolation)
			{
				try
				{
					// Every value is written as a parameter, in the same way as the full Update,
					// with each IsNull flag sending a database null.
					DALParamList objParams = new DALParamList();
					objParams.Add("IsInspected", objInsViolation.IsInspected, objInsViolation.IsInspectedIsNull);
					objParams.Add("IsAbated", objInsViolation.IsAbated, objInsViolation.IsAbatedIsNull);
					objParams.Add("DeviceDB", objInsViolation.IsDeviceDB, objInsViolation.IsDeviceDBIsNull);
					objParams.Add("AbateDttm", objInsViolation.AbateDttm, objInsViolation.AbateDttmIsNull, DALDBType.DateTime);
					// As in Update, the time-extension pair is passed without IsNull flags.
					objParams.Add("IsTimeExt", objInsViolation.IsTimeExt);
					objParams.Add("TimeExtDttm", objInsViolation.TimeExtDttm);
					objParams.Add("Severity", objInsViolation.SeverityCode, objInsViolation.SeverityCodeIsNull);
					objParams.Add("IsImminentHazard", objInsViolation.IsImminentHazard, objInsViolation.IsImminentHazardIsNull);
					objParams.Add("IsPrintViolDescr", objInsViolation.IsPrintViolDescr, objInsViolation.IsPrintViolDescrIsNull);
					objParams.Add("IsRecurring", objInsViolation.IsRecurring, objInsViolation.IsRecurringIsNull);
					objParams.Add("IsPremRemoved", objInsViolation.IsPremRemoved, objInsViolation.IsPremRemovedIsNull);
					objParams.Add("IsPremClosed", objInsViolation.IsPremClosed, objInsViolation.IsPremClosedIsNull);
					objParams.Add("IsPremVacated", objInsViolation.IsPremVacated, objInsViolation.IsPremVacatedIsNull);
					objParams.Add("IHRemoved", objInsViolation.IHRemoved, objInsViolation.IHRemovedIsNull);
					objParams.Add("IHDeadLineDate", objInsViolation.IHDeadLineDate, objInsViolation.IHDeadLineDateIsNull);
					objParams.Add("IHDeadLineTime", objInsViolation.IHDeadLineTime, objInsViolation.IHDeadLineTimeIsNull);
					DALWhereList objWhere = new DALWhereList();
					objWhere.Add("ViolationID", Operator.EQ, objInsViolation.ViolationID);
					objDAL.Update("Insviolation", objParams, objWhere);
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
        /// Sets JurisID and InsPFID on the violation whose ViolationID equals the due record's
        /// RefID. The due record's AssignedPFID goes into InsPFID.
        /// </summary>
        public void UpdatePFID(ref DALUtil objDAL, InsDue objInsDue)
        {
            try
            {
                DALParamList objParams = new DALParamList();

               
                objParams.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
                objParams.Add("InsPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
               

                DALWhereList objWhere = new DALWhereList();
                // RefID is matched against ViolationID, so this only changes a row when the due
                // record refers to a violation.
                objWhere.Add("ViolationID", Operator.EQ, objInsDue.RefID);

                objDAL.Update("InsViolation", objParams, objWhere);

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
        /// Update Method, To update Viloations amount 
        /// </summary>
        /// <param name="objDAL"></param>
        /// <param name="JurisID"></param>
        /// <param name="ViolationID"></param>
        /// <param name="RecAmt"></param>
        public void Update(ref DALUtil objDAL, int JurisID, long ViolationID, decimal RecAmt)
        {
            // Changes RecAmt alone. The row must match both ViolationID and JurisID, so a
            // violation stored under another jurisdiction is left unchanged and no error is
            // raised.
            try
            {
                DALParamList objParams = new DALParamList();
                // RecAmt is added without a null flag, so it is always given a concrete decimal
                // value.
                objParams.Add("RecAmt", RecAmt);

                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("ViolationID", Operator.EQ, ViolationID);
                objWhere.Add("JurisID", Operator.EQ, JurisID);
                objDAL.Update("InsViolation", objParams, objWhere);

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
      /// Delete By RegID
      /// </summary>
      /// <param name="objDAL"></param>
      /// <param name="RegID"></param>
      public void Delete(ref DALUtil objDAL, long RegID)
      {
         try
         {
            DALWhereList objWhere = new DALWhereList();
            // If no row has this RegID, the delete removes nothing.
            objWhere.Add("RegID", Operator.EQ, RegID);

            objDAL.Delete("InsViolation", objWhere);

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
      /// Runs a delete with no where clause, so it empties InsViolation entirely. insviolationtemp
      /// is not touched.
      /// </summary>
      public void DeleteAll(ref DALUtil objDAL)
      {
         try
         {
            string strSQL = "Delete from InsViolation";
            objDAL.Execute(strSQL);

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
      /// Doubles each single quote so that the value can sit inside a quoted SQL literal. For
      /// example, it's becomes it''s. A null input returns null, and concatenating null adds
      /// nothing to the SQL text.
      /// </summary>
      private static string EscapeSqlLiteral(string value)
      {
         return value == null ? null : value.Replace("'", "''");
      }

   }
}
