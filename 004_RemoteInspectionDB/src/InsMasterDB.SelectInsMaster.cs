/*
 * Loads inspection-master records from the InsMaster table through the DALUtil data layer.
 * SelectInsMaster builds a fixed column list and a where list on RegID and DeviceDB, opens a
 * reader with GetCursor, and copies the first returned row into a new InsMaster by ordinal
 * position. Because of that, every index in the mapping code must match the column's position in
 * the list. SelectStreetID runs a separate raw SQL statement for one RegID and returns its
 * StreetID, or Int64.MinValue when nothing is assigned. The two methods share no state, and each
 * creates its own DALUtil and reader.
 */
using System.Data;
using Belrinia.Global.Device.DAL;
using System;
using System.Linq;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {
        /// <summary>
        /// Select the regID and set the contents in insmaster object
        /// </summary>
        /// <param name="RegID">RegID</param>
        public InsMaster SelectInsMaster(Int64 RegID)
        {
            // Stays null unless the reader returns at least one row, so callers must handle a null
            // result for a RegID with no matching record.
            InsMaster insMasterObj = null;
            IDataReader insMasterReader = null;
            DALWhereList whereList = new DALWhereList();
            // The position of each name here is the ordinal used below. For example, RegID is 0,
            // DeviceDB is 99 and SqFeet is 119. Inserting or removing a name in the middle shifts
            // every later ordinal, so the mapping block must change with it. TotalSqFeet appears
            // twice, at 31 and at 109, and both positions are read.
            StringBuilder columnSB = new StringBuilder("RegID, JurisID, RegNo, RegNbr, BuildStatus, RegDttm, Location, StreetID, Premise, AptNo, NameID, InsZone, LastInsDttm, NextInsDttm, RegAmt, InsCycle, BaseMonth, LicenseNbr, StateRegNbr, LandUse, LHUCode, PropUse, Complex, MixedUse, FixPropUse, Const, ConstYear, RoofCover, Truss, Height, FootprintSize, TotalSqFeet, StoriesAbove, StoriesBelow, Exits, Comments, Stairwells, IsSkylights, Enclosed, IsApt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, IsEmailNotice, Dist, SubDist, OtherMonth, XRef1, XRef2, InspectedDttm, TrussRoof, City, State, Zip, StoriesLocation, RangeID, IsZoneUpdate, InsGroup, InsOrder, IsFPB, CheckListID, ParentRegID, IsRegClosed, RegCloseReason, NoticeToID, KBlock, Lot, OwnerType, BearingWalls, Ceiling, IsTenantOccupied, Length, Width, IsAttic, ElectricalWiring, EntryPoints, EgressLighting, FireWalls, IsSeasonal, FloorConstruction, BOCAGroup, RegClosedDttm, AdditionalDetails, ExitDoors, TotalGPM, IsParentBill, IsExpA, IsExpB, IsExpC, IsExpD, Municipality, IsShowBaseAddr, Latitude, Longitude, HoursOfOperation, TrussType,  DeviceDB , GcAddrID,NoofFloors,Electric,Heating,IsExitSigns,IsBasement,IsEmergencyLights,IsRoofHatches,IsExtinguishers,TotalSqFeet,ValidCO,ValidCODttm,BaseStreetID,BasePremise,BaseAptNo,BaseStreetName, StreetName, Prefix , StreetSuffix,SqFeet ");
            try
            {
                DALUtil dalUtil = new DALUtil();
                // Both conditions use Operator.EQ and are added to the same where list, so a row
                // must match the requested RegID and also have DeviceDB equal to 2.
                whereList.Add("RegID", Operator.EQ, RegID);
                whereList.Add("DeviceDB", Operator.EQ, 2);
                // GetCursor receives the table name, the comma-separated column text and the where
                // list. It returns an open IDataReader or null, and null is checked on the next
                // line.
                insMasterReader = dalUtil.GetCursor("InsMaster", columnSB.ToString(), whereList);
                // Read is called only once, so only the first matching row is mapped. Any further
                // rows with the same RegID and DeviceDB are ignored.
                if (insMasterReader != null && insMasterReader.Read())
                {
                    insMasterObj = new InsMaster();
                    // Every property assignment in this block is guarded the same way: the
                    // column's raw value from GetValue is passed to DALUtil.IsValueNull, and the
                    // typed getter runs only when that call returns true. When it returns false,
                    // the property keeps whatever value a new InsMaster starts with.
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(0)))
                    {
                        // The typed getter chosen for each ordinal has to agree with the column's
                        // stored type. Changing a property's type means changing the getter at the
                        // matching index.
                        insMasterObj.RegID = insMasterReader.GetInt64(0);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(1)))
                    {
                        insMasterObj.JurisID = insMasterReader.GetInt32(1);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(2)))
                    {
                        insMasterObj.RegNo = insMasterReader.GetInt64(2);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(3)))
                    {
                        insMasterObj.RegNbr = insMasterReader.GetString(3);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(4)))
                    {
                        insMasterObj.BuildStatus = insMasterReader.GetString(4);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(5)))
                    {
                        // Date columns are read through GetValue and Convert.ToDateTime instead of
                        // a typed getter. This accepts any value that Convert can turn into a
                        // DateTime.
                        insMasterObj.RegDttm = Convert.ToDateTime(insMasterReader.GetValue(5));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(6)))
                    {
                        insMasterObj.Location = insMasterReader.GetString(6);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(7)))
                    {
                        insMasterObj.StreetID = insMasterReader.GetInt64(7);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(8)))
                    {
                        insMasterObj.Premise = insMasterReader.GetString(8);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(9)))
                    {
                        insMasterObj.AptNo = insMasterReader.GetString(9);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(10)))
                    {
                        insMasterObj.NameID = insMasterReader.GetInt64(10);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(11)))
                    {
                        insMasterObj.InsZone = insMasterReader.GetString(11);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(12)))
                    {
                        insMasterObj.LastInsDttm = Convert.ToDateTime(insMasterReader.GetValue(12));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(13)))
                    {
                        insMasterObj.NextInsDttm = Convert.ToDateTime(insMasterReader.GetValue(13));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(14)))
                    {
                        insMasterObj.RegAmt = insMasterReader.GetDecimal(14);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(15)))
                    {
                        insMasterObj.InsCycle = insMasterReader.GetString(15);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(16)))
                    {
                        // BaseMonth, ConstYear and the Is* flag columns are read as Int16, so the
                        // stored values must fit the 16-bit range.
                        insMasterObj.BaseMonth = insMasterReader.GetInt16(16);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(17)))
                    {
                        insMasterObj.LicenseNbr = insMasterReader.GetString(17);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(18)))
                    {
                        insMasterObj.StateRegNbr = insMasterReader.GetString(18);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(19)))
                    {
                        insMasterObj.LandUse = insMasterReader.GetString(19);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(20)))
                    {
                        insMasterObj.LHUCode = insMasterReader.GetString(20);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(21)))
                    {
                        insMasterObj.PropUse = insMasterReader.GetString(21);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(22)))
                    {
                        insMasterObj.Complex = insMasterReader.GetString(22);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(23)))
                    {
                        insMasterObj.MixedUse = insMasterReader.GetString(23);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(24)))
                    {
                        insMasterObj.FixPropUse = insMasterReader.GetString(24);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(25)))
                    {
                        insMasterObj.Const = insMasterReader.GetString(25);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(26)))
                    {
                        insMasterObj.ConstYear = insMasterReader.GetInt16(26);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(27)))
                    {
                        insMasterObj.RoofCover = insMasterReader.GetString(27);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(28)))
                    {
                        insMasterObj.Truss = insMasterReader.GetString(28);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(29)))
                    {
                        insMasterObj.Height = insMasterReader.GetInt32(29);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(30)))
                    {
                        insMasterObj.FootprintSize = insMasterReader.GetInt32(30);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(31)))
                    {
                        // TotalSqFeet set here from ordinal 31 is overwritten later from ordinal
                        // 109 whenever that second guard passes. The later read therefore decides
                        // the final value.
                        insMasterObj.TotalSqFeet = insMasterReader.GetInt32(31);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(32)))
                    {
                        insMasterObj.StoriesAbove = insMasterReader.GetInt32(32);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(33)))
                    {
                        insMasterObj.StoriesBelow = insMasterReader.GetInt32(33);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(34)))
                    {
                        insMasterObj.Exits = insMasterReader.GetString(34);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(35)))
                    {
                        insMasterObj.Comments = insMasterReader.GetString(35);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(36)))
                    {
                        insMasterObj.Stairwells = insMasterReader.GetInt16(36);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(37)))
                    {
                        insMasterObj.IsSkylights = insMasterReader.GetInt16(37);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(38)))
                    {
                        insMasterObj.Enclosed = insMasterReader.GetInt16(38);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(39)))
                    {
                        insMasterObj.IsApt = insMasterReader.GetInt16(39);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(40)))
                    {
                        insMasterObj.CreatedPFID = insMasterReader.GetInt64(40);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(41)))
                    {
                        insMasterObj.CreatedDttm = Convert.ToDateTime(insMasterReader.GetValue(41));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(42)))
                    {
                        // Unlike CreatedPFID at ordinal 40, which uses GetInt64, ModifiedPFID goes
                        // through Convert.ToInt64 on the raw value. That accepts any numeric
                        // provider type Convert can widen or parse to Int64.
                        insMasterObj.ModifiedPFID = Convert.ToInt64(insMasterReader.GetValue(42));
                    }

                    if (DALUtil.IsValueNull(insMasterReader.GetValue(43)))
                    {
                        insMasterObj.ModifiedDttm = Convert.ToDateTime(insMasterReader.GetValue(43));
                    }  
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(44)))
                    {
                        insMasterObj.Custom1 = insMasterReader.GetString(44);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(45)))
                    {
                        insMasterObj.Custom2 = insMasterReader.GetString(45);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(46)))
                    {
                        insMasterObj.IsEmailNotice = insMasterReader.GetInt16(46);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(47)))
                    {
                        insMasterObj.Dist = insMasterReader.GetString(47);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(48)))
                    {
                        insMasterObj.SubDist = insMasterReader.GetString(48);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(49)))
                    {
                        insMasterObj.OtherMonth = insMasterReader.GetString(49);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(50)))
                    {
                        insMasterObj.XRef1 = insMasterReader.GetString(50);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(51)))
                    {
                        insMasterObj.XRef2 = insMasterReader.GetString(51);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(52)))
                    {
                        insMasterObj.InspectedDttm = Convert.ToDateTime(insMasterReader.GetValue(52));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(53)))
                    {
                        insMasterObj.TrussRoof = insMasterReader.GetString(53);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(54)))
                    {
                        insMasterObj.City = insMasterReader.GetString(54);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(55)))
                    {
                        insMasterObj.State = insMasterReader.GetString(55);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(56)))
                    {
                        insMasterObj.Zip = insMasterReader.GetString(56);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(57)))
                    {
                        insMasterObj.StoriesLocation = insMasterReader.GetString(57);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(58)))
                    {
                        insMasterObj.RangeID = insMasterReader.GetInt64(58);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(59)))
                    {
                        insMasterObj.IsZoneUpdate = insMasterReader.GetInt16(59);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(60)))
                    {
                        insMasterObj.InsGroup = insMasterReader.GetString(60);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(61)))
                    {
                        insMasterObj.InsOrder = insMasterReader.GetInt16(61);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(62)))
                    {
                        insMasterObj.IsFPB = insMasterReader.GetInt16(62);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(63)))
                    {
                        insMasterObj.CheckListID = insMasterReader.GetInt64(63);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(64)))
                    {
                        insMasterObj.ParentRegID = insMasterReader.GetInt64(64);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(65)))
                    {
                        insMasterObj.IsRegClosed = insMasterReader.GetInt16(65);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(66)))
                    {
                        insMasterObj.RegCloseReason = insMasterReader.GetString(66);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(67)))
                    {
                        insMasterObj.NoticeToID = insMasterReader.GetInt64(67);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(68)))
                    {
                        insMasterObj.KBlock = insMasterReader.GetString(68);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(69)))
                    {
                        insMasterObj.Lot = insMasterReader.GetString(69);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(70)))
                    {
                        insMasterObj.OwnerType = insMasterReader.GetString(70);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(71)))
                    {
                        insMasterObj.BearingWalls = insMasterReader.GetString(71);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(72)))
                    {
                        insMasterObj.Ceiling = insMasterReader.GetString(72);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(73)))
                    {                    
                        insMasterObj.IsTenantOccupied = insMasterReader.GetInt16(73);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(74)))
                    {
                        insMasterObj.Length = insMasterReader.GetInt32(74);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(75)))
                    {
                        insMasterObj.Width = insMasterReader.GetInt32(75);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(76)))
                    {
                        insMasterObj.IsAttic = insMasterReader.GetInt16(76);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(77)))
                    {
                        insMasterObj.ElectricalWiring = insMasterReader.GetString(77);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(78)))
                    {
                        insMasterObj.EntryPoints = insMasterReader.GetString(78);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(79)))
                    {
                        insMasterObj.EgressLighting = insMasterReader.GetString(79);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(80)))
                    {
                        insMasterObj.FireWalls = insMasterReader.GetString(80);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(81)))
                    {
                        insMasterObj.IsSeasonal = insMasterReader.GetInt16(81);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(82)))
                    {
                        insMasterObj.FloorConstruction = insMasterReader.GetString(82);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(83)))
                    {
                        insMasterObj.BOCAGroup = insMasterReader.GetString(83);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(84)))
                    {
                        insMasterObj.RegClosedDttm = Convert.ToDateTime(insMasterReader.GetValue(84));
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(85)))
                    {
                        insMasterObj.AdditionalDetails = insMasterReader.GetString(85);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(86)))
                    {
                        insMasterObj.ExitDoors = insMasterReader.GetString(86);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(87)))
                    {
                        insMasterObj.TotalGPM = insMasterReader.GetInt32(87);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(88)))
                    {
                        insMasterObj.IsParentBill = insMasterReader.GetInt16(88);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(89)))
                    {
                        insMasterObj.IsExpA = insMasterReader.GetInt16(89);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(90)))
                    {
                        insMasterObj.IsExpB = insMasterReader.GetInt16(90);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(91)))
                    {
                        insMasterObj.IsExpC = insMasterReader.GetInt16(91);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(92)))
                    {
                        insMasterObj.IsExpD = insMasterReader.GetInt16(92);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(93)))
                    {
                        insMasterObj.Municipality = insMasterReader.GetString(93);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(94)))
                    {
                        insMasterObj.IsShowBaseAddr = insMasterReader.GetInt16(94);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(95)))
                    {
                        // Latitude and Longitude are read as decimals and stored as text using
                        // decimal.ToString() with no format or culture argument. The resulting
                        // string therefore follows the current thread culture's number formatting.
                        insMasterObj.Latitude = insMasterReader.GetDecimal(95).ToString();
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(96)))
                    {
                        insMasterObj.Longitude = insMasterReader.GetDecimal(96).ToString();
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(97)))
                    {
                        insMasterObj.HoursOfOperation = insMasterReader.GetString(97);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(98)))
                    {
                        insMasterObj.TrussType = insMasterReader.GetString(98);
                    }

                    if (DALUtil.IsValueNull(insMasterReader.GetValue(99)))
                    {
                        // Ordinal 99 is the DeviceDB column that also appears in the where list.
                        // It is stored on the object as IsDeviceDB.
                        insMasterObj.IsDeviceDB = insMasterReader.GetInt16(99);
                    }
                    
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(100)))
                    {
                        insMasterObj.GcAddrID = insMasterReader.GetInt64(100);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(101)))
                    {
                        insMasterObj.NoOfFloors = insMasterReader.GetInt16(101);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(102)))
                    {
                        insMasterObj.Electric = insMasterReader.GetString(102);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(103)))
                    {
                        insMasterObj.Heating = insMasterReader.GetString(103);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(104)))
                    {
                        insMasterObj.IsExitSigns = insMasterReader.GetInt16(104);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(105)))
                    {
                        insMasterObj.IsBasement = insMasterReader.GetInt16(105);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(106)))
                    {
                        insMasterObj.IsEmergencyLights = insMasterReader.GetInt16(106);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(107)))
                    {
                        insMasterObj.IsRoofHatches = insMasterReader.GetInt16(107);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(108)))
                    {
                        insMasterObj.IsExtinguishers = insMasterReader.GetInt16(108);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(109)))
                    {
                        // This second read of TotalSqFeet replaces the value taken from ordinal 31
                        // when its guard passes.
                        insMasterObj.TotalSqFeet = insMasterReader.GetInt32(109);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(110)))
                    {
                        insMasterObj.ValidCO = insMasterReader.GetString(110);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(111)))
                    {
                        // ValidCODttm is first read as a string with GetString and then parsed by
                        // Convert.ToDateTime. The stored text must be in a form DateTime parsing
                        // accepts under the current culture.
                        insMasterObj.ValidCODttm = Convert.ToDateTime(insMasterReader.GetString(111));
                    }

                    if (DALUtil.IsValueNull(insMasterReader.GetValue(112)))
                    {
                        // From here the Base* address fields come from ordinals 112 to 115,
                        // followed by StreetName, Prefix, StreetSuffix and SqFeet at 116 to 119,
                        // in the same order as the end of the column list.
                        insMasterObj.BaseStreetID = insMasterReader.GetInt64(112);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(113)))
                    {
                        insMasterObj.BasePremise = insMasterReader.GetString(113);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(114)))
                    {
                        insMasterObj.BaseAptNo = insMasterReader.GetString(114);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(115)))
                    {
                        insMasterObj.BaseStreetName = insMasterReader.GetString(115);
                    }

                    if (DALUtil.IsValueNull(insMasterReader.GetValue(116)))
                    {
                        insMasterObj.StreetName = insMasterReader.GetString(116);
                    }

                    if (DALUtil.IsValueNull(insMasterReader.GetValue(117)))
                    {
                        insMasterObj.Prefix = insMasterReader.GetString(117);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(118)))
                    {
                        insMasterObj.StreetSuffix = insMasterReader.GetString(118);
                    }
                    if (DALUtil.IsValueNull(insMasterReader.GetValue(119)))
                    {
                        // SqFeet is the last ordinal, 119. Any new column appended to the list
                        // starts at 120 and needs its own guarded block after this one.
                        insMasterObj.SqFeet = insMasterReader.GetInt32(119);
                    }
                           
                }
                // The reader is closed here only when dalUtil.UseGlobalConnection is true, the
                // reader was returned and it is still open. In any other case the close step is
                // left to whatever DALUtil does with the reader.
                if (dalUtil.UseGlobalConnection && insMasterReader != null && !insMasterReader.IsClosed)
                {
                    insMasterReader.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                // ZENDATROException and every other exception are rethrown to the caller, so a
                // failed query or a failed conversion never yields a partial InsMaster.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Setting these locals to null in finally runs on both success and failure, and it
                // does not affect the object being returned.
                whereList = null;
                columnSB = null;
            }

            // Returns the mapped object, or null when GetCursor returned null or the query matched
            // no row.
            return insMasterObj;
        }
       
        /// <summary>
        /// Looks up only the StreetID column of InsMaster for the given RegID, using a hand-built
        /// SQL string passed to the single-argument GetCursor overload. Unlike SelectInsMaster, it
        /// applies no DeviceDB filter. It returns Int64.MinValue when the reader is null, no row
        /// matches, or the guard never passes.
        /// </summary>
        public Int64 SelectStreetID(Int64 RegID)
        {
            IDataReader insMasterReader;
            // Int64.MinValue is the value reported when no StreetID is assigned. Callers must
            // compare against it instead of zero.
            Int64 InsStreetID = Int64.MinValue;
            // The RegID is written into the statement text as its decimal string. For example,
            // RegID 1234 produces the condition "RegID =  1234".
            StringBuilder selectStreetID = new StringBuilder("SELECT StreetID from InsMaster where RegID =  " + RegID.ToString());
            try
            {
                insMasterReader = new DALUtil().GetCursor(selectStreetID.ToString());
                if (insMasterReader != null)
                {
                    // Every row is read, and each row that passes the IsValueNull guard overwrites
                    // InsStreetID. If several rows match, the last qualifying row's StreetID is
                    // returned.
                    while (insMasterReader.Read())
                    {
                        // This uses the same guard pattern as SelectInsMaster: GetInt64 runs only
                        // when DALUtil.IsValueNull returns true for ordinal 0.
                        if (DALUtil.IsValueNull(insMasterReader.GetValue(0)))
                        {
                            InsStreetID = insMasterReader.GetInt64(0);
                        }

                       
                    }
                }
                // The return sits inside the try block. The finally block still runs before
                // control leaves the method, so an exception from GetCursor or Read goes to the
                // catch instead of returning a value.
                return InsStreetID;
                
            }
            catch (Exception ex)
            {
                // Any exception is passed on to the caller, so a query failure is never reported
                // as the Int64.MinValue sentinel.
                throw ex;
            }
            finally
            {
                 selectStreetID = null;             
            }
        }
    }
}
