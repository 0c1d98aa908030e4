namespace RemoteInspection.DB
{
    /// <summary>
    /// Coded CodeIDs of the hydrant lookups, the numbers the other hydrant queries join on.
    /// </summary>
    public static class CONSTANTS
    {
        public const string CONST_CODED_HYDRANT_CLASS = "2106";
        public const string CONST_CODED_HYDRANT_MODEL = "4015";
        public const string CONST_CODED_HYDRANT_ZONE = "3081";
    }
}
