// Stands in for the inspection server: the console program. Usage:
//   mono InspectionServer.exe <port> [<data folder>]
// It listens on 127.0.0.1:<port>. The store is kept in <data folder>/store.xml (default: the program's own
// folder, beside its copy of seed.xml), made from seed.xml the first time.
using System;
using System.IO;
using System.Threading;

namespace InspectionServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: InspectionServer.exe <port> [<data folder>]");
                return 2;
            }
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string dataDir = args.Length > 1 ? args[1] : here;
            Store store = Store.Load(Path.Combine(here, "seed.xml"), dataDir);
            HttpServer server = new HttpServer(port, store, FindSchema(here));
            server.Start();
            Console.WriteLine("Inspection server on http://127.0.0.1:" + port + "/ (store: " + store.FilePath + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>004_RemoteInspectionDB/Schema/DeviceDB.sql in the first folder above this one that has it.</summary>
        public static string FindSchema(string from)
        {
            for (DirectoryInfo dir = new DirectoryInfo(from); dir != null; dir = dir.Parent)
            {
                string schema = Path.Combine(dir.FullName, "004_RemoteInspectionDB", "Schema", "DeviceDB.sql");
                if (File.Exists(schema))
                    return schema;
            }
            return null;
        }
    }
}
