using System.IO;
using Belrinia.Global.Device.DAL;
using Xunit;

// The tests that run the app's code in this process share its static state (AppGlobal, DALUtil's one connection):
// they stand in the collection "In process", which runs one test at a time and alone, after the others. Each device
// session runs the app in its own process, so their classes run side by side.
[assembly: CollectionBehavior(MaxParallelThreads = 4)]

namespace RemoteInspection.Tests
{
    [CollectionDefinition("In process", DisableParallelization = true)]
    public class InProcessCollection { }

    /// <summary>
    /// A fresh device database on a temp file, made through the code's own path (DALUtil.DeviceDBName,
    /// DALUtil.InitializeDB) and, when it is there, 004's device database schema.
    /// </summary>
    public static class TestDB
    {
        public static readonly string Root = FindRoot();

        public static string Create()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            DALUtil.DeviceDBName = path;
            DALUtil.InitializeDB();
            // DALUtil keeps one static connection: close it so the next DALUtil opens the new file.
            new DALUtil().Close(true);
            string schema = Path.Combine(Root, "004_RemoteInspectionDB", "Schema", "DeviceDB.sql");
            if (File.Exists(schema))
                new DALUtil().Execute(File.ReadAllText(schema));
            return path;
        }

        private static string FindRoot([System.Runtime.CompilerServices.CallerFilePath] string thisFile = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(thisFile));
        }
    }
}
