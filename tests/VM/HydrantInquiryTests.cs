/*
 * Drives HydrantInquiryViewModel's load and filter commands over hydrants and dues inserted
 * straight into a fresh database. Each load finishes off the test thread, so the tests subscribe
 * to evtLoadHydrantDataFinish before running a command and spin on a flag it sets. The counts are
 * read back from the view model's MaxIndex and list and from AppGlobal's inspection totals.
 */
using System;
using System.Threading;
using Belrinia.Global.Device.DAL;
using MvvmCross;
using MvvmCross.Navigation;
using RemoteInspection.DB;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.VM
{
    /// <summary>The hydrant inquiry's lists and filter, over the real BL/DB on a database from TestDB.Create().</summary>
    [Collection("In process")]
    public class HydrantInquiryTests
    {
        /// <summary>
        /// xUnit builds the class again for each test, so every test gets its own database file,
        /// the recording Navigation registered as the service, and AppGlobal set up before any view
        /// model is made.
        /// </summary>
        public HydrantInquiryTests()
        {
            TestDB.Create();
            Mvx.RegisterSingleton<IMvxNavigationService>(new Navigation());
            AppGlobal.GetInstance();
        }

        [Fact]
        public void DueListCountsTheHydrantsStillDueOfAllHydrants()
        {
            DALUtil dal = new DALUtil();
            foreach (long id in new long[] { 7001, 7002 })
            {
                new HydrantDB().Insert(ref dal, new Hydrant { HydrantID = id, JurisID = 1001, HydrantNbr = id.ToString() });
                // 7001 is marked inspected (1) and 7002 not (0), both hydrant dues for today in
                // jurisdiction 1001.
                new InsDueDB().Insert(ref dal, new InsDue { InsDueID = id, RefID = id, JurisID = 1001, InsType = "HY", IsInspected = (short)(id == 7001 ? 1 : 0), InsDueDttm = DateTime.Today });
            }
            // The signed-in user's jurisdiction matches the rows inserted above.
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 502, iJurisID = 1001, sSessionID = "S1" };
            HydrantInquiryViewModel inquiry = new HydrantInquiryViewModel { TotalCount = true };
            bool loaded = false;
            // The event is the only signal that the background load has finished.
            inquiry.evtLoadHydrantDataFinish += () => loaded = true;
            try
            {
                inquiry.cmdLoadDueHydrantInsClicked.Execute(null);
                // SpinUntil returns false after 10 s without the event, failing the test.
                Assert.True(SpinWait.SpinUntil(() => loaded, 10000));
            }
            finally
            {
                // The load switches the app to hydrant mode; the other tests start in building mode.
                AppGlobal.IsHydrantInspection = false;
            }
            // Worked: one inspected due out of two gives "Inspections : 1/2".
            Assert.Equal("Inspections : 1/2", "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections);
        }

        [Fact]
        public void AFilterAfterTheAllListCountsTheHydrantsItFoundAndTheNextListLoadCountsAgain()
        {
            DALUtil dal = new DALUtil();
            foreach (long id in new long[] { 7001, 7002, 8001 })
                new HydrantDB().Insert(ref dal, new Hydrant { HydrantID = id, JurisID = 1001, HydrantNbr = id.ToString() });
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 502, iJurisID = 1001, sSessionID = "S1" };
            // the filter dialog's start: no flag filter, sorted by hydrant number, over all hydrants
            HydrantInquiryViewModel inquiry = new HydrantInquiryViewModel { TotalCount = true, IsAvailable = short.MinValue, IsPrivate = short.MinValue, IsDryHydrant = short.MinValue };
            bool loaded = false;
            inquiry.evtLoadHydrantDataFinish += () => loaded = true;
            // Resets the flag before each command so the previous load's event cannot end the wait
            // early.
            void Load(MvvmCross.Commands.IMvxCommand command)
            {
                loaded = false;
                command.Execute(null);
                Assert.True(SpinWait.SpinUntil(() => loaded, 10000));
            }
            Load(inquiry.cmdLoadAllHydrant);
            // MaxIndex counts all three hydrants.
            Assert.Equal(3, inquiry.MaxIndex);
            // The number filter "70" is expected to keep 7001 and 7002 and leave out 8001.
            inquiry.HydrantNbr = "70";
            inquiry.OrderBy = "Hydrant#";
            Load(inquiry.cmdShowClicked);
            Assert.Equal(2, inquiry.objHydrantList.Count);
            // After the filter, MaxIndex follows the filtered count of 2.
            Assert.Equal(2, inquiry.MaxIndex);
            Load(inquiry.cmdLoadAllHydrant);
            // Loading all again recounts to 3 rather than keeping the filter's 2.
            Assert.Equal(3, inquiry.MaxIndex);
        }
    }
}
