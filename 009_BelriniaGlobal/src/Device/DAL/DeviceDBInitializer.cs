namespace Belrinia.Global.Device.DAL
{
    /// <summary>
    /// This class is used to return the global IDAL instance bases on OS platform
    /// </summary>
    public class DeviceDBInitializer
    {
        /// <summary>
        /// This class is not instantiated; only its static members are used.
        /// </summary>
        private DeviceDBInitializer(){}

        /// <summary>
        /// Every call returns a new MonoDB, so instances share only its static state.
        /// </summary>
        public static IDAL GetDeviceDB()
        {
            return new MonoDB();
        }

        /// <summary>
        /// Run this before the first connection, so the database file exists when it is opened.
        /// </summary>
        public static void Initialize(string DeviceDBName)
        {
            MonoDB.CheckNCreateDeviceDB(DeviceDBName);
        } 
    }
}
