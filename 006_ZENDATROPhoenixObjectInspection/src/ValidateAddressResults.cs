/*
 * Carries the results of an address check as a plain data holder: each property only stores and
 * returns its backing field, with no checks or conversions. One contact object is exposed as a
 * public field instead of a property, and the class fills in nothing itself, so callers must set
 * every value they later read.
 */
#region NameSpaceRegion

#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class ValidateAddressResults
    {
        #region ProtectedRegion
        private string _StreetId;

        /// <summary>
        /// Public field with no wrapping property; stays null until a caller assigns it.
        /// </summary>
        public GcContacts objGcContacts = null;
        private string _AptNo;
        private string _Premise;
        /// <summary>
        /// Numeric identifiers default to 0 when unset, unlike the string fields, which default to
        /// null.
        /// </summary>
        private long _GCContactID;
        private long _OldRegID;
        private string _RangeID;
        /// <summary>
        /// These flags are held as strings rather than bool, so readers must compare text and
        /// handle null.
        /// </summary>
        private string _IsRegClosed; 
        private string _IsRegExists; 
        private string _OccuName; 
        private string _InsZone;
        private string _InsCycle;
        private string _InsBaseMonth;

        #endregion

        #region PublicMethodsProperty

        public string StreetId
        {
            get { return _StreetId; }
            set { _StreetId = value; }
        }

        public string AptNo
        {
            get { return _AptNo; }
            set { _AptNo = value; }
        }

        public string Premise
        {
            get { return _Premise; }
            set { _Premise = value; }
        }
       
        public long GCContactID
        {
            get { return _GCContactID; }
            set { _GCContactID = value; }
        }

        public long OldRegID
        {
            get { return _OldRegID; }
            set { _OldRegID = value; }
        }

        public string RangeID
        {
            get { return _RangeID; }
            set { _RangeID = value; }
        }

        public string IsRegClosed
        {
            get { return _IsRegClosed; }
            set { _IsRegClosed = value; }
        }

        public string IsRegExists
        {
            get { return _IsRegExists; }
            set { _IsRegExists = value; }
        }

        public string OccuName
        {
            get { return _OccuName; }
            set { _OccuName = value; }
        }

        public string InsZone
        {
            get { return _InsZone; }
            set { _InsZone = value; }
        }

        public string InsCycle
        {
            get { return _InsCycle; }
            set { _InsCycle = value; }
        }

        public string InsBaseMonth
        {
            get { return _InsBaseMonth; }
            set { _InsBaseMonth = value; }
        }

        #endregion
    }
}
