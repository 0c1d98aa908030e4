/*
 * Covers the property-side tables: contacts with phones and relations, address and hazmat flags,
 * floors, alarms, hydrants, permits, fire pumps and sprinklers. Most tests write with the DB
 * classes through a shared DALUtil and read back by key. Others check the upload bookkeeping of
 * contacts and flags, and that resetting a registration leaves other addresses alone. A malformed
 * date must surface as an error, and columns with near twins or without coded descriptions must
 * round-trip unchanged.
 */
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
            // The phone links to the contact through AssocID 40, which SelectPhoneNo(40) reads
            // back; Single() also asserts that there is exactly one phone.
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
        public void Contacts_MarkedUploaded_AreNotGatheredAgain()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            GcContactsDB contacts = new GcContactsDB();
            // The registration sits at street 3, premise "9", the same address the contact
            // carries.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, StreetID = 3, Premise = "9" });
            // The apostrophe in the name checks that quoted text is stored and queried without
            // breaking. IsDeviceDB 1 is what makes the contact a candidate for upload here.
            contacts.Insert(ref dal, new GcContacts { GCContactID = 40, JurisID = 1, StreetID = 3, Premise = "9", RefID = 40, RegID = 10,
                LastName = "O'Brien", FullName = "O'Brien, Ann", IsActive = "1", IsDeviceDB = 1 }, 1);
            // Gathering by registration, street and premise finds contact 40, and the general
            // gather and the modified check both see it too.
            GcContactsList upload = contacts.GetRegContactsToUpload(10, 3, "9", "", 1);
            Assert.Equal(1, upload.Count);
            Assert.Equal(40, upload[0].GCContactID);
            Assert.Equal(1, contacts.GetContactsToUpload(1).Count);
            Assert.True(contacts.IsContactListModified());

            // After marking, both gather calls return nothing and IsContactListModified turns
            // false.
            contacts.UpdateUploadedContact();
            Assert.Equal(0, contacts.GetRegContactsToUpload(10, 3, "9", "", 1).Count);
            Assert.Equal(0, contacts.GetContactsToUpload(1).Count);
            Assert.False(contacts.IsContactListModified());
        }

        [Fact]
        public void ContactRelations_AReadErrorIsNotAnEmptyList()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // CreatedDttm holds text that is not a date, so reading the relation must throw
            // FormatException rather than return an empty list.
            dal.Execute("insert into GcContRelation (GcContRelationID, JurisID, GCContactID, Relation, CreatedDttm) values (45, 1, 40, 'OWN', 'n/a')");
            Assert.Throws<FormatException>(() => new GcContactsDB().GetContactNameRelation(ref dal, 40));
        }

        [Fact]
        public void FloorsSystemsHydrantsPermits_SaveThenReadBack()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Inserts one row each for floor, alarm, hydrant, permit and permit inspection; the
            // permit inspection links to permit 100.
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

        [Fact]
        public void FirePump_EditReadsTheLastTestDateNotTheLastInspectionDate()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // The two dates differ, so the asserts catch a Select that reads one column into the
            // other.
            new InsFirepumpDB().Insert(ref dal, new InsFirepump { FirepumpID = 120, RegID = 10, JurisID = 1, SeqNo = 1, PumpLocation = "Pump room",
                LastInsDttm = new DateTime(2025, 1, 10), LastTestDttm = new DateTime(2025, 6, 20) });

            InsFirepump pump = new InsFirepumpDB().Select(120);
            Assert.Equal(new DateTime(2025, 6, 20), pump.LastTestDttm.Date);
            Assert.Equal(new DateTime(2025, 1, 10), pump.LastInsDttm.Date);
        }

        [Fact]
        public void Sprinkler_EditKeepsACycleThatHasNoCodedDescription()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            InsSprinklerDB sprinklers = new InsSprinklerDB();
            // The database holds no Coded row for "QTR", so the cycle has no coded description.
            sprinklers.Insert(ref dal, new InsSprinkler { SprinklerID = 120, RegID = 10, JurisID = 1, SeqNo = 1, SprinkType = "WET", InsCycle = "QTR" }, 1);

            InsSprinkler sprinkler = sprinklers.Select(120);
            sprinkler.AreaProt = "Lobby";
            // Both Update and DeviceUpdate must write the cycle back unchanged rather than clear
            // it when no description is found.
            sprinklers.Update(ref dal, sprinkler, 1);
            Assert.Equal("QTR", sprinklers.Select(120).InsCycle);

            sprinkler.AreaProt = "Basement";
            sprinklers.DeviceUpdate(ref dal, sprinkler, 1);
            Assert.Equal("QTR", sprinklers.Select(120).InsCycle);
        }

        [Fact]
        public void AddressFlags_RegistrationPacketTakesOnlyItsOwnFlags()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Flags of registrations 10 and 20, at different streets.
            new GcAddrFlagDB().Insert(ref dal, new GcAddrFlag { AddrFlagID = 50, JurisID = 1, RegID = 10, StreetID = 3, Description = "Dog on site", IsDeviceDB = 1 });
            new GcAddrFlagDB().Insert(ref dal, new GcAddrFlag { AddrFlagID = 51, JurisID = 1, RegID = 20, StreetID = 4, Description = "Gate code", IsDeviceDB = 1 });

            // The read for registration 10 returns its own flag alone.
            Assert.Equal(50, new GcAddrFlagDB().SelectAllgcAddrFlag(10).Single().AddrFlagID);
            // The upload read for registration 20 gives only flag 51.
            GcAddrFlagList upload = new GcAddrFlagDB().SelectAlluploadgcAddrFlag(20);
            Assert.Equal(1, upload.Count);
            Assert.Equal(51, upload[0].AddrFlagID);
        }

        [Fact]
        public void ResettingAnUploadedRegistration_KeepsTheFlagsOfOtherAddresses()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Two registrations at different addresses, each with one flag whose street and
            // premise match its own registration.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, StreetID = 3, Premise = "9" });
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 11, JurisID = 1, StreetID = 4, Premise = "200" });
            new GcAddrFlagDB().Insert(ref dal, new GcAddrFlag { AddrFlagID = 50, JurisID = 1, RegID = 10, StreetID = 3, Premise = "9", Description = "Dog on site", ProductID = 2 });
            new GcAddrFlagDB().Insert(ref dal, new GcAddrFlag { AddrFlagID = 51, JurisID = 1, RegID = 11, StreetID = 4, Premise = "200", Description = "Gate code", ProductID = 2 });

            // Resetting 10 removes flag 50 but must not reach flag 51 at the other address.
            new InspectionPacketDB().ResetReg(10);

            Assert.Null(new GcAddrFlagDB().Select(50, 1));
            Assert.Equal("Gate code", new GcAddrFlagDB().Select(51, 1).Description);
        }

        [Fact]
        public void AnInProgressInspectionOfADeviceRegistration_IsNoCompletedPermitInspection()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // An in-progress history row (status "2") on a negative RegID, which is the device
            // registration of the test name; the completed permit inspection list must leave it
            // out.
            dal.Execute("insert into InsHistory (InsHistoryID, RegID, JurisID, DeviceDB, InsStatus) values (70, -5, 1, 1, '2')");
            Assert.Empty(new InspectionPacketDB().RetrieveCompletedPermitInsID());
        }
    }
}
