/*
 * Turns sprinkler, fire pump, standpipe, generator and other inspection records, activities and
 * their participants, text records, address and hazmat flags, locations and request parameters
 * into their phone.elnevex.com web-service counterparts, with one public static ConvertToWS
 * overload per source type, chosen at compile time by argument type. Each overload builds a fresh
 * web object and copies properties one by one, renaming a few and deriving cMode from IsDeviceDB
 * for the inspection and flag records. The collection overloads loop over their list and call the
 * element overloads, and the search parameters and activities call them for nested lists. Every
 * overload returns null for null input, and all except the activity-list overload catch
 * exceptions, log them through ZENDATROLog and return null. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using phone = RemoteInspection.WSInterface.Android.phone;

namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objInsSprinkler">The obj ins sprinkler.</param>
        /// <returns></returns>
        public static phone.elnevex.com.InsSprinkler ConvertToWS(InsSprinkler objInsSprinkler)
        {
            // A null source returns null rather than an empty web object, so callers that assemble
            // larger payloads must expect null for a missing sprinkler; every ConvertToWS overload
            // here treats a null argument this way.
            if (objInsSprinkler == null)
            {
                return null;
            }
            else
            {
                // Any exception while building or filling the web object is caught below, logged
                // and turned into a null result, so a failing property read surfaces as a missing
                // sprinkler rather than a thrown error.
                try
                {
                    // A new web object is created on each call and nothing is cached, so
                    // converting the same source twice gives two independent objects.
                    phone.elnevex.com.InsSprinkler objWSInsSprinkler = new phone.elnevex.com.InsSprinkler();
                    // Only the ADD and UPDATE statuses of IsDeviceDB set cMode, to 'A' and 'C';
                    // any other value, including a delete status, leaves cMode as the new web
                    // object holds it. The two flag conversions further down also map DELETE.
                    if (objInsSprinkler.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSInsSprinkler.cMode = 'A';
                    }
                    else if (objInsSprinkler.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSInsSprinkler.cMode = 'C';
                    }
                    // From here the properties are copied one to one under matching names, with no
                    // range check or defaulting, so sentinel or empty source values reach the web
                    // object unchanged; the one spelling difference is IsSpraybooth at the end.
                    objWSInsSprinkler.SprinklerID = objInsSprinkler.SprinklerID;
                    objWSInsSprinkler.RegID = objInsSprinkler.RegID;
                    objWSInsSprinkler.JurisID = objInsSprinkler.JurisID;
                    objWSInsSprinkler.SeqNo = objInsSprinkler.SeqNo;
                    objWSInsSprinkler.SprinkType = objInsSprinkler.SprinkType;
                    objWSInsSprinkler.IsBackflow = objInsSprinkler.IsBackflow;
                    objWSInsSprinkler.DFCLocation = objInsSprinkler.DFCLocation;
                    objWSInsSprinkler.AreaProt = objInsSprinkler.AreaProt;
                    objWSInsSprinkler.ValveLocation = objInsSprinkler.ValveLocation;
                    objWSInsSprinkler.SuperType = objInsSprinkler.SuperType;
                    objWSInsSprinkler.CompanyID = objInsSprinkler.CompanyID;
                    // The inspection and test timestamps are assigned directly, so whatever the
                    // source uses for an unset date passes through as is.
                    objWSInsSprinkler.InsDttm = objInsSprinkler.InsDttm;
                    objWSInsSprinkler.TripTestDttm = objInsSprinkler.TripTestDttm;
                    objWSInsSprinkler.FlowTestDttm = objInsSprinkler.FlowTestDttm;
                    objWSInsSprinkler.StaticTestDttm = objInsSprinkler.StaticTestDttm;
                    objWSInsSprinkler.IntPipeTestDttm = objInsSprinkler.IntPipeTestDttm;
                    objWSInsSprinkler.AntiTestDttm = objInsSprinkler.AntiTestDttm;
                    objWSInsSprinkler.CreatedPFID = objInsSprinkler.CreatedPFID;
                    objWSInsSprinkler.CreatedDttm = objInsSprinkler.CreatedDttm;
                    objWSInsSprinkler.ModifiedPFID = objInsSprinkler.ModifiedPFID;
                    objWSInsSprinkler.ModifiedDttm = objInsSprinkler.ModifiedDttm;
                    objWSInsSprinkler.Custom1 = objInsSprinkler.Custom1;
                    objWSInsSprinkler.Custom2 = objInsSprinkler.Custom2;
                    // The Desc properties are copied independently of the coded SprinkType,
                    // SuperType and CompanyID above; nothing here checks that a code and its Desc
                    // agree.
                    objWSInsSprinkler.SprinkTypeDesc = objInsSprinkler.SprinkTypeDesc;
                    objWSInsSprinkler.SuperTypeDesc = objInsSprinkler.SuperTypeDesc;
                    objWSInsSprinkler.CompanyIDDesc = objInsSprinkler.CompanyIDDesc;
                    objWSInsSprinkler.Preventor = objInsSprinkler.Preventor;
                    objWSInsSprinkler.LastInsDttm = objInsSprinkler.LastInsDttm;
                    objWSInsSprinkler.NextInsDttm = objInsSprinkler.NextInsDttm;
                    objWSInsSprinkler.IsInsReq = objInsSprinkler.IsInsReq;
                    objWSInsSprinkler.IsDeleted = objInsSprinkler.IsDeleted;
                    objWSInsSprinkler.Comments = objInsSprinkler.Comments;
                    objWSInsSprinkler.InsCycle = objInsSprinkler.InsCycle;
                    objWSInsSprinkler.BaseMonth = objInsSprinkler.BaseMonth;
                    objWSInsSprinkler.IsFull = objInsSprinkler.IsFull;
                    objWSInsSprinkler.IsTestRecords = objInsSprinkler.IsTestRecords;
                    objWSInsSprinkler.IsBasement = objInsSprinkler.IsBasement;
                    // The source spells the property IsSpraybooth and the web type IsSprayBooth; a
                    // rename on either side has to keep this pairing in step.
                    objWSInsSprinkler.IsSprayBooth = objInsSprinkler.IsSpraybooth;

                    return objWSInsSprinkler;

                }
                catch (Exception objInstance)
                {
                    // The exception goes to ZENDATROLog and the caller gets null, the same result
                    // as a null input, so the return value alone does not tell a missing record
                    // from a failed conversion.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objInsFirepump">The obj ins firepump.</param>
        /// <returns></returns>
        public static phone.elnevex.com.InsFirepump ConvertToWS(InsFirepump objInsFirepump)
        {
            // Same shape as the sprinkler conversion: null in gives null out, and the field copy
            // below runs inside a try block.
            if (objInsFirepump == null)
            {
                return null;
            }
            else
            {
                try
                {
                    phone.elnevex.com.InsFirepump objWSInsFirepump = new phone.elnevex.com.InsFirepump();
                    // cMode is set from IsDeviceDB before the field copy; ADD gives 'A', UPDATE
                    // gives 'C', and any other status assigns nothing.
                    if (objInsFirepump.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSInsFirepump.cMode = 'A';
                    }
                    else if (objInsFirepump.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSInsFirepump.cMode = 'C';
                    }
                    // The key fields FirepumpID, RegID, JurisID and SeqNo come first; the pump
                    // attributes, audit fields and scheduling fields that follow keep identical
                    // names on both sides.
                    objWSInsFirepump.FirepumpID = objInsFirepump.FirepumpID;
                    objWSInsFirepump.RegID = objInsFirepump.RegID;
                    objWSInsFirepump.JurisID = objInsFirepump.JurisID;
                    objWSInsFirepump.SeqNo = objInsFirepump.SeqNo;
                    objWSInsFirepump.LastTestDttm = objInsFirepump.LastTestDttm;
                    objWSInsFirepump.PumpLocation = objInsFirepump.PumpLocation;
                    objWSInsFirepump.HeadPressure = objInsFirepump.HeadPressure;
                    objWSInsFirepump.RatedCap = objInsFirepump.RatedCap;
                    objWSInsFirepump.PowerSource = objInsFirepump.PowerSource;
                    objWSInsFirepump.CompanyID = objInsFirepump.CompanyID;
                    objWSInsFirepump.Comments = objInsFirepump.Comments;
                    objWSInsFirepump.CreatedPFID = objInsFirepump.CreatedPFID;
                    objWSInsFirepump.CreatedDttm = objInsFirepump.CreatedDttm;
                    objWSInsFirepump.ModifiedPFID = objInsFirepump.ModifiedPFID;
                    objWSInsFirepump.ModifiedDttm = objInsFirepump.ModifiedDttm;
                    objWSInsFirepump.Custom1 = objInsFirepump.Custom1;
                    objWSInsFirepump.Custom2 = objInsFirepump.Custom2;
                    // The lower-case descr properties are copied separately from HeadPressure,
                    // PowerSource, CompanyID and RatedCap, and their exact casing must match on
                    // both types.
                    objWSInsFirepump.Headdescr = objInsFirepump.Headdescr;
                    objWSInsFirepump.Sourcedescr = objInsFirepump.Sourcedescr;
                    objWSInsFirepump.Companydescr = objInsFirepump.Companydescr;
                    objWSInsFirepump.Rateddescr = objInsFirepump.Rateddescr;
                    objWSInsFirepump.LastInsDttm = objInsFirepump.LastInsDttm;
                    objWSInsFirepump.NextInsDttm = objInsFirepump.NextInsDttm;
                    objWSInsFirepump.IsInsReq = objInsFirepump.IsInsReq;
                    objWSInsFirepump.IsDeleted = objInsFirepump.IsDeleted;
                    objWSInsFirepump.InsCycle = objInsFirepump.InsCycle;
                    objWSInsFirepump.BaseMonth = objInsFirepump.BaseMonth;
                    // IsTestRecords is the last field copied; pumps carry none of the extra
                    // IsFull, IsBasement or IsSprayBooth flags that sprinklers send.
                    objWSInsFirepump.IsTestRecords = objInsFirepump.IsTestRecords;

                    return objWSInsFirepump;

                }
                catch (Exception objInstance)
                {
                    // On failure the error is logged and null is returned, discarding the partly
                    // filled web object.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objInsStandpipe">The obj ins standpipe.</param>
        /// <returns></returns>
        public static phone.elnevex.com.InsStandpipe ConvertToWS(InsStandpipe objInsStandpipe)
        {
            // Null in gives null out; the copy below follows the same pattern as the other
            // inspection system records.
            if (objInsStandpipe == null)
            {
                return null;
            }
            else
            {
                try
                {
                    phone.elnevex.com.InsStandpipe objWSInsStandpipe = new phone.elnevex.com.InsStandpipe();
                    // As for the other system records, only ADD and UPDATE map to 'A' and 'C';
                    // other statuses leave cMode untouched.
                    if (objInsStandpipe.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSInsStandpipe.cMode = 'A';
                    }
                    else if (objInsStandpipe.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSInsStandpipe.cMode = 'C';
                    }
                    // StandpipeID, RegID, JurisID and SeqNo are copied first, all under matching
                    // names.
                    objWSInsStandpipe.StandpipeID = objInsStandpipe.StandpipeID;
                    objWSInsStandpipe.RegID = objInsStandpipe.RegID;
                    objWSInsStandpipe.JurisID = objInsStandpipe.JurisID;
                    objWSInsStandpipe.SeqNo = objInsStandpipe.SeqNo;
                    objWSInsStandpipe.FireDept = objInsStandpipe.FireDept;
                    objWSInsStandpipe.HoseConn = objInsStandpipe.HoseConn;
                    objWSInsStandpipe.MinOprPres = objInsStandpipe.MinOprPres;
                    objWSInsStandpipe.ThreadType = objInsStandpipe.ThreadType;
                    objWSInsStandpipe.SystemClass = objInsStandpipe.SystemClass;
                    // IsBackFlow, IsPressure and IsValve here and BackFlow, Pressure and Valve
                    // further down are separate properties, each copied from its own source
                    // property.
                    objWSInsStandpipe.IsBackFlow = objInsStandpipe.IsBackFlow;
                    objWSInsStandpipe.IsPressure = objInsStandpipe.IsPressure;
                    objWSInsStandpipe.IsValve = objInsStandpipe.IsValve;
                    objWSInsStandpipe.ValveLocation = objInsStandpipe.ValveLocation;
                    objWSInsStandpipe.HydroTestDttm = objInsStandpipe.HydroTestDttm;
                    objWSInsStandpipe.FlowTestDttm = objInsStandpipe.FlowTestDttm;
                    objWSInsStandpipe.CreatedPFID = objInsStandpipe.CreatedPFID;
                    objWSInsStandpipe.CreatedDttm = objInsStandpipe.CreatedDttm;
                    objWSInsStandpipe.ModifiedPFID = objInsStandpipe.ModifiedPFID;
                    objWSInsStandpipe.ModifiedDttm = objInsStandpipe.ModifiedDttm;
                    objWSInsStandpipe.Custom1 = objInsStandpipe.Custom1;
                    objWSInsStandpipe.Custom2 = objInsStandpipe.Custom2;
                    // MinOprPresDesc, ThreadTypeDesc and SystemClassDesc are passed as they stand
                    // next to the coded MinOprPres, ThreadType and SystemClass values.
                    objWSInsStandpipe.MinOprPresDesc = objInsStandpipe.MinOprPresDesc;
                    objWSInsStandpipe.ThreadTypeDesc = objInsStandpipe.ThreadTypeDesc;
                    objWSInsStandpipe.SystemClassDesc = objInsStandpipe.SystemClassDesc;
                    objWSInsStandpipe.BackFlow = objInsStandpipe.BackFlow;
                    objWSInsStandpipe.Pressure = objInsStandpipe.Pressure;
                    objWSInsStandpipe.Valve = objInsStandpipe.Valve;
                    objWSInsStandpipe.Comments = objInsStandpipe.Comments;
                    objWSInsStandpipe.LastInsDttm = objInsStandpipe.LastInsDttm;
                    objWSInsStandpipe.NextInsDttm = objInsStandpipe.NextInsDttm;
                    objWSInsStandpipe.IsInsReq = objInsStandpipe.IsInsReq;
                    objWSInsStandpipe.IsDeleted = objInsStandpipe.IsDeleted;
                    objWSInsStandpipe.BaseMonth = objInsStandpipe.BaseMonth;
                    objWSInsStandpipe.InsCycle = objInsStandpipe.InsCycle;
                    // StandpipeType and SuperType come after the scheduling fields, but since each
                    // property is set exactly once the order of assignment has no effect.
                    objWSInsStandpipe.StandpipeType = objInsStandpipe.StandpipeType;
                    objWSInsStandpipe.SuperType = objInsStandpipe.SuperType;
                    objWSInsStandpipe.IsTestRecords = objInsStandpipe.IsTestRecords;
                    // IsFDCConnection is the last field copied before the object is returned from
                    // inside the try.
                    objWSInsStandpipe.IsFDCConnection = objInsStandpipe.IsFDCConnection;
                    return objWSInsStandpipe;
                }
                catch (Exception objInstance)
                {
                    // Logged and turned into null, like the other conversions.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objInsGenerator">The obj ins GENERATOR.</param>
        /// <returns></returns>
        public static phone.elnevex.com.InsGenerator ConvertToWS(InsGenerator objInsGenerator)
        {
            // Null in gives null out for generators as well.
            if (objInsGenerator == null)
            {
                return null;
            }
            else
            {
                try
                {
                    phone.elnevex.com.InsGenerator objWSInsGenerator = new phone.elnevex.com.InsGenerator();
                    // ADD maps to 'A' and UPDATE to 'C'; any other IsDeviceDB value leaves cMode
                    // unset.
                    if (objInsGenerator.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSInsGenerator.cMode = 'A';
                    }
                    else if (objInsGenerator.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSInsGenerator.cMode = 'C';
                    }
                    // Manufacturer, ModelNbr, Engine, Voltage, FuelType, Power and Enclosure are
                    // copied straight through without conversion.
                    objWSInsGenerator.GeneratorID = objInsGenerator.GeneratorID;
                    objWSInsGenerator.RegID = objInsGenerator.RegID;
                    objWSInsGenerator.JurisID = objInsGenerator.JurisID;
                    objWSInsGenerator.SeqNo = objInsGenerator.SeqNo;
                    objWSInsGenerator.Manufacturer = objInsGenerator.Manufacturer;
                    objWSInsGenerator.ModelNbr = objInsGenerator.ModelNbr;
                    objWSInsGenerator.Engine = objInsGenerator.Engine;
                    objWSInsGenerator.Voltage = objInsGenerator.Voltage;
                    objWSInsGenerator.FuelType = objInsGenerator.FuelType;
                    objWSInsGenerator.Power = objInsGenerator.Power;
                    objWSInsGenerator.Enclosure = objInsGenerator.Enclosure;
                    objWSInsGenerator.Location = objInsGenerator.Location;
                    // Generators send Notes; unlike the sprinkler, pump and standpipe conversions
                    // there is no Comments assignment here.
                    objWSInsGenerator.Notes = objInsGenerator.Notes;
                    objWSInsGenerator.IsInsReq = objInsGenerator.IsInsReq;
                    objWSInsGenerator.InsCycle = objInsGenerator.InsCycle;
                    objWSInsGenerator.BaseMonth = objInsGenerator.BaseMonth;
                    // NextInsDttm is assigned before LastInsDttm here, the reverse of the other
                    // converters; each is independent, so the order does not matter.
                    objWSInsGenerator.NextInsDttm = objInsGenerator.NextInsDttm;
                    objWSInsGenerator.LastInsDttm = objInsGenerator.LastInsDttm;
                    objWSInsGenerator.CreatedPFID = objInsGenerator.CreatedPFID;
                    objWSInsGenerator.CreatedDttm = objInsGenerator.CreatedDttm;
                    objWSInsGenerator.ModifiedPFID = objInsGenerator.ModifiedPFID;
                    objWSInsGenerator.ModifiedDttm = objInsGenerator.ModifiedDttm;
                    objWSInsGenerator.Custom1 = objInsGenerator.Custom1;
                    objWSInsGenerator.Custom2 = objInsGenerator.Custom2;
                    objWSInsGenerator.IsDeleted = objInsGenerator.IsDeleted;
                    // Among the inspection system conversions in this file, only generators copy
                    // OtherMonth.
                    objWSInsGenerator.OtherMonth = objInsGenerator.OtherMonth;
                    objWSInsGenerator.IsTestRecords = objInsGenerator.IsTestRecords;

                    return objWSInsGenerator;
                }
                catch (Exception objInstance)
                {
                    // Any exception is logged and the generator comes back as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objInsOther">The obj ins other.</param>
        /// <returns></returns>
        public static phone.elnevex.com.InsOther ConvertToWS(InsOther objInsOther)
        {
            // Null in gives null out.
            if (objInsOther == null)
            {
                return null;
            }
            else
            {
                try
                {
                    phone.elnevex.com.InsOther objWSInsOther = new phone.elnevex.com.InsOther();
                    // ADD gives 'A', UPDATE gives 'C', and any other status leaves cMode as
                    // created.
                    if (objInsOther.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSInsOther.cMode = 'A';
                    }
                    else if (objInsOther.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSInsOther.cMode = 'C';
                    }
                    // OtherID, RegID, JurisID and SeqNo are copied first, under matching names.
                    objWSInsOther.OtherID = objInsOther.OtherID;
                    objWSInsOther.RegID = objInsOther.RegID;
                    objWSInsOther.JurisID = objInsOther.JurisID;
                    objWSInsOther.SeqNo = objInsOther.SeqNo;
                    objWSInsOther.OtherType = objInsOther.OtherType;
                    objWSInsOther.TestDttm = objInsOther.TestDttm;
                    objWSInsOther.OtherLocation = objInsOther.OtherLocation;
                    // TestCompanyID and MaintCompanyID are two separate company references, while
                    // only one CompanyDescr is copied further down.
                    objWSInsOther.TestCompanyID = objInsOther.TestCompanyID;
                    objWSInsOther.MaintCompanyID = objInsOther.MaintCompanyID;
                    objWSInsOther.Comments = objInsOther.Comments;
                    objWSInsOther.CreatedPFID = objInsOther.CreatedPFID;
                    objWSInsOther.CreatedDttm = objInsOther.CreatedDttm;
                    objWSInsOther.ModifiedPFID = objInsOther.ModifiedPFID;
                    objWSInsOther.ModifiedDttm = objInsOther.ModifiedDttm;
                    objWSInsOther.Custom1 = objInsOther.Custom1;
                    objWSInsOther.Custom2 = objInsOther.Custom2;
                    objWSInsOther.TypeDescr = objInsOther.TypeDescr;
                    objWSInsOther.CompanyDescr = objInsOther.CompanyDescr;
                    objWSInsOther.InsCycle = objInsOther.InsCycle;
                    objWSInsOther.BaseMonth = objInsOther.BaseMonth;
                    // The only renamed property in this conversion: the source InspectionType
                    // feeds the web InsType.
                    objWSInsOther.InsType = objInsOther.InspectionType;
                    objWSInsOther.LastInsDttm = objInsOther.LastInsDttm;
                    objWSInsOther.NextInsDttm = objInsOther.NextInsDttm;
                    objWSInsOther.IsInsReq = objInsOther.IsInsReq;
                    objWSInsOther.IsDeleted = objInsOther.IsDeleted;
                    objWSInsOther.IsTestRecords = objInsOther.IsTestRecords;
                    // IsCookingProtected and IsCookProtTestRec are copied last and exist only on
                    // this record type among those converted here.
                    objWSInsOther.IsCookingProtected = objInsOther.IsCookingProtected;
                    objWSInsOther.IsCookProtTestRec = objInsOther.IsCookProtTestRec;

                    return objWSInsOther;
                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaWebParam">The obj BELRINIA web param.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaWebParam ConvertToWS(BelriniaWebParam objBelriniaWebParam)
        {
            // Null in gives null out.
            if (objBelriniaWebParam == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // No cMode is set, because this parameter object has no IsDeviceDB; its five
                    // properties are plain copies.
                    phone.elnevex.com.BelriniaWebParam objWSBelriniaWebParam = new phone.elnevex.com.BelriniaWebParam();
                    // sInstanceDBname, BelriniaSessionID, TerminalName, ClientIP and PfID are
                    // copied unchanged, with nothing trimmed, validated or defaulted.
                    objWSBelriniaWebParam.sInstanceDBname = objBelriniaWebParam.sInstanceDBname;
                    objWSBelriniaWebParam.BelriniaSessionID = objBelriniaWebParam.BelriniaSessionID;
                    objWSBelriniaWebParam.TerminalName = objBelriniaWebParam.TerminalName;
                    objWSBelriniaWebParam.ClientIP = objBelriniaWebParam.ClientIP;
                    objWSBelriniaWebParam.PfID = objBelriniaWebParam.PfID;

                    // The filled parameter object is returned directly from inside the try.
                    return objWSBelriniaWebParam;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaSearchWebParam">The obj BELRINIA search web param.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaSearchWebParam ConvertToWS(BelriniaSearchWebParam objBelriniaSearchWebParam)
        {
            // Null in gives null out.
            if (objBelriniaSearchWebParam == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // The local is named objWSBelriniaWebParam but holds the search parameter
                    // type, not the session parameter type above.
                    phone.elnevex.com.BelriniaSearchWebParam objWSBelriniaWebParam = new phone.elnevex.com.BelriniaSearchWebParam();
                    objWSBelriniaWebParam.UnitID = objBelriniaSearchWebParam.UnitID;
                    objWSBelriniaWebParam.loginPfid = objBelriniaSearchWebParam.loginPfid;
                    objWSBelriniaWebParam.JurisID = objBelriniaSearchWebParam.JurisID;
                    objWSBelriniaWebParam.InsGroup = objBelriniaSearchWebParam.InsGroup;
                    // StartDttm and EndDttm are passed as they are; nothing here checks that the
                    // start precedes the end.
                    objWSBelriniaWebParam.StartDttm = objBelriniaSearchWebParam.StartDttm;
                    objWSBelriniaWebParam.EndDttm = objBelriniaSearchWebParam.EndDttm;
                    // InsZones and InsTypes go through another ConvertToWS overload instead of a
                    // direct assignment, chosen by their declared type at compile time; if they
                    // are List<string>, the array copier below runs, turning null into null and an
                    // empty list into a zero-length array.
                    objWSBelriniaWebParam.InsZones = ConvertToWS(objBelriniaSearchWebParam.InsZones);
                    objWSBelriniaWebParam.InsTypes = ConvertToWS(objBelriniaSearchWebParam.InsTypes);
                    // The source InsDateType feeds the web InsDatetype; the casing differs between
                    // the two types.
                    objWSBelriniaWebParam.InsDatetype = objBelriniaSearchWebParam.InsDateType;
                    return objWSBelriniaWebParam;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Copies a list of strings into a new array of the same length, in index order. Null gives
        /// null and an empty list gives an empty array, not null; the string references are shared,
        /// and null entries stay null.
        /// </summary>
        public static string[] ConvertToWS(List<string> DominString)
        {
            if (DominString == null)
            {
                return null;

            }
            else
            {
                try
                {
                    // The array is sized from Count once, while the loop reads Count again on each
                    // pass, so the list must not grow during the copy or the array index throws
                    // and the catch returns null.
                    string[] strings = new string[DominString.Count];

                        // Example: a list of "Z1", "Z2", "Z3" gives a three-slot array filled at
                        // indexes 0, 1 and 2 in the same order.
                        for (int i = 0; i < DominString.Count; i++)
                        {
                            strings[i] = DominString[i];
                        }

                    return strings;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }

        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objTxtDtl">The obj txt DTL.</param>
        /// <returns></returns>
        public static phone.elnevex.com.TxtDtl ConvertToWS(TxtDtl objTxtDtl)
        {
            // Null in gives null out.
            if (objTxtDtl == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // Text details carry no IsDeviceDB mapping, so no cMode is set.
                    phone.elnevex.com.TxtDtl objWSTxtDtl = new phone.elnevex.com.TxtDtl();
                    // Ten properties are copied under matching names; note the spelling Rectype
                    // here against RecType on the master record.
                    objWSTxtDtl.FullName = objTxtDtl.FullName;
                    objWSTxtDtl.JurisID = objTxtDtl.JurisID;
                    objWSTxtDtl.Rectype = objTxtDtl.Rectype;
                    objWSTxtDtl.RefID = objTxtDtl.RefID;
                    objWSTxtDtl.RefSeqNo = objTxtDtl.RefSeqNo;
                    objWSTxtDtl.SeqNo = objTxtDtl.SeqNo;
                    objWSTxtDtl.Txt = objTxtDtl.Txt;
                    objWSTxtDtl.TxtDttm = objTxtDtl.TxtDttm;
                    objWSTxtDtl.TxtHtml = objTxtDtl.TxtHtml;
                    // IsCriticalFlag is assigned directly here, whereas the master conversion
                    // screens out a sentinel and narrows the value to Int16.
                    objWSTxtDtl.IsCriticalFlag = objTxtDtl.IsCriticalFlag;
                    return objWSTxtDtl;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objTxtMaster">The obj txt master.</param>
        /// <returns></returns>
        public static phone.elnevex.com.TxtMaster ConvertToWS(TxtMaster objTxtMaster)
        {
            // Null in gives null out.
            if (objTxtMaster == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // No cMode is set for text master records.
                    phone.elnevex.com.TxtMaster objWSTxtMaster = new phone.elnevex.com.TxtMaster();
                    // The id, reference, station, unit, naming and search fields are copied under
                    // matching names.
                    objWSTxtMaster.TxtID = objTxtMaster.TxtID;
                    objWSTxtMaster.JurisID = objTxtMaster.JurisID;
                    objWSTxtMaster.RecType = objTxtMaster.RecType;
                    objWSTxtMaster.RefID = objTxtMaster.RefID;
                    objWSTxtMaster.StationID = objTxtMaster.StationID;
                    objWSTxtMaster.UnitID = objTxtMaster.UnitID;
                    objWSTxtMaster.PFID = objTxtMaster.PFID;
                    objWSTxtMaster.TextName = objTxtMaster.TextName;
                    objWSTxtMaster.Description = objTxtMaster.Description;
                    objWSTxtMaster.SearchWords = objTxtMaster.SearchWords;
                    // TxtDttm, ActiveDttm and ExpireDttm are copied as they are; no check that the
                    // active date precedes the expiry.
                    objWSTxtMaster.TxtDttm = objTxtMaster.TxtDttm;
                    objWSTxtMaster.ActiveDttm = objTxtMaster.ActiveDttm;
                    objWSTxtMaster.ExpireDttm = objTxtMaster.ExpireDttm;
                    objWSTxtMaster.Category = objTxtMaster.Category;
                    objWSTxtMaster.CreatedPFID = objTxtMaster.CreatedPFID;
                    objWSTxtMaster.CreatedDttm = objTxtMaster.CreatedDttm;
                    objWSTxtMaster.ModifiedPFID = objTxtMaster.ModifiedPFID;
                    objWSTxtMaster.ModifiedDttm = objTxtMaster.ModifiedDttm;
                    objWSTxtMaster.Custom1 = objTxtMaster.Custom1;
                    objWSTxtMaster.Custom2 = objTxtMaster.Custom2;
                    // int.MinValue in the source marks an unset flag; the web property is then not
                    // assigned and keeps whatever the new object holds. int.MinValue would also
                    // overflow the conversion below, which this test excludes.
                    if (objTxtMaster.IsCriticalFlag != int.MinValue)
                    {
                        // Convert.ToInt16 narrows the int and throws OverflowException outside
                        // -32768 to 32767. Example: 1 becomes 1, while 40000 throws, the catch
                        // logs it and the whole master conversion returns null.
                        objWSTxtMaster.IsCriticalFlag = Convert.ToInt16(objTxtMaster.IsCriticalFlag);
                    }
                    // The master object is returned with or without IsCriticalFlag set.
                    return objWSTxtMaster;
                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null, including the overflow case above.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaActivityList">The obj BELRINIA activity list.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaActivity[] ConvertToWS(BelriniaActivityList objBelriniaActivityList)
        {
            // Null in gives null out.
            if (objBelriniaActivityList == null)
            {
                return null;
            }
            else
            {
                // One slot per list entry; an empty list gives a zero-length array. This overload
                // has no try block, so an exception from the list itself reaches the caller.
                phone.elnevex.com.BelriniaActivity[] objWSBelriniaActivity = new phone.elnevex.com.BelriniaActivity[objBelriniaActivityList.Count];
                // Entries are converted in index order, so positions in the result match positions
                // in the source list.
                for (int intIndex = 0; intIndex < objBelriniaActivityList.Count; intIndex++)
                {
                    // The single-activity overload returns null for a null entry or a failed
                    // conversion, so the array can hold null slots; for example, a failure in
                    // entry 2 of 4 leaves index 1 null while indexes 0, 2 and 3 are filled.
                    objWSBelriniaActivity[intIndex] = ConvertToWS(objBelriniaActivityList[intIndex]);
                }
                // The array is returned even if some or all of its slots are null.
                return objWSBelriniaActivity;
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaActivity">The obj BELRINIA activity.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaActivity ConvertToWS(BelriniaActivity objBelriniaActivity)
        {
            // The null check sits inside the try here, unlike most overloads, but the result for a
            // null argument is the same.
            try
            {
                // A null activity gives null, which the list overload stores as a null slot.
                if (objBelriniaActivity == null)
                {
                    return null;
                }
                else
                {
                    // A new web activity is built for each call.
                    phone.elnevex.com.BelriniaActivity objWSBelriniaActivity = new phone.elnevex.com.BelriniaActivity();
                    objWSBelriniaActivity.BelriniaActivityID = objBelriniaActivity.BelriniaActivityID;
                    objWSBelriniaActivity.JurisID = objBelriniaActivity.JurisID;
                    // PFID is not copied from a PFID property: it is the string form of
                    // CreatedPFID, which is also copied unchanged on the next line, so both carry
                    // the creator.
                    objWSBelriniaActivity.PFID = Convert.ToString(objBelriniaActivity.CreatedPFID);
                    objWSBelriniaActivity.CreatedPFID = objBelriniaActivity.CreatedPFID;
                    objWSBelriniaActivity.ActivityNo = objBelriniaActivity.ActivityNo;
                    objWSBelriniaActivity.ActivityStatus = objBelriniaActivity.ActivityStatus;
                    objWSBelriniaActivity.VehID = objBelriniaActivity.VehID;
                    objWSBelriniaActivity.Category = objBelriniaActivity.Category;
                    objWSBelriniaActivity.ActivityType = objBelriniaActivity.ActivityType;
                    // ActivityDttm, Subject, Hours, UnitID and ApprovalRequest are copied
                    // unchanged.
                    objWSBelriniaActivity.ActivityDttm = objBelriniaActivity.ActivityDttm;
                    objWSBelriniaActivity.Subject = objBelriniaActivity.Subject;
                    objWSBelriniaActivity.Hours = objBelriniaActivity.Hours;
                    objWSBelriniaActivity.UnitID = objBelriniaActivity.UnitID;
                    objWSBelriniaActivity.ApprovalRequest = objBelriniaActivity.ApprovalRequest;
                    // The source ActivityToDttm feeds the web ActivityDttmTo.
                    objWSBelriniaActivity.ActivityDttmTo = objBelriniaActivity.ActivityToDttm;
                    // CreatedDttm and CompletedDttm are not taken from the source; both get the
                    // device's local clock at conversion time, so converting the same activity
                    // twice gives different stamps.
                    objWSBelriniaActivity.CreatedDttm = DateTime.Now;
                    objWSBelriniaActivity.CompletedDttm = DateTime.Now;
                    // RecType is always set to Int16.MinValue rather than read from the source.
                    objWSBelriniaActivity.RecType = Int16.MinValue;
                    objWSBelriniaActivity.ReportedPFID = objBelriniaActivity.ReportedPFID;
                    // cMode is passed through Convert.ToString rather than derived from IsDeviceDB
                    // as for the inspection records, so the web property takes the string form of
                    // whatever the source holds.
                    objWSBelriniaActivity.cMode = Convert.ToString(objBelriniaActivity.cMode);

                    // The participant list is attached only when it has at least one entry. A null
                    // or empty list leaves objBelriniaActPFList at its default on the web object, so
                    // the service never receives an empty wrapper from here.
                    if (objBelriniaActivity.objBelriniaActPFList!=null && objBelriniaActivity.objBelriniaActPFList.Count>0)
                    objWSBelriniaActivity.objBelriniaActPFList = ConvertToWS(objBelriniaActivity.objBelriniaActPFList);
                    // The activity is returned with or without the participant list, depending on
                    // the check above.
                    return objWSBelriniaActivity;
                }
            }
            catch (Exception objInstance)
            {
                // Logged and returned as null.
                Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                return null;
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaActPFList">The obj BELRINIA act PF list.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaActPFList ConvertToWS(BelriniaActPFList objBelriniaActPFList)
        {
            // Null in gives null out.
            if (objBelriniaActPFList == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // The wrapper is created before any entries are converted, so it is returned
                    // even when no entries end up attached.
                    phone.elnevex.com.BelriniaActPFList objWSBelriniaActPFList = new phone.elnevex.com.BelriniaActPFList();
                    // Stays null unless the list has entries, so an empty list yields a wrapper
                    // whose objListActPF was never assigned rather than a zero-length array.
                    phone.elnevex.com.BelriniaActPF[] objWSBelriniaActPF = null;
                    try
                    {
                        // The null part of this test always passes after the outer check; the
                        // Count > 0 part decides whether an array is built at all.
                        if (objBelriniaActPFList != null && objBelriniaActPFList.Count > 0)
                        {
                            // Example: three participants give a three-slot array filled at
                            // indexes 0 to 2 by the single-participant overload.
                            objWSBelriniaActPF = new phone.elnevex.com.BelriniaActPF[objBelriniaActPFList.Count];
                            for (int intIndex = 0; intIndex < objBelriniaActPFList.Count; intIndex++)
                            {
                                // The single-participant overload catches its own failures and
                                // returns null, so a bad participant becomes a null slot rather
                                // than ending the loop.
                                objWSBelriniaActPF[intIndex] = ConvertToWS(objBelriniaActPFList[intIndex]);
                            }
                            // The array is attached only after the loop finishes; if anything in
                            // the loop throws, the inner catch runs and the wrapper is returned
                            // without objListActPF.
                            objWSBelriniaActPFList.objListActPF = objWSBelriniaActPF;
                        }
                    }
                    catch (Exception objInfo)
                    {
                        // The inner catch prints only the message to the console instead of
                        // logging through ZENDATROLog, and execution continues to return the
                        // wrapper; the outer catch handles failures outside this block.
                        Console.WriteLine(objInfo.Message);
                    }
                    // Reached both after a normal copy and after the inner catch.
                    return objWSBelriniaActPFList;
                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objBelriniaActPF">The obj BELRINIA act PF.</param>
        /// <returns></returns>
        public static phone.elnevex.com.BelriniaActPF ConvertToWS(BelriniaActPF objBelriniaActPF)
        {
            // The null check sits inside the try, as in the single-activity overload.
            try
            {
                if (objBelriniaActPF == null)
                {
                    return null;
                }
                else
                {
                    phone.elnevex.com.BelriniaActPF objWSBelriniaActPF = new phone.elnevex.com.BelriniaActPF();
                    // Both the participant's own BelriniaActPFID and the parent BelriniaActivityID
                    // are copied; nothing checks that the parent id matches the activity the list
                    // came from.
                    objWSBelriniaActPF.BelriniaActPFID = objBelriniaActPF.BelriniaActPFID;
                    objWSBelriniaActPF.BelriniaActivityID = objBelriniaActPF.BelriniaActivityID;
                    objWSBelriniaActPF.PFID = objBelriniaActPF.PFID;
                    objWSBelriniaActPF.CreatedPFID = objBelriniaActPF.CreatedPFID;
                    objWSBelriniaActPF.CreatedDttm = objBelriniaActPF.CreatedDttm;
                    // HoursWrk, Credits, HoursPaid and PayScale are copied unchanged, with no
                    // recalculation between them.
                    objWSBelriniaActPF.HoursWrk = objBelriniaActPF.HoursWrk;
                    objWSBelriniaActPF.Credits = objBelriniaActPF.Credits;
                    objWSBelriniaActPF.HoursPaid = objBelriniaActPF.HoursPaid;
                    objWSBelriniaActPF.PayScale = objBelriniaActPF.PayScale;
                    objWSBelriniaActPF.PFActivity = objBelriniaActPF.PFActivity;
                    objWSBelriniaActPF.PFStatus = objBelriniaActPF.PFStatus;
                    objWSBelriniaActPF.StartTime = objBelriniaActPF.StartTime;
                    objWSBelriniaActPF.EndTime = objBelriniaActPF.EndTime;
                    // The source StationID and UnitID feed the web Station and Unit.
                    objWSBelriniaActPF.Station = objBelriniaActPF.StationID;
                    objWSBelriniaActPF.Unit = objBelriniaActPF.UnitID;
                    // IncludeRes is sent as the string form of the source value through
                    // Convert.ToString, like cMode on the activity.
                    objWSBelriniaActPF.IncludeRes = Convert.ToString(objBelriniaActPF.IncludeRes);
                    objWSBelriniaActPF.IsInspection = objBelriniaActPF.IsInspection;
                    objWSBelriniaActPF.JurisID = objBelriniaActPF.JurisID;
                    // Returned with all seventeen properties set from the source.
                    return objWSBelriniaActPF;
                }
            }
            catch (Exception objInstance)
            {
                // Logged and returned as null, which the list overload stores as a null slot.
                Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                return null;
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objGcAddrFlag">The obj gc addr flag.</param>
        /// <returns></returns>
        public static phone.elnevex.com.GcAddrFlag ConvertToWS(GcAddrFlag objGcAddrFlag)
        {
            // Null in gives null out.
            if (objGcAddrFlag == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // A new address flag web object is built for each call.
                    phone.elnevex.com.GcAddrFlag objWSGcAddrFlag = new phone.elnevex.com.GcAddrFlag();
                    // AddrFlagID, JurisID and the location fields are copied under matching names.
                    objWSGcAddrFlag.AddrFlagID = objGcAddrFlag.AddrFlagID;
                    objWSGcAddrFlag.JurisID = objGcAddrFlag.JurisID;
                    // GeoX and GeoY are copied as they stand, with no projection or range check.
                    objWSGcAddrFlag.GeoX = objGcAddrFlag.GeoX;
                    objWSGcAddrFlag.GeoY = objGcAddrFlag.GeoY;
                    objWSGcAddrFlag.TextID = objGcAddrFlag.TextID;
                    objWSGcAddrFlag.DelDttm = objGcAddrFlag.DelDttm;
                    objWSGcAddrFlag.BegDttm = objGcAddrFlag.BegDttm;
                    objWSGcAddrFlag.GcType = objGcAddrFlag.GcType;
                    objWSGcAddrFlag.StreetID = objGcAddrFlag.StreetID;
                    objWSGcAddrFlag.IntStreetID = objGcAddrFlag.IntStreetID;
                    objWSGcAddrFlag.IntSeqNo = objGcAddrFlag.IntSeqNo;
                    objWSGcAddrFlag.Premise = objGcAddrFlag.Premise;
                    objWSGcAddrFlag.AptNo = objGcAddrFlag.AptNo;
                    // The apartment range and the left and right premise ranges are copied as
                    // separate values; no begin-to-end ordering is enforced.
                    objWSGcAddrFlag.BegAptNo = objGcAddrFlag.BegAptNo;
                    objWSGcAddrFlag.EndAptNo = objGcAddrFlag.EndAptNo;
                    objWSGcAddrFlag.FrmPremiseL = objGcAddrFlag.FrmPremiseL;
                    objWSGcAddrFlag.ToPremiseL = objGcAddrFlag.ToPremiseL;
                    objWSGcAddrFlag.FrmPremiseR = objGcAddrFlag.FrmPremiseR;
                    objWSGcAddrFlag.ToPremiseR = objGcAddrFlag.ToPremiseR;
                    objWSGcAddrFlag.CreatedPFID = objGcAddrFlag.CreatedPFID;
                    objWSGcAddrFlag.CreatedDttm = objGcAddrFlag.CreatedDttm;
                    objWSGcAddrFlag.ModifiedPFID = objGcAddrFlag.ModifiedPFID;
                    objWSGcAddrFlag.ModifiedDttm = objGcAddrFlag.ModifiedDttm;
                    objWSGcAddrFlag.Custom1 = objGcAddrFlag.Custom1;
                    objWSGcAddrFlag.Custom2 = objGcAddrFlag.Custom2;
                    // DisplayCond and DispCondition are two distinct properties, each copied from
                    // its same-named source property.
                    objWSGcAddrFlag.DisplayCond = objGcAddrFlag.DisplayCond;
                    objWSGcAddrFlag.DispCondition = objGcAddrFlag.DispCondition;
                    objWSGcAddrFlag.ProductID = objGcAddrFlag.ProductID;
                    objWSGcAddrFlag.IsShared = objGcAddrFlag.IsShared;
                    objWSGcAddrFlag.IsCritical = objGcAddrFlag.IsCritical;
                    objWSGcAddrFlag.Identifier = objGcAddrFlag.Identifier;
                    objWSGcAddrFlag.SortOrder = objGcAddrFlag.SortOrder;
                    objWSGcAddrFlag.Remarks = objGcAddrFlag.Remarks;
                    objWSGcAddrFlag.TextName = objGcAddrFlag.TextName;
                    objWSGcAddrFlag.Txt = objGcAddrFlag.Txt;
                    objWSGcAddrFlag.Description = objGcAddrFlag.Description;
                    // Unlike the inspection records, the flag conversions set cMode after the
                    // field copy and handle three statuses: ADD gives 'A', UPDATE gives 'C',
                    // DELETE gives 'D'. Any other status leaves cMode unset.
                    if (objGcAddrFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSGcAddrFlag.cMode = 'A';
                    }
                    else if (objGcAddrFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSGcAddrFlag.cMode = 'C';
                    }
                    else if (objGcAddrFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.DELETE)
                    {
                        objWSGcAddrFlag.cMode = 'D';
                    }
                    return objWSGcAddrFlag;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objGcHazMatFlag">The obj gc haz mat flag.</param>
        /// <returns></returns>
        public static phone.elnevex.com.GcHazMatFlag ConvertToWS(GcHazMatFlag objGcHazMatFlag)
        {
            // Null in gives null out.
            if (objGcHazMatFlag == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // A new hazmat flag web object is built for each call.
                    phone.elnevex.com.GcHazMatFlag objWSGcHazMatFlag = new phone.elnevex.com.GcHazMatFlag();
                    // HazMatFlagID, JurisID, the date range and the location fields are copied
                    // under matching names.
                    objWSGcHazMatFlag.HazMatFlagID = objGcHazMatFlag.HazMatFlagID;
                    objWSGcHazMatFlag.JurisID = objGcHazMatFlag.JurisID;
                    objWSGcHazMatFlag.DelDttm = objGcHazMatFlag.DelDttm;
                    objWSGcHazMatFlag.BegDttm = objGcHazMatFlag.BegDttm;
                    objWSGcHazMatFlag.GcType = objGcHazMatFlag.GcType;
                    objWSGcHazMatFlag.StreetID = objGcHazMatFlag.StreetID;
                    objWSGcHazMatFlag.IntStreetID = objGcHazMatFlag.IntStreetID;
                    objWSGcHazMatFlag.IntSeqNo = objGcHazMatFlag.IntSeqNo;
                    objWSGcHazMatFlag.Premise = objGcHazMatFlag.Premise;
                    objWSGcHazMatFlag.AptNo = objGcHazMatFlag.AptNo;
                    objWSGcHazMatFlag.Location = objGcHazMatFlag.Location;
                    objWSGcHazMatFlag.HazMatID = objGcHazMatFlag.HazMatID;
                    objWSGcHazMatFlag.LocationCode = objGcHazMatFlag.LocationCode;
                    objWSGcHazMatFlag.DisplayCond = objGcHazMatFlag.DisplayCond;
                    objWSGcHazMatFlag.CreatedPFID = objGcHazMatFlag.CreatedPFID;
                    objWSGcHazMatFlag.CreatedDttm = objGcHazMatFlag.CreatedDttm;
                    objWSGcHazMatFlag.ModifiedPFID = objGcHazMatFlag.ModifiedPFID;
                    objWSGcHazMatFlag.ModifiedDttm = objGcHazMatFlag.ModifiedDttm;
                    objWSGcHazMatFlag.Custom1 = objGcHazMatFlag.Custom1;
                    objWSGcHazMatFlag.Custom2 = objGcHazMatFlag.Custom2;
                    // ContType, ContCapacity and CapacityUnits stay separate values; the capacity
                    // is not combined with or converted by its units here.
                    objWSGcHazMatFlag.ContType = objGcHazMatFlag.ContType;
                    objWSGcHazMatFlag.ContCapacity = objGcHazMatFlag.ContCapacity;
                    objWSGcHazMatFlag.CapacityUnits = objGcHazMatFlag.CapacityUnits;
                    objWSGcHazMatFlag.HazLocation = objGcHazMatFlag.HazLocation;
                    objWSGcHazMatFlag.HazRemarks = objGcHazMatFlag.HazRemarks;
                    objWSGcHazMatFlag.RegID = objGcHazMatFlag.RegID;
                    objWSGcHazMatFlag.Quantity = objGcHazMatFlag.Quantity;
                    // DotID, ChemicalName, ChemicalGuide and DotGuide pass straight through with
                    // no lookup.
                    objWSGcHazMatFlag.DotID = objGcHazMatFlag.DotID;
                    objWSGcHazMatFlag.ChemicalName = objGcHazMatFlag.ChemicalName;
                    objWSGcHazMatFlag.ChemicalGuide = objGcHazMatFlag.ChemicalGuide;
                    objWSGcHazMatFlag.DotGuide = objGcHazMatFlag.DotGuide;
                    objWSGcHazMatFlag.Comments = objGcHazMatFlag.Comments;
                    // Same three-way cMode mapping as the address flag, including 'D' for DELETE,
                    // applied after all the fields are copied.
                    if (objGcHazMatFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                    {
                        objWSGcHazMatFlag.cMode = 'A';
                    }
                    else if (objGcHazMatFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                    {
                        objWSGcHazMatFlag.cMode = 'C';
                    }
                    else if (objGcHazMatFlag.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.DELETE)
                    {
                        objWSGcHazMatFlag.cMode = 'D';
                    }
                    return objWSGcHazMatFlag;

                }
                catch (Exception objInstance)
                {
                    // Logged and returned as null.
                    Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                    return null;
                }
            }
        }
        /// <summary>
        /// Converts to WS.
        /// </summary>
        /// <param name="objPFLocation">The obj PF location.</param>
        /// <returns></returns>
        public static phone.elnevex.com.PFLocation ConvertToWS(PFLocation objPFLocation)
        {
            // The null check sits inside the try, as in the activity overloads.
            try
            {
                if (objPFLocation == null)
                {
                    return null;
                }
                else
                {
                    // A new location web object is built with six properties and no cMode.
                    phone.elnevex.com.PFLocation objWSPFLocation = new phone.elnevex.com.PFLocation();
                    objWSPFLocation.JurisID = objPFLocation.JurisID;
                    objWSPFLocation.LastUpdDttm = objPFLocation.LastUpdDttm;
                    // Latitude and Longitude are copied without conversion or validation, and
                    // LastUpdDttm comes from the source rather than from the clock, unlike the
                    // activity stamps.
                    objWSPFLocation.Latitude = objPFLocation.Latitude;
                    objWSPFLocation.Longitude = objPFLocation.Longitude;
                    objWSPFLocation.PFID = objPFLocation.PFID;
                    objWSPFLocation.TerminalID = objPFLocation.TerminalID;
                    return objWSPFLocation;
                }
            }
            catch (Exception objInstance)
            {
                // Logged and returned as null.
                Belrinia.Global.Device.State.ZENDATROLog.Error(objInstance);
                return null;
            }
        }
    }
}
