/*
 * Checks the rules that the DB classes apply on top of plain storage. These are the code-book
 * filters by prefix, text and active switch, the due counters and the revert of a registration's
 * dues, and inspection dates written to required systems and to the master. The last is the next
 * floor sequence number. Each test builds a new database and seeds only the rows its asserts need.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.DB
{
    /// <summary>
    /// The rules the jobs rest on: code-book filters and the active switch, due counters and the
    /// revert of a status, inspection dates written to the systems, and the next sequence number.
    /// </summary>
    [Collection("In process")]
    public class RulesTests
    {
        /// <summary>
        /// Inserts one Coded row for jurisdiction 1 under CodeID 2911 through DALUtil.Insert with
        /// named parameters; every code in these tests shares that CodeID.
        /// </summary>
        private static void Code(DALUtil dal, string value, string descr, int active)
        {
            DALParamList p = new DALParamList();
            p.Add("JurisID", 1); p.Add("CodeID", 2911); p.Add("CodeValue", value); p.Add("Description", descr); p.Add("IsActive", active);
            dal.Insert("Coded", p);
        }

        [Fact]
        public void Coded_FiltersActiveOnlyByPrefixAndText_AndSwitchesActive()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            Code(dal, "1", "Annual", 1);
            Code(dal, "2", "Fire Alarm", 1);
            Code(dal, "21", "Alarm Retest", 0);
            CodedDB coded = new CodedDB();

            // With empty filters, only the two active codes come back, and "1" comes first.
            CodedList active = coded.SelectCodedValue(1, "2911", "", "", "", "");
            Assert.Equal(2, active.Count);
            Assert.Equal("1", active[0].CodeValue);
            // The prefix "2" matches both "2" and "21", but "21" is inactive, which leaves one
            // row.
            CodedList byPrefix = coded.SelectCodedValue(1, "2911", "2", "", "", "");
            Assert.Equal("2", byPrefix[0].CodeValue);
            Assert.Equal(1, byPrefix.Count);
            // The text "Alarm" matches "Fire Alarm" and "Alarm Retest", and the inactive one drops
            // out again.
            CodedList byText = coded.SelectCodedValue(1, "2911", "", "Alarm", "", "");
            Assert.Equal("Fire Alarm", byText[0].Description);
            Assert.Equal(1, byText.Count);

            // After "21" is switched on, the prefix search returns two rows, and GetDescription
            // finds its text by code value.
            coded.SetCodedActive(1, 2911, "21", true);
            Assert.Equal(2, coded.SelectCodedValue(1, "2911", "2", "", "", "").Count);
            Assert.Equal("Alarm Retest", coded.GetDescription(1, "2911", "21"));
        }

        [Fact]
        public void Coded_AllCodesInstance_ReturnsInactiveCodesToo()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            Code(dal, "1", "Annual", 1);
            Code(dal, "21", "Alarm Retest", 0);

            // ActiveCoded.Both also returns the inactive row, while OnlyIsActive filters like the
            // default constructor above.
            Assert.Equal(2, new CodedDB(ActiveCoded.Both).SelectCodedValue(1, "2911", "", "", "", "").Count);
            Assert.Equal(1, new CodedDB(ActiveCoded.OnlyIsActive).SelectCodedValue(1, "2911", "", "", "", "").Count);
        }

        [Fact]
        public void ManualInspectionTypes_DropOnlyATrailingS()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            Code(dal, "10", "Annual inspections", 1);
            Code(dal, "12", "Hose Systems", 1);

            CodedList types = new CodedDB().GetManualInsptnType(1, "2911", false);
            // The order of the two types is not asserted, so both descriptions are collected and
            // checked with Contains.
            string[] descr = { types[0].Description, types[1].Description };
            Assert.Contains("Annual inspection", descr);
            Assert.Contains("Hose ", descr);
        }

        [Fact]
        public void Due_CountersFollowStatus_AndRevertReopensAllButInspected()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1 });
            InsDueDB dues = new InsDueDB();
            // Three dues of type 1 with IsInspected 0, 1 and 3, plus an open due of type 7.
            dues.Insert(ref dal, new InsDue { InsDueID = 20, RegID = 10, JurisID = 1, InsType = "1", IsInspected = 0 });
            dues.Insert(ref dal, new InsDue { InsDueID = 21, RegID = 10, JurisID = 1, InsType = "1", IsInspected = 1 });
            dues.Insert(ref dal, new InsDue { InsDueID = 22, RegID = 10, JurisID = 1, InsType = "1", IsInspected = 3 });
            dues.Insert(ref dal, new InsDue { InsDueID = 23, RegID = 10, JurisID = 1, InsType = "7", IsInspected = 0 });

            // With two dues at IsInspected 0 and one each at 1 and 3, every counter here returns
            // 1.
            Assert.Equal(1, dues.GetDueCount16());
            Assert.Equal(1, dues.GetCompletedDueCount16());
            Assert.Equal(1, dues.GetCompletedDueCount());

            // The revert reopens due 22, so the open count rises to two and none counts as
            // completed, while due 21 keeps IsInspected 1.
            dues.RevertDue(10);
            Assert.Equal(2, dues.GetDueCount16());
            Assert.Equal(0, dues.GetCompletedDueCount());
            Assert.Equal(1, dues.Select(21).IsInspected);
        }

        [Fact]
        public void InspectionDates_LastOnlyOnRequiredSystems_NextOnMaster()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            InsMasterDB master = new InsMasterDB();
            master.Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1 });
            // Alarm 80 requires inspection and alarm 81 does not.
            new InsAlarmDB().Insert(ref dal, new InsAlarm { AlarmID = 80, RegID = 10, JurisID = 1, IsInsReq = 1, IsDeleted = 0 });
            new InsAlarmDB().Insert(ref dal, new InsAlarm { AlarmID = 81, RegID = 10, JurisID = 1, IsInsReq = 0, IsDeleted = 0 });

            // Stamps today as the last inspection date on registration 10's systems, and only
            // alarm 80 receives it.
            master.UpdateLastInsDttm(ref dal, DateTime.Today, DateTime.Today, 10, 1);
            // As the last assert shows, this call writes the master's NextInsDttm.
            master.UpdateNextDueDttm(1, new DateTime(2027, 5, 1), 10);

            Assert.Equal(DateTime.Today, new InsAlarmDB().Select(80).LastInsDttm.Date);
            // LastInsDttmIsNull separates a null column from a default date.
            Assert.True(new InsAlarmDB().Select(81).LastInsDttmIsNull);
            Assert.Equal(new DateTime(2027, 5, 1), master.Select(10).NextInsDttm.Date);
        }

        [Fact]
        public void FloorSequence_StartsAtOne_ThenFollowsHighest()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            InsFloorDB floors = new InsFloorDB();
            // With no floors the next number is 1. Afterwards it is the highest plus one, 4 + 1 =
            // 5, rather than the count plus one.
            Assert.Equal(1, floors.GetSquenceNo(10));
            floors.Insert(ref dal, new InsFloor { FloorID = 70, RegID = 10, JurisID = 1, SortSeqNo = 1 });
            floors.Insert(ref dal, new InsFloor { FloorID = 71, RegID = 10, JurisID = 1, SortSeqNo = 4 });
            Assert.Equal(5, floors.GetSquenceNo(10));
        }
    }
}
