/*
 * Sets up the shared global state and the local database on a background thread as soon as the
 * MvvmCross application object is constructed, so the constructor returns before that work
 * finishes.
 */
using MvvmCross.ViewModels;

using System.IO;
using System.Threading;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.VM
{
    public class App : MvxApplication
    {
        private AppGlobal objAppGlobal;

        public App()
        {
            InitializeApplication();
        }

        public void InitializeApplication()
        {
            // Nothing waits for this thread, so the global instance and the database path are set
            // only when its body reaches those steps.
            Thread _worker = new Thread(new ThreadStart(() =>
            {
                ZENDATROLog.Debug("Belrinia - Initialization started");
                this.objAppGlobal = AppGlobal.GetInstance();

                //Webs
                ZENDATROLog.Debug("Belrinia - WS Initialization started");

                //DB
                ZENDATROLog.Debug("Belrinia - DB Initialization started");
                // The local database path is the base storage folder joined with the local
                // database file name.
                DALUtil.DeviceDBName = Path.Combine(AppGlobal.BaseStorageFolderPath, AppGlobal.LocalDBName);
                DALUtil.InitializeDB();

                //Domain DB
                ZENDATROLog.Debug("Belrinia - Domain DB Initialization started");

                ZENDATROLog.Debug("Belrinia - Initialization Completed successfully");
            }));
            _worker.Start();
        }


    }
}
