/*
 * Writes each message to the console and, when IsEnableLogFile is set, appends it with a timestamp
 * to a per-day file in a BelriniaLog subfolder of StoreLogBaseFolder. The static fields hold the
 * current day's file name and folder. On a change of day the folder is created if needed and
 * passed to State.ZENDATROLog, and an old file may be deleted.
 */
using System;
using System.IO;

namespace Belrinia.Global.Device
{
    public class Logger
    {
        private static string sMessage;
        public static string LocalStorageFolderPath = "";
        public static string StoreLogBaseFolder = "";
        public static string LogFileName = "";
        public static bool IsEnableLogFile = false;

        public static void Log(string sInfo)
        {
            ConsoleLog(sInfo);
        }

        public static void ConsoleLog(string sInfo)
        {
            System.Console.WriteLine(sInfo);
            try
            {
                if (IsEnableLogFile)
                {
                    // LogFileName records the last day set up, so its empty starting value forces
                    // setup on the first call.
                    if (LogFileName != DateTime.Now.ToString("ddMMyyyy"))
                    {
                        LocalStorageFolderPath = System.IO.Path.Combine(StoreLogBaseFolder, "BelriniaLog");
                        LogFileName = DateTime.Now.ToString("ddMMyyyy");
                        State.ZENDATROLog.LogBaseFolder = LocalStorageFolderPath;
                        if (!System.IO.Directory.Exists(LocalStorageFolderPath))
                        {
                            System.IO.Directory.CreateDirectory(LocalStorageFolderPath);
                        }
                        // Only the one file named with the date eleven days back is deleted, and
                        // only when the folder holds more than ten files.
                        if (System.IO.Directory.Exists(LocalStorageFolderPath) && System.IO.Directory.GetFiles(LocalStorageFolderPath) != null && System.IO.Directory.GetFiles(LocalStorageFolderPath).Length > 10)
                        {
                            string oldLogFileName = DateTime.Now.AddDays(-11).ToString("ddMMyyyy");
                            System.IO.File.Delete(System.IO.Path.Combine(LocalStorageFolderPath, oldLogFileName + "~BelriniaLog.belrinia"));
                        }
                    }
                    // Append mode adds later calls on the same day to the same file.
                    using (StreamWriter outputFile = new StreamWriter(System.IO.Path.Combine(LocalStorageFolderPath, LogFileName + "~BelriniaLog.belrinia"), true))
                    {
                        outputFile.WriteLine(DateTime.Now.ToString("ddMMyyyy HH:mm:ss") + "," + sInfo + "\n");
                        outputFile.Close();
                    }
                }

            }
            catch (Exception e)
            {
                // File errors are swallowed and only their message is kept, after the console line
                // has already been written.
                sMessage = e.Message;
            }
        }
    }
}
