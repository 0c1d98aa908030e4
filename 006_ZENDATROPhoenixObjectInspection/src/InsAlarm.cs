/*
 * Carries one alarm record. Most values sit in private fields behind get/set properties, each with
 * an IsNull check that compares against the unset marker the constructor writes: MinValue for
 * numbers and dates, null for strings, with empty strings also counting as unset. A few values are
 * public fields instead. cMode, ACompanyCode and BaseMonthDesc have no property and are not
 * touched by the constructor. The description fields such as _TypeDescr are public yet also
 * wrapped by properties, so they can change through either route. Setters store values as given,
 * with no checks.
 */
using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsAlarm
    {

        private long _AlarmID;

        private long _RegID;

        private int _JurisID;

        private short _SeqNo;

        private string _AlarmType;

        private string _SuperType;

        private long _CompanyID;

        private string _MainPanel;

        private short _IsAnnuc;

        private string _AnnucLocation;

        private string _CoverageArea;

        private DateTime _LastTestDttm;

        private long _CreatedPFID;

        private DateTime _CreatedDttm;

        private long _ModifiedPFID;

        private DateTime _ModifiedDttm;

        private string _Custom1;

        private string _Custom2;

        private short _IsInsReq;

        /// <summary>
        /// A short with short.MinValue as the unset marker. IsDeletedIsNull is true only for that
        /// value, so 0 reads as a set value, not as missing.
        /// </summary>
        private short _IsDeleted;

        /// <summary>
        /// _NextInsDttm and _LastInsDttm are stored as given. Nothing here works out the next date
        /// from _LastInsDttm, _InsCycle or _BaseMonth.
        /// </summary>
        private DateTime _NextInsDttm;

        private DateTime _LastInsDttm;

        /// <summary>
        /// _InsCycle is a string code, with its own description held in _InsCycleDesc. The class
        /// keeps the two side by side without checking that they match.
        /// </summary>
        private string _InsCycle;

        /// <summary>
        /// _BaseMonth uses short.MinValue for unset, so a month stored as 0 or 13 is accepted and
        /// reads as set; there is no range check.
        /// </summary>
        private short _BaseMonth;

        private string _OtherMonth;

        /// <summary>
        /// cMode is not set by the constructor, so it starts as the char default '\0'; nothing in
        /// this class reads it.
        /// </summary>
        public char cMode;

        private string _Comments;

        /// <summary>
        /// Public, although a property wraps it, so writes to _TypeDescr and to TypeDescr reach the
        /// same storage. The same holds for _ACompanyDescr, _STypeDescr, _Annuc and
        /// _AlarmTypeDescr.
        /// </summary>
        public string _TypeDescr;

        /// <summary>
        /// ACompanyCode has no property or IsNull check. The constructor does not touch it, so it
        /// starts at null by default.
        /// </summary>
        public string ACompanyCode;

        public string _ACompanyDescr;

        public string _STypeDescr;

        public string _Annuc;

        public string _AlarmTypeDescr;

        private string _InsCycleDesc;

        private short _IsDeviceDB;

        /// <summary>
        /// BaseMonthDesc is likewise a bare public field. It is left null at construction and is
        /// not tied to _BaseMonth by any code here.
        /// </summary>
        public string BaseMonthDesc;

        private short _IsTestRecords;

        /// <summary>
        /// Writes the unset marker into each private field and into the public description fields,
        /// so all of a fresh object's IsNull properties return true. cMode, ACompanyCode and
        /// BaseMonthDesc are skipped and keep their type defaults.
        /// </summary>
        public InsAlarm()
        {

            this._AlarmID = long.MinValue;

            this._RegID = long.MinValue;

            this._JurisID = int.MinValue;

            this._SeqNo = short.MinValue;

            this._AlarmType = null;

            this._SuperType = null;

            this._CompanyID = long.MinValue;

            this._MainPanel = null;

            this._IsAnnuc = short.MinValue;

            this._AnnucLocation = null;

            this._CoverageArea = null;

            this._LastTestDttm = DateTime.MinValue;

            this._CreatedPFID = long.MinValue;

            this._CreatedDttm = DateTime.MinValue;

            this._ModifiedPFID = long.MinValue;

            this._ModifiedDttm = DateTime.MinValue;

            this._Custom1 = null;

            this._Custom2 = null;

            this._IsInsReq = short.MinValue;

            this._IsDeleted = short.MinValue;

            this._NextInsDttm = DateTime.MinValue;

            this._LastInsDttm = DateTime.MinValue;

            this._InsCycle = null;

            this._BaseMonth = short.MinValue;

            this._OtherMonth = null;

            this._TypeDescr = null;

            this._ACompanyDescr = null;

            this._STypeDescr = null;

            this._Annuc = null;

            this._Comments = null;

            this._AlarmTypeDescr = null;

            this._IsDeviceDB = short.MinValue;

            this._InsCycleDesc = null;

            this._IsTestRecords = short.MinValue;
        }

        public short IsDeleted
        {
            get { return this._IsDeleted; }
            set { this._IsDeleted = value; }
        }

        public bool IsDeletedIsNull
        {
            get { return this._IsDeleted == short.MinValue; }
        }

        public short IsInsReq
        {
            get { return this._IsInsReq; }
            set { this._IsInsReq = value; }
        }

        public bool IsInsReqIsNull
        {
            get { return this._IsInsReq == short.MinValue; }
        }

        public DateTime NextInsDttm
        {
            get { return this._NextInsDttm; }
            set { this._NextInsDttm = value; }
        }

        public bool NextInsDttmIsNull
        {
            get { return this._NextInsDttm == DateTime.MinValue; }
        }

        public DateTime LastInsDttm
        {
            get { return this._LastInsDttm; }
            set { this._LastInsDttm = value; }
        }

        public bool LastInsDttmIsNull
        {
            get { return this._LastInsDttm == DateTime.MinValue; }
        }

        /// <summary>
        /// Annuc wraps the public _Annuc field, which is separate from the short _IsAnnuc value;
        /// setting one does not change the other.
        /// </summary>
        public string Annuc
        {
            get { return this._Annuc; }
            set { this._Annuc = value; }
        }

        public bool AnnucIsNull
        {
            // True for null or a zero-length string; whitespace counts as set, since only Length
            // is tested. Example: "" gives true, " " gives false.
            get { return (this._Annuc == null || (this._Annuc != null && !(this._Annuc.Length > 0))); }
        }

        public string STypeDescr
        {
            get { return this._STypeDescr; }
            set { this._STypeDescr = value; }
        }

        public bool STypeDescrIsNull
        {
            get { return (this._STypeDescr == null || (this._STypeDescr != null && !(this._STypeDescr.Length > 0))); }
        }
        public string ACompanyDescr
        {
            get { return this._ACompanyDescr; }
            set { this._ACompanyDescr = value; }
        }

        public bool ACompanyDescrIsNull
        {
            get { return (this._ACompanyDescr == null || (this._ACompanyDescr != null && !(this._ACompanyDescr.Length > 0))); }
        }
        public string TypeDescr
        {
            get { return this._TypeDescr; }
            set { this._TypeDescr = value; }
        }

        public bool TypeDescrIsNull
        {
            get { return (this._TypeDescr == null || (this._TypeDescr != null && !(this._TypeDescr.Length > 0))); }
        }

        public long AlarmID
        {
            get { return this._AlarmID; }
            set { this._AlarmID = value; }
        }

        /// <summary>
        /// True only while AlarmID equals long.MinValue, so an AlarmID of 0 already counts as set.
        /// </summary>
        public bool AlarmIDIsNull
        {
            get { return this._AlarmID == long.MinValue; }
        }

        public long RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }

        public bool RegIDIsNull
        {
            get { return this._RegID == long.MinValue; }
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

        /// <summary>
        /// short.MinValue marks unset, so SeqNo 0 is a real value. No code here checks that
        /// sequence numbers are unique within a RegID.
        /// </summary>
        public short SeqNo
        {
            get { return this._SeqNo; }
            set { this._SeqNo = value; }
        }

        public bool SeqNoIsNull
        {
            get { return this._SeqNo == short.MinValue; }
        }

        public string AlarmType
        {
            get { return this._AlarmType; }
            set { this._AlarmType = value; }
        }

        public bool AlarmTypeIsNull
        {
            get { return (this._AlarmType == null || (this._AlarmType != null && !(this._AlarmType.Length > 0))); }
        }

        public string SuperType
        {
            get { return this._SuperType; }
            set { this._SuperType = value; }
        }

        public bool SuperTypeIsNull
        {
            get { return (this._SuperType == null || (this._SuperType != null && !(this._SuperType.Length > 0))); }
        }

        /// <summary>
        /// _CompanyID is a plain long. The related ACompanyCode and ACompanyDescr are separate
        /// fields that nothing here keeps in line with it.
        /// </summary>
        public long CompanyID
        {
            get { return this._CompanyID; }
            set { this._CompanyID = value; }
        }

        public bool CompanyIDIsNull
        {
            get { return this._CompanyID == long.MinValue; }
        }

        public string MainPanel
        {
            get { return this._MainPanel; }
            set { this._MainPanel = value; }
        }

        public bool MainPanelIsNull
        {
            get { return (this._MainPanel == null || (this._MainPanel != null && !(this._MainPanel.Length > 0))); }
        }

        public short IsAnnuc
        {
            get { return this._IsAnnuc; }
            set { this._IsAnnuc = value; }
        }

        public bool IsAnnucIsNull
        {
            get { return this._IsAnnuc == short.MinValue; }
        }

        /// <summary>
        /// Like the other short values, 0 and 1 both read as set; only short.MinValue makes
        /// IsTestRecordsIsNull true.
        /// </summary>
        public short IsTestRecords
        {
            get { return this._IsTestRecords; }
            set { this._IsTestRecords = value; }
        }

        public bool IsTestRecordsIsNull
        {
            get { return this._IsTestRecords == short.MinValue; }
        }

        public string AnnucLocation
        {
            get { return this._AnnucLocation; }
            set { this._AnnucLocation = value; }
        }

        public bool AnnucLocationIsNull
        {
            get { return (this._AnnucLocation == null || (this._AnnucLocation != null && !(this._AnnucLocation.Length > 0))); }
        }

        public string CoverageArea
        {
            get { return this._CoverageArea; }
            set { this._CoverageArea = value; }
        }

        public bool CoverageAreaIsNull
        {
            get { return (this._CoverageArea == null || (this._CoverageArea != null && !(this._CoverageArea.Length > 0))); }
        }

        /// <summary>
        /// Kept apart from _LastInsDttm; the class does not copy one into the other.
        /// </summary>
        public DateTime LastTestDttm
        {
            get { return this._LastTestDttm; }
            set { this._LastTestDttm = value; }
        }

        public bool LastTestDttmIsNull
        {
            get { return this._LastTestDttm == DateTime.MinValue; }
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

        public string Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }

        public bool Custom2IsNull
        {
            get { return (this._Custom2 == null || (this._Custom2 != null && !(this._Custom2.Length > 0))); }
        }

        /// <summary>
        /// Reads and writes _AlarmTypeDescr. Unlike the other string properties it has no IsNull
        /// partner, so callers test for null or empty themselves.
        /// </summary>
        public string AlarmTypeDesc
        {
            get { return this._AlarmTypeDescr; }
            set { this._AlarmTypeDescr = value; }
        }

        public string InsCycleDesc
        {
            get { return this._InsCycleDesc; }
            set { this._InsCycleDesc = value; }
        }

        public bool InsCycleDescIsNull
        {
            get { return (this._InsCycleDesc == null || (this._InsCycleDesc != null && !(this._InsCycleDesc.Length > 0))); }
        }

        public string InsCycle
        {
            get { return this._InsCycle; }
            set { this._InsCycle = value; }
        }

        public bool InsCycleIsNull
        {
            get { return (this._InsCycle == null || (this._InsCycle != null && !(this._InsCycle.Length > 0))); }
        }

        public short BaseMonth
        {
            get { return this._BaseMonth; }
            set { this._BaseMonth = value; }
        }

        /// <summary>
        /// Example: a fresh object gives true; after BaseMonth = 1 it gives false, and
        /// BaseMonthDesc stays as it was.
        /// </summary>
        public bool BaseMonthIsNull
        {
            get { return this._BaseMonth == short.MinValue; }
        }

        public string OtherMonth
        {
            get { return this._OtherMonth; }
            set { this._OtherMonth = value; }
        }

        public bool OtherMonthIsNull
        {
            // _OtherMonth is free text, checked only for null or empty; its contents are not
            // parsed.
            get { return (this._OtherMonth == null || (this._OtherMonth != null && !(this._OtherMonth.Length > 0))); }
        }

        public string Comments
        {
            get { return this._Comments; }
            set { this._Comments = value; }
        }

        public bool CommentsIsNull
        {
            get { return (this._Comments == null || (this._Comments != null && !(this._Comments.Length > 0))); }
        }

        /// <summary>
        /// Setting short.MinValue here makes IsDeviceDBIsNull true again, which is the only way to
        /// clear this value through its property.
        /// </summary>
        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return this._IsDeviceDB == short.MinValue; }
        }
    }
}
