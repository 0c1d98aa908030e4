namespace RemoteInspection.WSInterface.sspupgrade
{
    /// <summary>
    /// Values of IsDeviceDB for a record added, changed or deleted on the device.
    /// </summary>
    public enum DeviceDBStatus
    {
        ADD = 1,
        UPDATE = 2,
        DELETE = 3
    }
}
