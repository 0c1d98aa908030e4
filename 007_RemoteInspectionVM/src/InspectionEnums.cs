namespace RemoteInspection.VM
{
    /// <summary>
    /// DeviceDB column values: 1 for a row made on the device, 2 for a server row changed on the
    /// device (what the revert and abate steps look for).
    /// </summary>
    public enum IsDeviceDB : short
    {
        True = 1,
        RevertDB = 2,
        AbatedSystemViolation = 2
    }

    public enum IsLatest : short
    {
        True = 1
    }

    public enum IsFPB : short
    {
        False = 0
    }

    /// <summary>
    /// IsInspected values of a due: 2 while its inspection is in progress, 4 in the temp due
    /// table (the values SelectInspectionsViewModel writes).
    /// </summary>
    public enum InsHistStatusType : short
    {
        Inprogress = 2,
        DueToInprogress = 4
    }

    public enum InspViolationType : short
    {
        Yes = 1
    }

    /// <summary>
    /// System parameter ids (ParameterName.ParamID).
    /// </summary>
    public enum SystemParm : short
    {
        DefaultChecklist = 3136
    }
}
