using System;
using System.Linq;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.DB
{
    /// <summary>
    /// Contacts, flags, floors and the other property tables, hydrants and permits: a save then a
    /// read back through the DB classes as the BL calls them, on a database made from the schema.
    /// </summary>
    [Collection("In process")]
    public class PropertyTablesTests
    {
        [Fact]
        public void ContactsAndFlags_SaveThenReadBack()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            GcContactsDB contacts = new GcContactsDB();
            contacts.Insert(ref dal, new GcContacts { GCContactID = 40, JurisID = 1, RefID = 10, RegID = 10, FirstName = "Ann", LastName = "Lee", FullName = "Lee, Ann", IsActive = "1" }, 1);
            contacts.InsertPhoneNumber(ref dal, new GCPhoneNumber { PhoneID = 41, AssocID = 40, JurisID = 1, PhoneNbr = "555-0100", OrderNo = 1, IsDeviceDB = 0 });
            new GcAddrFlagDB().Insert(ref dal, new GcAddrFlag { AddrFlagID = 50, JurisID = 1, RegID = 10, StreetID = 3, Description = "Dog on site", ProductID = 2 });
            new GcHazMatFlagDB().Insert(ref dal, new GcHazMatFlag { HazMatFlagID = 60, HazMatID = 61, JurisID = 1, RegID = 10, ChemicalName = "Chlorine", Location = "Pool room" });

            GcContacts contact = contacts.Select(40, 1, 1);
            Assert.Equal("Lee, Ann", contact.FullName);
            Assert.Equal("555-0100", contacts.SelectPhoneNo(40).Single().PhoneNbr);
            Assert.Equal("Dog on site", new GcAddrFlagDB().Select(50, 1).Description);
            GcHazMatFlag hazmat = new GcHazMatFlagDB().Select(60);
            Assert.Equal(61, hazmat.HazMatID);
            Assert.Equal("Pool room", hazmat.Location);
        }

        [Fact]
        public void FloorsSystemsHydrantsPermits_SaveThenReadBack()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            new InsFloorDB().Insert(ref dal, new InsFloor { FloorID = 70, RegID = 10, JurisID = 1, SortSeqNo = 1, FloorCode = "B1", SqFeet = 1200, IsIncludeTotal = 1 });
            new InsAlarmDB().Insert(ref dal, new InsAlarm { AlarmID = 80, RegID = 10, JurisID = 1, SeqNo = 1, AlarmType = "SMK", AnnucLocation = "Lobby" });
            new HydrantDB().Insert(ref dal, new Hydrant { HydrantID = 90, JurisID = 1, HydrantNbr = "H-12", Location = "Elm & 3rd" });
            new InsPermitDB().Insert(ref dal, new InsPermit { PermitID = 100, JurisID = 1, RegID = 10, PermitNo = 2024, ApplicantName = "Bo Smith", Location = "1 Main St" });
            new InsPermitInspectionDB().Insert(ref dal, new InsPermitInspection { PermitInspectionID = 110, PermitID = 100, JurisID = 1, SeqNo = 1, InsName = "Final" });

            InsFloor floor = new InsFloorDB().Select(70);
            Assert.Equal("B1", floor.FloorCode);
            Assert.Equal(1200, floor.SqFeet);
            Assert.Equal("Lobby", new InsAlarmDB().Select(80).AnnucLocation);
            Assert.Equal("H-12", new HydrantDB().Select(90).HydrantNbr);
            InsPermit permit = new InsPermitDB().Select(100);
            Assert.Equal("1 Main St", permit.Location);
            Assert.Equal("Final", new InsPermitInspectionDB().Select(110).InsName);
        }
    }
}
