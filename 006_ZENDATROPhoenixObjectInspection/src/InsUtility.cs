/*
 * Holds one utility record as plain properties, using each type's minimum value as the marker for
 * "no value". The constructor sets every backing field to that marker: MinValue for numbers and
 * dates, null for strings. Each paired IsNull property compares its field with the same marker, so
 * callers can tell an unset value from a real one without nullable types. Setters store whatever
 * they are given with no checks. The public fields cMode and SCompanyCode sit outside this scheme
 * and have no IsNull partner.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
	/// Class for InsUtility
	/// </summary>
	public class InsUtility
    {
        #region Fields
        /// <summary>
        /// Backing fields for the properties below; each one's "unset" state is fixed by the
        /// constructor and read back by the matching IsNull property.
        /// </summary>
        private long _UtilityID;
        private long _RegID;
        private int _JurisID;
        private short _SeqNo;
        private string _UtilityType;
        private long _CompanyID;
        private string _Comments;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;

        private string _TypeDescr;
        private string _SCompanyDescr;
        /// <summary>
        /// Public field with no property wrapper; the constructor does not set it, so it keeps the
        /// char default '\0' until a caller assigns it.
        /// </summary>
        public char cMode;
        private short _IsDeviceDB;
        #endregion   

        #region Constructor
        /// <summary>
        /// Initializes the Object
        /// </summary>
        public InsUtility()
        {
            // Numeric IDs start at their type's MinValue, which is the exact value the IsNull
            // checks look for. Changing the value here without changing the matching IsNull
            // property would make a new object look populated.
            _UtilityID = Int64.MinValue;
            _RegID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _SeqNo = Int16.MinValue;
            // String fields start as null; their IsNull properties also treat an empty string as
            // unset.
            _UtilityType = null;
            _CompanyID = Int64.MinValue;
            _Comments = null;
            _CreatedPFID = Int64.MinValue;
            // DateTime.MinValue marks a date that was never assigned; CreatedDttmIsNull and
            // ModifiedDttmIsNull test for exactly this value.
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _TypeDescr = null;
            _SCompanyDescr = null;
            // Although typed short, this field uses the same Int16.MinValue marker as SeqNo rather
            // than a bool default.
            _IsDeviceDB = Int16.MinValue;           
        }
        #endregion

        #region Public properties
        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }

        /// <summary>
        /// The check is an exact comparison, so assigning IsDeviceDB = -32768 makes this report
        /// true even though a value was set explicitly.
        /// </summary>
        public bool IsDeviceDBIsNull
        {
            get { return (this._IsDeviceDB == Int16.MinValue); }
        }

        /// <summary>
        /// Public field declared between properties; not set by the constructor, so it stays null,
        /// and no IsNull property covers it.
        /// </summary>
        public string SCompanyCode;
        /// <summary>
        /// Get/Set for UtilityID
        /// </summary>
        public long UtilityID
        {
            get { return this._UtilityID; }
            set { this._UtilityID = value; }
        }

        /// <summary>
        /// For example, a fresh object reports true here; after UtilityID = 42 it reports false,
        /// and setting it back to Int64.MinValue makes it true again.
        /// </summary>
        public bool UtilityIDIsNull
        {
            get { return (this._UtilityID == Int64.MinValue); }
        }

        /// <summary>
        /// Get/Set for RegID
        /// </summary>
        public long RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return (this._RegID == Int64.MinValue); }
        }

        /// <summary>
        /// Get/Set for JurisID
        /// </summary>
        public int JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return (this._JurisID == Int32.MinValue); }
        }

        /// <summary>
        /// Get/Set for SeqNo
        /// </summary>
        public short SeqNo
        {
            get { return this._SeqNo; }
            set { this._SeqNo = value; }
        }

        public bool SeqNoIsNull
        {
            get { return (this._SeqNo == Int16.MinValue); }
        }

        /// <summary>
        /// Get/Set for UtilityType
        /// </summary>
        public string UtilityType
        {
            get { return this._UtilityType; }
            set { this._UtilityType = value; }
        }

        public bool UtilityTypeIsNull
        {
            // Both null and "" count as unset, but a string holding only spaces does not, because
            // no trimming is done.
            get { return (this._UtilityType == null || this._UtilityType == string.Empty); }
        }

        /// <summary>
        /// Get/Set for CompanyID
        /// </summary>
        public long CompanyID
        {
            get { return this._CompanyID; }
            set { this._CompanyID = value; }
        }

        public bool CompanyIDIsNull
        {
            get { return (this._CompanyID == Int64.MinValue); }
        }

        /// <summary>
        /// Get/Set for Comments
        /// </summary>
        public string Comments
        {
            get { return this._Comments; }
            set { this._Comments = value; }
        }

        public bool CommentsIsNull
        {
            get { return (this._Comments == null || this._Comments == string.Empty); }
        }

        /// <summary>
        /// Get/Set for CreatedPFID
        /// </summary>
        public long CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return (this._CreatedPFID == Int64.MinValue); }
        }

        /// <summary>
        /// Get/Set for CreatedDttm
        /// </summary>
        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }

        /// <summary>
        /// Compares against DateTime.MinValue only, so any real date, however early, reports false.
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get { return (this._CreatedDttm == DateTime.MinValue); }
        }

        /// <summary>
        /// Get/Set for ModifiedPFID
        /// </summary>
        public long ModifiedPFID
        {
            get { return this._ModifiedPFID; }
            set { this._ModifiedPFID = value; }
        }

        public bool ModifiedPFIDIsNull
        {
            get { return (this._ModifiedPFID == Int64.MinValue); }
        }

        /// <summary>
        /// Get/Set for ModifiedDttm
        /// </summary>
        public DateTime ModifiedDttm
        {
            get { return this._ModifiedDttm; }
            set { this._ModifiedDttm = value; }
        }

        public bool ModifiedDttmIsNull
        {
            get { return (this._ModifiedDttm == DateTime.MinValue); }
        }

        /// <summary>
        /// Get/Set for Custom1
        /// </summary>
        public string Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return (this._Custom1 == null || this._Custom1 == string.Empty); }
        }

        /// <summary>
        /// Get/Set for Custom2
        /// </summary>
        public string Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return (this._Custom2 == null || this._Custom2 == string.Empty); }
        }

        public string TypeDescr
        {
            get { return this._TypeDescr; }
            set { this._TypeDescr = value; }
        }

        /// <summary>
        /// Follows the same null-or-empty rule as the other string fields, even though TypeDescr
        /// has no matching field in the numbered ID group.
        /// </summary>
        public bool TypeDescrIsNull
        {
            get { return (this._TypeDescr == null || this._TypeDescr == string.Empty); }
        }

        public string SCompanyDescr
        {
            get { return this._SCompanyDescr; }
            set { this._SCompanyDescr = value; }
        }

        public bool SCompanyDescrIsNull
        {
            // SCompanyDescr uses the null-or-empty test; SCompanyCode, declared earlier as a bare
            // field, has no equivalent check.
            get { return (this._SCompanyDescr == null || this._SCompanyDescr == string.Empty); }
        }
        #endregion
    }
}
