/*
 * Loads one inspection violation from the Insviolation table by its id and returns it as an
 * InsViolation object, or null when no row is found. Select builds one SQL statement that
 * left-joins the coded lookup table five times to fetch description text for the floor, category,
 * location, inspection type and severity codes. It runs the statement through DALUtil.GetCursor
 * and reads at most one row. Columns are copied into properties by ordinal position, so the select
 * list and the reader indexes below must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

#region Global/Device Libraries

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System.Data;

#endregion Developer Code Section End

namespace RemoteInspection.DB
{
	public partial class InsViolationDB
	{
		
		/// <summary>
		/// Returns a new InsViolation filled from the row whose violationid equals ViolationID, or
		/// null when the cursor is null or has no row; exceptions from the database layer reach the
		/// caller.
		/// </summary>
		public InsViolation Select(long ViolationID)
		{
			string strSQL;
			// Each coded join matches the trimmed violation column to a trimmed codevalue, with
			// the same jurisdiction and a fixed codeid. Because the joins are left outer, the
			// violation is still returned when a code has no lookup entry; that description column
			// is then null. The id is appended as its decimal text, for example 1500 gives "where
			// iv.violationid = 1500". Select list positions: 27 and 28 are the floor and category
			// descriptions, 48 and 49 the location and inspection type descriptions, and 60 the
			// severity description.
			strSQL = "Select  " +
"IV.ViolationID, IV.RegID, IV.JurisID, IV.SeqNo,IV.ViolLocation, IV.Floor, IV.ViolSectID, IV.ActRequired, IV.IsAbated, IV.AbateDttm, IV.PenaltyAmt, IV.AddPenaltyAmt, IV.RecAmt, IV.Reason, IV.IsDaily, IV.AbateDays, IV.IsInspected, IV.InsPFID, IV.InsDttm, IV.IsAppReq, IV.IsApproved, IV.AppPFID, IV.AppDttm, IV.CreatedPFID, IV.CreatedDttm, IV.ModifiedPFID, IV.ModifiedDttm, cd.description " +
", cd1.Description " +  ", IV.InsNo, IV.InsType, IV.RefID, IV.InsDueID, IV.ViolCodeID, IV.InsPFID1, IV.InsSysType, IV.CheckListID, IV.ActionID, IV.Category, IV.ActionPrint, IV.FloorID, IV.ViolCode, IV.ViolLocationDescr, IV.IsVoid, IV.IsPrintViolDescr, IV.IsRecurring, IV.ViolDescr " +  ", IV.DeviceDB " +  ", Cd2.description " +" , Cd3.description" +   ",  IV.IsImminentHazard, IV.IsPremVacated, IV.IsPremClosed, IV.IsPremRemoved, IV.IHRemoved, IV.IHDeadLineDate " +" , IV.IHDeadLineTime " +" , IV.IsTimeExt, IV.TimeExtDttm," +"IV.Severity, Cd4.description,IV.ViolSeqNo,IV.IsManual"+"  from Insviolation IV " +"left outer join coded cd " +" on trim(iv.Floor) = trim(cd.codevalue) and iv.jurisid = cd.jurisid and cd.codeid = 5712 " +
"left outer join coded cd2 " +" on trim(iv.ViolLocation) = trim(cd2.codevalue) and iv.jurisid = cd2.jurisid and cd2.codeid = 4522 " +
"left outer join coded cd3 " +" on trim(iv.InsType) = trim(cd3.codevalue) and iv.jurisid = cd3.jurisid and cd3.codeid = 2911 " + "left outer join coded cd1" +
" on trim(iv.category) = trim(cd1.CodeValue) and iv.JurisID = cd1.JurisID and cd1.codeid = 5123 " +
"left outer join coded cd4" +" on trim(iv.Severity) = trim(cd4.CodeValue) and iv.JurisID = cd4.JurisID and cd4.codeid = 2664 " +
 " where  iv.violationid = " + ViolationID.ToString();
            // Both are declared outside the try so the close step and the return below can reach
            // them.
            IDataReader objCursor = null;
			InsViolation objInsViolation = null;
			try
			{
				// DALUtil supplies the reader and also the UseGlobalConnection setting that
				// decides whether this method closes the reader.
				DALUtil objDALUtil = new DALUtil();
				objCursor = objDALUtil.GetCursor(strSQL);
				if (objCursor != null)
				{
				    // Only the first row is read; if a lookup join matched more than one coded
				    // row, any further rows are ignored.
				    if (objCursor.Read())
					{
						// A property is set only when DALUtil.IsValueNull returns true for its
						// column; otherwise it keeps the value given by the InsViolation
						// constructor.
						objInsViolation = new InsViolation();
                        // Ordinal 0 is ViolationID; each typed getter must match how the provider
                        // returns that column, so changing a column type in the query means
                        // changing the getter here too.
                        if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                            objInsViolation.ViolationID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(0)))
                            objInsViolation.ViolationID = objCursor.GetInt64(0);
                        if (DALUtil.IsValueNull(objCursor.GetValue(1)))
                            objInsViolation.RegID = objCursor.GetInt64(1);
                        if (DALUtil.IsValueNull(objCursor.GetValue(2)))
                            objInsViolation.JurisID = objCursor.GetInt32(2);
                        if (DALUtil.IsValueNull(objCursor.GetValue(3)))
                            objInsViolation.SeqNo = objCursor.GetInt16(3);
                        if (DALUtil.IsValueNull(objCursor.GetValue(4)))
                            objInsViolation.ViolLocation = objCursor.GetString(4);
                        if (DALUtil.IsValueNull(objCursor.GetValue(5)))
                            objInsViolation.Floor = objCursor.GetString(5);
                        if (DALUtil.IsValueNull(objCursor.GetValue(6)))
                            objInsViolation.ViolSectID = objCursor.GetInt64(6);
                        if (DALUtil.IsValueNull(objCursor.GetValue(7)))
                            objInsViolation.ActRequired = objCursor.GetString(7);
                        if (DALUtil.IsValueNull(objCursor.GetValue(8)))
                            objInsViolation.IsAbated = objCursor.GetInt16(8);
                        // Date columns are read through GetValue and Convert.ToDateTime, not a
                        // typed date getter, so any value type that Convert accepts is turned into
                        // a DateTime.
                        if (DALUtil.IsValueNull(objCursor.GetValue(9)))
                            objInsViolation.AbateDttm = Convert.ToDateTime(objCursor.GetValue(9));
                        if (DALUtil.IsValueNull(objCursor.GetValue(10)))
                            objInsViolation.PenaltyAmt = objCursor.GetDecimal(10);
                        if (DALUtil.IsValueNull(objCursor.GetValue(11)))
                            objInsViolation.AddPenaltyAmt = objCursor.GetDecimal(11);
                        if (DALUtil.IsValueNull(objCursor.GetValue(12)))
                            objInsViolation.RecAmt = objCursor.GetDecimal(12);
                        if (DALUtil.IsValueNull(objCursor.GetValue(13)))
                            objInsViolation.Reason = objCursor.GetString(13);
                        if (DALUtil.IsValueNull(objCursor.GetValue(14)))
                            objInsViolation.IsDaily = objCursor.GetInt16(14);
                        if (DALUtil.IsValueNull(objCursor.GetValue(15)))
                            objInsViolation.AbateDays = objCursor.GetInt16(15);
                        if (DALUtil.IsValueNull(objCursor.GetValue(16)))
                            objInsViolation.IsInspected = objCursor.GetInt16(16);
                        if (DALUtil.IsValueNull(objCursor.GetValue(17)))
                            objInsViolation.InsPFID = objCursor.GetInt64(17);
                        if (DALUtil.IsValueNull(objCursor.GetValue(18)))
                            objInsViolation.InsDttm = Convert.ToDateTime(objCursor.GetValue(18));
                        if (DALUtil.IsValueNull(objCursor.GetValue(19)))
                            objInsViolation.IsAppReq = objCursor.GetInt16(19);
                        if (DALUtil.IsValueNull(objCursor.GetValue(20)))
                            objInsViolation.IsApproved = objCursor.GetInt16(20);
                        if (DALUtil.IsValueNull(objCursor.GetValue(21)))
                            objInsViolation.AppPFID = objCursor.GetInt64(21);
                        if (DALUtil.IsValueNull(objCursor.GetValue(22)))
                            objInsViolation.AppDttm = Convert.ToDateTime(objCursor.GetValue(22));
                        if (DALUtil.IsValueNull(objCursor.GetValue(23)))
                            objInsViolation.CreatedPFID = objCursor.GetInt64(23);
                        if (DALUtil.IsValueNull(objCursor.GetValue(24)))
                            objInsViolation.CreatedDttm = Convert.ToDateTime(objCursor.GetValue(24));
                        if (DALUtil.IsValueNull(objCursor.GetValue(25)))
                            objInsViolation.ModifiedPFID = objCursor.GetInt64(25);
                        if (DALUtil.IsValueNull(objCursor.GetValue(26)))
                            objInsViolation.ModifiedDttm = Convert.ToDateTime(objCursor.GetValue(26));
                        // Ordinals 27 and 28 hold text from the floor and category lookups, not
                        // columns of Insviolation itself.
                        if (DALUtil.IsValueNull(objCursor.GetValue(27)))
                            objInsViolation.FloorDescr = objCursor.GetString(27);
						if (DALUtil.IsValueNull(objCursor.GetValue(28)))
							objInsViolation.CategoryDescr = objCursor.GetString(28);
						   
						if (DALUtil.IsValueNull(objCursor.GetValue(29)))
							objInsViolation.InsNo = objCursor.GetInt64(29);
						if (DALUtil.IsValueNull(objCursor.GetValue(30)))
							objInsViolation.InsType = objCursor.GetString(30);
						if (DALUtil.IsValueNull(objCursor.GetValue(31)))
							objInsViolation.RefID = objCursor.GetInt64(31);
						// InsDueID is tested directly against DBNull and null instead of through
						// DALUtil.IsValueNull, so it is set only when the column holds a real
						// value.
						if (objCursor[32] != System.DBNull.Value && objCursor[32] != null)
							objInsViolation.InsDueID = objCursor.GetInt64(32);
						if (DALUtil.IsValueNull(objCursor.GetValue(33)))
							objInsViolation.ViolCodeID = objCursor.GetInt64(33);
						if (DALUtil.IsValueNull(objCursor.GetValue(34)))
							objInsViolation.InsPFID1 = objCursor.GetInt64(34);
						if (DALUtil.IsValueNull(objCursor.GetValue(35)))
							objInsViolation.InsSysType = objCursor.GetInt32(35);
						if (DALUtil.IsValueNull(objCursor.GetValue(36)))
							objInsViolation.CheckListID = objCursor.GetInt64(36);
						if (DALUtil.IsValueNull(objCursor.GetValue(37)))
							objInsViolation.ActionID = objCursor.GetInt64(37);
						if (DALUtil.IsValueNull(objCursor.GetValue(38)))
							objInsViolation.Category = objCursor.GetString(38);
						if (DALUtil.IsValueNull(objCursor.GetValue(39)))
							objInsViolation.ActionPrint = objCursor.GetString(39);
						if (DALUtil.IsValueNull(objCursor.GetValue(40)))
							objInsViolation.FloorID = objCursor.GetInt64(40);
						if (DALUtil.IsValueNull(objCursor.GetValue(41)))
							objInsViolation.ViolCode = objCursor.GetString(41);
						if (DALUtil.IsValueNull(objCursor.GetValue(42)))
							objInsViolation.ViolLocationDescr = objCursor.GetString(42);
						if (DALUtil.IsValueNull(objCursor.GetValue(43)))
							objInsViolation.IsVoid = objCursor.GetInt16(43);
						if (DALUtil.IsValueNull(objCursor.GetValue(44)))
							objInsViolation.IsPrintViolDescr = objCursor.GetInt16(44);
						if (DALUtil.IsValueNull(objCursor.GetValue(45)))
							objInsViolation.IsRecurring = objCursor.GetInt16(45);
						if (DALUtil.IsValueNull(objCursor.GetValue(46)))
							objInsViolation.ViolDescr = objCursor.GetString(46);
						if (DALUtil.IsValueNull(objCursor.GetValue(47)))
							objInsViolation.IsDeviceDB = objCursor.GetInt16(47);
						// Custom1 receives the location description from the cd2 lookup at ordinal
						// 48.
						if (DALUtil.IsValueNull(objCursor.GetValue(48)))
							objInsViolation.Custom1 = objCursor.GetString(48);
						// Custom2 receives the inspection type description from the cd3 lookup at
						// ordinal 49.
						if (DALUtil.IsValueNull(objCursor.GetValue(49)))
							objInsViolation.Custom2 = objCursor.GetString(49);
						if (DALUtil.IsValueNull(objCursor.GetValue(50)))
							objInsViolation.IsImminentHazard = objCursor.GetInt16(50);
						if (DALUtil.IsValueNull(objCursor.GetValue(51)))
							objInsViolation.IsPremVacated = objCursor.GetInt16(51);
						if (DALUtil.IsValueNull(objCursor.GetValue(52)))
							objInsViolation.IsPremClosed = objCursor.GetInt16(52);
						if (DALUtil.IsValueNull(objCursor.GetValue(53)))
							objInsViolation.IsPremRemoved = objCursor.GetInt16(53);
						if (DALUtil.IsValueNull(objCursor.GetValue(54)))
							objInsViolation.IHRemoved = objCursor.GetString(54);
						// IHDeadLineDate is converted to a DateTime, while the matching time at
						// ordinal 56 stays a string.
						if (DALUtil.IsValueNull(objCursor.GetValue(55)))
							objInsViolation.IHDeadLineDate = Convert.ToDateTime(objCursor.GetValue(55));
						if (DALUtil.IsValueNull(objCursor.GetValue(56)))
							objInsViolation.IHDeadLineTime = objCursor.GetString(56);

						//Time Extension

						if (DALUtil.IsValueNull(objCursor.GetValue(57)))
							objInsViolation.IsTimeExt = objCursor.GetInt16(57);
						if (DALUtil.IsValueNull(objCursor.GetValue(58)))
							objInsViolation.TimeExtDttm = Convert.ToDateTime(objCursor.GetValue(58));
                        //End Time Extension

                        if (DALUtil.IsValueNull(objCursor.GetValue(59)))
                            objInsViolation.SeverityCode = objCursor.GetString(59);
                        // SeverityCode at ordinal 59 is the raw Severity column; SeverityDesc here
                        // is its cd4 lookup text, null when no coded row matched.
                        if (DALUtil.IsValueNull(objCursor.GetValue(60)))
                            objInsViolation.SeverityDesc = objCursor.GetString(60);

                        //Ordering
                        if (DALUtil.IsValueNull(objCursor.GetValue(61)))
                            objInsViolation.ViolSeqNo = objCursor.GetInt16(61);
                        //End Ordering

                        //Manual Entry Violation List
                        if (DALUtil.IsValueNull(objCursor.GetValue(62)))
                            objInsViolation.IsManual = objCursor.GetInt16(62);
                    }
				}

				// The reader is closed here only when UseGlobalConnection is true; when it is
				// false, this method leaves the reader open.
				if (objDALUtil.UseGlobalConnection)
				{
					if (!objCursor.IsClosed)
						objCursor.Close();
				}
			}
			catch (ZENDATROException err)
			{
				// Both catch blocks pass the exception on to the caller, so no partly filled
				// object is ever returned after a failure.
				throw err;
			}
			catch (Exception e1)
			{
				throw e1;
			}
			// Null when no matching violation exists, otherwise the object built from the first
			// row.
			return (objInsViolation);
		}
	}
}
