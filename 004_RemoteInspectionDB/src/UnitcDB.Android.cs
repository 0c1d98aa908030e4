/*
 * Moves unit records between Unitc objects and the Unitc table through the DALUtil data layer.
 * Insert, Update and Delete work on a DALUtil the caller passes in, describing each column as a
 * name, value and null flag in a DALParamList, with Update and Delete matching rows on UnitID.
 * Select opens its own DALUtil, reads one row by UnitID and copies each column into a new Unitc by
 * position. GetUnitRefList runs a plain SQL query for the active units of one jurisdiction and
 * returns them as a CodedList of ID and UnitRef pairs. The class has no fields, so calls share no
 * state and need no particular order.
 */
using System;
using System.Data;
using System.Text;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;

using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
	/// <summary>
	/// Holds no fields; every method depends only on its arguments, the DALUtil it uses and the
	/// database contents.
	/// </summary>
	public class UnitcDB
	{
		public UnitcDB()
		{
		}

		/// <summary>
		/// Adds one Unitc row built from objUnitc. Each property is paired with its IsNull flag, so
		/// the object decides which columns are null. The UnitID key comes from the object and is
		/// not generated here. Both timestamps come from the clock instead.
		/// </summary>
		public void Insert(ref DALUtil objDAL, Unitc objUnitc)
		{
			try
			{
				// The names given to Add are the table's column names, so a renamed column must be
				// changed here, in Update and in Select's field list.
				DALParamList paramList = new DALParamList();
				// Each call passes the value together with the object's matching IsNull flag, so a
				// property that was never set can still be written as null.
				paramList.Add("UnitID", objUnitc.UnitID, objUnitc.UnitIDIsNull);
				paramList.Add("JurisID", objUnitc.JurisID, objUnitc.JurisIDIsNull);
				paramList.Add("UnitType", objUnitc.UnitType, objUnitc.UnitTypeIsNull);
				paramList.Add("UnitRef", objUnitc.UnitRef, objUnitc.UnitRefIsNull);
				paramList.Add("IsActive", objUnitc.IsActive, objUnitc.IsActiveIsNull);
				// Date columns pass DALDBType.DateTime as an extra argument; the other columns
				// pass only name, value and flag.
				paramList.Add("InActiveDttm", objUnitc.InActiveDttm, objUnitc.InActiveDttmIsNull, DALDBType.DateTime);
				paramList.Add("Off1PFID", objUnitc.Off1PFID, objUnitc.Off1PFIDIsNull);
				paramList.Add("Off2PFID", objUnitc.Off2PFID, objUnitc.Off2PFIDIsNull);
				paramList.Add("PatrolArea", objUnitc.PatrolArea, objUnitc.PatrolAreaIsNull);
				paramList.Add("ProductID", objUnitc.ProductID, objUnitc.ProductIDIsNull);
				paramList.Add("MPCStatus", objUnitc.MPCStatus, objUnitc.MPCStatusIsNull);
				paramList.Add("IsOnCall", objUnitc.IsOnCall, objUnitc.IsOnCallIsNull);
				paramList.Add("Cmt", objUnitc.Cmt, objUnitc.CmtIsNull);
				paramList.Add("OnCallOffID", objUnitc.OnCallOffID, objUnitc.OnCallOffIDIsNull);
				paramList.Add("CurrentLoc", objUnitc.CurrentLoc, objUnitc.CurrentLocIsNull);
				paramList.Add("IsTrackable", objUnitc.IsTrackable, objUnitc.IsTrackableIsNull);
				paramList.Add("IsAvailable", objUnitc.IsAvailable, objUnitc.IsAvailableIsNull);
				paramList.Add("IsAcknowledged", objUnitc.IsAcknowledged, objUnitc.IsAcknowledgedIsNull);
				paramList.Add("IsPrimeUnit", objUnitc.IsPrimeUnit, objUnitc.IsPrimeUnitIsNull);
				paramList.Add("IsOnSite", objUnitc.IsOnSite, objUnitc.IsOnSiteIsNull);
				paramList.Add("Disposition", objUnitc.Disposition, objUnitc.DispositionIsNull);
				paramList.Add("UnitStatus", objUnitc.UnitStatus, objUnitc.UnitStatusIsNull);
				paramList.Add("LastSysCC", objUnitc.LastSysCC, objUnitc.LastSysCCIsNull);
				paramList.Add("LastUserCC", objUnitc.LastUserCC, objUnitc.LastUserCCIsNull);
				paramList.Add("LastTrnDttm", objUnitc.LastTrnDttm, objUnitc.LastTrnDttmIsNull, DALDBType.DateTime);
				paramList.Add("AlertTm", objUnitc.AlertTm, objUnitc.AlertTmIsNull);
				paramList.Add("IncidentID", objUnitc.IncidentID, objUnitc.IncidentIDIsNull);
				paramList.Add("SBJurisID", objUnitc.SBJurisID, objUnitc.SBJurisIDIsNull);
				paramList.Add("DPJurisID", objUnitc.DPJurisID, objUnitc.DPJurisIDIsNull);
				paramList.Add("DPDttm", objUnitc.DPDttm, objUnitc.DPDttmIsNull, DALDBType.DateTime);
				paramList.Add("CFSCode", objUnitc.CFSCode, objUnitc.CFSCodeIsNull);
				paramList.Add("ShowOnStatus", objUnitc.ShowOnStatus, objUnitc.ShowOnStatusIsNull);
				paramList.Add("IsDisabled", objUnitc.IsDisabled, objUnitc.IsDisabledIsNull);
				paramList.Add("OutOfServDttm", objUnitc.OutOfServDttm, objUnitc.OutOfServDttmIsNull, DALDBType.DateTime);
				paramList.Add("ExpDttm", objUnitc.ExpDttm, objUnitc.ExpDttmIsNull, DALDBType.DateTime);
				paramList.Add("UnitVehID", objUnitc.UnitVehID, objUnitc.UnitVehIDIsNull);
				paramList.Add("VPD", objUnitc.VPD, objUnitc.VPDIsNull);
				paramList.Add("IsNewInfo", objUnitc.IsNewInfo, objUnitc.IsNewInfoIsNull);
				paramList.Add("NormalFreq", objUnitc.NormalFreq, objUnitc.NormalFreqIsNull);
				paramList.Add("CurrentFreq", objUnitc.CurrentFreq, objUnitc.CurrentFreqIsNull);
				paramList.Add("DefRoute", objUnitc.DefRoute, objUnitc.DefRouteIsNull);
				paramList.Add("CurrentRoute", objUnitc.CurrentRoute, objUnitc.CurrentRouteIsNull);
				paramList.Add("FireDistrict", objUnitc.FireDistrict, objUnitc.FireDistrictIsNull);
				paramList.Add("FireStationID", objUnitc.FireStationID, objUnitc.FireStationIDIsNull);
				paramList.Add("Battalion", objUnitc.Battalion, objUnitc.BattalionIsNull);
				paramList.Add("NfirsRptType", objUnitc.NfirsRptType, objUnitc.NfirsRptTypeIsNull);
				paramList.Add("FillForUnitID", objUnitc.FillForUnitID, objUnitc.FillForUnitIDIsNull);
				paramList.Add("FillByUnitID", objUnitc.FillByUnitID, objUnitc.FillByUnitIDIsNull);
				paramList.Add("DispSortOrder", objUnitc.DispSortOrder, objUnitc.DispSortOrderIsNull);
				paramList.Add("IsAssignment", objUnitc.IsAssignment, objUnitc.IsAssignmentIsNull);
				paramList.Add("FillInRespose", objUnitc.FillInRespose, objUnitc.FillInResposeIsNull);
				paramList.Add("CrossMan", objUnitc.CrossMan, objUnitc.CrossManIsNull);
				paramList.Add("CrossManFlag", objUnitc.CrossManFlag, objUnitc.CrossManFlagIsNull);
				paramList.Add("CrossManUnitID", objUnitc.CrossManUnitID, objUnitc.CrossManUnitIDIsNull);
				paramList.Add("AlertOK", objUnitc.AlertOK, objUnitc.AlertOKIsNull);
				paramList.Add("CreatedPFID", objUnitc.CreatedPFID, objUnitc.CreatedPFIDIsNull);
				// CreatedDttm is always the current local time at insert; whatever
				// objUnitc.CreatedDttm holds is ignored. This overload takes a type and a 0 in
				// place of a null flag.
				paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				paramList.Add("ModifiedPFID", objUnitc.ModifiedPFID, objUnitc.ModifiedPFIDIsNull);
				// ModifiedDttm reads DateTime.Now separately, so it can differ from CreatedDttm by
				// a few ticks.
				paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				paramList.Add("Custom1", objUnitc.Custom1, objUnitc.Custom1IsNull);
				paramList.Add("Custom2", objUnitc.Custom2, objUnitc.Custom2IsNull);
				paramList.Add("Agency", objUnitc.Agency, objUnitc.AgencyIsNull);
				paramList.Add("Ideal", objUnitc.Ideal, objUnitc.IdealIsNull);
				paramList.Add("MinLevel", objUnitc.MinLevel, objUnitc.MinLevelIsNull);
				paramList.Add("RunShort", objUnitc.RunShort, objUnitc.RunShortIsNull);
				paramList.Add("WDAgroup", objUnitc.WDAgroup, objUnitc.WDAgroupIsNull);
				paramList.Add("EMSAgencyID", objUnitc.EMSAgencyID, objUnitc.EMSAgencyIDIsNull);
				paramList.Add("UnitCallSign", objUnitc.UnitCallSign, objUnitc.UnitCallSignIsNull);
				paramList.Add("ApparType", objUnitc.ApparType, objUnitc.ApparTypeIsNull);
				paramList.Add("Xref1", objUnitc.Xref1, objUnitc.Xref1IsNull);
				// One call writes one row to the Unitc table from the whole list.
				objDAL.Insert("Unitc", paramList);
			}
			catch (ZENDATROException zendatroExp)
			{
				// Neither catch block handles anything; both rethrow the caught exception to the
				// caller.
				throw zendatroExp;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Rewrites every column of the row whose UnitID equals objUnitc.UnitID, using the same
		/// name, value and null-flag pairs as Insert.
		/// </summary>
		public void Update(ref DALUtil objDAL, Unitc objUnitc)
		{
			try
			{
				DALParamList paramList = new DALParamList();
				// UnitID is written back along with the other columns; it is the same value the
				// where clause matches, so the key does not change.
				paramList.Add("UnitID", objUnitc.UnitID, objUnitc.UnitIDIsNull);
				paramList.Add("JurisID", objUnitc.JurisID, objUnitc.JurisIDIsNull);
				paramList.Add("UnitType", objUnitc.UnitType, objUnitc.UnitTypeIsNull);
				paramList.Add("UnitRef", objUnitc.UnitRef, objUnitc.UnitRefIsNull);
				paramList.Add("IsActive", objUnitc.IsActive, objUnitc.IsActiveIsNull);
				paramList.Add("InActiveDttm", objUnitc.InActiveDttm, objUnitc.InActiveDttmIsNull, DALDBType.DateTime);
				paramList.Add("Off1PFID", objUnitc.Off1PFID, objUnitc.Off1PFIDIsNull);
				paramList.Add("Off2PFID", objUnitc.Off2PFID, objUnitc.Off2PFIDIsNull);
				paramList.Add("PatrolArea", objUnitc.PatrolArea, objUnitc.PatrolAreaIsNull);
				paramList.Add("ProductID", objUnitc.ProductID, objUnitc.ProductIDIsNull);
				paramList.Add("MPCStatus", objUnitc.MPCStatus, objUnitc.MPCStatusIsNull);
				paramList.Add("IsOnCall", objUnitc.IsOnCall, objUnitc.IsOnCallIsNull);
				paramList.Add("Cmt", objUnitc.Cmt, objUnitc.CmtIsNull);
				paramList.Add("OnCallOffID", objUnitc.OnCallOffID, objUnitc.OnCallOffIDIsNull);
				paramList.Add("CurrentLoc", objUnitc.CurrentLoc, objUnitc.CurrentLocIsNull);
				paramList.Add("IsTrackable", objUnitc.IsTrackable, objUnitc.IsTrackableIsNull);
				paramList.Add("IsAvailable", objUnitc.IsAvailable, objUnitc.IsAvailableIsNull);
				paramList.Add("IsAcknowledged", objUnitc.IsAcknowledged, objUnitc.IsAcknowledgedIsNull);
				paramList.Add("IsPrimeUnit", objUnitc.IsPrimeUnit, objUnitc.IsPrimeUnitIsNull);
				paramList.Add("IsOnSite", objUnitc.IsOnSite, objUnitc.IsOnSiteIsNull);
				paramList.Add("Disposition", objUnitc.Disposition, objUnitc.DispositionIsNull);
				paramList.Add("UnitStatus", objUnitc.UnitStatus, objUnitc.UnitStatusIsNull);
				paramList.Add("LastSysCC", objUnitc.LastSysCC, objUnitc.LastSysCCIsNull);
				paramList.Add("LastUserCC", objUnitc.LastUserCC, objUnitc.LastUserCCIsNull);
				paramList.Add("LastTrnDttm", objUnitc.LastTrnDttm, objUnitc.LastTrnDttmIsNull, DALDBType.DateTime);
				paramList.Add("AlertTm", objUnitc.AlertTm, objUnitc.AlertTmIsNull);
				paramList.Add("IncidentID", objUnitc.IncidentID, objUnitc.IncidentIDIsNull);
				paramList.Add("SBJurisID", objUnitc.SBJurisID, objUnitc.SBJurisIDIsNull);
				paramList.Add("DPJurisID", objUnitc.DPJurisID, objUnitc.DPJurisIDIsNull);
				paramList.Add("DPDttm", objUnitc.DPDttm, objUnitc.DPDttmIsNull, DALDBType.DateTime);
				paramList.Add("CFSCode", objUnitc.CFSCode, objUnitc.CFSCodeIsNull);
				paramList.Add("ShowOnStatus", objUnitc.ShowOnStatus, objUnitc.ShowOnStatusIsNull);
				paramList.Add("IsDisabled", objUnitc.IsDisabled, objUnitc.IsDisabledIsNull);
				paramList.Add("OutOfServDttm", objUnitc.OutOfServDttm, objUnitc.OutOfServDttmIsNull, DALDBType.DateTime);
				paramList.Add("ExpDttm", objUnitc.ExpDttm, objUnitc.ExpDttmIsNull, DALDBType.DateTime);
				paramList.Add("UnitVehID", objUnitc.UnitVehID, objUnitc.UnitVehIDIsNull);
				paramList.Add("VPD", objUnitc.VPD, objUnitc.VPDIsNull);
				paramList.Add("IsNewInfo", objUnitc.IsNewInfo, objUnitc.IsNewInfoIsNull);
				paramList.Add("NormalFreq", objUnitc.NormalFreq, objUnitc.NormalFreqIsNull);
				paramList.Add("CurrentFreq", objUnitc.CurrentFreq, objUnitc.CurrentFreqIsNull);
				paramList.Add("DefRoute", objUnitc.DefRoute, objUnitc.DefRouteIsNull);
				paramList.Add("CurrentRoute", objUnitc.CurrentRoute, objUnitc.CurrentRouteIsNull);
				paramList.Add("FireDistrict", objUnitc.FireDistrict, objUnitc.FireDistrictIsNull);
				paramList.Add("FireStationID", objUnitc.FireStationID, objUnitc.FireStationIDIsNull);
				paramList.Add("Battalion", objUnitc.Battalion, objUnitc.BattalionIsNull);
				paramList.Add("NfirsRptType", objUnitc.NfirsRptType, objUnitc.NfirsRptTypeIsNull);
				paramList.Add("FillForUnitID", objUnitc.FillForUnitID, objUnitc.FillForUnitIDIsNull);
				paramList.Add("FillByUnitID", objUnitc.FillByUnitID, objUnitc.FillByUnitIDIsNull);
				paramList.Add("DispSortOrder", objUnitc.DispSortOrder, objUnitc.DispSortOrderIsNull);
				paramList.Add("IsAssignment", objUnitc.IsAssignment, objUnitc.IsAssignmentIsNull);
				paramList.Add("FillInRespose", objUnitc.FillInRespose, objUnitc.FillInResposeIsNull);
				paramList.Add("CrossMan", objUnitc.CrossMan, objUnitc.CrossManIsNull);
				paramList.Add("CrossManFlag", objUnitc.CrossManFlag, objUnitc.CrossManFlagIsNull);
				paramList.Add("CrossManUnitID", objUnitc.CrossManUnitID, objUnitc.CrossManUnitIDIsNull);
				paramList.Add("AlertOK", objUnitc.AlertOK, objUnitc.AlertOKIsNull);
				// CreatedPFID and CreatedDttm are left out of the list, so an update keeps the
				// creation stamp written by Insert.
				paramList.Add("ModifiedPFID", objUnitc.ModifiedPFID, objUnitc.ModifiedPFIDIsNull);
				// The modified time is always the current local time, not the object's
				// ModifiedDttm.
				paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				paramList.Add("Custom1", objUnitc.Custom1, objUnitc.Custom1IsNull);
				paramList.Add("Custom2", objUnitc.Custom2, objUnitc.Custom2IsNull);
				paramList.Add("Agency", objUnitc.Agency, objUnitc.AgencyIsNull);
				paramList.Add("Ideal", objUnitc.Ideal, objUnitc.IdealIsNull);
				paramList.Add("MinLevel", objUnitc.MinLevel, objUnitc.MinLevelIsNull);
				paramList.Add("RunShort", objUnitc.RunShort, objUnitc.RunShortIsNull);
				paramList.Add("WDAgroup", objUnitc.WDAgroup, objUnitc.WDAgroupIsNull);
				paramList.Add("EMSAgencyID", objUnitc.EMSAgencyID, objUnitc.EMSAgencyIDIsNull);
				paramList.Add("UnitCallSign", objUnitc.UnitCallSign, objUnitc.UnitCallSignIsNull);
				paramList.Add("ApparType", objUnitc.ApparType, objUnitc.ApparTypeIsNull);
				paramList.Add("Xref1", objUnitc.Xref1, objUnitc.Xref1IsNull);

				DALWhereList whereList = new DALWhereList();
				// The match is on UnitID alone; the other columns play no part in finding the row.
				whereList.Add("UnitID", Operator.EQ, objUnitc.UnitID);
				objDAL.Update("Unitc", paramList, whereList);
			}
			catch (ZENDATROException zendatroExp)
			{
				throw zendatroExp;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Removes the Unitc rows whose UnitID equals the given value, through the caller's
		/// DALUtil.
		/// </summary>
		public void Delete(ref DALUtil objDAL, Int64 UnitID)
		{
			try
			{
				DALWhereList whereList = new DALWhereList();
				whereList.Add("UnitID", Operator.EQ, UnitID);
				objDAL.Delete("Unitc", whereList);
			}
			catch (ZENDATROException zendatroExp)
			{
				throw zendatroExp;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Loads one unit by UnitID. It returns a filled Unitc, or null when the reader is null or
		/// returns no row.
		/// </summary>
		public Unitc Select(Int64 UnitID)
		{
			// The order of this list is the contract for the ordinal reads below: UnitID is column
			// 0, CreatedDttm is 56 and Xref1 is 69. Inserting or moving a name shifts every later
			// index.
			string strFieldList = "UnitID, JurisID, UnitType, UnitRef, IsActive, InActiveDttm, Off1PFID, Off2PFID, PatrolArea, ProductID, MPCStatus, IsOnCall, Cmt, OnCallOffID, CurrentLoc, IsTrackable, IsAvailable, IsAcknowledged, IsPrimeUnit, IsOnSite, Disposition, UnitStatus, LastSysCC, LastUserCC, LastTrnDttm, AlertTm, IncidentID, SBJurisID, DPJurisID, DPDttm, CFSCode, ShowOnStatus, IsDisabled, OutOfServDttm, ExpDttm, UnitVehID, VPD, IsNewInfo, NormalFreq, CurrentFreq, DefRoute, CurrentRoute, FireDistrict, FireStationID, Battalion, NfirsRptType, FillForUnitID, FillByUnitID, DispSortOrder, IsAssignment, FillInRespose, CrossMan, CrossManFlag, CrossManUnitID, AlertOK, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, Agency, Ideal, MinLevel, RunShort, WDAgroup, EMSAgencyID, UnitCallSign, ApparType, Xref1";

			IDataReader currentDataReader = null;
			Unitc objUnitc = null;
			try
			{
				// A new DALUtil is created here rather than taken from the caller, so this read
				// does not go through the DALUtil used by Insert, Update or Delete.
				DALUtil objDAL = new DALUtil();
				DALWhereList whereList = new DALWhereList();
				whereList.Add("UnitID", Operator.EQ, UnitID);

				currentDataReader = objDAL.GetCursor("Unitc", strFieldList, whereList);
		
				// Only the first row is read. Because UnitID is the key the other methods match
				// on, a lookup by it is treated as giving a single row.
				if (currentDataReader != null && currentDataReader.Read())
				{
					// A Unitc is created only when a row exists; columns that are DB null are
					// skipped, leaving those properties as the new object sets them.
					objUnitc = new Unitc();
							
					// Every read checks IsDBNull first, because the typed getters cannot return a
					// null.
					if (!currentDataReader.IsDBNull(0))
					{
						objUnitc.UnitID = currentDataReader.GetInt64(0);
					}
				
					if (!currentDataReader.IsDBNull(1))
					{
						// The getter must fit the column's stored type: JurisID uses GetInt32,
						// UnitID GetInt64, and a type that does not fit makes the reader throw.
						objUnitc.JurisID = currentDataReader.GetInt32(1);
					}
				
					if (!currentDataReader.IsDBNull(2))
					{
						objUnitc.UnitType = currentDataReader.GetString(2);
					}
				
					if (!currentDataReader.IsDBNull(3))
					{
						objUnitc.UnitRef = currentDataReader.GetString(3);
					}
				
					if (!currentDataReader.IsDBNull(4))
					{
						// Flag-like columns such as IsActive are read as 16-bit integers, not as
						// booleans.
						objUnitc.IsActive = currentDataReader.GetInt16(4);
					}
				
					if (!currentDataReader.IsDBNull(5))
					{
						objUnitc.InActiveDttm = currentDataReader.GetDateTime(5);
					}
				
					if (!currentDataReader.IsDBNull(6))
					{
						objUnitc.Off1PFID = currentDataReader.GetInt64(6);
					}
				
					if (!currentDataReader.IsDBNull(7))
					{
						objUnitc.Off2PFID = currentDataReader.GetInt64(7);
					}
				
					if (!currentDataReader.IsDBNull(8))
					{
						objUnitc.PatrolArea = currentDataReader.GetString(8);
					}
				
					if (!currentDataReader.IsDBNull(9))
					{
						objUnitc.ProductID = currentDataReader.GetInt16(9);
					}
				
					if (!currentDataReader.IsDBNull(10))
					{
						objUnitc.MPCStatus = currentDataReader.GetInt16(10);
					}
				
					if (!currentDataReader.IsDBNull(11))
					{
						objUnitc.IsOnCall = currentDataReader.GetInt16(11);
					}
				
					if (!currentDataReader.IsDBNull(12))
					{
						objUnitc.Cmt = currentDataReader.GetString(12);
					}
				
					if (!currentDataReader.IsDBNull(13))
					{
						objUnitc.OnCallOffID = currentDataReader.GetInt64(13);
					}
				
					if (!currentDataReader.IsDBNull(14))
					{
						objUnitc.CurrentLoc = currentDataReader.GetString(14);
					}
				
					if (!currentDataReader.IsDBNull(15))
					{
						objUnitc.IsTrackable = currentDataReader.GetInt16(15);
					}
				
					if (!currentDataReader.IsDBNull(16))
					{
						objUnitc.IsAvailable = currentDataReader.GetInt16(16);
					}
				
					if (!currentDataReader.IsDBNull(17))
					{
						objUnitc.IsAcknowledged = currentDataReader.GetInt16(17);
					}
				
					if (!currentDataReader.IsDBNull(18))
					{
						objUnitc.IsPrimeUnit = currentDataReader.GetInt16(18);
					}
				
					if (!currentDataReader.IsDBNull(19))
					{
						objUnitc.IsOnSite = currentDataReader.GetInt16(19);
					}
				
					if (!currentDataReader.IsDBNull(20))
					{
						objUnitc.Disposition = currentDataReader.GetString(20);
					}
				
					if (!currentDataReader.IsDBNull(21))
					{
						objUnitc.UnitStatus = currentDataReader.GetInt16(21);
					}
				
					if (!currentDataReader.IsDBNull(22))
					{
						// LastSysCC is read as a number while the next column, LastUserCC, is read
						// as a string.
						objUnitc.LastSysCC = currentDataReader.GetInt16(22);
					}
				
					if (!currentDataReader.IsDBNull(23))
					{
						objUnitc.LastUserCC = currentDataReader.GetString(23);
					}
				
					if (!currentDataReader.IsDBNull(24))
					{
						objUnitc.LastTrnDttm = currentDataReader.GetDateTime(24);
					}
				
					if (!currentDataReader.IsDBNull(25))
					{
						// AlertTm is read as Int16, not as a date, unlike the Dttm columns.
						objUnitc.AlertTm = currentDataReader.GetInt16(25);
					}
				
					if (!currentDataReader.IsDBNull(26))
					{
						objUnitc.IncidentID = currentDataReader.GetInt64(26);
					}
				
					if (!currentDataReader.IsDBNull(27))
					{
						objUnitc.SBJurisID = currentDataReader.GetInt32(27);
					}
				
					if (!currentDataReader.IsDBNull(28))
					{
						objUnitc.DPJurisID = currentDataReader.GetInt32(28);
					}
				
					if (!currentDataReader.IsDBNull(29))
					{
						objUnitc.DPDttm = currentDataReader.GetDateTime(29);
					}
				
					if (!currentDataReader.IsDBNull(30))
					{
						objUnitc.CFSCode = currentDataReader.GetString(30);
					}
				
					if (!currentDataReader.IsDBNull(31))
					{
						objUnitc.ShowOnStatus = currentDataReader.GetInt16(31);
					}
				
					if (!currentDataReader.IsDBNull(32))
					{
						objUnitc.IsDisabled = currentDataReader.GetInt16(32);
					}
				
					if (!currentDataReader.IsDBNull(33))
					{
						objUnitc.OutOfServDttm = currentDataReader.GetDateTime(33);
					}
				
					if (!currentDataReader.IsDBNull(34))
					{
						objUnitc.ExpDttm = currentDataReader.GetDateTime(34);
					}
				
					if (!currentDataReader.IsDBNull(35))
					{
						objUnitc.UnitVehID = currentDataReader.GetInt64(35);
					}
				
					if (!currentDataReader.IsDBNull(36))
					{
						objUnitc.VPD = currentDataReader.GetString(36);
					}
				
					if (!currentDataReader.IsDBNull(37))
					{
						objUnitc.IsNewInfo = currentDataReader.GetInt16(37);
					}
				
					if (!currentDataReader.IsDBNull(38))
					{
						objUnitc.NormalFreq = currentDataReader.GetString(38);
					}
				
					if (!currentDataReader.IsDBNull(39))
					{
						objUnitc.CurrentFreq = currentDataReader.GetString(39);
					}
				
					if (!currentDataReader.IsDBNull(40))
					{
						objUnitc.DefRoute = currentDataReader.GetString(40);
					}
				
					if (!currentDataReader.IsDBNull(41))
					{
						objUnitc.CurrentRoute = currentDataReader.GetString(41);
					}
				
					if (!currentDataReader.IsDBNull(42))
					{
						objUnitc.FireDistrict = currentDataReader.GetString(42);
					}
				
					if (!currentDataReader.IsDBNull(43))
					{
						objUnitc.FireStationID = currentDataReader.GetInt64(43);
					}
				
					if (!currentDataReader.IsDBNull(44))
					{
						objUnitc.Battalion = currentDataReader.GetString(44);
					}
				
					if (!currentDataReader.IsDBNull(45))
					{
						objUnitc.NfirsRptType = currentDataReader.GetString(45);
					}
				
					if (!currentDataReader.IsDBNull(46))
					{
						objUnitc.FillForUnitID = currentDataReader.GetInt64(46);
					}
				
					if (!currentDataReader.IsDBNull(47))
					{
						objUnitc.FillByUnitID = currentDataReader.GetInt64(47);
					}
				
					if (!currentDataReader.IsDBNull(48))
					{
						objUnitc.DispSortOrder = currentDataReader.GetInt16(48);
					}
				
					if (!currentDataReader.IsDBNull(49))
					{
						objUnitc.IsAssignment = currentDataReader.GetInt16(49);
					}
				
					if (!currentDataReader.IsDBNull(50))
					{
						objUnitc.FillInRespose = currentDataReader.GetString(50);
					}
				
					if (!currentDataReader.IsDBNull(51))
					{
						objUnitc.CrossMan = currentDataReader.GetString(51);
					}
				
					if (!currentDataReader.IsDBNull(52))
					{
						objUnitc.CrossManFlag = currentDataReader.GetString(52);
					}
				
					if (!currentDataReader.IsDBNull(53))
					{
						objUnitc.CrossManUnitID = currentDataReader.GetInt64(53);
					}
				
					if (!currentDataReader.IsDBNull(54))
					{
						objUnitc.AlertOK = currentDataReader.GetInt16(54);
					}
				
					if (!currentDataReader.IsDBNull(55))
					{
						objUnitc.CreatedPFID = currentDataReader.GetInt64(55);
					}
				
					if (!currentDataReader.IsDBNull(56))
					{
						// Index 56 is CreatedDttm: the 57th name in the field list, counting from
						// 0.
						objUnitc.CreatedDttm = currentDataReader.GetDateTime(56);
					}
				
					if (!currentDataReader.IsDBNull(57))
					{
						objUnitc.ModifiedPFID = currentDataReader.GetInt64(57);
					}
				
					if (!currentDataReader.IsDBNull(58))
					{
						objUnitc.ModifiedDttm = currentDataReader.GetDateTime(58);
					}
				
					if (!currentDataReader.IsDBNull(59))
					{
						objUnitc.Custom1 = currentDataReader.GetString(59);
					}
				
					if (!currentDataReader.IsDBNull(60))
					{
						objUnitc.Custom2 = currentDataReader.GetString(60);
					}
				
					if (!currentDataReader.IsDBNull(61))
					{
						objUnitc.Agency = currentDataReader.GetString(61);
					}
				
					if (!currentDataReader.IsDBNull(62))
					{
						// Ideal, MinLevel and RunShort are read as 32-bit integers.
						objUnitc.Ideal = currentDataReader.GetInt32(62);
					}
				
					if (!currentDataReader.IsDBNull(63))
					{
						objUnitc.MinLevel = currentDataReader.GetInt32(63);
					}
				
					if (!currentDataReader.IsDBNull(64))
					{
						objUnitc.RunShort = currentDataReader.GetInt32(64);
					}
				
					if (!currentDataReader.IsDBNull(65))
					{
						objUnitc.WDAgroup = currentDataReader.GetString(65);
					}
				
					if (!currentDataReader.IsDBNull(66))
					{
						objUnitc.EMSAgencyID = currentDataReader.GetInt64(66);
					}
				
					if (!currentDataReader.IsDBNull(67))
					{
						objUnitc.UnitCallSign = currentDataReader.GetString(67);
					}
				
					if (!currentDataReader.IsDBNull(68))
					{
						objUnitc.ApparType = currentDataReader.GetString(68);
					}
				
					if (!currentDataReader.IsDBNull(69))
					{
						// Index 69 is the last name in the field list, so the list and these reads
						// both hold 70 columns.
						objUnitc.Xref1 = currentDataReader.GetString(69);
					}
				}

				// The reader is closed here only when objDAL.UseGlobalConnection is true.
				if (objDAL.UseGlobalConnection)					
				{
					if (!currentDataReader.IsClosed)
					{
						currentDataReader.Close();
					}
				}
			}
			catch (ZENDATROException zendatroExp)
			{
				throw zendatroExp;
			}
			catch (Exception e)
			{
				throw e;
			}

			// Callers must check for null, which means no matching row was read.
			return objUnitc;
		}
		/// <summary>
		/// Builds a pick list of the active units in one jurisdiction. The unit ID becomes the code
		/// and UnitRef the description.
		/// </summary>
		public CodedList GetUnitRefList(int iJurisID)
		{
			// This method also uses its own DALUtil rather than one passed in.
			DALUtil objDAL = new DALUtil();
			IDataReader currentDataReader = null;
			CodedList listCode = new CodedList();
			Coded objCoded = null;
			
			string strSQL = "";

			try
			{
                // The jurisdiction is appended as the text of an int, so only digits and a minus
                // sign can appear. For iJurisID = 7 the query ends with "JurisID = 7". Only rows
                // with IsActive = 1 are returned.
                strSQL = "Select UnitID ,UnitRef  FROM  Unitc where IsActive = 1 and JurisID = " + iJurisID.ToString();

                // This GetCursor overload takes a full SQL statement instead of a table name,
                // field list and where list.
                currentDataReader = objDAL.GetCursor(strSQL);
				if (currentDataReader != null)
				{
					// Rows are added in the order the database returns them, since the query has
					// no ORDER BY.
					while (currentDataReader.Read())
					{
						// A new Coded is created for each row, so entries in the list never share
						// an object.
						objCoded = new Coded();
						if (DALUtil.IsValueNull(currentDataReader.GetValue(0)))
						{
							// The 64-bit UnitID is stored as decimal text; a UnitID of 1042 gives
							// a CodeValue of "1042".
							objCoded.CodeValue = (currentDataReader.GetInt64(0)).ToString();
						}
                        // Column 1 is UnitRef, the second name in the SELECT, and becomes the
                        // entry's Description.
                        if (DALUtil.IsValueNull(currentDataReader.GetValue(1)))
                        {
                            objCoded.Description = currentDataReader.GetString(1);
                        }
						
						// Each row read adds exactly one entry, whichever of its two fields were
						// assigned.
						listCode.Add(objCoded);
					}					
				}

				// The same closing rule as Select: the reader is closed here only when
				// UseGlobalConnection is true.
				if (objDAL.UseGlobalConnection)
				{
					if (!currentDataReader.IsClosed)
					{
						currentDataReader.Close();
					}
				}
			}
			catch (Exception exp)
			{
				// Any exception is rethrown to the caller; nothing is caught and swallowed here.
				throw exp;
			}
			finally
			{
				objCoded = null;
			}

			// A query that finds no active units returns an empty CodedList, not null.
			return listCode;
		}
	}
}
