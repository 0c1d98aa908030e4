namespace RemoteInspection.DB
{
    /// <summary>
    /// Code IDs below 1000 that CodedDB hands to TableDB.TableWhere; they take the numbers of the
    /// matching TableID members (UserID is the 110 the screens pass for personnel).
    /// </summary>
    public enum CodedIDs
    {
        Juris = 100,
        UserID = 110,
        RepositoryID = 131,
        NameID = 300,
        ElevatorRoom = 850,
        PermitType = 851,
        ViolationCode = 852,
        ViolationSection = 853,
        Violations = 855,
        ExMiscViolations = 856,
        CheckList = 857,
        InMiscViolations = 858
    }
}
