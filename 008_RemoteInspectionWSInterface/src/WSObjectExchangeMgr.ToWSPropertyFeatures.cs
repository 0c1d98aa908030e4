/*
 * Converts inspection records from the ZENDATRO.Phoenix.Object.Inspection types into the matching
 * web-service types of the Android.phone.elnevex.com namespace by copying fields one by one. Every
 * overload returns null for null input, and on any exception it logs through ZENDATROLog.Error and
 * returns null instead of throwing. The InsMaster overload calls the InsMoreList overload for its
 * nested list, which in turn calls the InsMore overload once per element, so one master call
 * converts the whole tree. The ten child-record overloads, occupancy through hood, also turn the
 * record's IsDeviceDB status into a one-letter cMode. The methods are static and share no state,
 * so they can be called in any order.
 */
using System;


namespace RemoteInspection.WSInterface
{
    public partial class WSObjectExchangeMgr
    {
        /// <summary>
        /// Builds a fresh web-service InsMaster and fills it from the source: almost all fields are
        /// copied as they are, a few are renamed, RegAmt is forced to zero, coordinates go through
        /// decimal conversion, and the nested InsMoreList goes through its own overload. The source
        /// object is only read, never changed.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster)
        {
            // A null master gives a null result rather than an empty object, so callers that send
            // the result must check for null before using it.
            if (objInsMaster == null)
            {
                return null;
            }

            // This try wraps the whole copy; an exception from any getter or setter drops the
            // partly filled object, and the catch below returns null in its place.
            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster objWsInsMaster = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMaster();
                objWsInsMaster.RegID = objInsMaster.RegID;
                objWsInsMaster.JurisID = objInsMaster.JurisID;
                objWsInsMaster.RegNo = objInsMaster.RegNo;
                objWsInsMaster.RegNbr = objInsMaster.RegNbr;
                objWsInsMaster.BuildStatus = objInsMaster.BuildStatus;
                objWsInsMaster.RegDttm = objInsMaster.RegDttm;
                objWsInsMaster.Location = objInsMaster.Location;
                objWsInsMaster.StreetID = objInsMaster.StreetID;
                objWsInsMaster.Premise = objInsMaster.Premise;
                objWsInsMaster.AptNo = objInsMaster.AptNo;
                objWsInsMaster.NameID = objInsMaster.NameID;
                objWsInsMaster.InsZone = objInsMaster.InsZone;
                objWsInsMaster.LastInsDttm = objInsMaster.LastInsDttm;
                objWsInsMaster.NextInsDttm = objInsMaster.NextInsDttm;
                // RegAmt is never read from the source; every converted master carries zero here
                // whatever amount the domain object holds.
                objWsInsMaster.RegAmt = 0;
                objWsInsMaster.InsCycle = objInsMaster.InsCycle;
                objWsInsMaster.BaseMonth = objInsMaster.BaseMonth;
                objWsInsMaster.LicenseNbr = objInsMaster.LicenseNbr;
                objWsInsMaster.StateRegNbr = objInsMaster.StateRegNbr;
                objWsInsMaster.LandUse = objInsMaster.LandUse;
                objWsInsMaster.LHUCode = objInsMaster.LHUCode;
                objWsInsMaster.PropUse = objInsMaster.PropUse;
                objWsInsMaster.Complex = objInsMaster.Complex;
                objWsInsMaster.MixedUse = objInsMaster.MixedUse;
                objWsInsMaster.FixPropUse = objInsMaster.FixPropUse;
                objWsInsMaster.Const = objInsMaster.Const;
                objWsInsMaster.ConstYear = objInsMaster.ConstYear;
                objWsInsMaster.RoofCover = objInsMaster.RoofCover;
                objWsInsMaster.Truss = objInsMaster.Truss;
                objWsInsMaster.Height = objInsMaster.Height;
                objWsInsMaster.FootprintSize = objInsMaster.FootprintSize;
                objWsInsMaster.TotalSqFeet = objInsMaster.TotalSqFeet;
                objWsInsMaster.StoriesAbove = objInsMaster.StoriesAbove;
                objWsInsMaster.StoriesBelow = objInsMaster.StoriesBelow;
                objWsInsMaster.Exits = objInsMaster.Exits;
                objWsInsMaster.Comments = objInsMaster.Comments;
                objWsInsMaster.Stairwells = objInsMaster.Stairwells;
                objWsInsMaster.IsSkylights = objInsMaster.IsSkylights;
                objWsInsMaster.Enclosed = objInsMaster.Enclosed;
                objWsInsMaster.IsApt = objInsMaster.IsApt;
                objWsInsMaster.CreatedPFID = objInsMaster.CreatedPFID;
                objWsInsMaster.CreatedDttm = objInsMaster.CreatedDttm;
                objWsInsMaster.ModifiedPFID = objInsMaster.ModifiedPFID;
                objWsInsMaster.ModifiedDttm = objInsMaster.ModifiedDttm;
                objWsInsMaster.Custom1 = objInsMaster.Custom1;
                objWsInsMaster.Custom2 = objInsMaster.Custom2;
                objWsInsMaster.IsEmailNotice = objInsMaster.IsEmailNotice;
                objWsInsMaster.Dist = objInsMaster.Dist;
                objWsInsMaster.SubDist = objInsMaster.SubDist;
                objWsInsMaster.OtherMonth = objInsMaster.OtherMonth;
                objWsInsMaster.XRef1 = objInsMaster.XRef1;
                objWsInsMaster.XRef2 = objInsMaster.XRef2;
                objWsInsMaster.InspectedDttm = objInsMaster.InspectedDttm;
                objWsInsMaster.TrussRoof = objInsMaster.TrussRoof;
                objWsInsMaster.City = objInsMaster.City;
                objWsInsMaster.State = objInsMaster.State;
                objWsInsMaster.Zip = objInsMaster.Zip;
                objWsInsMaster.StoriesLocation = objInsMaster.StoriesLocation;
                objWsInsMaster.RangeID = objInsMaster.RangeID;
                objWsInsMaster.IsZoneUpdate = objInsMaster.IsZoneUpdate;
                objWsInsMaster.InsGroup = objInsMaster.InsGroup;
                objWsInsMaster.InsOrder = objInsMaster.InsOrder;
                objWsInsMaster.IsFPB = objInsMaster.IsFPB;
                objWsInsMaster.CheckListID = objInsMaster.CheckListID;
                objWsInsMaster.ParentRegID = objInsMaster.ParentRegID;
                objWsInsMaster.IsRegClosed = objInsMaster.IsRegClosed;
                objWsInsMaster.RegCloseReason = objInsMaster.RegCloseReason;
                objWsInsMaster.NoticeToID = objInsMaster.NoticeToID;
                objWsInsMaster.KBlock = objInsMaster.KBlock;
                objWsInsMaster.Lot = objInsMaster.Lot;
                objWsInsMaster.OwnerType = objInsMaster.OwnerType;
                objWsInsMaster.BearingWalls = objInsMaster.BearingWalls;
                objWsInsMaster.Ceiling = objInsMaster.Ceiling;
                objWsInsMaster.IsTenantOccupied = objInsMaster.IsTenantOccupied;
                objWsInsMaster.Length = objInsMaster.Length;
                objWsInsMaster.Width = objInsMaster.Width;
                objWsInsMaster.IsAttic = objInsMaster.IsAttic;
                objWsInsMaster.ElectricalWiring = objInsMaster.ElectricalWiring;
                objWsInsMaster.EntryPoints = objInsMaster.EntryPoints;
                objWsInsMaster.EgressLighting = objInsMaster.EgressLighting;
                objWsInsMaster.FireWalls = objInsMaster.FireWalls;
                objWsInsMaster.IsSeasonal = objInsMaster.IsSeasonal;
                objWsInsMaster.FloorConstruction = objInsMaster.FloorConstruction;
                objWsInsMaster.BOCAGroup = objInsMaster.BOCAGroup;
                objWsInsMaster.RegClosedDttm = objInsMaster.RegClosedDttm;
                objWsInsMaster.AdditionalDetails = objInsMaster.AdditionalDetails;
                // Fire-flow total and the exposure flags that follow travel with the master
                // record; the per-floor ExpA to ExpD and TotalGPM values are sent separately by
                // the InsFloor overload.
                objWsInsMaster.TotalGPM = objInsMaster.TotalGPM;

                objWsInsMaster.IsParentBill = objInsMaster.IsParentBill;
                objWsInsMaster.IsExpA = objInsMaster.IsExpA;
                objWsInsMaster.IsExpB = objInsMaster.IsExpB;
                objWsInsMaster.IsExpC = objInsMaster.IsExpC;
                objWsInsMaster.IsExpD = objInsMaster.IsExpD;
                objWsInsMaster.Municipality = objInsMaster.Municipality;
                objWsInsMaster.IsShowBaseAddr = objInsMaster.IsShowBaseAddr;
                // This inner try lets coordinate trouble pass without losing the record: if either
                // conversion throws, the exception is swallowed and copying goes on with
                // HoursOfOperation.
                try
                {
                    // A null coordinate is sent as decimal.MinValue, which stands for "no value"
                    // because decimal cannot hold null. If Convert.ToDecimal throws for Latitude,
                    // the Longitude line never runs and both fields stay at whatever the new
                    // object holds; if only Longitude throws, Latitude has already been set.
                    objWsInsMaster.Latitude = objInsMaster.Latitude != null ? Convert.ToDecimal(objInsMaster.Latitude) : decimal.MinValue;
                    objWsInsMaster.Longitude = objInsMaster.Longitude != null ? Convert.ToDecimal(objInsMaster.Longitude) : decimal.MinValue;
                }
                catch (Exception)
                { }
                // These fields are copied whether or not the coordinate block above failed.
                objWsInsMaster.HoursOfOperation = objInsMaster.HoursOfOperation;
                objWsInsMaster.TrussType = objInsMaster.TrussType;
                objWsInsMaster.NextDueDttm = objInsMaster.NextDueDttm;
                objWsInsMaster.GcAddrID = objInsMaster.GcAddrID;
                objWsInsMaster.NoOfFloors = objInsMaster.NoOfFloors;
                objWsInsMaster.Electric = objInsMaster.Electric;
                objWsInsMaster.Heating = objInsMaster.Heating;
                objWsInsMaster.IsExitSigns = objInsMaster.IsExitSigns;
                objWsInsMaster.IsBasement = objInsMaster.IsBasement;
                objWsInsMaster.IsEmergencyLights = objInsMaster.IsEmergencyLights;
                objWsInsMaster.IsRoofHatches = objInsMaster.IsRoofHatches;
                objWsInsMaster.IsExtinguishers = objInsMaster.IsExtinguishers;
                objWsInsMaster.TotalSqFeet = objInsMaster.TotalSqFeet;
                objWsInsMaster.ValidCO = objInsMaster.ValidCO;
                objWsInsMaster.ValidCODttm = objInsMaster.ValidCODttm;
                objWsInsMaster.IsCopyContact = objInsMaster.IsCopyContact;
                objWsInsMaster.IsCopyAttachment = objInsMaster.IsCopyAttachment;
                objWsInsMaster.IsCopyFees = objInsMaster.IsCopyFees;
                objWsInsMaster.IsCopyHazmat = objInsMaster.IsCopyHazmat;
                objWsInsMaster.RegClosed = objInsMaster.RegClosed;
                objWsInsMaster.OldRegID = objInsMaster.OldRegID;

                // Contact details taken from the master's own contact fields; the web-service type
                // keeps them flat on the master, with no separate contact object.
                objWsInsMaster.LastName = objInsMaster.LastName;
                objWsInsMaster.FirstName = objInsMaster.FirstName;
                objWsInsMaster.BusinessName = objInsMaster.BusinessName;
                objWsInsMaster.ContactGroupID = objInsMaster.ContactGroupID;
                // Here the names differ between the two types: NameType goes to DeviceNametype,
                // PhoneNumber to PhoneNbr and PhoneExtn to Extension, so renaming either side
                // means changing these lines by hand.
                objWsInsMaster.DeviceNametype = objInsMaster.NameType;
                objWsInsMaster.OccupancyNametype = objInsMaster.OccupancyNameType;
                objWsInsMaster.PhoneNbr = objInsMaster.PhoneNumber;
                objWsInsMaster.PhoneType = objInsMaster.PhoneType;
                objWsInsMaster.Extension = objInsMaster.PhoneExtn;
                objWsInsMaster.FirstName = objInsMaster.FirstName;
                // Base address fields, copied next to the plain StreetID, Premise and AptNo above;
                // IsShowBaseAddr, set earlier, is the flag that goes with them.
                objWsInsMaster.BaseStreetID = objInsMaster.BaseStreetID;
                objWsInsMaster.BasePremise = objInsMaster.BasePremise;
                objWsInsMaster.BaseAptNo = objInsMaster.BaseAptNo;
                objWsInsMaster.BaseStreetName = objInsMaster.BaseStreetName;
                // The nested list is converted last through the InsMoreList overload. That
                // overload catches its own errors and returns null or a partly filled wrapper, so
                // a bad extra-field row does not make this master conversion fail.
                objWsInsMaster.objInsMoreList = ConvertToWS(objInsMaster.objInsMoreList);
                // Reaching this return means every assignment above ran, apart from any coordinate
                // fields skipped by the inner catch.
                return objWsInsMaster;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller only sees a null result
                // and must look in the log for the cause.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Wraps a domain InsMoreList in the web-service InsMoreList, whose objInsMoreList member
        /// is a plain array of converted InsMore items. For a list of three items where the second
        /// is null the result holds the array [converted first, null, converted third].
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMoreList ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsMoreList objInsMoreList)
        {
            if (objInsMoreList == null)
            {
                // A null list gives a null wrapper, which the master overload stores as its
                // objInsMoreList.
                return null;
            }

            try
            {
                // The wrapper is created before the list is read, so an empty list, or a failure
                // while reading it, still yields a non-null wrapper.
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMoreList wsInsMore = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMoreList();
                // The array stays null until there is at least one item to put in it.
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMore[] wsInsMoreArr = null;
                try
                {
                    // The list is already known to be non-null here, so the branch turns on Count
                    // alone: with zero items the wrapper's objInsMoreList is never assigned and
                    // the caller gets an empty wrapper rather than an empty array.
                    if (objInsMoreList != null && objInsMoreList.Count > 0)
                    {
                        // The array is sized to the current Count so each source index maps to the
                        // same slot; with 4 items, slots 0 to 3 are filled in order.
                        wsInsMoreArr = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMore[objInsMoreList.Count];
                        for (int i = 0; i < objInsMoreList.Count; i++)
                        {
                            // Each element goes through the InsMore overload, which returns null
                            // for a null element and also returns null, after logging, when
                            // copying that element throws, so one bad element leaves a null slot
                            // instead of ending the loop.
                            wsInsMoreArr[i] = ConvertToWS(objInsMoreList[i]);
                        }
                        // The array is attached only after the loop finishes, so if Count or the
                        // indexer throws partway through, the wrapper is returned without any of
                        // the items converted so far.
                        wsInsMore.objInsMoreList = wsInsMoreArr;
                    }

                }
                catch (Exception ex)
                {
                    // Failures inside the loop go only to the console, not to ZENDATROLog. The
                    // outer catch logs only errors raised outside this block.
                    System.Console.WriteLine(ex.Message);
                }
                // The wrapper is returned even when the inner catch fired; callers cannot tell a
                // failed read from an empty list except through the console message.
                return wsInsMore;
            }
            catch (Exception ex)
            {
                // Only failures outside the inner block, such as creating the wrapper itself,
                // reach this log call and turn the result into null.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies one extra-field row: identifiers, the TransType, FormType and CodeID keys, the
        /// CodeValue, audit fields and the two custom fields. Unlike the child-record overloads
        /// below, it sets no cMode.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMore ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsMore objInsMore)
        {
            // A null row maps to a null slot in the array built by the list overload.
            if (objInsMore == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMore objWsInsMore = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsMore();
                objWsInsMore.InsMoreID = objInsMore.InsMoreID;
                objWsInsMore.RefID = objInsMore.RefID;
                objWsInsMore.JurisID = objInsMore.JurisID;
                objWsInsMore.TransType = objInsMore.TransType;
                objWsInsMore.FormType = objInsMore.FormType;
                objWsInsMore.CodeID = objInsMore.CodeID;
                objWsInsMore.CodeValue = objInsMore.CodeValue;
                objWsInsMore.RefMoreID = objInsMore.RefMoreID;
                objWsInsMore.CreatedPFID = objInsMore.CreatedPFID;
                objWsInsMore.CreatedDttm = objInsMore.CreatedDttm;
                objWsInsMore.ModifiedPFID = objInsMore.ModifiedPFID;
                objWsInsMore.ModifiedDttm = objInsMore.ModifiedDttm;
                objWsInsMore.Custom1 = objInsMore.Custom1;
                objWsInsMore.Custom2 = objInsMore.Custom2;
                return objWsInsMore;
            }
            catch (Exception ex)
            {
                // Errors are logged here and null is returned, which the list overload stores as a
                // null array slot.
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one occupancy row; besides the plain copy it marks the row as added or changed
        /// on the device through cMode.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOccupancy ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy)
        {
            if (objInsOccupancy == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOccupancy objWsInsOccupancy = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsOccupancy();

                // IsDeviceDB is compared with the ADD and UPDATE members of
                // sspupgrade.DeviceDBStatus: ADD becomes 'A', UPDATE becomes 'C'. Any other value
                // leaves cMode at whatever the new object holds, so rows in neither state carry no
                // mode letter.
                if (objInsOccupancy.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsOccupancy.cMode = 'A';
                }
                else if (objInsOccupancy.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsOccupancy.cMode = 'C';
                }
                // The record's own key and its RegID link back to the master, alongside JurisID,
                // are copied unchanged so the receiving side can match the row to its parent.
                objWsInsOccupancy.OccupancyID = objInsOccupancy.OccupancyID;
                objWsInsOccupancy.RegID = objInsOccupancy.RegID;
                objWsInsOccupancy.JurisID = objInsOccupancy.JurisID;
                objWsInsOccupancy.SeqNo = objInsOccupancy.SeqNo;
                objWsInsOccupancy.Room = objInsOccupancy.Room;
                objWsInsOccupancy.CreatedPFID = objInsOccupancy.CreatedPFID;
                objWsInsOccupancy.CreatedDttm = objInsOccupancy.CreatedDttm;
                objWsInsOccupancy.ModifiedPFID = objInsOccupancy.ModifiedPFID;
                objWsInsOccupancy.ModifiedDttm = objInsOccupancy.ModifiedDttm;
                objWsInsOccupancy.Custom1 = objInsOccupancy.Custom1;
                objWsInsOccupancy.Custom2 = objInsOccupancy.Custom2;
                // Three occupant count and occupancy type pairs are copied side by side; each pair
                // is sent even when only the first is in use.
                objWsInsOccupancy.Occupants = objInsOccupancy.Occupants;
                objWsInsOccupancy.OccupancyType = objInsOccupancy.OccupancyType;
                objWsInsOccupancy.Occupants2 = objInsOccupancy.Occupants2;
                objWsInsOccupancy.OccupancyType2 = objInsOccupancy.OccupancyType2;
                objWsInsOccupancy.Occupants3 = objInsOccupancy.Occupants3;
                objWsInsOccupancy.OccupancyType3 = objInsOccupancy.OccupancyType3;
                objWsInsOccupancy.OccupancySpace = objInsOccupancy.OccupancySpace;

                return objWsInsOccupancy;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                // The exception is logged and null returned, so a caller collecting many occupancy
                // rows has to skip or check null results itself.
                return null;
            }
        }

        /// <summary>
        /// Converts one elevator machine room row, setting cMode from IsDeviceDB the same way as
        /// the other child overloads.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevRoom ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsElevRoom objInsElevRoom)
        {
            if (objInsElevRoom == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevRoom objWsInsElevRoom = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevRoom();

                // ADD maps to 'A' and UPDATE to 'C'; any other status leaves cMode untouched.
                if (objInsElevRoom.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsElevRoom.cMode = 'A';
                }
                else if (objInsElevRoom.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsElevRoom.cMode = 'C';
                }

                // ElevRoomID is the key that elevator rows point back to through their own
                // ElevRoomID field.
                objWsInsElevRoom.ElevRoomID = objInsElevRoom.ElevRoomID;
                objWsInsElevRoom.RegID = objInsElevRoom.RegID;
                objWsInsElevRoom.JurisID = objInsElevRoom.JurisID;
                objWsInsElevRoom.SeqNo = objInsElevRoom.SeqNo;
                objWsInsElevRoom.RoomLocation = objInsElevRoom.RoomLocation;
                objWsInsElevRoom.KeyLocation = objInsElevRoom.KeyLocation;
                objWsInsElevRoom.CreatedPFID = objInsElevRoom.CreatedPFID;
                objWsInsElevRoom.CreatedDttm = objInsElevRoom.CreatedDttm;
                objWsInsElevRoom.ModifiedPFID = objInsElevRoom.ModifiedPFID;
                objWsInsElevRoom.ModifiedDttm = objInsElevRoom.ModifiedDttm;
                objWsInsElevRoom.Custom1 = objInsElevRoom.Custom1;
                objWsInsElevRoom.Custom2 = objInsElevRoom.Custom2;

                return objWsInsElevRoom;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one elevator row, including descriptive text fields and the machine room it
        /// belongs to.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevator ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsElevator objInsElevator)
        {
            if (objInsElevator == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevator objWsInsElevator = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsElevator();

                // Same status mapping as the other child records: ADD gives 'A', UPDATE gives 'C',
                // other values set nothing.
                if (objInsElevator.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsElevator.cMode = 'A';
                }
                else if (objInsElevator.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsElevator.cMode = 'C';
                }

                objWsInsElevator.ElevatorID = objInsElevator.ElevatorID;
                objWsInsElevator.RegID = objInsElevator.RegID;
                objWsInsElevator.JurisID = objInsElevator.JurisID;
                objWsInsElevator.SeqNo = objInsElevator.SeqNo;
                objWsInsElevator.ElevLocation = objInsElevator.ElevLocation;
                objWsInsElevator.SprinkType = objInsElevator.SprinkType;
                objWsInsElevator.InsLastDttm = objInsElevator.InsLastDttm;
                objWsInsElevator.IsStandBy = objInsElevator.IsStandBy;
                objWsInsElevator.IsRecall = objInsElevator.IsRecall;
                objWsInsElevator.ElevRegNbr = objInsElevator.ElevRegNbr;
                objWsInsElevator.KeyInfo = objInsElevator.KeyInfo;
                objWsInsElevator.SprinkSystem = objInsElevator.SprinkSystem;
                // ElevRoomID links this elevator to a row converted by the InsElevRoom overload;
                // ElevRoomDesc below carries that room's text alongside the key.
                objWsInsElevator.ElevRoomID = objInsElevator.ElevRoomID;
                objWsInsElevator.CreatedPFID = objInsElevator.CreatedPFID;
                objWsInsElevator.CreatedDttm = objInsElevator.CreatedDttm;
                objWsInsElevator.ModifiedPFID = objInsElevator.ModifiedPFID;
                objWsInsElevator.ModifiedDttm = objInsElevator.ModifiedDttm;
                objWsInsElevator.Custom1 = objInsElevator.Custom1;
                objWsInsElevator.Custom2 = objInsElevator.Custom2;
                objWsInsElevator.SprinkDesc = objInsElevator.SprinkDesc;
                objWsInsElevator.ElevRoomDesc = objInsElevator.ElevRoomDesc;
                // The web-service Comments field is filled from the source's Notes, not from a
                // comments field, and Notes is copied again under its own name further down, so
                // both target fields end up with the same text.
                objWsInsElevator.Comments = objInsElevator.Notes;
                // sRecall and SBPower are copied beside the IsRecall and IsStandBy flags set
                // above; each pair travels as separate fields.
                objWsInsElevator.sRecall = objInsElevator.sRecall;
                objWsInsElevator.SBPower = objInsElevator.SBPower;
                objWsInsElevator.SprinkSystemDesc = objInsElevator.SprinkSystemDesc;
                objWsInsElevator.Notes = objInsElevator.Notes;

                return objWsInsElevator;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one fire escape row, including its inspection cycle and the company that serves
        /// it.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsEscape ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsEscape objInsEscape)
        {
            if (objInsEscape == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsEscape objWsInsEscape = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsEscape();

                // ADD gives 'A' and UPDATE gives 'C'; rows in any other state are sent without a
                // mode letter.
                if (objInsEscape.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsEscape.cMode = 'A';
                }
                else if (objInsEscape.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsEscape.cMode = 'C';
                }

                objWsInsEscape.EscapeID = objInsEscape.EscapeID;
                objWsInsEscape.RegID = objInsEscape.RegID;
                objWsInsEscape.JurisID = objInsEscape.JurisID;
                objWsInsEscape.SeqNo = objInsEscape.SeqNo;
                objWsInsEscape.EscapeType = objInsEscape.EscapeType;
                objWsInsEscape.EscapeLoc = objInsEscape.EscapeLoc;
                objWsInsEscape.LastInsDttm = objInsEscape.LastInsDttm;
                objWsInsEscape.Comments = objInsEscape.Comments;
                objWsInsEscape.CreatedPFID = objInsEscape.CreatedPFID;
                objWsInsEscape.CreatedDttm = objInsEscape.CreatedDttm;
                objWsInsEscape.ModifiedPFID = objInsEscape.ModifiedPFID;
                objWsInsEscape.ModifiedDttm = objInsEscape.ModifiedDttm;
                objWsInsEscape.Custom1 = objInsEscape.Custom1;
                objWsInsEscape.Custom2 = objInsEscape.Custom2;
                // InsCycle is copied as is here, with no trimming, unlike the alarm overload.
                objWsInsEscape.InsCycle = objInsEscape.InsCycle;
                objWsInsEscape.CompanyID = objInsEscape.CompanyID;
                objWsInsEscape.TypeDesc = objInsEscape.TypeDesc;
                return objWsInsEscape;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one lockbox row, including manufacturer, alarm flag, installation date and
        /// serial number.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsLockbox ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsLockbox objInsLockbox)
        {
            if (objInsLockbox == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsLockbox objWsInsLockbox = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsLockbox();

                // Status to mode mapping is the same as the other child overloads: 'A' for ADD,
                // 'C' for UPDATE, otherwise unset.
                if (objInsLockbox.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsLockbox.cMode = 'A';
                }
                else if (objInsLockbox.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsLockbox.cMode = 'C';
                }

                objWsInsLockbox.InsLockboxID = objInsLockbox.InsLockboxID;
                objWsInsLockbox.RegID = objInsLockbox.RegID;
                objWsInsLockbox.JurisID = objInsLockbox.JurisID;
                objWsInsLockbox.SeqNo = objInsLockbox.SeqNo;
                // LockBox and LockBoxType are separate fields and are both copied unchanged.
                objWsInsLockbox.LockBox = objInsLockbox.LockBox;
                objWsInsLockbox.CreatedPFID = objInsLockbox.CreatedPFID;
                objWsInsLockbox.CreatedDttm = objInsLockbox.CreatedDttm;
                objWsInsLockbox.ModifiedPFID = objInsLockbox.ModifiedPFID;
                objWsInsLockbox.ModifiedDttm = objInsLockbox.ModifiedDttm;
                objWsInsLockbox.Custom1 = objInsLockbox.Custom1;
                objWsInsLockbox.Custom2 = objInsLockbox.Custom2;
                objWsInsLockbox.Manufacturer = objInsLockbox.Manufacturer;
                objWsInsLockbox.IsAlarmed = objInsLockbox.IsAlarmed;
                objWsInsLockbox.InstalledDttm = objInsLockbox.InstalledDttm;
                objWsInsLockbox.SerialNbr = objInsLockbox.SerialNbr;
                objWsInsLockbox.LockBoxType = objInsLockbox.LockBoxType;
                return objWsInsLockbox;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one atrium row, which carries only a location and comments beyond the common
        /// key, audit and custom fields.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAtrium ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsAtrium objInsAtrium)
        {
            if (objInsAtrium == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAtrium objWsInsAtrium = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAtrium();

                // ADD maps to 'A', UPDATE to 'C', and other states leave cMode unset.
                if (objInsAtrium.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsAtrium.cMode = 'A';
                }
                else if (objInsAtrium.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsAtrium.cMode = 'C';
                }

                objWsInsAtrium.AtriumID = objInsAtrium.AtriumID;
                objWsInsAtrium.RegID = objInsAtrium.RegID;
                objWsInsAtrium.JurisID = objInsAtrium.JurisID;
                objWsInsAtrium.SeqNo = objInsAtrium.SeqNo;
                // The field name AtriumLoction is the same on both types, so it is copied
                // directly.
                objWsInsAtrium.AtriumLoction = objInsAtrium.AtriumLoction;
                objWsInsAtrium.Comments = objInsAtrium.Comments;
                objWsInsAtrium.CreatedPFID = objInsAtrium.CreatedPFID;
                objWsInsAtrium.CreatedDttm = objInsAtrium.CreatedDttm;
                objWsInsAtrium.ModifiedPFID = objInsAtrium.ModifiedPFID;
                objWsInsAtrium.ModifiedDttm = objInsAtrium.ModifiedDttm;
                objWsInsAtrium.Custom1 = objInsAtrium.Custom1;
                objWsInsAtrium.Custom2 = objInsAtrium.Custom2;

                return objWsInsAtrium;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one floor row, including its size and the fire-flow and exposure figures.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFloor ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsFloor objInsFloor)
        {
            if (objInsFloor == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFloor objWsInsFloor = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsFloor();

                // As with the other child records, 'A' marks ADD and 'C' marks UPDATE.
                if (objInsFloor.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsFloor.cMode = 'A';
                }
                else if (objInsFloor.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsFloor.cMode = 'C';
                }

                objWsInsFloor.FloorID = objInsFloor.FloorID;
                objWsInsFloor.RegID = objInsFloor.RegID;
                objWsInsFloor.JurisID = objInsFloor.JurisID;
                // Floors are ordered by SortSeqNo rather than the SeqNo used by the other child
                // records.
                objWsInsFloor.SortSeqNo = objInsFloor.SortSeqNo;
                // Only the created audit pair is copied here; ModifiedPFID, ModifiedDttm, Custom1
                // and Custom2 are not set, so on the web-service side they stay at whatever the
                // new object holds.
                objWsInsFloor.CreatedPFID = objInsFloor.CreatedPFID;
                objWsInsFloor.CreatedDttm = objInsFloor.CreatedDttm;
                objWsInsFloor.FloorCode = objInsFloor.FloorCode;
                objWsInsFloor.SqFeet = objInsFloor.SqFeet;
                objWsInsFloor.IsIncludeTotal = objInsFloor.IsIncludeTotal;
                objWsInsFloor.Length = objInsFloor.Length;
                objWsInsFloor.Width = objInsFloor.Width;
                objWsInsFloor.Height = objInsFloor.Height;
                // IsIncludeTotal is assigned a second time from the same source value, so the
                // result is the same as after the first assignment.
                objWsInsFloor.IsIncludeTotal = objInsFloor.IsIncludeTotal;
                // FireFlowGPM, the four exposure values and TotalGPM are copied as they are; no
                // totals are worked out during conversion.
                objWsInsFloor.FireFlowGPM = objInsFloor.FireFlowGPM;
                objWsInsFloor.ExpA = objInsFloor.ExpA;
                objWsInsFloor.ExpB = objInsFloor.ExpB;
                objWsInsFloor.ExpC = objInsFloor.ExpC;
                objWsInsFloor.ExpD = objInsFloor.ExpD;
                objWsInsFloor.TotalGPM = objInsFloor.TotalGPM;

                return objWsInsFloor;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one utility row, including the type and company keys and their description
        /// texts.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsUtility ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsUtility objInsUtility)
        {
            if (objInsUtility == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsUtility objWsInsUtility = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsUtility();

                // ADD gives 'A', UPDATE gives 'C'; other statuses set no mode.
                if (objInsUtility.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsUtility.cMode = 'A';
                }
                else if (objInsUtility.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsUtility.cMode = 'C';
                }

                objWsInsUtility.UtilityID = objInsUtility.UtilityID;
                objWsInsUtility.RegID = objInsUtility.RegID;
                objWsInsUtility.JurisID = objInsUtility.JurisID;
                objWsInsUtility.SeqNo = objInsUtility.SeqNo;
                objWsInsUtility.UtilityType = objInsUtility.UtilityType;
                objWsInsUtility.CompanyID = objInsUtility.CompanyID;
                objWsInsUtility.Comments = objInsUtility.Comments;
                objWsInsUtility.CreatedPFID = objInsUtility.CreatedPFID;
                objWsInsUtility.CreatedDttm = objInsUtility.CreatedDttm;
                objWsInsUtility.ModifiedPFID = objInsUtility.ModifiedPFID;
                objWsInsUtility.ModifiedDttm = objInsUtility.ModifiedDttm;
                objWsInsUtility.Custom1 = objInsUtility.Custom1;
                objWsInsUtility.Custom2 = objInsUtility.Custom2;
                // TypeDescr and SCompanyDescr are the text forms of UtilityType and CompanyID,
                // sent together so the device need not look them up.
                objWsInsUtility.TypeDescr = objInsUtility.TypeDescr;
                objWsInsUtility.SCompanyDescr = objInsUtility.SCompanyDescr;

                return objWsInsUtility;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one alarm system row, including panel and annunciator details, inspection dates
        /// and a trimmed inspection cycle.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAlarm ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsAlarm objInsAlarm)
        {
            if (objInsAlarm == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAlarm objWsInsAlarm = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsAlarm();


                // 'A' for ADD and 'C' for UPDATE, matching the other child overloads.
                if (objInsAlarm.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsAlarm.cMode = 'A';
                }
                else if (objInsAlarm.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsAlarm.cMode = 'C';
                }

                objWsInsAlarm.AlarmID = objInsAlarm.AlarmID;
                objWsInsAlarm.RegID = objInsAlarm.RegID;
                objWsInsAlarm.JurisID = objInsAlarm.JurisID;
                objWsInsAlarm.SeqNo = objInsAlarm.SeqNo;
                objWsInsAlarm.AlarmType = objInsAlarm.AlarmType;
                objWsInsAlarm.SuperType = objInsAlarm.SuperType;
                objWsInsAlarm.CompanyID = objInsAlarm.CompanyID;
                objWsInsAlarm.MainPanel = objInsAlarm.MainPanel;
                objWsInsAlarm.IsAnnuc = objInsAlarm.IsAnnuc;
                objWsInsAlarm.AnnucLocation = objInsAlarm.AnnucLocation;
                objWsInsAlarm.CoverageArea = objInsAlarm.CoverageArea;
                objWsInsAlarm.LastTestDttm = objInsAlarm.LastTestDttm;
                objWsInsAlarm.CreatedPFID = objInsAlarm.CreatedPFID;
                objWsInsAlarm.CreatedDttm = objInsAlarm.CreatedDttm;
                objWsInsAlarm.ModifiedPFID = objInsAlarm.ModifiedPFID;
                objWsInsAlarm.ModifiedDttm = objInsAlarm.ModifiedDttm;
                objWsInsAlarm.Custom1 = objInsAlarm.Custom1;
                objWsInsAlarm.Custom2 = objInsAlarm.Custom2;
                objWsInsAlarm.Comments = objInsAlarm.Comments;
                objWsInsAlarm.TypeDescr = objInsAlarm.TypeDescr;
                objWsInsAlarm.ACompanyDescr = objInsAlarm.ACompanyDescr;
                objWsInsAlarm.STypeDescr = objInsAlarm.STypeDescr;
                // Annuc is copied beside IsAnnuc and AnnucLocation; the three are separate fields
                // with no link made between them here.
                objWsInsAlarm.Annuc = objInsAlarm.Annuc;
                objWsInsAlarm.LastInsDttm = objInsAlarm.LastInsDttm;
                objWsInsAlarm.NextInsDttm = objInsAlarm.NextInsDttm;
                objWsInsAlarm.IsInsReq = objInsAlarm.IsInsReq;
                // IsDeleted is passed through rather than acted on, so deleted alarms are still
                // converted and sent with the flag set.
                objWsInsAlarm.IsDeleted = objInsAlarm.IsDeleted;
                objWsInsAlarm.BaseMonth = objInsAlarm.BaseMonth;
                // InsCycle is trimmed and a null or empty value becomes an empty string, so the
                // result is never null; for example "A " becomes "A" and null becomes "".
                objWsInsAlarm.InsCycle = !string.IsNullOrEmpty(objInsAlarm.InsCycle) ? objInsAlarm.InsCycle.Trim() : "";
                objWsInsAlarm.IsTestRecords = objInsAlarm.IsTestRecords;
                return objWsInsAlarm;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Converts one hood system row, including test and inspection dates, the cycle fields and
        /// the flag for test records.
        /// </summary>
        public static RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHood ConvertToWS(ZENDATRO.Phoenix.Object.Inspection.InsHood objInsHood)
        {
            if (objInsHood == null)
            {
                return null;
            }

            try
            {
                RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHood objWsInsHood = new RemoteInspection.WSInterface.Android.phone.elnevex.com.InsHood();


                // ADD maps to 'A', UPDATE to 'C', and any other value leaves cMode unset.
                if (objInsHood.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.ADD)
                {
                    objWsInsHood.cMode = 'A';
                }
                else if (objInsHood.IsDeviceDB == (int)sspupgrade.DeviceDBStatus.UPDATE)
                {
                    objWsInsHood.cMode = 'C';
                }

                objWsInsHood.HoodID = objInsHood.HoodID;
                objWsInsHood.RegID = objInsHood.RegID;
                objWsInsHood.JurisID = objInsHood.JurisID;
                objWsInsHood.SeqNo = objInsHood.SeqNo;
                objWsInsHood.HoodType = objInsHood.HoodType;
                objWsInsHood.TestDttm = objInsHood.TestDttm;
                objWsInsHood.HoodLocation = objInsHood.HoodLocation;
                objWsInsHood.CompanyID = objInsHood.CompanyID;
                objWsInsHood.Comments = objInsHood.Comments;
                objWsInsHood.CreatedPFID = objInsHood.CreatedPFID;
                objWsInsHood.CreatedDttm = objInsHood.CreatedDttm;
                objWsInsHood.ModifiedPFID = objInsHood.ModifiedPFID;
                objWsInsHood.ModifiedDttm = objInsHood.ModifiedDttm;
                objWsInsHood.Custom1 = objInsHood.Custom1;
                objWsInsHood.Custom2 = objInsHood.Custom2;
                objWsInsHood.TypeDescr = objInsHood.TypeDescr;
                objWsInsHood.CompanyDescr = objInsHood.CompanyDescr;
                objWsInsHood.LastInsDttm = objInsHood.LastInsDttm;
                objWsInsHood.NextInsDttm = objInsHood.NextInsDttm;
                // IsInsReq and IsDeleted are passed through unchanged, as in the alarm overload,
                // so a deleted hood is still sent with its flag set.
                objWsInsHood.IsInsReq = objInsHood.IsInsReq;
                objWsInsHood.IsDeleted = objInsHood.IsDeleted;
                // InsCycle here is copied without the trimming and null-to-empty step the alarm
                // overload applies.
                objWsInsHood.InsCycle = objInsHood.InsCycle;
                objWsInsHood.BaseMonth = objInsHood.BaseMonth;
                objWsInsHood.OtherMonth = objInsHood.OtherMonth;
                objWsInsHood.IsTestRecords = objInsHood.IsTestRecords;
                // The filled hood object is returned; only an exception while copying turns the
                // result into null.
                return objWsInsHood;
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                // The exception is logged and null is returned, the same as for every other
                // overload in this class.
                return null;
            }
        }
    }
}
