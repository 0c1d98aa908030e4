// RetrievePermitName Structure class used to assign Contact Name and Contact ID to the permitObject which is used in the
// Permit creation Module
public class RetrievePermitName
{
    private string _Name;
    private string _MailID;
    private long _ID;

    /// <summary>
    /// Public field rather than property; set by callers to flag the contact's default mail
    /// address.
    /// </summary>
    public bool DefaultMailID;

    public RetrievePermitName() {
        _Name = null;
        _MailID = null;
        // long.MinValue marks an entry whose identifier has not been assigned yet, so a real
        // identifier of zero stays distinguishable.
        _ID = long.MinValue;
    }

    public string Name {
        get { return _Name; }
        set { _Name = value; }
    }

    public string MailID {
        get { return _MailID; }
        set { _MailID = value; }
    }

    public long NameID {
        get { return _ID; }
        set { _ID = value; }
    }
}
