/*
 * Turns objects received from the remote inspection web service into inspection domain objects.
 * There is one static ConvertToDomain overload per building system, fee, attachment and permit
 * type, and the compiler picks the overload from the argument's service type. Each overload
 * returns null for a null argument; otherwise it builds a new domain object and copies values
 * across field by field, mostly under the same names. Any exception raised while copying is logged
 * through ZENDATROLog.Error and becomes a null result, so callers get the same null for missing
 * input and for a failed conversion. Most overloads also set IsDeviceDB to 0, and no state is kept
 * between calls, so they can run in any order.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using WSInsLockbox = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsLockbox;
using WSInsAtrium = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAtrium;
using WSInsUtility = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsUtility;
using WSInsAlarm = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAlarm;
using WSInsHood = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHood;
using WSInsSprinkler = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsSprinkler;
using WSInsFirepump = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFirepump;
using WSInsStandpipe = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsStandpipe;
using WSInsOther = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOther;
using WSInsGenerator = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsGenerator;
using WSInsFee = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFee;
using WSInsFeeTrigger = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFeeTrigger;
using WSInsPermit = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermit;
using WSInsPermitDtl = RemoteInspection.WSInterface.Android.phone.elnevex.com.InsPermitDtl;
using WSTxtAtachment = RemoteInspection.WSInterface.Android.phone.elnevex.com.TxtAttach;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.WSInterface
{
	public partial class WSObjectExchangeMgr
	{
		/// <summary>
		/// Copies a service lockbox record into a new domain InsLockbox. It returns null when the
		/// input is null or when any property copy throws.
		/// </summary>
		public static InsLockbox ConvertToDomain(WSInsLockbox objWSInsLockbox)
		{
			// A null input returns null straight away, before the try block, so nothing is logged
			// for it. Callers that pass an optional nested record get null back without an error
			// entry.
			if (objWSInsLockbox == null)
			{
				return null;
			}
			// The try block covers every assignment, so an exception from any single property
			// setter or getter discards the partly filled object instead of returning it.
			try
			{
				InsLockbox insLockbox = new InsLockbox();
				insLockbox.InsLockboxID = objWSInsLockbox.InsLockboxID;
				insLockbox.RegID = objWSInsLockbox.RegID;
				insLockbox.JurisID = objWSInsLockbox.JurisID;
				insLockbox.SeqNo = objWSInsLockbox.SeqNo;
				insLockbox.LockBox = objWSInsLockbox.LockBox;
				insLockbox.CreatedPFID = objWSInsLockbox.CreatedPFID;
				insLockbox.CreatedDttm = objWSInsLockbox.CreatedDttm;
				insLockbox.ModifiedPFID = objWSInsLockbox.ModifiedPFID;
				insLockbox.ModifiedDttm = objWSInsLockbox.ModifiedDttm;
				insLockbox.Custom1 = objWSInsLockbox.Custom1;
				insLockbox.Custom2 = objWSInsLockbox.Custom2;

				// These equipment details (manufacturer, alarm flag, install date, serial number
				// and type) are passed through unchanged, with no lookup or validation.
				insLockbox.Manufacturer = objWSInsLockbox.Manufacturer;
				insLockbox.ManufacturerDesc = objWSInsLockbox.ManufacturerDesc;
				insLockbox.IsAlarmed = objWSInsLockbox.IsAlarmed;
				insLockbox.InstalledDttm = objWSInsLockbox.InstalledDttm;
				insLockbox.SerialNbr = objWSInsLockbox.SerialNbr;
				insLockbox.LockBoxType = objWSInsLockbox.LockBoxType;

				insLockbox.LockBox = objWSInsLockbox.LockBox;
				// IsDeviceDB is not read from the service object; the converter sets it to 0 on
				// every lockbox it returns.
				insLockbox.IsDeviceDB = 0;

				return insLockbox;
			}
			catch (Exception ex)
			{
				// The exception is logged rather than rethrown, so one bad record makes this call
				// return null without stopping the caller's loop or sync.
				ZENDATROLog.Error(ex);
				return null;
			}

		}



		/// <summary>
		/// Copies a service atrium record into a new domain InsAtrium; a null input or a failure
		/// while copying both give null.
		/// </summary>
		public static InsAtrium ConvertToDomain(WSInsAtrium objWSInsAtrium)
		{
			if (objWSInsAtrium == null)
			{
				return null;
			}
			try
			{
				InsAtrium insAtrium = new InsAtrium();
				insAtrium.AtriumID = objWSInsAtrium.AtriumID;
				insAtrium.RegID = objWSInsAtrium.RegID;
				insAtrium.JurisID = objWSInsAtrium.JurisID;
				insAtrium.SeqNo = objWSInsAtrium.SeqNo;
				// The property is spelled AtriumLoction on both the service and domain types, so
				// the names match and the value is copied as is.
				insAtrium.AtriumLoction = objWSInsAtrium.AtriumLoction;
				insAtrium.Comments = objWSInsAtrium.Comments;
				insAtrium.CreatedPFID = objWSInsAtrium.CreatedPFID;
				insAtrium.CreatedDttm = objWSInsAtrium.CreatedDttm;
				insAtrium.ModifiedPFID = objWSInsAtrium.ModifiedPFID;
				insAtrium.ModifiedDttm = objWSInsAtrium.ModifiedDttm;
				insAtrium.Custom1 = objWSInsAtrium.Custom1;
				insAtrium.Custom2 = objWSInsAtrium.Custom2;
				// This is the only value not taken from the input; it is fixed at 0 for each
				// converted atrium.
				insAtrium.IsDeviceDB = 0;

				return insAtrium;
			}
			catch (Exception ex)
			{
				// Same handling as the other overloads: log the exception and hand back null
				// instead of a partial InsAtrium.
				ZENDATROLog.Error(ex);
				return null;
			}

		}



		/// <summary>
		/// Copies a service utility record into a new domain InsUtility, following the same
		/// null-in, null-out and log-on-failure pattern.
		/// </summary>
		public static InsUtility ConvertToDomain(WSInsUtility objWSInsUtility)
		{
			if (objWSInsUtility == null)
			{
				return null;
			}
			try
			{
				InsUtility insUtility = new InsUtility();
				insUtility.UtilityID = objWSInsUtility.UtilityID;
				insUtility.RegID = objWSInsUtility.RegID;
				insUtility.JurisID = objWSInsUtility.JurisID;
				insUtility.SeqNo = objWSInsUtility.SeqNo;
				// UtilityType and CompanyID are codes; their display texts arrive separately as
				// TypeDescr and SCompanyDescr further down. Both the codes and the descriptions
				// are copied, and neither is derived from the other.
				insUtility.UtilityType = objWSInsUtility.UtilityType;
				insUtility.CompanyID = objWSInsUtility.CompanyID;
				insUtility.Comments = objWSInsUtility.Comments;
				insUtility.CreatedPFID = objWSInsUtility.CreatedPFID;
				insUtility.CreatedDttm = objWSInsUtility.CreatedDttm;
				insUtility.ModifiedPFID = objWSInsUtility.ModifiedPFID;
				insUtility.ModifiedDttm = objWSInsUtility.ModifiedDttm;
				insUtility.Custom1 = objWSInsUtility.Custom1;
				insUtility.Custom2 = objWSInsUtility.Custom2;
				insUtility.TypeDescr = objWSInsUtility.TypeDescr;
				insUtility.SCompanyDescr = objWSInsUtility.SCompanyDescr;
				// Fixed at 0 for each converted utility rather than copied from the service
				// object.
				insUtility.IsDeviceDB = 0;

				return insUtility;
			}
			catch (Exception ex)
			{
				// A failure while copying is logged and turns into a null return.
				ZENDATROLog.Error(ex);
				return null;
			}

		}


		/// <summary>
		/// Copies a service alarm system record into a new domain InsAlarm, including its
		/// inspection schedule and deletion flag.
		/// </summary>
		public static InsAlarm ConvertToDomain(WSInsAlarm objWSInsAlarm)
		{
			if (objWSInsAlarm == null)
			{
				return null;
			}
			try
			{
				InsAlarm insAlarm = new InsAlarm();
				insAlarm.AlarmID = objWSInsAlarm.AlarmID;
				insAlarm.RegID = objWSInsAlarm.RegID;
				insAlarm.JurisID = objWSInsAlarm.JurisID;
				insAlarm.SeqNo = objWSInsAlarm.SeqNo;
				// AlarmType, SuperType and CompanyID are copied as codes. Their matching texts
				// (TypeDescr, STypeDescr, ACompanyDescr) are copied further down, with no lookup
				// done here.
				insAlarm.AlarmType = objWSInsAlarm.AlarmType;
				insAlarm.SuperType = objWSInsAlarm.SuperType;
				insAlarm.CompanyID = objWSInsAlarm.CompanyID;
				insAlarm.MainPanel = objWSInsAlarm.MainPanel;
				insAlarm.IsAnnuc = objWSInsAlarm.IsAnnuc;
				insAlarm.AnnucLocation = objWSInsAlarm.AnnucLocation;
				insAlarm.CoverageArea = objWSInsAlarm.CoverageArea;
				// LastTestDttm records a test date and is kept apart from the LastInsDttm and
				// NextInsDttm inspection dates copied later.
				insAlarm.LastTestDttm = objWSInsAlarm.LastTestDttm;
				insAlarm.CreatedPFID = objWSInsAlarm.CreatedPFID;
				insAlarm.CreatedDttm = objWSInsAlarm.CreatedDttm;
				insAlarm.ModifiedPFID = objWSInsAlarm.ModifiedPFID;
				insAlarm.ModifiedDttm = objWSInsAlarm.ModifiedDttm;
				insAlarm.Custom1 = objWSInsAlarm.Custom1;
				insAlarm.Custom2 = objWSInsAlarm.Custom2;
				insAlarm.Comments = objWSInsAlarm.Comments;
				insAlarm.TypeDescr = objWSInsAlarm.TypeDescr;
				insAlarm.ACompanyDescr = objWSInsAlarm.ACompanyDescr;
				insAlarm.STypeDescr = objWSInsAlarm.STypeDescr;
				insAlarm.Annuc = objWSInsAlarm.Annuc;
				// The schedule fields (last and next inspection dates, whether an inspection is
				// required, cycle and base month) are copied verbatim. Nothing here recalculates
				// NextInsDttm from InsCycle and BaseMonth, so the result matches whatever the
				// service sent.
				insAlarm.LastInsDttm = objWSInsAlarm.LastInsDttm;
				insAlarm.NextInsDttm = objWSInsAlarm.NextInsDttm;
				insAlarm.IsInsReq = objWSInsAlarm.IsInsReq;
				// IsDeleted is passed through, so soft-deleted alarms still come back as objects;
				// filtering them out is up to the caller.
				insAlarm.IsDeleted = objWSInsAlarm.IsDeleted;
				// Set here, in the middle of the copies, to the fixed value 0 rather than taken
				// from the input.
				insAlarm.IsDeviceDB = 0;
				insAlarm.InsCycle = objWSInsAlarm.InsCycle;
				insAlarm.BaseMonth = objWSInsAlarm.BaseMonth;
				insAlarm.IsTestRecords = objWSInsAlarm.IsTestRecords;
				return insAlarm;
			}
			catch (Exception ex)
			{
				// Logs the exception and returns null; the caller cannot tell this apart from a
				// null argument.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service kitchen hood record into a new domain InsHood, including its test date,
		/// location, company and inspection schedule.
		/// </summary>
		public static InsHood ConvertToDomain(WSInsHood objWSInsHood)
		{
			if (objWSInsHood == null)
			{
				return null;
			}
			try
			{
				InsHood insHood = new InsHood();
				insHood.HoodID = objWSInsHood.HoodID;
				insHood.RegID = objWSInsHood.RegID;
				insHood.JurisID = objWSInsHood.JurisID;
				insHood.SeqNo = objWSInsHood.SeqNo;
				// HoodType and CompanyID are codes, and their texts arrive as TypeDescr and
				// CompanyDescr further down; both the codes and the texts are copied.
				insHood.HoodType = objWSInsHood.HoodType;
				insHood.TestDttm = objWSInsHood.TestDttm;
				insHood.HoodLocation = objWSInsHood.HoodLocation;
				insHood.CompanyID = objWSInsHood.CompanyID;
				insHood.Comments = objWSInsHood.Comments;
				insHood.CreatedPFID = objWSInsHood.CreatedPFID;
				insHood.CreatedDttm = objWSInsHood.CreatedDttm;
				insHood.ModifiedPFID = objWSInsHood.ModifiedPFID;
				insHood.ModifiedDttm = objWSInsHood.ModifiedDttm;
				insHood.Custom1 = objWSInsHood.Custom1;
				insHood.Custom2 = objWSInsHood.Custom2;
				insHood.TypeDescr = objWSInsHood.TypeDescr;
				insHood.CompanyDescr = objWSInsHood.CompanyDescr;
				// Schedule values are copied unchanged. OtherMonth sits next to BaseMonth and is
				// copied as is, with no check on how the two relate.
				insHood.LastInsDttm = objWSInsHood.LastInsDttm;
				insHood.NextInsDttm = objWSInsHood.NextInsDttm;
				insHood.IsInsReq = objWSInsHood.IsInsReq;
				insHood.IsDeleted = objWSInsHood.IsDeleted;
				insHood.InsCycle = objWSInsHood.InsCycle;
				insHood.BaseMonth = objWSInsHood.BaseMonth;
				insHood.OtherMonth = objWSInsHood.OtherMonth;
				insHood.IsTestRecords = objWSInsHood.IsTestRecords;
				return insHood;
			}
			catch (Exception ex)
			{
				// Any failure while copying is logged and null is returned instead of the
				// half-built InsHood.
				ZENDATROLog.Error(ex);
				return null;
			}

		}


		/// <summary>
		/// Copies a service sprinkler system record into a new domain InsSprinkler, including its
		/// test dates, location details and inspection schedule.
		/// </summary>
		public static InsSprinkler ConvertToDomain(WSInsSprinkler objWSInsSprinkler)
		{
			if (objWSInsSprinkler == null)
			{
				return null;
			}
			try
			{
				InsSprinkler insSprinkler = new InsSprinkler();
				insSprinkler.SprinklerID = objWSInsSprinkler.SprinklerID;
				insSprinkler.RegID = objWSInsSprinkler.RegID;
				insSprinkler.JurisID = objWSInsSprinkler.JurisID;
				insSprinkler.SeqNo = objWSInsSprinkler.SeqNo;
				insSprinkler.SprinkType = objWSInsSprinkler.SprinkType;
				insSprinkler.IsBackflow = objWSInsSprinkler.IsBackflow;
				insSprinkler.DFCLocation = objWSInsSprinkler.DFCLocation;
				insSprinkler.AreaProt = objWSInsSprinkler.AreaProt;
				insSprinkler.ValveLocation = objWSInsSprinkler.ValveLocation;
				insSprinkler.SuperType = objWSInsSprinkler.SuperType;
				insSprinkler.CompanyID = objWSInsSprinkler.CompanyID;
				// The service sends each test kind (trip, flow, static, internal pipe, anti) as
				// its own date, and each is copied to the matching domain property without
				// comparison.
				insSprinkler.InsDttm = objWSInsSprinkler.InsDttm;
				insSprinkler.TripTestDttm = objWSInsSprinkler.TripTestDttm;
				insSprinkler.FlowTestDttm = objWSInsSprinkler.FlowTestDttm;
				insSprinkler.StaticTestDttm = objWSInsSprinkler.StaticTestDttm;
				insSprinkler.IntPipeTestDttm = objWSInsSprinkler.IntPipeTestDttm;
				insSprinkler.AntiTestDttm = objWSInsSprinkler.AntiTestDttm;
				insSprinkler.CreatedPFID = objWSInsSprinkler.CreatedPFID;
				insSprinkler.CreatedDttm = objWSInsSprinkler.CreatedDttm;
				insSprinkler.ModifiedPFID = objWSInsSprinkler.ModifiedPFID;
				insSprinkler.ModifiedDttm = objWSInsSprinkler.ModifiedDttm;
				insSprinkler.Custom1 = objWSInsSprinkler.Custom1;
				insSprinkler.Custom2 = objWSInsSprinkler.Custom2;
				// Descriptions for the type, supervision type and company codes arrive from the
				// service already resolved and are copied next to the codes.
				insSprinkler.SprinkTypeDesc = objWSInsSprinkler.SprinkTypeDesc;
				insSprinkler.SuperTypeDesc = objWSInsSprinkler.SuperTypeDesc;
				insSprinkler.CompanyIDDesc = objWSInsSprinkler.CompanyIDDesc;
				insSprinkler.Preventor = objWSInsSprinkler.Preventor;
				insSprinkler.LastInsDttm = objWSInsSprinkler.LastInsDttm;
				insSprinkler.NextInsDttm = objWSInsSprinkler.NextInsDttm;
				insSprinkler.IsInsReq = objWSInsSprinkler.IsInsReq;
				insSprinkler.IsDeleted = objWSInsSprinkler.IsDeleted;
				insSprinkler.Comments = objWSInsSprinkler.Comments;
				// Fixed at 0 for each converted sprinkler rather than copied.
				insSprinkler.IsDeviceDB = 0;
				insSprinkler.InsCycle = objWSInsSprinkler.InsCycle;
				insSprinkler.BaseMonth = objWSInsSprinkler.BaseMonth;
				insSprinkler.IsFull = objWSInsSprinkler.IsFull;
				insSprinkler.IsTestRecords = objWSInsSprinkler.IsTestRecords;
				insSprinkler.IsBasement = objWSInsSprinkler.IsBasement;
				// The service property is IsSprayBooth and the domain property is IsSpraybooth;
				// only the capitalisation differs, so a search by name must allow for both
				// spellings.
				insSprinkler.IsSpraybooth = objWSInsSprinkler.IsSprayBooth;
				return insSprinkler;
			}
			catch (Exception ex)
			{
				// Errors are logged and null is returned, as in the other overloads.
				ZENDATROLog.Error(ex);
				return null;
			}

		}


		/// <summary>
		/// Copies a service fire pump record into a new domain InsFirepump, covering location,
		/// pressure, capacity, power source and inspection schedule.
		/// </summary>
		public static InsFirepump ConvertToDomain(WSInsFirepump objWSInsFirepump)
		{
			if (objWSInsFirepump == null)
			{
				return null;
			}
			try
			{
				InsFirepump insFirepump = new InsFirepump();
				insFirepump.FirepumpID = objWSInsFirepump.FirepumpID;
				insFirepump.RegID = objWSInsFirepump.RegID;
				insFirepump.JurisID = objWSInsFirepump.JurisID;
				insFirepump.SeqNo = objWSInsFirepump.SeqNo;
				insFirepump.LastTestDttm = objWSInsFirepump.LastTestDttm;
				insFirepump.PumpLocation = objWSInsFirepump.PumpLocation;
				// HeadPressure, RatedCap, PowerSource and CompanyID are copied as received; their
				// display texts come separately as Headdescr, Rateddescr, Sourcedescr and
				// Companydescr.
				insFirepump.HeadPressure = objWSInsFirepump.HeadPressure;
				insFirepump.RatedCap = objWSInsFirepump.RatedCap;
				insFirepump.PowerSource = objWSInsFirepump.PowerSource;
				insFirepump.CompanyID = objWSInsFirepump.CompanyID;
				insFirepump.Comments = objWSInsFirepump.Comments;
				insFirepump.CreatedPFID = objWSInsFirepump.CreatedPFID;
				insFirepump.CreatedDttm = objWSInsFirepump.CreatedDttm;
				insFirepump.ModifiedPFID = objWSInsFirepump.ModifiedPFID;
				insFirepump.ModifiedDttm = objWSInsFirepump.ModifiedDttm;
				insFirepump.Custom1 = objWSInsFirepump.Custom1;
				insFirepump.Custom2 = objWSInsFirepump.Custom2;
				insFirepump.Headdescr = objWSInsFirepump.Headdescr;
				insFirepump.Sourcedescr = objWSInsFirepump.Sourcedescr;
				insFirepump.Companydescr = objWSInsFirepump.Companydescr;
				insFirepump.Rateddescr = objWSInsFirepump.Rateddescr;
				insFirepump.LastInsDttm = objWSInsFirepump.LastInsDttm;
				insFirepump.NextInsDttm = objWSInsFirepump.NextInsDttm;
				insFirepump.IsInsReq = objWSInsFirepump.IsInsReq;
				insFirepump.IsDeleted = objWSInsFirepump.IsDeleted;
				// Fixed at 0 for each converted fire pump rather than read from the input.
				insFirepump.IsDeviceDB = 0;
				insFirepump.InsCycle = objWSInsFirepump.InsCycle;
				insFirepump.BaseMonth = objWSInsFirepump.BaseMonth;
				insFirepump.IsTestRecords = objWSInsFirepump.IsTestRecords;
				return insFirepump;
			}
			catch (Exception ex)
			{
				// A failure while copying is logged, and the result is null rather than a partial
				// pump.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service standpipe record into a new domain InsStandpipe, including hose and
		/// thread details, system class, valve data and inspection schedule.
		/// </summary>
		public static InsStandpipe ConvertToDomain(WSInsStandpipe objWSInsStandpipe)
		{
			if (objWSInsStandpipe == null)
			{
				return null;
			}
			try
			{
				InsStandpipe insStandpipe = new InsStandpipe();
				insStandpipe.StandpipeID = objWSInsStandpipe.StandpipeID;
				insStandpipe.RegID = objWSInsStandpipe.RegID;
				insStandpipe.JurisID = objWSInsStandpipe.JurisID;
				insStandpipe.SeqNo = objWSInsStandpipe.SeqNo;
				insStandpipe.FireDept = objWSInsStandpipe.FireDept;
				insStandpipe.HoseConn = objWSInsStandpipe.HoseConn;
				insStandpipe.MinOprPres = objWSInsStandpipe.MinOprPres;
				insStandpipe.ThreadType = objWSInsStandpipe.ThreadType;
				insStandpipe.SystemClass = objWSInsStandpipe.SystemClass;
				// The flags IsBackFlow, IsPressure and IsValve are copied here, and the related
				// BackFlow, Pressure and Valve values are copied separately below. Neither set is
				// computed from the other, so they stay as consistent as the service sent them.
				insStandpipe.IsBackFlow = objWSInsStandpipe.IsBackFlow;
				insStandpipe.IsPressure = objWSInsStandpipe.IsPressure;
				insStandpipe.IsValve = objWSInsStandpipe.IsValve;
				insStandpipe.ValveLocation = objWSInsStandpipe.ValveLocation;
				insStandpipe.HydroTestDttm = objWSInsStandpipe.HydroTestDttm;
				insStandpipe.FlowTestDttm = objWSInsStandpipe.FlowTestDttm;
				insStandpipe.CreatedPFID = objWSInsStandpipe.CreatedPFID;
				insStandpipe.CreatedDttm = objWSInsStandpipe.CreatedDttm;
				insStandpipe.ModifiedPFID = objWSInsStandpipe.ModifiedPFID;
				insStandpipe.ModifiedDttm = objWSInsStandpipe.ModifiedDttm;
				insStandpipe.Custom1 = objWSInsStandpipe.Custom1;
				insStandpipe.Custom2 = objWSInsStandpipe.Custom2;
				// Descriptions for the minimum operating pressure, thread type and system class
				// codes are passed through as the service supplies them.
				insStandpipe.MinOprPresDesc = objWSInsStandpipe.MinOprPresDesc;
				insStandpipe.ThreadTypeDesc = objWSInsStandpipe.ThreadTypeDesc;
				insStandpipe.SystemClassDesc = objWSInsStandpipe.SystemClassDesc;
				insStandpipe.BackFlow = objWSInsStandpipe.BackFlow;
				insStandpipe.Pressure = objWSInsStandpipe.Pressure;
				insStandpipe.Valve = objWSInsStandpipe.Valve;
				insStandpipe.Comments = objWSInsStandpipe.Comments;
				insStandpipe.LastInsDttm = objWSInsStandpipe.LastInsDttm;
				insStandpipe.NextInsDttm = objWSInsStandpipe.NextInsDttm;
				insStandpipe.IsInsReq = objWSInsStandpipe.IsInsReq;
				insStandpipe.IsDeleted = objWSInsStandpipe.IsDeleted;
				// Fixed at 0 for each converted standpipe.
				insStandpipe.IsDeviceDB = 0;
				insStandpipe.InsCycle = objWSInsStandpipe.InsCycle;
				insStandpipe.BaseMonth = objWSInsStandpipe.BaseMonth;
				insStandpipe.StandpipeType = objWSInsStandpipe.StandpipeType;
				insStandpipe.SuperType = objWSInsStandpipe.SuperType;
				insStandpipe.IsTestRecords = objWSInsStandpipe.IsTestRecords;
				// IsFDCConnection is the last value copied; it is passed through unchanged like
				// the rest.
				insStandpipe.IsFDCConnection = objWSInsStandpipe.IsFDCConnection;
				return insStandpipe;
			}
			catch (Exception ex)
			{
				// Logs the exception and returns null, so the caller gets no standpipe for this
				// record.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service record for a miscellaneous system into a new domain InsOther, including
		/// separate testing and maintenance companies and the cooking-protection flags.
		/// </summary>
		public static InsOther ConvertToDomain(WSInsOther objWSInsOther)
		{
			if (objWSInsOther == null)
			{
				return null;
			}
			try
			{
				InsOther insOther = new InsOther();
				insOther.OtherID = objWSInsOther.OtherID;
				insOther.RegID = objWSInsOther.RegID;
				insOther.JurisID = objWSInsOther.JurisID;
				insOther.SeqNo = objWSInsOther.SeqNo;
				insOther.OtherType = objWSInsOther.OtherType;
				insOther.TestDttm = objWSInsOther.TestDttm;
				insOther.OtherLocation = objWSInsOther.OtherLocation;
				// TestCompanyID and MaintCompanyID are two independent company references, and
				// each is copied to its own domain property.
				insOther.TestCompanyID = objWSInsOther.TestCompanyID;
				insOther.MaintCompanyID = objWSInsOther.MaintCompanyID;
				insOther.Comments = objWSInsOther.Comments;
				insOther.CreatedPFID = objWSInsOther.CreatedPFID;
				insOther.CreatedDttm = objWSInsOther.CreatedDttm;
				insOther.ModifiedPFID = objWSInsOther.ModifiedPFID;
				insOther.ModifiedDttm = objWSInsOther.ModifiedDttm;
				insOther.Custom1 = objWSInsOther.Custom1;
				insOther.Custom2 = objWSInsOther.Custom2;
				insOther.TypeDescr = objWSInsOther.TypeDescr;
				insOther.CompanyDescr = objWSInsOther.CompanyDescr;
				insOther.BaseMonth = objWSInsOther.BaseMonth;
				// The names differ across the two sides: the service property InsType fills the
				// domain property InspectionType.
				insOther.InspectionType = objWSInsOther.InsType;
				insOther.InsCycle = objWSInsOther.InsCycle;
				insOther.LastInsDttm = objWSInsOther.LastInsDttm;
				insOther.NextInsDttm = objWSInsOther.NextInsDttm;
				insOther.IsInsReq = objWSInsOther.IsInsReq;
				insOther.IsDeleted = objWSInsOther.IsDeleted;
				// The two cooking-protection flags and IsTestRecords are copied independently,
				// with no rule linking them applied here.
				insOther.IsCookProtTestRec = objWSInsOther.IsCookProtTestRec;
				insOther.IsCookingProtected = objWSInsOther.IsCookingProtected;
				insOther.IsTestRecords = objWSInsOther.IsTestRecords;
				// Fixed at 0 for each converted record of this kind.
				insOther.IsDeviceDB = 0;
				return insOther;
			}
			catch (Exception ex)
			{
				// Logging and a null return, as in the other overloads.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service generator record into a new domain InsGenerator, covering its hardware
		/// details, location, notes and inspection schedule.
		/// </summary>
		public static InsGenerator ConvertToDomain(WSInsGenerator objWSInsGenerator)
		{
			if (objWSInsGenerator == null)
			{
				return null;
			}
			try
			{
				InsGenerator insGenerator = new InsGenerator();
				insGenerator.GeneratorID = objWSInsGenerator.GeneratorID;
				insGenerator.RegID = objWSInsGenerator.RegID;
				insGenerator.JurisID = objWSInsGenerator.JurisID;
				insGenerator.SeqNo = objWSInsGenerator.SeqNo;
				// Manufacturer, model, engine, voltage, fuel type, power and enclosure are copied
				// as received, with no conversion of units or codes.
				insGenerator.Manufacturer = objWSInsGenerator.Manufacturer;
				insGenerator.ModelNbr = objWSInsGenerator.ModelNbr;
				insGenerator.Engine = objWSInsGenerator.Engine;
				insGenerator.Voltage = objWSInsGenerator.Voltage;
				insGenerator.FuelType = objWSInsGenerator.FuelType;
				insGenerator.Power = objWSInsGenerator.Power;
				insGenerator.Enclosure = objWSInsGenerator.Enclosure;
				insGenerator.Location = objWSInsGenerator.Location;
				insGenerator.Notes = objWSInsGenerator.Notes;
				// The schedule values and OtherMonth are copied unchanged; nothing here works out
				// the next inspection date from the cycle and base month.
				insGenerator.IsInsReq = objWSInsGenerator.IsInsReq;
				insGenerator.InsCycle = objWSInsGenerator.InsCycle;
				insGenerator.BaseMonth = objWSInsGenerator.BaseMonth;
				insGenerator.NextInsDttm = objWSInsGenerator.NextInsDttm;
				insGenerator.LastInsDttm = objWSInsGenerator.LastInsDttm;
				insGenerator.CreatedPFID = objWSInsGenerator.CreatedPFID;
				insGenerator.CreatedDttm = objWSInsGenerator.CreatedDttm;
				insGenerator.ModifiedPFID = objWSInsGenerator.ModifiedPFID;
				insGenerator.ModifiedDttm = objWSInsGenerator.ModifiedDttm;
				insGenerator.Custom1 = objWSInsGenerator.Custom1;
				insGenerator.Custom2 = objWSInsGenerator.Custom2;
				insGenerator.IsDeleted = objWSInsGenerator.IsDeleted;
				insGenerator.OtherMonth = objWSInsGenerator.OtherMonth;
				insGenerator.IsTestRecords = objWSInsGenerator.IsTestRecords;
				return insGenerator;
			}
			catch (Exception ex)
			{
				// A failure while copying is logged, and null comes back in place of the
				// generator.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service fee setup into a new domain InsFee, covering invoice type, billing
		/// cycle, base month, minimum invoice days, recipient and last invoice reference.
		/// </summary>
		public static InsFee ConvertToDomain(WSInsFee objWSInsFee)
		{
			if (objWSInsFee == null)
			{
				return null;
			}
			try
			{
				InsFee insFee = new InsFee();
				insFee.FeeID = objWSInsFee.FeeID;
				insFee.JurisID = objWSInsFee.JurisID;
				insFee.RegID = objWSInsFee.RegID;
				insFee.InvoiceTypeID = objWSInsFee.InvoiceTypeID;
				// InsCycle and BaseMonth set the billing schedule and are copied verbatim;
				// MinInvoiceDays and LastInvoiceID are not checked against each other.
				insFee.InsCycle = objWSInsFee.InsCycle;
				insFee.BaseMonth = objWSInsFee.BaseMonth;
				insFee.MinInvoiceDays = objWSInsFee.MinInvoiceDays;
				insFee.SendToID = objWSInsFee.SendToID;
				insFee.LastInvoiceID = objWSInsFee.LastInvoiceID;
				insFee.CreatedPFID = objWSInsFee.CreatedPFID;
				insFee.CreatedDttm = objWSInsFee.CreatedDttm;
				insFee.ModifiedDttm = objWSInsFee.ModifiedDttm;
				insFee.ModifiedPFID = objWSInsFee.ModifiedPFID;
				return insFee;
			}
			catch (Exception ex)
			{
				// Any failure is logged and turned into a null fee.
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a service fee trigger into a new domain InsFeeTrigger. It is linked to its fee
		/// through FeeID and carries a trigger code plus creation audit values only.
		/// </summary>
		public static InsFeeTrigger ConvertToDomain(WSInsFeeTrigger objWSInsFeeTrigger)
		{
			if (objWSInsFeeTrigger == null)
			{
				return null;
			}
			try
			{
				InsFeeTrigger insFeeTrigger = new InsFeeTrigger();
				insFeeTrigger.FeeTriggerID = objWSInsFeeTrigger.FeeTriggerID;
				// FeeID is copied without checking that the fee exists, so the link is only as
				// good as the service data.
				insFeeTrigger.FeeID = objWSInsFeeTrigger.FeeID;
				insFeeTrigger.JurisID = objWSInsFeeTrigger.JurisID;
				insFeeTrigger.TriggerCode = objWSInsFeeTrigger.TriggerCode;
				insFeeTrigger.CreatedPFID = objWSInsFeeTrigger.CreatedPFID;
				insFeeTrigger.CreatedDttm = objWSInsFeeTrigger.CreatedDttm;
				return insFeeTrigger;
			}
			catch (Exception ex)
			{
				// Logs the exception and returns null instead of a partial trigger.
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a service text attachment into a new domain TxtAttach, turning the binary file
		/// content into a Base64 string on the way.
		/// </summary>
		public static TxtAttach ConvertToDomain(WSTxtAtachment objWSTxtAttach)
		{
			if (objWSTxtAttach == null)
			{
				return null;
			}
			try
			{
				TxtAttach objTxtAttach = new TxtAttach();
				objTxtAttach.TxtAttachID = objWSTxtAttach.TxtAttachID;
				objTxtAttach.TxtID = objWSTxtAttach.TxtID;
				objTxtAttach.SeqNo = objWSTxtAttach.SeqNo;
				objTxtAttach.JurisID = objWSTxtAttach.JurisID;
				objTxtAttach.FileName = objWSTxtAttach.FileName;
				objTxtAttach.Category = objWSTxtAttach.Category;
				objTxtAttach.Description = objWSTxtAttach.Description;
				// The service holds the file as a byte array and the domain object holds it as
				// Base64 text. For example, the three bytes 0x4D 0x61 0x6E become "TWFu", and any
				// n bytes become 4 × ceil(n / 3) characters, so 10 bytes give 16. A null byte
				// array stays null instead of becoming an empty string.
				objTxtAttach.ZendatroFile = objWSTxtAttach.ZendatroFile != null ? System.Convert.ToBase64String(objWSTxtAttach.ZendatroFile) : null; ;
				objTxtAttach.CreatedPFID = objWSTxtAttach.CreatedPFID;
				objTxtAttach.CreatedDttm = objWSTxtAttach.CreatedDttm;
				objTxtAttach.ModifiedPFID = objWSTxtAttach.ModifiedPFID;
				objTxtAttach.ModifiedDttm = objWSTxtAttach.ModifiedDttm;
				objTxtAttach.FolderName = objWSTxtAttach.FolderName;
				objTxtAttach.IsPrivate = objWSTxtAttach.IsPrivate;
				// FileSize is copied from the service and not recalculated from the byte array, so
				// it refers to the original bytes, not the longer Base64 text.
				objTxtAttach.FileSize = objWSTxtAttach.FileSize;
				objTxtAttach.RefID = objWSTxtAttach.RefID;
				objTxtAttach.AssocID = objWSTxtAttach.AssocID;
				objTxtAttach.RegID = objWSTxtAttach.RegID;
				return objTxtAttach;
			}
			catch (Exception ex)
			{
				// If the copy or the Base64 step fails, the exception is logged and null is
				// returned.
				ZENDATROLog.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Copies a service permit into a new domain InsPermit: identity, dates, amounts,
		/// inspection and approval state, location, applicant data and the paging and range values
		/// the service returns with it.
		/// </summary>
		public static InsPermit ConvertToDomain(WSInsPermit objWSInsPermit)
		{
			if (objWSInsPermit == null)
			{
				return null;
			}
			try
			{
				InsPermit insPermit = new InsPermit();
				insPermit.PermitID = objWSInsPermit.PermitID;
				insPermit.RegID = objWSInsPermit.RegID;
				insPermit.JurisID = objWSInsPermit.JurisID;
				// NameID, PermitTypeID and the other reference IDs are copied as plain values;
				// none of them is resolved here.
				insPermit.NameID = objWSInsPermit.NameID;
				insPermit.PermitTypeID = objWSInsPermit.PermitTypeID;
				insPermit.Quantity = objWSInsPermit.Quantity;
				insPermit.EffectDttm = objWSInsPermit.EffectDttm;
				insPermit.ExpireDttm = objWSInsPermit.ExpireDttm;
				insPermit.IsInsReq = objWSInsPermit.IsInsReq;
				insPermit.Munic = objWSInsPermit.Munic;
				insPermit.CreatedDttm = objWSInsPermit.CreatedDttm;
				insPermit.ModifiedPFID = objWSInsPermit.ModifiedPFID;
				insPermit.CreatedPFID = objWSInsPermit.CreatedPFID;
				insPermit.ModifiedDttm = objWSInsPermit.ModifiedDttm;
				insPermit.Custom2 = objWSInsPermit.Custom2;
				insPermit.Custom1 = objWSInsPermit.Custom1;
				insPermit.StreetID = objWSInsPermit.StreetID;
				insPermit.Location = objWSInsPermit.Location;
				insPermit.AccountNo = objWSInsPermit.AccountNo;
				insPermit.Premise = objWSInsPermit.Premise;
				insPermit.AptNo = objWSInsPermit.AptNo;
				insPermit.ItemCodeID = objWSInsPermit.ItemCodeID;
				insPermit.PermitDtlID = objWSInsPermit.PermitDtlID;

				// From here on come the permit detail values carried on the permit itself (number,
				// amounts, inspection and approval markers).
				insPermit.RegNo = objWSInsPermit.RegNo;
				insPermit.PermitNo = objWSInsPermit.PermitNo;
				insPermit.PermitAmt = objWSInsPermit.PermitAmt;
				insPermit.RecAmt = objWSInsPermit.RecAmt;
				insPermit.IsGroupUpt = objWSInsPermit.IsGroupUpt;
				insPermit.IsInspected = objWSInsPermit.IsInspected;
				insPermit.InsPFID = objWSInsPermit.InsPFID;
				insPermit.InsDttm = objWSInsPermit.InsDttm;
				insPermit.IsAppReq = objWSInsPermit.IsAppReq;
				insPermit.IsApproved = objWSInsPermit.IsApproved;
				insPermit.AppPFID = objWSInsPermit.AppPFID;
				insPermit.AppDttm = objWSInsPermit.AppDttm;
				insPermit.PermitType = objWSInsPermit.PermitType;
				insPermit.InsPFIDCode = objWSInsPermit.InsPFIDCode;
				insPermit.AppPFIDCode = objWSInsPermit.AppPFIDCode;
				// The paging values, the permit and registration number ranges and the name search
				// values are copied across as well, so a search round trip keeps them on the
				// domain object.
				insPermit.iPageNo = objWSInsPermit.iPageNo;
				insPermit.iPageSize = objWSInsPermit.iPageSize;
				insPermit.PermitNoFrm = objWSInsPermit.PermitNoFrm;
				insPermit.PermitNoTo = objWSInsPermit.PermitNoTo;
				insPermit.RegNoFrm = objWSInsPermit.RegNoFrm;
				insPermit.RegNoTo = objWSInsPermit.RegNoTo;
				insPermit.FirstName = objWSInsPermit.FirstName;
				insPermit.LastName = objWSInsPermit.LastName;
				insPermit.Soundlike = objWSInsPermit.Soundlike;
				insPermit.Alpha = objWSInsPermit.Alpha;
				insPermit.Premise = objWSInsPermit.Premise;
				insPermit.AptNo = objWSInsPermit.AptNo;
				insPermit.StreetID = objWSInsPermit.StreetID;
				insPermit.Location = objWSInsPermit.Location;
				insPermit.ClosedPermit = objWSInsPermit.ClosedPermit;
				insPermit.Notes = objWSInsPermit.Notes;
				insPermit.IncludeNotes = objWSInsPermit.IncludeNotes;
				insPermit.RptExists = objWSInsPermit.RptExists;
				insPermit.ApplicantName = objWSInsPermit.ApplicantName;
				insPermit.ApplicantAddr = objWSInsPermit.ApplicantAddr;
				// The latitude and longitude values are converted with ToString() because the
				// domain object stores them as text.
				insPermit.Latitude = objWSInsPermit.Latitude.ToString();
				insPermit.Longitude = objWSInsPermit.Longitude.ToString();
				insPermit.PermitNo = objWSInsPermit.PermitNo;
				insPermit.KBlock = objWSInsPermit.KBlock;
				insPermit.lot = objWSInsPermit.lot;
				insPermit.PermitType = objWSInsPermit.PermitType;
				insPermit.PermitType = objWSInsPermit.CRItemDesc;
				insPermit.CSZ = objWSInsPermit.CSZ;
				insPermit.PhoneNo = objWSInsPermit.PhoneNo;
				insPermit.InsPermitCloseAmt = objWSInsPermit.InsPermitCloseAmt;
				// The names differ across the two sides: the service property QaFormtypeID fills
				// the domain property QAFormID.
				insPermit.QAFormID = objWSInsPermit.QaFormtypeID;
				// Fixed at 0 for each converted permit.
				insPermit.IsDeviceDB = 0;
				insPermit.InsPermitCloseAmt = objWSInsPermit.InsPermitCloseAmt;
				return insPermit;
			}
			catch (Exception ex)
			{
				// Any failure while copying, including the ToString calls above, is logged and
				// makes the whole permit come back as null.
				ZENDATROLog.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// Copies a service permit detail into a new domain InsPermitDtl, linked to its permit
		/// through PermitID and carrying inspection, approval and status data.
		/// </summary>
		public static InsPermitDtl ConvertToDomain(WSInsPermitDtl objWSInsPermitDtl)
		{
			if (objWSInsPermitDtl == null)
			{
				return null;
			}
			try
			{
				InsPermitDtl insPermitDtl = new InsPermitDtl();
				insPermitDtl.PermitDtlID = objWSInsPermitDtl.PermitDtlID;
				// PermitID ties this detail to its parent permit; it is copied as is without
				// checking that the permit exists.
				insPermitDtl.PermitID = objWSInsPermitDtl.PermitID;
				insPermitDtl.JurisID = objWSInsPermitDtl.JurisID;
				insPermitDtl.PermitNo = objWSInsPermitDtl.PermitNo;
				insPermitDtl.PermitAmt = objWSInsPermitDtl.PermitAmt;
				insPermitDtl.RecAmt = objWSInsPermitDtl.RecAmt;
				insPermitDtl.IsGroupUpt = objWSInsPermitDtl.IsGroupUpt;
				insPermitDtl.IsInspected = objWSInsPermitDtl.IsInspected;
				insPermitDtl.InsPFID = objWSInsPermitDtl.InsPFID;
				insPermitDtl.InsDttm = objWSInsPermitDtl.InsDttm;
				insPermitDtl.EffectDttm = objWSInsPermitDtl.EffectDttm;
				insPermitDtl.ExpireDttm = objWSInsPermitDtl.ExpireDttm;
				insPermitDtl.IsPrintNotes = objWSInsPermitDtl.IsPrintNotes;
				insPermitDtl.CreatedDttm = objWSInsPermitDtl.CreatedDttm;
				insPermitDtl.ModifiedPFID = objWSInsPermitDtl.ModifiedPFID;
				insPermitDtl.ModifiedDttm = objWSInsPermitDtl.ModifiedDttm;
				insPermitDtl.Custom1 = objWSInsPermitDtl.Custom1;
				insPermitDtl.Custom2 = objWSInsPermitDtl.Custom2;
				// AppRptData is copied as a single value, the same way as the scalar fields around
				// it.
				insPermitDtl.AppRptData = objWSInsPermitDtl.AppRptData;
				insPermitDtl.IsAppReq = objWSInsPermitDtl.IsAppReq;
				insPermitDtl.IsApproved = objWSInsPermitDtl.IsApproved;
				insPermitDtl.AppPFID = objWSInsPermitDtl.AppPFID;
				insPermitDtl.AppDttm = objWSInsPermitDtl.AppDttm;
				// PermitStatus and InsCompletedDttm are copied as the service reports them, with
				// no status worked out here from the inspection or approval flags.
				insPermitDtl.PermitStatus = objWSInsPermitDtl.PermitStatus;
				insPermitDtl.InsCompletedDttm = objWSInsPermitDtl.InsCompletedDttm;
				// Fixed at 0 for each converted permit detail.
				insPermitDtl.IsDeviceDB = 0;
				return insPermitDtl;
			}
			catch (Exception ex)
			{
				// Logs the exception and returns null, as every overload in this class does on
				// failure.
				ZENDATROLog.Error(ex);
				return null;
			}

		}
	}
}
