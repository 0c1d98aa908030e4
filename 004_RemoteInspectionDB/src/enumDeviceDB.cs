namespace RemoteInspection.DB
{
    /// <summary>
    /// DeviceDB column values: 1 a row made on the device, 2 a changed row, 3 an inactive
    /// (removed) row.
    /// </summary>
    public enum enumDeviceDB : short
    {
        NEW = 1,
        MODIFIED = 2,
        INACTIVE = 3
    }
}
