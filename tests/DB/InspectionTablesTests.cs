/*
 * Checks the DB-layer classes for inspection rows on a newly built database. Rows are written with
 * Insert or raw SQL and read back by key with each class's Select. Writers take a shared DALUtil
 * by reference, while the Select calls take only the key. Besides round trips, the tests check
 * that updates, deletes and the registration reset affect only the row or registration passed, and
 * that device updates keep columns they should not overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using RemoteInspection.DB.Android;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.DB
{
    /// <summary>
    /// The inspection rows a download writes and the screens read back, through the DB classes as
    /// the BL calls them, on a database made from 004's schema.
    /// </summary>
    [Collection("In process")]
    public class InspectionTablesTests
    {
        [Fact]
        public void MasterDueAndViolation_SaveThenReadBack()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Creates registration 10, due 20 on it and violation 30 linked to that due, so the
            // reads below can check the link fields.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1, RegNo = 500, BusinessName = "Corner Cafe", Location = "1 Main St", InsCycle = "12" });
            new InsDueDB().Insert(ref dal, new InsDue { InsDueID = 20, RegID = 10, JurisID = 1, InsType = "1", RefID = 10, IsInspected = 0, InsDueDttm = new DateTime(2026, 3, 1), AssignedPFID = 7, InsSysType = "1" });
            new InsViolationDB().Insert(ref dal, new InsViolation { ViolationID = 30, RegID = 10, JurisID = 1, SeqNo = 1, ViolLocation = "Kitchen", InsDueID = 20, InsType = "1", IsAbated = 0 });

            InsMaster master = new InsMasterDB().Select(10);
            Assert.Equal("1 Main St", master.Location);
            Assert.Equal(500, master.RegNo);
            InsDue due = new InsDueDB().Select(20);
            Assert.Equal(10, due.RegID);
            // Only the date part is compared, since the stored value comes back as a full
            // DateTime.
            Assert.Equal(new DateTime(2026, 3, 1), due.InsDueDttm.Date);
            InsViolation viol = new InsViolationDB().Select(30);
            Assert.Equal("Kitchen", viol.ViolLocation);
            Assert.Equal(20, viol.InsDueID);
        }

        [Fact]
        public void PermitRows_UpdateAndDeleteTouchOnlyTheRowPassed()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            new CRItemInspectionDB().Insert(ref dal, new CRItemInspection { ItemInsID = 40, ItemCodeID = 41, JurisID = 1, PermitInsType = "Tent", InsDueDays = 5 });
            // The update finds the row by ItemInsID and changes InsDueDays from 5 to 9.
            new CRItemInspectionDB().Update(ref dal, new CRItemInspection { ItemInsID = 40, ItemCodeID = 41, JurisID = 1, PermitInsType = "Tent", InsDueDays = 9 });
            Assert.Equal(9, new CRItemInspectionDB().Select(40).InsDueDays);

            InsPermitDtlDB details = new InsPermitDtlDB();
            details.Insert(ref dal, new InsPermitDtl { PermitDtlID = 50, PermitID = 1, JurisID = 1, PermitNo = 2027000001 });
            // Both details share a permit and a permit number, so the delete must select by
            // PermitDtlID alone and leave 51.
            details.Insert(ref dal, new InsPermitDtl { PermitDtlID = 51, PermitID = 1, JurisID = 1, PermitNo = 2027000001 });
            details.Delete(ref dal, 50);
            Assert.Null(details.Select(50));
            Assert.NotNull(details.Select(51));
        }

        [Fact]
        public void ResettingAnUploadedRegistration_KeepsTheUnsentNotesOfAnother()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Note masters 80 and 81 belong to registrations 10 and 11, and each detail row's
            // RefID points at its master's TxtID, not at the registration.
            dal.Execute("insert into TxtMaster (TxtID, RefID, JurisID, RecType, DeviceDB) values (80, 10, 1, 23, 1), (81, 11, 1, 23, 1)");
            dal.Execute("insert into TxtDtl (RefID, JurisID, Rectype, Txt, DeviceDB) values (80, 1, 23, 'Sent note', 1), (81, 1, 23, 'Unsent note', 1)");

            // Resetting registration 10 must clear its notes without reaching those of
            // registration 11.
            new InspectionPacketDB().ResetReg(10);

            // SelectByList is given the registration ID and is expected to find the detail rows
            // through their master.
            Assert.Empty(new TxtDtlDB().SelectByList(10));
            Assert.Equal("Unsent note", Assert.Single(new TxtDtlDB().SelectByList(11)).Txt);
        }

        [Fact]
        public void ActivityStaffRow_UpdateChangesOnlyThatMembersRow()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Two staff members on activity 5, each logged with 60 hours.
            new BelriniaActPFDB().InsertDeviceActivityLog(new BelriniaActPF { BelriniaActivityID = 5, PFID = 7, HoursWrk = 60, JurisID = 1, IsDeviceDB = 1 });
            new BelriniaActPFDB().InsertDeviceActivityLog(new BelriniaActPF { BelriniaActivityID = 5, PFID = 8, HoursWrk = 60, JurisID = 1, IsDeviceDB = 1 });

            // The update carries only the PFID and passes the activity ID separately, so it must
            // match on both and change member 8 alone.
            new BelriniaActPFDB().DeviceUpdateActivityLog(ref dal, new BelriniaActPF { PFID = 8, HoursWrk = 90 }, 5);

            List<BelriniaActPF> staff = new BelriniaActivityDB().GetMultipleActPFList(5).objBelriniaActPFList;
            Assert.Equal(60, staff.Single(pf => pf.PFID == 7).HoursWrk);
            Assert.Equal(90, staff.Single(pf => pf.PFID == 8).HoursWrk);
        }

        [Fact]
        public void ApprovalDeviceUpdate_KeepsTheCreationTime()
        {
            TestDB.Create();
            // CreatedDttm is written with raw SQL so that the test knows the exact stored creation
            // time.
            new DALUtil().Execute("insert into BelriniaApproval (ApprovalID, JurisID, CreatedDttm) values (60, 1, '2026-01-05 08:00:00')");
            BelriniaApproval approval = new BelriniaApprovalDB().Select(60);
            approval.RptStatus = "A";

            DALUtil dal = new DALUtil();
            // A device update of the status must leave CreatedDttm as stored.
            new BelriniaApprovalDB().DeviceUpdateApprovalLog(ref dal, approval);

            Assert.Equal(new DateTime(2026, 1, 5, 8, 0, 0), new BelriniaApprovalDB().Select(60).CreatedDttm);
        }

        [Fact]
        public void ApprovalDeviceUpdate_StoresTheLockingMember()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            dal.Execute("insert into BelriniaApproval (ApprovalID, JurisID) values (61, 1)");

            // The passed object carries LockPFID 9, and the update must write it.
            new BelriniaApprovalDB().DeviceUpdateApprovalLog(ref dal, new BelriniaApproval { ApprovalID = 61, JurisID = 1, LockPFID = 9 });

            Assert.Equal(9, new BelriniaApprovalDB().Select(61).LockPFID);
        }
    }
}
