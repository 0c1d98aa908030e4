/*
 * Reads and writes inspection-due records in the InsDue table through the DALUtil data layer. The
 * two list readers build SQL text, run it with GetCursor, and copy each row's columns by position
 * onto a new InsDue added to an InsDueList. The insert, update and delete methods fill a
 * DALParamList with column values and null flags and a DALWhereList with equality filters, then
 * hand both to DALUtil. UpdateIsIns and UpdateIsInspected run on a DALUtil passed in by the
 * caller, while the other methods create their own; every method passes its exceptions on to the
 * caller.
 */
using System;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
namespace RemoteInspection.DB
{
	public partial class InsDueDB
	{
		/// <summary>
		/// Returns every due row for one registration in one jurisdiction, joined to its InsMaster
		/// row and to three Coded lookups for display text. The result is null when GetCursor gives
		/// no reader, and an empty list when the query matches nothing.
		/// </summary>
		public InsDueList SelectAllDueByList16(long RegID, int JurisID)
		{
			var dalUtil = new DALUtil();
			InsDueList objInsDueList = null;
			System.Data.IDataReader objReader = null;
			InsDue dInsDue = null;
			StringBuilder sbSQLQuery = null;
			try
			{
				// The RegNo column uses Regnbr when RegNo is 0 and RegNo when Regnbr is null; when
				// neither holds, the CASE falls back to RegNo.
				sbSQLQuery = new StringBuilder("Select Distinct IM.RegID, case when (IM.RegNo = 0 )then IM. Regnbr when (IM.Regnbr is null) then IM.RegNo else IM.RegNo end  as RegNo ,ID.JurisID,ID.IsInspected,ID.RefID,ID.InsDueID ,ID.InsDueDttm , ID.InsType,C1.description ,ID.InsCycle,ID.AssignedPFID,C2.description ,  ID.InsSysType ,C3.Description , ID.ReqComplaint From InsMaster IM  Inner Join InsDue ID On IM.RegID = ID.RegID And IM.JurisID = ID.JurisID  Left Outer Join Coded C1 On trim(ID.InsType) = trim(C1.CodeValue)  And C1.CodeID = 2911 And C1.JurisID = ID.JurisID  Left Outer Join Coded C2 On trim(ID.InsCycle) = trim(C2.CodeValue)  And C2.CodeID = 2657 And C2.JurisID = ID.JurisID  left outer Join Coded C3 On  trim(ID.InsSysType) = trim(C3.CodeValue) and C3.CodeID=2911 and C3.JurisID =  Im.Jurisid WHERE ID.RegID = " + RegID + " And IM.JurisID=" + JurisID.ToString());
				objReader = dalUtil.GetCursor(sbSQLQuery.ToString());
				objInsDueList = null;
				if (objReader != null)
				{
					objInsDueList = new InsDueList();
					while (objReader.Read())
					{
						dInsDue = new InsDue();
						// Each column is copied only when DALUtil.IsValueNull returns true for its
						// value; otherwise the InsDue property keeps its default. The same pattern
						// repeats for all 15 columns.
						if (DALUtil.IsValueNull(objReader.GetValue(0)))
						{
							// A direct cast to long unboxes, so it succeeds only if the provider
							// returns this column as an Int64; the Convert calls used for other
							// columns accept any convertible type.
							dInsDue.RegID = (long)objReader.GetValue(0);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(1)))
						{
							dInsDue.RegNo = (long)objReader.GetValue(1);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(2)))
						{
							dInsDue.JurisID = Convert.ToInt16(objReader.GetValue(2));
						}
						if (DALUtil.IsValueNull(objReader.GetValue(3)))
						{
							dInsDue.IsInspected = Convert.ToInt16(objReader.GetValue(3));
						}
						if (DALUtil.IsValueNull(objReader.GetValue(4)))
						{
							dInsDue.RefID = (long)objReader.GetValue(4);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(5)))
						{
							dInsDue.InsDueID = (long)objReader.GetValue(5);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(6)))
						{
							dInsDue.InsDueDttm = Convert.ToDateTime(objReader.GetValue(6));
						}
						if (DALUtil.IsValueNull(objReader.GetValue(7)))
						{
							dInsDue.InsType = objReader.GetValue(7).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(8)))
						{
							// Column 8 is the inspection-type description from C1, not a column of
							// InsDue.
							dInsDue.Description = objReader.GetValue(8).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(9)))
						{
							dInsDue.InsCycle = objReader.GetValue(9).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(10)))
						{
							dInsDue.AssignedPFID = Convert.ToInt64(objReader.GetValue(10));
						}
						if (DALUtil.IsValueNull(objReader.GetValue(11)))
						{
							// Column 11 is the cycle description from C2, so the two Coded
							// descriptions in the select list land in different properties by
							// position.
							dInsDue.InsCycleDescription = objReader.GetValue(11).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(12)))
						{
							dInsDue.InsSysType = objReader.GetString(12);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(13)))
						{
							// Column 13 is the C3 description of InsSysType, stored in Custom1
							// rather than in a description property.
							dInsDue.Custom1 = objReader.GetString(13);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(14)))
						{
							dInsDue.ReqComplaint = objReader.GetString(14);
						}
						objInsDueList.Add(dInsDue);
					}
				}
				// The reader is closed here only when the DALUtil reports a global connection.
				if (dalUtil.UseGlobalConnection && !objReader.IsClosed)
					objReader.Close();
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				sbSQLQuery = null;
				dInsDue = null;
			}
			return objInsDueList;
		}

		/// <summary>
		/// Writes IsInspected and AssignedPFID to the single InsDue row with the given InsDueID. It
		/// uses the caller's DALUtil instead of creating one, so the update runs on whatever state
		/// that instance carries.
		/// </summary>
		public void UpdateIsIns(ref DALUtil objDAL, InsDue objInsDue)
		{
			DALParamList objDALParam = new DALParamList();
			DALWhereList objDALWhere = new DALWhereList();
			try
			{
				// Each Add receives the value with its IsNull flag, so the data layer decides per
				// column whether to write the value or a null.
				objDALParam.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
				objDALParam.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
				objDALWhere.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);
				objDAL.Update("InsDue", objDALParam, objDALWhere);
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALParam = null;
				objDALWhere = null;
			}
		}

		/// <summary>
		/// Deletes the due rows matching jurisdiction, registration, inspection type and system
		/// type, but only those whose IsInspected is "0". Rows already marked with any other value
		/// are kept. All five conditions are equality tests combined in one where list.
		/// </summary>
		public void Delete(long RegID, int JurisID, string InsType, int InsSysType)
		{
			DALUtil objDAL = new DALUtil();
			DALWhereList objDALWhere = new DALWhereList();
			try
			{
				objDALWhere.Add("JurisID", Operator.EQ, JurisID);
				objDALWhere.Add("RegID", Operator.EQ, RegID);
				objDALWhere.Add("InsType", Operator.EQ, InsType);
				objDALWhere.Add("IsInspected", Operator.EQ, "0");
				objDALWhere.Add("InsSysType", Operator.EQ, InsSysType);
				objDAL.Delete("InsDue", objDALWhere);
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALWhere = null;
			}
		}

		/// <summary>
		/// Inserts one InsDue row from the object's fields on a new DALUtil. Most columns are
		/// passed with the object's IsNull flag; CreatedPFID and ModifiedPFID are passed without
		/// one.
		/// </summary>
		public void Insert(InsDue objInsDue)
		{
			DALUtil objDAL = new DALUtil();
			DALParamList objDALParam = new DALParamList();
			try
			{
				objDALParam.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
				objDALParam.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
				objDALParam.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
				objDALParam.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
				objDALParam.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
				objDALParam.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
				objDALParam.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
				objDALParam.Add("CreatedPFID", objInsDue.CreatedPFID);
				// CreatedDttm and ModifiedDttm both take the local clock at call time from two
				// separate DateTime.Now reads, so they can differ by a few ticks.
				objDALParam.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
				objDALParam.Add("ModifiedPFID", objInsDue.ModifiedPFID);
				objDALParam.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
				objDALParam.Add("Custom1", objInsDue.Custom1, objInsDue.Custom1IsNull);
				objDALParam.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
				objDALParam.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
				objDALParam.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
				objDALParam.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
				objDALParam.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
				// The NotAssignedDue column is filled from the NotAssignedDueIsLatest property and
				// its own null flag.
				objDALParam.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
				objDAL.Insert("InsDue", objDALParam);
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALParam = null;
			}
		}

		/// <summary>
		/// Same insert as Insert, with two differences: Custom1 is always written as an empty
		/// string, whatever the object holds, and a DeviceDB column is set to "0".
		/// </summary>
		public void DeviceInsert(InsDue objInsDue)
		{
			DALUtil objDAL = new DALUtil();
			DALParamList objDALParam = new DALParamList();
			try
			{
				objDALParam.Add("InsDueID", objInsDue.InsDueID, objInsDue.InsDueIDIsNull);
				objDALParam.Add("RegID", objInsDue.RegID, objInsDue.RegIDIsNull);
				objDALParam.Add("JurisID", objInsDue.JurisID, objInsDue.JurisIDIsNull);
				objDALParam.Add("InsType", objInsDue.InsType, objInsDue.InsTypeIsNull);
				objDALParam.Add("RefID", objInsDue.RefID, objInsDue.RefIDIsNull);
				objDALParam.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
				objDALParam.Add("InsDueDttm", objInsDue.InsDueDttm, objInsDue.InsDueDttmIsNull, DALDBType.DateTime);
				objDALParam.Add("CreatedPFID", objInsDue.CreatedPFID);
				objDALParam.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
				objDALParam.Add("ModifiedPFID", objInsDue.ModifiedPFID);
				objDALParam.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
				// Only the null flag comes from the object here; when Custom1IsNull is false, the
				// stored value is the empty string.
				objDALParam.Add("Custom1", "", objInsDue.Custom1IsNull);
				objDALParam.Add("AssignedPFID", objInsDue.AssignedPFID, objInsDue.AssignedPFIDIsNull);
				objDALParam.Add("InsSysType", objInsDue.InsSysType, objInsDue.InsSysTypeIsNull);
				objDALParam.Add("IsInsReq", objInsDue.IsInsReq, objInsDue.IsInsReqIsNull);
				objDALParam.Add("IsManual", objInsDue.IsManual, objInsDue.IsManualIsNull);
				objDALParam.Add("IsLatest", objInsDue.IsLatest, objInsDue.IsLatestIsNull);
				objDALParam.Add("NotAssignedDue", objInsDue.NotAssignedDueIsLatest, objInsDue.NotAssignedDueIsLatestIsNull);
				// DeviceDB gets the fixed value "0", paired with the object's IsDeviceDBIsNull
				// flag.
				objDALParam.Add("DeviceDB", "0", objInsDue.IsDeviceDBIsNull);
				objDAL.Insert("InsDue", objDALParam);
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALParam = null;
			}
		}

		/// <summary>
		/// Updates only the IsInspected column of the row with the object's InsDueID, on a new
		/// DALUtil. Unlike UpdateIsIns, AssignedPFID is left unchanged.
		/// </summary>
		public void Update(InsDue objInsDue)
		{
			DALUtil objDAL = new DALUtil();
			DALParamList objDALParam = new DALParamList();
			DALWhereList objDALWhere = new DALWhereList();
			try
			{
				objDALParam.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
				objDALWhere.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);
				objDAL.Update("InsDue", objDALParam, objDALWhere);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALParam = null;
				objDALWhere = null;
			}
		}

		/// <summary>
		/// Resets IsInspected to 0 on the row matching both InsDueID and JurisID, using the
		/// caller's DALUtil. A mismatched jurisdiction updates nothing.
		/// </summary>
		public void UpdateIsInspected(ref DALUtil objDAL, long InsDueID,int JurisID)
		{
			DALParamList objDALParam = new DALParamList();
			DALWhereList objDALWhere = new DALWhereList();
			try
			{
				objDALParam.Add("IsInspected", 0, DALDBType.Integer,1);
				objDALWhere.Add("InsDueID", Operator.EQ, InsDueID);
				objDALWhere.Add("JurisID", Operator.EQ, JurisID);
				objDAL.Update("InsDue", objDALParam, objDALWhere);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				objDALParam = null;
				objDALWhere = null;
			}
		}

		/// <summary>
		/// Returns one page of up to 100 registrations in a jurisdiction that are not closed,
		/// together with any open due row and related history and report data. Index is a row
		/// offset: 0 gives the first 100 rows, and 200 gives rows 201 to 300.
		/// </summary>
		public InsDueList SelectAllRegistrationByList(int iJurisID, int Index, string OrderBy)
		{
			DALUtil objDAL = new DALUtil();
			InsDueList objInsDueList = null;
			System.Data.IDataReader objReader = null;
			StringBuilder sbSQLQuery = null;

			InsDue objInsDue = null;
			string strOrderBY = null;

			try
			{
				// InsMaster drives the query and InsdueTemp is left joined, so a registration with
				// no qualifying due row still appears with null due columns. The join drops due
				// rows with InsType 7 or 8, IsInspected 1 or 3, or a set InsHistoryID. Joining
				// InsHistory and InsReport can give several rows per registration, and Distinct
				// removes only fully identical rows.
				sbSQLQuery = new StringBuilder("select Distinct IM.RegID,ID.JurisID,ID.InsType,IM.Location,IM.InsZone,C.Description,IM.Latitude,IM.Longitude,IM.BusinessName,IH.ISNoEntry,ID.IsInspected, IH.IsManual, IH.InsStatus,IM.RegNo, IR.InsHistoryID, C1.Description,ID.InsDueDttm ,IM.StreetID,IM.StateRegNbr,IM.LicenseNbr,C2.Description,IM.IsAddressFlags,IM.IsHazmatFlags,IM.IsCriticalFlag,IH.IsInsCancelled  from InsMaster IM Left outer join InsdueTemp ID on ID.RegID=IM.RegID and ID.InsType !=7 and ID.IsInspected!=1 and ID.IsInspected!=3 and ID.InsHistoryID is null and ID.InsType!=8 Left outer join InsHistory IH on IH.RegID=IM.RegID Left Outer Join Coded C On  trim(C.CodeValue) = trim(ID.InsType) and C.CodeID=2911    left outer Join Coded C1 On  trim(IM.InsZone) = trim(C1.CodeValue) and C1.CodeID=3081 and trim(C1.JurisID) =  trim(Im.Jurisid)  left outer Join Coded C2 On  trim(IM.InsGroup) = trim(C2.CodeValue) and C2.CodeID=5710 and trim(C2.JurisID) =  trim(Im.Jurisid) Left Outer Join InsReport IR On  IR.RegID = IM.RegID where trim(IM.JurisID) = trim(" + iJurisID + ") and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)");

				// When GetOrderByQuery returns text, that text becomes the ORDER BY, and rows with
				// an empty or null StreetName are also excluded. Otherwise rows are ordered by
				// IsInspected ascending, with no street filter.
				strOrderBY = GetOrderByQuery(OrderBy);
				if (!string.IsNullOrEmpty(strOrderBY))
				{
					sbSQLQuery.Append("and (IM.StreetName != '' and IM.StreetName is NOT NULL) order by " + strOrderBY + " LIMIT 100 OFFSET " + Index);
				}
				else
				{
					sbSQLQuery.Append(" order by ID.IsInspected asc LIMIT 100 OFFSET " + Index);
				}

				objReader = objDAL.GetCursor(sbSQLQuery.ToString());
				objInsDueList = null;
				if (objReader != null)
				{
					objInsDueList = new InsDueList();
					while (objReader.Read())
					{
						objInsDue = new InsDue();
						// Columns are read by position, so the select list and these indexes must
						// change together. Typed getters such as GetInt64 and GetInt16 expect the
						// provider's column type to match.
						if (DALUtil.IsValueNull(objReader.GetValue(0)))
						{
							objInsDue.RegID = objReader.GetInt64(0);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(1)))
						{
							objInsDue.JurisID = objReader.GetInt32(1);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(2)))
						{
							objInsDue.InsType = objReader.GetString(2);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(3)))
						{
							objInsDue.Location = objReader.GetString(3);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(4)))
						{
							objInsDue.InsZone = objReader.GetString(4);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(5)))
						{
							// Column 5 is the Coded description for the due row's InsType, stored
							// in InspctonTypeVal.
							objInsDue.InspctonTypeVal = objReader.GetString(5);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(6)))
						{
							// Latitude and Longitude go through ToString, so any stored numeric or
							// text type is accepted.
							objInsDue.Latitude = objReader.GetValue(6).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(7)))
						{
							objInsDue.Longitude = objReader.GetValue(7).ToString();
						}
						if (DALUtil.IsValueNull(objReader.GetValue(8)))
						{
							objInsDue.BusinessName = objReader.GetString(8);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(9)))
						{
							objInsDue.IsNoEntry = objReader.GetInt16(9);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(10)))
						{
							objInsDue.IsInspected = objReader.GetInt16(10);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(11)))
						{
							objInsDue.IsManual = objReader.GetInt16(11);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(12)))
						{
							objInsDue.InsStatus = objReader.GetString(12);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(13)))
						{
							objInsDue.RegNo = objReader.GetInt64(13);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(14)))
						{
							// Column 14 is InsReport.InsHistoryID and sets RptHistoryID; the due
							// row's own history id is not selected.
							objInsDue.RptHistoryID = objReader.GetInt64(14);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(15)))
						{
							objInsDue.InsZoneDesc = objReader.GetString(15);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(16)))
						{
							objInsDue.InsDueDttm = Convert.ToDateTime(objReader.GetValue(16));
						}
						if (DALUtil.IsValueNull(objReader.GetValue(17)))
						{
							objInsDue.StreetID = objReader.GetInt64(17);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(18)))
						{
							objInsDue.StateRegNo = objReader.GetString(18);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(19)))
						{
							objInsDue.LicenseNo = objReader.GetString(19);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(20)))
						{
							// Column 20 is the description of the master's InsGroup from code list
							// 5710, while column 15 comes from the InsZone lookup.
							objInsDue.InsGroupDesc = objReader.GetString(20);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(21)))
						{
							objInsDue.IsAddressFlag = objReader.GetInt16(21);
						}

						if (DALUtil.IsValueNull(objReader.GetValue(22)))
						{
							objInsDue.IsHazmatFlag = objReader.GetInt16(22);
						}

						if (DALUtil.IsValueNull(objReader.GetValue(23)))
						{
							objInsDue.IsCriticalFlag = objReader.GetInt32(23);
						}
						if (DALUtil.IsValueNull(objReader.GetValue(24)))
						{
							objInsDue.IsInsCancelled = objReader.GetInt16(24);
						}
						objInsDueList.Add(objInsDue);
					}
				}
				// As in SelectAllDueByList16, the reader is closed here only when the DALUtil
				// reports a global connection.
				if (objDAL.UseGlobalConnection && !objReader.IsClosed)
					objReader.Close();
			}
			catch (ZENDATROException zendatroEx)
			{
				throw zendatroEx;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				sbSQLQuery = null;
				objInsDue = null;
			}
			return objInsDueList;
		}
	}
}
