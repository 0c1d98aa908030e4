/*
 * Carries one action entry as private fields with get/set properties and IsNull checks, plus a set
 * of string constants holding the names of the stored fields. The constructor puts each field into
 * its unset state: MinValue for numbers and dates, null for strings. Each IsNull property tests
 * for that marker, and an empty string also counts as unset. Setters store values as given;
 * nothing here checks ranges or fills the created and modified values.
 */
using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsAction
    {
        /// <summary>
        /// Each constant's text matches the property of the same name. There is one for each field
        /// except IsDeviceDB, which has none, and renaming a property without its constant leaves
        /// the two out of step.
        /// </summary>
        public const string fld_ActionID = "ActionID";
        public const string fld_JurisID = "JurisID";
        public const string fld_Category = "Category";
        public const string fld_ActionDescr = "ActionDescr";
        public const string fld_ActionPrint = "ActionPrint";
        public const string fld_SortSeqNo = "SortSeqNo";
        public const string fld_IsActive = "IsActive";
        public const string fld_InActiveDttm = "InActiveDttm";
        public const string fld_ViolCodeID = "ViolCodeID";
        public const string fld_CreatedPFID = "CreatedPFID";
        public const string fld_CreatedDttm = "CreatedDttm";
        public const string fld_ModifiedPFID = "ModifiedPFID";
        public const string fld_ModifiedDttm = "ModifiedDttm";
        public const string fld_Custom1 = "Custom1";

        private long _ActionID;

        private int _JurisID;

        private string _Category;

        private string _ActionDescr;

        private string _ActionPrint;

        /// <summary>
        /// short.MinValue marks an unset value, so a sequence number of 0, or a negative one, is a
        /// real value.
        /// </summary>
        private short _SortSeqNo;

        /// <summary>
        /// Stored as a short, not a bool, leaving short.MinValue free as the unset marker.
        /// IsActiveIsNull is true only for that value, so 0 counts as set.
        /// </summary>
        private short _IsActive;

        /// <summary>
        /// No code here links _InActiveDttm to _IsActive; setting one leaves the other as it was.
        /// </summary>
        private DateTime _InActiveDttm;

        private long _ViolCodeID;

        private long _CreatedPFID;

        private DateTime _CreatedDttm;

        private long _ModifiedPFID;

        private DateTime _ModifiedDttm;

        private string _Custom1;

        private short _IsDeviceDB;

        /// <summary>
        /// Sets every field to its unset marker, so each IsNull property starts true. A numeric
        /// field added without a line here would start at 0 and read as set.
        /// </summary>
        public InsAction()
        {

            this._ActionID = long.MinValue;

            this._JurisID = int.MinValue;

            this._Category = null;

            this._ActionDescr = null;

            this._ActionPrint = null;

            this._SortSeqNo = short.MinValue;

            this._IsActive = short.MinValue;

            this._InActiveDttm = DateTime.MinValue;

            this._ViolCodeID = long.MinValue;

            this._CreatedPFID = long.MinValue;

            this._CreatedDttm = DateTime.MinValue;

            this._ModifiedPFID = long.MinValue;

            this._ModifiedDttm = DateTime.MinValue;

            this._Custom1 = null;

            this._IsDeviceDB = short.MinValue;
        }

        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return this._IsDeviceDB == short.MinValue; }
        }

        /// <summary>
        /// Until assigned, this returns long.MinValue rather than an ID, so callers should check
        /// ActionIDIsNull first.
        /// </summary>
        public long ActionID
        {
            get { return this._ActionID; }
            set { this._ActionID = value; }
        }

        public bool ActionIDIsNull
        {
            get { return this._ActionID == long.MinValue; }
        }

        public int JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }

        public bool JurisIDIsNull
        {
            get { return this._JurisID == int.MinValue; }
        }

        public string Category
        {
            get { return this._Category; }
            set { this._Category = value; }
        }

        public bool CategoryIsNull
        {
            // True only for null or ""; " " counts as set because only Length is tested.
            get { return (this._Category == null || (this._Category != null && !(this._Category.Length > 0))); }
        }

        public string ActionDescr
        {
            get { return this._ActionDescr; }
            set { this._ActionDescr = value; }
        }

        public bool ActionDescrIsNull
        {
            get { return (this._ActionDescr == null || (this._ActionDescr != null && !(this._ActionDescr.Length > 0))); }
        }

        public string ActionPrint
        {
            get { return this._ActionPrint; }
            set { this._ActionPrint = value; }
        }

        public bool ActionPrintIsNull
        {
            get { return (this._ActionPrint == null || (this._ActionPrint != null && !(this._ActionPrint.Length > 0))); }
        }

        public short SortSeqNo
        {
            get { return this._SortSeqNo; }
            set { this._SortSeqNo = value; }
        }

        /// <summary>
        /// Example: a fresh object gives true; after SortSeqNo = 0 it gives false.
        /// </summary>
        public bool SortSeqNoIsNull
        {
            get { return this._SortSeqNo == short.MinValue; }
        }

        public short IsActive
        {
            get { return this._IsActive; }
            set { this._IsActive = value; }
        }

        public bool IsActiveIsNull
        {
            get { return this._IsActive == short.MinValue; }
        }

        public DateTime InActiveDttm
        {
            get { return this._InActiveDttm; }
            set { this._InActiveDttm = value; }
        }

        public bool InActiveDttmIsNull
        {
            // Compares with DateTime.MinValue, the same value as default(DateTime), so an
            // unassigned date copied in still reads as unset.
            get { return this._InActiveDttm == DateTime.MinValue; }
        }

        /// <summary>
        /// ViolCodeID is a plain long; no lookup of the code happens here.
        /// </summary>
        public long ViolCodeID
        {
            get { return this._ViolCodeID; }
            set { this._ViolCodeID = value; }
        }

        public bool ViolCodeIDIsNull
        {
            get { return this._ViolCodeID == long.MinValue; }
        }

        public long CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }

        public bool CreatedPFIDIsNull
        {
            get { return this._CreatedPFID == long.MinValue; }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }

        public bool CreatedDttmIsNull
        {
            get { return this._CreatedDttm == DateTime.MinValue; }
        }

        public long ModifiedPFID
        {
            get { return this._ModifiedPFID; }
            set { this._ModifiedPFID = value; }
        }

        public bool ModifiedPFIDIsNull
        {
            get { return this._ModifiedPFID == long.MinValue; }
        }

        public DateTime ModifiedDttm
        {
            get { return this._ModifiedDttm; }
            set { this._ModifiedDttm = value; }
        }

        public bool ModifiedDttmIsNull
        {
            get { return this._ModifiedDttm == DateTime.MinValue; }
        }

        public string Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }

        public bool Custom1IsNull
        {
            get { return (this._Custom1 == null || (this._Custom1 != null && !(this._Custom1.Length > 0))); }
        }

    }
}
