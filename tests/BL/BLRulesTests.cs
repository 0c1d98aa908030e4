/*
 * Exercises business-layer rules against a newly built database. Each test rebuilds the database,
 * seeds rows through the BL classes or with raw SQL, then checks the stored rows with direct
 * queries through DALUtil.GetUniq. Failure paths use a SQLite trigger that aborts the write, so a
 * test can check both the exception and what is left in the tables afterwards. The tests share the
 * "In process" collection, so xUnit runs them one at a time and their database setups do not
 * interleave.
 */
using System;
using Belrinia.Global.Device.DAL;
using RemoteInspection.BL;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.BL
{
    /// <summary>
    /// The business rules the jobs rest on, through the BL classes as the view models call them,
    /// on a database made from 004's schema.
    /// </summary>
    [Collection("In process")]
    public class BLRulesTests
    {
        /// <summary>
        /// Builds the database and seeds a BigCounter row with CounterID 1 that every test here
        /// starts from; the DB-level tests in the other files call TestDB.Create without it.
        /// </summary>
        private static void NewDB()
        {
            TestDB.Create();
            new DALUtil().Execute("INSERT INTO BigCounter (CounterID) VALUES (1)");
        }

        [Fact]
        public void OfflineLogin_OnlyTheStoredPasswordWithinAWeek_AndEachLoginRestartsTheWeek()
        {
            NewDB();
            PersonnelBL bl = new PersonnelBL();
            // Both users store the encrypted form of the same password, but user 7's password time
            // is six days old and user 8's is eight, which puts them on either side of a one-week
            // limit.
            bl.Insert(new Personnel { PFID = 7, ProductID = 2, JurisID = 1001, PFCode = "I7", UserName = "ann", Password = new Crypto().DoEncrypt("pw"), PasswordDttm = DateTime.Now.AddDays(-6) });
            bl.Insert(new Personnel { PFID = 8, ProductID = 2, JurisID = 1001, PFCode = "I8", UserName = "bob", Password = new Crypto().DoEncrypt("pw"), PasswordDttm = DateTime.Now.AddDays(-8) });

            Assert.True(bl.ValidateUserName("ann", 7));
            // Neither this name nor this PFID matches a row, so the check fails.
            Assert.False(bl.ValidateUserName("cy", 9));
            Assert.False(bl.AuthenticateUser("ann", "wrong"));
            // The right password is refused for user 8 because its stored time is more than a week
            // old.
            Assert.False(bl.AuthenticateUser("bob", "pw"));
            Assert.True(bl.AuthenticateUser("ann", "pw"));
            // A successful login rewrites PasswordDttm to now, so the week restarts from today;
            // only the date part is compared, so the time of the login does not matter.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(new DALUtil().GetUniq("select PasswordDttm from Personnel where PFID = 7")).Date);
        }

        [Fact]
        public void QAForm_FirstSaveMakesTheAnswerSet_LaterSavesAddToIt()
        {
            NewDB();
            BelriniaQAAnsMasterBL masters = new BelriniaQAAnsMasterBL();
            BelriniaQAAnsBL answers = new BelriniaQAAnsBL();
            // No master row exists yet for ref 500 on form 3, so the lookup gives zero or less,
            // and that value is passed to the first save as the existing master ID.
            long existing = masters.IsAnsMasterIDExists(500, 3);
            Assert.True(existing <= 0);

            // The first save, without a valid master ID, creates the master row and its two
            // answers.
            answers.InsertDeviceQA(Answers(11, 12), new BelriniaQAAnsMaster { JurisID = 1001, QAFormID = 3, RefID = 500 }, existing);
            long set = masters.IsAnsMasterIDExists(500, 3);
            Assert.True(set > 0);
            // CheckIsQACompleted(500) returns the same master ID, so a saved form counts as
            // completed for that reference.
            Assert.Equal(set, masters.CheckIsQACompleted(500));

            // Passing the existing master ID adds answer 13 to the same set instead of creating a
            // second master, which leaves three question and answer pairs: 11, 12 and 13.
            answers.InsertDeviceQA(Answers(13), new BelriniaQAAnsMaster { JurisID = 1001, QAFormID = 3, RefID = 500 }, set);
            Assert.Equal(set, masters.IsAnsMasterIDExists(500, 3));
            Assert.Equal(3, new BelriniaQAQnsBL().SelectQnandAnsID(set).Count);
        }

        [Fact]
        public void QAFormReset_DeletesEveryAnswerOfTheSet_AndNoOther()
        {
            NewDB();
            BelriniaQAAnsMasterBL masters = new BelriniaQAAnsMasterBL();
            BelriniaQAAnsBL answers = new BelriniaQAAnsBL();
            // Two sets on the same form for refs 500 and 501, each saved with master ID 0 so that
            // each save creates its own master.
            answers.InsertDeviceQA(Answers(11, 12), new BelriniaQAAnsMaster { JurisID = 1001, QAFormID = 3, RefID = 500 }, 0);
            answers.InsertDeviceQA(Answers(11), new BelriniaQAAnsMaster { JurisID = 1001, QAFormID = 3, RefID = 501 }, 0);
            long set = masters.IsAnsMasterIDExists(500, 3), other = masters.IsAnsMasterIDExists(501, 3);

            answers.DeleteByAnsMasterID(set);
            // The reset empties set 500 but keeps the single answer of set 501.
            Assert.Equal(0L, Convert.ToInt64(new DALUtil().GetUniq("select count(*) from BelriniaQAAns where AnsMasterID = " + set)));
            Assert.Equal(1L, Convert.ToInt64(new DALUtil().GetUniq("select count(*) from BelriniaQAAns where AnsMasterID = " + other)));
        }

        [Fact]
        public void PermitReasonDelete_RemovesThatReasonOnly()
        {
            NewDB();
            InsPermitInsReasonBL bl = new InsPermitInsReasonBL();
            InsPermitInsReason gone = new InsPermitInsReason { JurisID = 1001, PermitInspectionID = 700, Reason = "A" };
            InsPermitInsReason kept = new InsPermitInsReason { JurisID = 1001, PermitInspectionID = 700, Reason = "B" };
            // The IDs are never set here, so the test relies on Insert assigning PermitInsReasonID
            // on each object for the Delete and Select that follow.
            bl.Insert(gone);
            bl.Insert(kept);

            bl.Delete(gone.PermitInsReasonID);
            // Select gives null for a deleted ID rather than throwing.
            Assert.Null(bl.Select(gone.PermitInsReasonID));
            Assert.Equal("B", bl.Select(kept.PermitInsReasonID).Reason);
        }

        [Fact]
        public void PromptControlsReplace_AFailedInsertKeepsTheOldControls()
        {
            NewDB();
            BelriniaQAQnPromptCtrlBL bl = new BelriniaQAQnPromptCtrlBL();
            BelriniaQAQnPromptCtrlList old = new BelriniaQAQnPromptCtrlList();
            old.Add(new BelriniaQAQnPromptCtrl { QnPromptCtrlID = 1, JurisID = 1001, QnPromptID = 40, QnID = 1 });
            old.Add(new BelriniaQAQnPromptCtrl { QnPromptCtrlID = 2, JurisID = 1001, QnPromptID = 40, QnID = 2 });
            // Stores controls for questions 1 and 2 under prompt 40; these are the rows the failed
            // replace must keep.
            bl.Manage(old, 40);
            // the store refuses the second new control
            new DALUtil().Execute("CREATE TRIGGER Full BEFORE INSERT ON BelriniaQAQnPromptCtrl WHEN NEW.QnID = 99 BEGIN SELECT RAISE(ABORT, 'full'); END");
            BelriniaQAQnPromptCtrlList replace = new BelriniaQAQnPromptCtrlList();
            replace.Add(new BelriniaQAQnPromptCtrl { QnPromptCtrlID = 3, JurisID = 1001, QnPromptID = 40, QnID = 3 });
            // The second new control carries QnID 99, which the trigger refuses.
            replace.Add(new BelriniaQAQnPromptCtrl { QnPromptCtrlID = 4, JurisID = 1001, QnPromptID = 40, QnID = 99 });

            // Manage must pass the abort on to the caller as an exception.
            Assert.ThrowsAny<Exception>(() => bl.Manage(replace, 40));
            // After the failed replace, prompt 40 still has exactly questions 1 and 2, so removing
            // the old rows and inserting the new ones must be undone together. The inner ORDER BY
            // fixes the order of the string that group_concat builds.
            Assert.Equal("1,2", new DALUtil().GetUniq("select group_concat(QnID) from (select QnID from BelriniaQAQnPromptCtrl where QnPromptID = 40 order by QnID)"));
        }

        [Fact]
        public void SystemPenaltyUpdate_AFailedWriteIsReported()
        {
            NewDB();
            // Gives the penalty update an existing invoice 60 to target.
            new DALUtil().Execute("INSERT INTO CRInvoice (InvoiceID, JurisID) VALUES (60, 1001)");
            // the store refuses the update
            new DALUtil().Execute("CREATE TRIGGER Full BEFORE UPDATE ON CRInvoice BEGIN SELECT RAISE(ABORT, 'full'); END");
            // The aborted update must reach the caller as an exception rather than be swallowed.
            Assert.ThrowsAny<Exception>(() => new CRInvoiceBL().UpdateSystemPenalty(60, "Paid late", DateTime.Today, "50", 3));
        }

        [Fact]
        public void ViolationHistory_IsStored()
        {
            NewDB();
            DALUtil dal = new DALUtil();
            // The history row keeps the violation's Reason under the same ViolationID, and a
            // separate DALUtil can read it back.
            new InsViolationBL().CreateViolHistory(new InsViolation { ViolationID = 5, RegID = 10, JurisID = 1001, Reason = "Blocked exit" }, ref dal);
            Assert.Equal("Blocked exit", new DALUtil().GetUniq("select Reason from InsViolationHist where ViolationID = 5"));
        }

        /// <summary>
        /// Builds one "Yes" answer for each question ID, all in jurisdiction 1001.
        /// </summary>
        private static BelriniaQAAnsList Answers(params long[] qnIDs)
        {
            BelriniaQAAnsList list = new BelriniaQAAnsList();
            foreach (long qn in qnIDs)
                list.Add(new BelriniaQAAns { JurisID = 1001, QnID = qn, Txt = "Yes" });
            return list;
        }

        [Fact]
        public void HydrantTestSave_WithoutJurisdiction_FailsAndWritesNothing()
        {
            NewDB();
            HydrantTestBL bl = new HydrantTestBL();
            // Without JurisID the save must throw exactly Exception, because Assert.Throws rejects
            // subclasses. The table must also stay empty, so GetUniq returns null.
            Assert.Throws<Exception>(() => bl.DeviceInsert(new HydrantTest { HydrantID = 90, ActivityType = "37" }));
            Assert.Null(new DALUtil().GetUniq("select HydrantTestID from HydrantTest"));

            // With a jurisdiction the same record saves, and DeviceInsert returns the new ID that
            // DeviceSelect reads back.
            long id = bl.DeviceInsert(new HydrantTest { JurisID = 1001, HydrantID = 90, ActivityType = "37" });
            Assert.Equal(90, bl.DeviceSelect(id).HydrantID);
        }

        [Fact]
        public void ItemCodeUpdate_KeepsOneInvoiceLink_WithTheNewInvoiceType()
        {
            NewDB();
            CRItemCodeBL bl = new CRItemCodeBL();
            CRItemCode code = new CRItemCode { JurisID = 1001, ItemCode = "TENT", InvoiceTypeID = 4 };
            bl.Insert(code);
            // After the type changes from 4 to 5 and Update runs twice, there must still be only
            // one CRInvoiceItem link, now of type 5, so Update replaces the link rather than
            // adding another.
            code.InvoiceTypeID = 5;
            bl.Update(code);
            bl.Update(code);
            Assert.Equal(1L, Convert.ToInt64(new DALUtil().GetUniq("select count(*) from CRInvoiceItem where ItemCodeID = " + code.ItemCodeID)));
            Assert.Equal(5L, Convert.ToInt64(new DALUtil().GetUniq("select InvoiceTypeID from CRInvoiceItem where ItemCodeID = " + code.ItemCodeID)));
        }

        [Fact]
        public void ViolationCodesOfABook_OnlyThatBooksCodes()
        {
            NewDB();
            // Codes in books 5 and 6 in one insert; the list for book 6 must hold only its own
            // code.
            new DALUtil().Execute("INSERT INTO InsViolCode (ViolCodeID, JurisID, ViolBookID, ViolCode) VALUES (1, 1001, 5, 'F-101'), (2, 1001, 6, 'F-202')");
            InsViolCodeList list = new InsViolCodeBL().GetViolCodeList(6);
            Assert.Equal(1, list.Count);
            Assert.Equal("F-202", list[0].ViolCode);
        }

        [Fact]
        public void ViolationsToCarryOver_OnlyOpenOnesOfTheChosenTypes_AndAFailedReadGivesNull()
        {
            NewDB();
            InsViolationList list = new InsViolationList();
            // Only violation 1 is open, of type 3 and on registration 10. Violation 2 is abated, 3
            // has type 5 and 4 belongs to registration 11, so each of these misses one filter.
            list.Add(new InsViolation { ViolationID = 1, RegID = 10, JurisID = 1001, InsType = "3", IsAbated = 0, ViolDescr = "Blocked exit" });
            list.Add(new InsViolation { ViolationID = 2, RegID = 10, JurisID = 1001, InsType = "3", IsAbated = 1, ViolDescr = "Fixed" });
            list.Add(new InsViolation { ViolationID = 3, RegID = 10, JurisID = 1001, InsType = "5", IsAbated = 0, ViolDescr = "Other type" });
            list.Add(new InsViolation { ViolationID = 4, RegID = 11, JurisID = 1001, InsType = "3", IsAbated = 0, ViolDescr = "Other building" });
            InsViolationBL bl = new InsViolationBL();
            bl.InsertInsPack(list);

            // The types are passed as a semicolon-separated list. Type 7 matches no row, so only
            // violation 1 comes back.
            InsViolationList open = bl.GetViolationList(10, "3;7", "");
            Assert.Equal(1, open.Count);
            Assert.Equal("Blocked exit", open[0].ViolDescr);
            // With a null type list the read fails, and the method returns null rather than an
            // empty list or an exception.
            Assert.Null(bl.GetViolationList(10, null, ""));
        }
    }
}
