using System.IO;
using Belrinia.Global.Device.DAL;
using Xunit;

namespace RemoteInspection.Tests
{
    public class DeviceDBTests
    {
        [Fact]
        public void InitializeDBCreatesTheFileThatDALUtilWritesAndReads()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            DALUtil.DeviceDBName = path;
            DALUtil.InitializeDB();
            Assert.True(File.Exists(path));
        }
    }
}
