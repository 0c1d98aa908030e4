/*
 * Holds one contact entry made of a name, a mail identifier and a numeric identifier, each behind
 * a plain get/set property, along with a public DefaultMailID flag.
 */
using System;

namespace RemoteInspection.VM
{
    public class RetrieveName
    {
        private String _Name;
        private String _MailID;
        private long _ID;
        public bool DefaultMailID;
        RetrieveName objRetrieveName;

        public RetrieveName()
        {
            _Name = null;
            _MailID = null;
            // long.MinValue marks the identifier as unset until NameID is assigned.
            _ID = long.MinValue;
        }

        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public String MailID
        {
            get { return _MailID; }
            set { _MailID = value; }
        }
        public long NameID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
