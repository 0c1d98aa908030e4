/*
 * Checks two HazMat data access queries directly against a fresh test database, which
 * TestDB.Create builds at the start of each test. The In process collection keeps these tests from
 * running alongside the other tests in that collection.
 */
using System.Linq;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.DB
{
    /// <summary>The hazmat chemical lookup (job 15) pages the chemicals from the first one on.</summary>
    [Collection("In process")]
    public class RecordHazMatTests
    {
        [Fact]
        public void ChemicalLookup_FirstPageStartsAtTheFirstChemical()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            HazMatDB hazmat = new HazMatDB();
            hazmat.Insert(ref dal, new HazMat { HazMatID = 1, JurisID = 1, ChemicalName = "Chlorine", DotID = "1017" });
            hazmat.Insert(ref dal, new HazMat { HazMatID = 2, JurisID = 1, ChemicalName = "Gasoline", DotID = "1203" });
            hazmat.Insert(ref dal, new HazMat { HazMatID = 3, JurisID = 1, ChemicalName = "Propane", DotID = "1075" });

            // An empty name with the arguments 1 and 1 must return all three rows, with Gasoline
            // first rather than the row inserted first.
            HazmatList page = hazmat.GetChemicalName("", 1, 1);
            Assert.Equal(3, page.Count);
            Assert.Equal("Gasoline", page[0].ChemicalName);
        }

        [Fact]
        public void HazmatFlags_UploadTakesOnlyTheRegistrationsOwnFlags()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            new GcHazMatFlagDB().Insert(ref dal, new GcHazMatFlag { HazMatFlagID = 60, HazMatID = 61, JurisID = 1, RegID = 10, ChemicalName = "Chlorine", IsDeviceDB = 1 });
            new GcHazMatFlagDB().Insert(ref dal, new GcHazMatFlag { HazMatFlagID = 62, HazMatID = 63, JurisID = 1, RegID = 20, ChemicalName = "Propane", IsDeviceDB = 1 });

            // Both flags are device rows, but only the one with RegID 10 may come back here. The
            // query for reg 20 must yield exactly its own flag.
            HazMatFlagList upload = new GcHazMatFlagDB().GetAllHazmatlist(10);
            Assert.Equal(1, upload.Count);
            Assert.Equal(60, upload[0].HazMatFlagID);
            Assert.Equal(62, new GcHazMatFlagDB().SelectAllHazmatFlag(20).Single().HazMatFlagID);
        }
    }
}
