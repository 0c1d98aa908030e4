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

            HazmatList page = hazmat.GetChemicalName("", 1, 1);
            Assert.Equal(3, page.Count);
            Assert.Equal("Gasoline", page[0].ChemicalName);
        }
    }
}
