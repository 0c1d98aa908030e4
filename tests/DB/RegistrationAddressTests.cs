/*
 * Checks that InsMasterDB.GetRegData puts each registration column into its own field, including
 * when optional dates such as RegDttm or ModifiedDttm are null. Each test inserts one or two
 * registrations and reads them back by RegID and jurisdiction 1.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.DB
{
    /// <summary>The registration read for the registration, map and list headers (InsMasterDB.GetRegData).</summary>
    [Collection("In process")]
    public class RegistrationAddressTests
    {
        [Fact]
        public void RegistrationWithoutRegDttm_KeepsItsAddress()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // No RegDttm is set, and the address must still come back when that date is absent.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, RegNo = 10, Location = "9 RIVER RD", City = "Springfield", State = "IL" });

            Assert.Equal("9 RIVER RD", new InsMasterDB().GetRegData(10, 1).Location);
        }

        [Fact]
        public void RegistrationWithBothNextDates_KeepsEachInItsOwnField()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // The two next dates differ, so a swap between NextInsDttm and NextDueDttm would show.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, RegNo = 10, NextInsDttm = new DateTime(2027, 1, 15), NextDueDttm = new DateTime(2027, 3, 1) });

            InsMaster reg = new InsMasterDB().GetRegData(10, 1);
            Assert.Equal(new DateTime(2027, 1, 15), reg.NextInsDttm.Date);
            Assert.Equal(new DateTime(2027, 3, 1), reg.NextDueDttm.Date);
        }

        [Fact]
        public void RegistrationWithoutModifiedDttm_KeepsItsStampsAndCustom1()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, RegNo = 10, RegDttm = new DateTime(2020, 5, 4), ModifiedPFID = 7, Custom1 = "C1" });
            // Clears ModifiedDttm directly so the read meets a null in that column.
            dal.Execute("update InsMaster set ModifiedDttm = null");

            InsMaster reg = new InsMasterDB().GetRegData(10, 1);
            Assert.Equal("C1", reg.Custom1);
            Assert.Equal(7, reg.ModifiedPFID);
            // CreatedDttm must still be filled rather than left at DateTime.MinValue.
            Assert.NotEqual(DateTime.MinValue, reg.CreatedDttm);
            Assert.Equal(new DateTime(2020, 5, 4), reg.RegDttm.Date);
        }

        [Fact]
        public void RegistrationTrussRoofAndInspectedDttm_AreEachRead()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // TrussRoof and InspectedDttm are set on separate registrations, so each field is read
            // on its own.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, RegNo = 10, TrussRoof = "Y" });
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 11, JurisID = 1, RegNo = 11, InspectedDttm = new DateTime(2026, 2, 1) });

            Assert.Equal("Y", new InsMasterDB().GetRegData(10, 1).TrussRoof);
            Assert.Equal(new DateTime(2026, 2, 1), new InsMasterDB().GetRegData(11, 1).InspectedDttm.Date);
        }
    }
}
