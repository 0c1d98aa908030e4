/*
 * Holds one record of form settings as settable properties, plus a list wrapper that collects such
 * records. Numbers and dates cannot be null, so each of these fields starts at its type's
 * MinValue, and the paired IsNull property reports whether that marker is still there. String
 * fields count as null when they are null or empty. Callers fill a FrmRepository through its
 * setters, add it to FrmRepositoryList, and read it back by position; a position outside the list
 * gives null rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Form Repository Table
    /// </summary>
    public class FrmRepository
    {
        /// <summary>
        /// Numeric fields use their type's MinValue to mean no value, so a real value equal to
        /// MinValue cannot be told apart from unset: after FormID = Int64.MinValue, FormIDIsNull
        /// reads true.
        /// </summary>
        private Int64 _FormID;
        private Int32 _JurisID;
        private Int32 _RepositoryID;
        private Int16 _FormType;
        private String _FormName;
        private String _FrmFileName;
        private String _FrmCat;
        /// <summary>
        /// Flags and small codes are Int16 rather than Boolean so they can hold the Int16.MinValue
        /// marker; any other number, zero included, counts as a set value.
        /// </summary>
        private Int16 _IsSys;
        private Int16 _IsActive;
        /// <summary>
        /// Dates use DateTime.MinValue as the no-value marker, and default(DateTime) equals
        /// DateTime.MinValue, so an unassigned date reads as null.
        /// </summary>
        private DateTime _InActiveDttm;
        private Int16 _IsMenu;
        private Int64 _ReportID;
        private String _FrmTable;
        private String _FrmSubCat;
        private String _CustomName;
        private Int16 _SortSeqNo;
        private Int16 _IsPrinter;
        private String _Misc;
        private String _Category;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private Int16 _IsMainDB;
        private String _PrinterName;
        private Int16 _IsAttachRpt;

        /// <summary>
        /// These fields follow the same markers as the ones above. A numeric field missing from the
        /// constructor would start at 0, which its IsNull check reports as set, so each new field
        /// needs both a declaration and a constructor line.
        /// </summary>
        private String _State;
        private String _DefaultDesc;
        private String _CustomDesc;
        private Int16 _Copy;
        private String _PrintType;
        private Int16 _IsReasonReq;
        private String _SaveCopy;
        private Int32 _VersionNo;
        private String _ViewName;
        private String _KeyColumnName;
        private String _ScreenCat;
        private Int64 _EmailFormatID;
        private Int16 _IsAddnlParam;
        private Int16 _IsPwdReq;
        private Int64 _SOPTxtID1;
        private Int64 _SOPTxtID2;



        /// <summary>
        /// Starts each field at its no-value marker, so a new object reports IsNull true for every
        /// field until a setter runs. Example: new FrmRepository().VersionNo is Int32.MinValue, and
        /// VersionNoIsNull is true.
        /// </summary>
        public FrmRepository()
        {
            _FormID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _RepositoryID = Int32.MinValue;
            _FormType = Int16.MinValue;
            _FormName = null;
            _FrmFileName = null;
            _FrmCat = null;
            _IsSys = Int16.MinValue;
            _IsActive = Int16.MinValue;
            _InActiveDttm = DateTime.MinValue;
            _IsMenu = Int16.MinValue;
            _ReportID = Int64.MinValue;
            _FrmTable = null;
            _FrmSubCat = null;
            _CustomName = null;
            _SortSeqNo = Int16.MinValue;
            _IsPrinter = Int16.MinValue;
            _Misc = null;
            _Category = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _IsMainDB = Int16.MinValue;
            _PrinterName = null;
            _IsAttachRpt = Int16.MinValue;
            _State = null;
            _DefaultDesc = null;
            _CustomDesc = null;
            _Copy = Int16.MinValue;
            _PrintType = null;
            _IsReasonReq = Int16.MinValue;
            _SaveCopy = null;
            _VersionNo = Int32.MinValue;
            _ViewName = null;
            _KeyColumnName = null;
            _ScreenCat = null;
            _EmailFormatID = Int64.MinValue;
            _IsAddnlParam = Int16.MinValue;
            _IsPwdReq = Int16.MinValue;
            _SOPTxtID1 = Int64.MinValue;
            _SOPTxtID2 = Int64.MinValue;
        }

        /// <summary>
        /// Setters store the value as given, with no range check; assigning the marker value again
        /// is the only way to return a field to unset.
        /// </summary>
        public Int64 FormID
        {
            get { return _FormID; }
            set { _FormID = value; }
        }

        /// <summary>
        /// Compares with Int64.MinValue, so FormID = 0 reports false (a set value), while an object
        /// whose FormID was never set reports true.
        /// </summary>
        public Boolean FormIDIsNull
        {
            get { return (_FormID == Int64.MinValue); }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }

        public Boolean JurisIDIsNull
        {
            get { return (_JurisID == Int32.MinValue); }
        }

        public Int32 RepositoryID
        {
            get { return _RepositoryID; }
            set { _RepositoryID = value; }
        }

        public Boolean RepositoryIDIsNull
        {
            get { return (_RepositoryID == Int32.MinValue); }
        }

        public Int16 FormType
        {
            get { return _FormType; }
            set { _FormType = value; }
        }

        public Boolean FormTypeIsNull
        {
            get { return (_FormType == Int16.MinValue); }
        }

        public String FormName
        {
            get { return _FormName; }
            set { _FormName = value; }
        }

        /// <summary>
        /// True for null or an empty string. Whitespace is not trimmed, so FormName = " " has
        /// Length 1 and reports false.
        /// </summary>
        public Boolean FormNameIsNull
        {
            get { return ((_FormName == null) || (_FormName == null) || !(_FormName.Length > 0)); }
        }

        public String FrmFileName
        {
            get { return _FrmFileName; }
            set { _FrmFileName = value; }
        }

        public Boolean FrmFileNameIsNull
        {
            get { return ((_FrmFileName == null) || (_FrmFileName == null) || !(_FrmFileName.Length > 0)); }
        }

        public String FrmCat
        {
            get { return _FrmCat; }
            set { _FrmCat = value; }
        }

        public Boolean FrmCatIsNull
        {
            get { return ((_FrmCat == null) || (_FrmCat == null) || !(_FrmCat.Length > 0)); }
        }

        public Int16 IsSys
        {
            get { return _IsSys; }
            set { _IsSys = value; }
        }

        public Boolean IsSysIsNull
        {
            get { return (_IsSys == Int16.MinValue); }
        }

        public Int16 IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public Boolean IsActiveIsNull
        {
            get { return (_IsActive == Int16.MinValue); }
        }

        /// <summary>
        /// A DateTime cannot hold null, so clearing this date means assigning DateTime.MinValue;
        /// InActiveDttmIsNull then reports true.
        /// </summary>
        public DateTime InActiveDttm
        {
            get { return _InActiveDttm; }
            set { _InActiveDttm = value; }
        }

        public Boolean InActiveDttmIsNull
        {
            get { return (_InActiveDttm == DateTime.MinValue); }
        }


        public Int16 IsMenu
        {
            get { return _IsMenu; }
            set { _IsMenu = value; }
        }

        public Boolean IsMenuIsNull
        {
            get { return (_IsMenu == Int16.MinValue); }
        }


        public Int64 ReportID
        {
            get { return _ReportID; }
            set { _ReportID = value; }
        }

        public Boolean ReportIDIsNull
        {
            get { return (_ReportID == Int64.MinValue); }
        }


        public String FrmTable
        {
            get { return _FrmTable; }
            set { _FrmTable = value; }
        }

        public Boolean FrmTableIsNull
        {
            get { return ((_FrmTable == null) || (_FrmTable == null) || !(_FrmTable.Length > 0)); }
        }


        public String FrmSubCat
        {
            get { return _FrmSubCat; }
            set { _FrmSubCat = value; }
        }

        public Boolean FrmSubCatIsNull
        {
            get { return ((_FrmSubCat == null) || (_FrmSubCat == null) || !(_FrmSubCat.Length > 0)); }
        }


        public String CustomName
        {
            get { return _CustomName; }
            set { _CustomName = value; }
        }

        public Boolean CustomNameIsNull
        {
            get { return ((_CustomName == null) || (_CustomName == null) || !(_CustomName.Length > 0)); }
        }


        /// <summary>
        /// Int16 spans -32768 to 32767, and -32768 is reserved as the marker, so a sort position
        /// counts as set only when SortSeqNoIsNull is false.
        /// </summary>
        public Int16 SortSeqNo
        {
            get { return _SortSeqNo; }
            set { _SortSeqNo = value; }
        }

        public Boolean SortSeqNoIsNull
        {
            get { return (_SortSeqNo == Int16.MinValue); }
        }


        public Int16 IsPrinter
        {
            get { return _IsPrinter; }
            set { _IsPrinter = value; }
        }

        public Boolean IsPrinterIsNull
        {
            get { return (_IsPrinter == Int16.MinValue); }
        }


        public String Misc
        {
            get { return _Misc; }
            set { _Misc = value; }
        }

        public Boolean MiscIsNull
        {
            get { return ((_Misc == null) || (_Misc == null) || !(_Misc.Length > 0)); }
        }


        public String Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        public Boolean CategoryIsNull
        {
            get { return ((_Category == null) || (_Category == null) || !(_Category.Length > 0)); }
        }


        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }

        public Boolean CreatedPFIDIsNull
        {
            get { return (_CreatedPFID == Int64.MinValue); }
        }


        /// <summary>
        /// The value is stored unchanged. DateTime equality compares ticks and ignores Kind, so a
        /// MinValue of any Kind reads as null in CreatedDttmIsNull.
        /// </summary>
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }

        public Boolean CreatedDttmIsNull
        {
            get { return (_CreatedDttm == DateTime.MinValue); }
        }


        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }

        public Boolean ModifiedPFIDIsNull
        {
            get { return (_ModifiedPFID == Int64.MinValue); }
        }


        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }

        public Boolean ModifiedDttmIsNull
        {
            get { return (_ModifiedDttm == DateTime.MinValue); }
        }

        public Int16 IsMainDB
        {
            get { return _IsMainDB; }
            set { _IsMainDB = value; }
        }

        public Boolean IsMainDBIsNull
        {
            get { return (_IsMainDB == Int16.MinValue); }
        }

        public String PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }

        public Boolean PrinterNameIsNull
        {
            get { return ((_PrinterName == null) || (_PrinterName == null) || !(_PrinterName.Length > 0)); }
        }

        public Int16 IsAttachRpt
        {
            get { return _IsAttachRpt; }
            set { _IsAttachRpt = value; }
        }

        public Boolean IsAttachRptIsNull
        {
            get { return (_IsAttachRpt == Int16.MinValue); }
        }

        public String State
        {
            get { return _State; }
            set { _State = value; }
        }

        public Boolean StateIsNull
        {
            get { return ((_State == null) || (_State == null) || !(_State.Length > 0)); }
        }

        public String DefaultDesc
        {
            get { return _DefaultDesc; }
            set { _DefaultDesc = value; }
        }

        public Boolean DefaultDescIsNull
        {
            get { return ((_DefaultDesc == null) || (_DefaultDesc == null) || !(_DefaultDesc.Length > 0)); }
        }

        public String CustomDesc
        {
            get { return _CustomDesc; }
            set { _CustomDesc = value; }
        }

        public Boolean CustomDescIsNull
        {
            get { return ((_CustomDesc == null) || (_CustomDesc == null) || !(_CustomDesc.Length > 0)); }
        }

        public Int16 Copy
        {
            get { return _Copy; }
            set { _Copy = value; }
        }

        public Boolean CopyIsNull
        {
            get { return (_Copy == Int16.MinValue); }
        }

        public String PrintType
        {
            get { return _PrintType; }
            set { _PrintType = value; }
        }

        public Boolean PrintTypeIsNull
        {
            get { return ((_PrintType == null) || (_PrintType == null) || !(_PrintType.Length > 0)); }
        }
        public Int16 IsReasonReq
        {
            get { return _IsReasonReq; }
            set { _IsReasonReq = value; }
        }

        public Boolean IsReasonReqIsNull
        {
            get { return (_IsReasonReq == Int16.MinValue); }
        }
        public String SaveCopy
        {
            get { return _SaveCopy; }
            set { _SaveCopy = value; }
        }

        public Boolean SaveCopyIsNull
        {
            get { return ((_SaveCopy == null) || (_SaveCopy == null) || !(_SaveCopy.Length > 0)); }
        }
        /// <summary>
        /// The marker here is Int32.MinValue. Comparing this field with Int64.MinValue after
        /// widening would never match, so any new check must use the field's own type.
        /// </summary>
        public Int32 VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }

        public Boolean VersionNoIsNull
        {
            get { return (_VersionNo == Int32.MinValue); }
        }
        public String ViewName
        {
            get { return _ViewName; }
            set { _ViewName = value; }
        }

        public Boolean ViewNameIsNull
        {
            get { return ((_ViewName == null) || (_ViewName == null) || !(_ViewName.Length > 0)); }
        }

        public String KeyColumnName
        {
            get { return _KeyColumnName; }
            set { _KeyColumnName = value; }
        }

        public Boolean KeyColumnNameIsNull
        {
            get { return ((_KeyColumnName == null) || (_KeyColumnName == null) || !(_KeyColumnName.Length > 0)); }
        }

        public String ScreenCat
        {
            get { return _ScreenCat; }
            set { _ScreenCat = value; }
        }

        public Boolean ScreenCatIsNull
        {
            get { return ((_ScreenCat == null) || (_ScreenCat == null) || !(_ScreenCat.Length > 0)); }
        }

        public Int64 EmailFormatID
        {
            get { return _EmailFormatID; }
            set { _EmailFormatID = value; }
        }

        public Boolean EmailFormatIDIsNull
        {
            get { return (_EmailFormatID == Int64.MinValue); }
        }
        public Int16 IsAddnlParam
        {
            get { return _IsAddnlParam; }
            set { _IsAddnlParam = value; }
        }

        public Boolean IsAddnlParamIsNull
        {
            get { return (_IsAddnlParam == Int16.MinValue); }
        }
        public Int16 IsPwdReq
        {
            get { return _IsPwdReq; }
            set { _IsPwdReq = value; }
        }

        public Boolean IsPwdReqIsNull
        {
            get { return (_IsPwdReq == Int16.MinValue); }
        }
        /// <summary>
        /// SOPTxtID1 and SOPTxtID2 have separate markers, so either can be set while the other
        /// stays unset.
        /// </summary>
        public Int64 SOPTxtID1
        {
            get { return _SOPTxtID1; }
            set { _SOPTxtID1 = value; }
        }

        public Boolean SOPTxtID1IsNull
        {
            get { return (_SOPTxtID1 == Int64.MinValue); }
        }
        public Int64 SOPTxtID2
        {
            get { return _SOPTxtID2; }
            set { _SOPTxtID2 = value; }
        }

        public Boolean SOPTxtID2IsNull
        {
            get { return (_SOPTxtID2 == Int64.MinValue); }
        }
    }

    /// <summary>
    /// List of FormID
    /// </summary>
    public class FrmRepositoryList
    {
        /// <summary>
        /// This is a public field, so callers can add to the inner list directly and skip Add's
        /// null filter; the indexer can then return a stored null as well as null for a bad
        /// position.
        /// </summary>
        public List<FrmRepository> objFrmRepositoryList;

        /// <summary>
        /// Creates the inner list at once, so Count and the indexer work on a new instance without
        /// a null check.
        /// </summary>
        public FrmRepositoryList()
        {
            objFrmRepositoryList = new List<FrmRepository>();
        }


        /// <summary>
        /// Reads the live count of the inner list, which includes items placed there directly
        /// through the public field.
        /// </summary>
        public int Count
        {
            get { return objFrmRepositoryList.Count; }
        }

        /// <summary>
        /// A null argument is skipped, so Add(null) leaves Count unchanged.
        /// </summary>
        public void Add(FrmRepository objFrmRepository)
        {
            try
            {
                if (objFrmRepository != null)
                {
                    objFrmRepositoryList.Add(objFrmRepository);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read-only access by position that gives null instead of throwing when the position is
        /// outside the list.
        /// </summary>
        public FrmRepository this[int index]
        {
            get
            {
                if (Count == -1) return null;
                // Negative positions give null; this[-1] returns null even when the list has
                // items.
                if (index < 0) return null;
                // Positions at or past the end also give null. With three items, this[2] returns
                // the last item and this[3] returns null. A null result does not tell a bad
                // position from a stored null.
                return (index >= objFrmRepositoryList.Count) ? null : this.objFrmRepositoryList[index];
            }
        }
    }
}
