/*
 * Holds one hazardous-material reference record: chemical name, guide values, CAS and RTECS
 * numbers, DOT identifier and guide, a comment, two custom fields, a link string, a system marker
 * and creation and modification audit values. Like GcHazMatFlag, it stores "no value" as a
 * sentinel (MinValue for numbers and dates, null for strings) and pairs each property with an
 * XxxIsNull check. Here all seventeen fields are private, each has both a plain property and an
 * IsNull companion, and the constructor sets every one to its unset state. Instances are gathered
 * by HazmatList.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Mutable and compared by reference; the list wrapper stores each instance as given.
    /// </summary>
    public class HazMat
    {
        private long _HazMatID;
        private int _JurisID;
        private string _ChemicalGuide;
        private string _ChemicalName;
        private string _CASNo;
        private string _RTECSNo;
        private string _DotID;
        private string _DotGuide;
        private string _Cmt;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private string _Custom2;
        private string _CameoLink;
        /// <summary>
        /// A short with the Int16.MinValue sentinel; IsSystemIsNull tells "not set" apart from 0 or
        /// 1.
        /// </summary>
        private short _IsSystem;

        //Constructor
        public HazMat()
        {

            // After construction every IsNull property returns true, since each field is set to
            // MinValue or null here.
            _HazMatID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ChemicalGuide = null;
            _ChemicalName = null;
            _CASNo = null;
            _RTECSNo = null;
            _DotID = null;
            _DotGuide = null;
            _Cmt = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
            _Custom2 = null;
            _CameoLink = null;
            _IsSystem = Int16.MinValue;

        }

        public long HazMatID
        {
            get { return _HazMatID; }
            set { _HazMatID = value; }
        }
        /// <summary>
        /// A real ID of 0 or any negative value other than Int64.MinValue reports as present.
        /// </summary>
        public bool HazMatIDIsNull
        {
            get { return _HazMatID == Int64.MinValue; }
        }

        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }

        public string ChemicalGuide
        {
            get { return _ChemicalGuide; }
            set { _ChemicalGuide = value; }
        }
        public bool ChemicalGuideIsNull
        {
            // Null or zero-length text is unset; a whitespace-only guide still counts as set
            // because nothing is trimmed.
            get { return (_ChemicalGuide == null) || ((_ChemicalGuide == null) || (_ChemicalGuide.Length <= 0)); }
        }

        public string ChemicalName
        {
            get { return _ChemicalName; }
            set { _ChemicalName = value; }
        }
        public bool ChemicalNameIsNull
        {
            get { return (_ChemicalName == null) || ((_ChemicalName == null) || (_ChemicalName.Length <= 0)); }
        }

        public string CASNo
        {
            get { return _CASNo; }
            set { _CASNo = value; }
        }
        public bool CASNoIsNull
        {
            // Same null-or-empty rule for the CAS number; for example CASNo = "" makes CASNoIsNull
            // true.
            get { return (_CASNo == null) || ((_CASNo == null) || (_CASNo.Length <= 0)); }
        }

        public string RTECSNo
        {
            get { return _RTECSNo; }
            set { _RTECSNo = value; }
        }
        public bool RTECSNoIsNull
        {
            get { return (_RTECSNo == null) || ((_RTECSNo == null) || (_RTECSNo.Length <= 0)); }
        }

        public string DotID
        {
            get { return _DotID; }
            set { _DotID = value; }
        }
        public bool DotIDIsNull
        {
            get { return (_DotID == null) || ((_DotID == null) || (_DotID.Length <= 0)); }
        }

        public string DotGuide
        {
            get { return _DotGuide; }
            set { _DotGuide = value; }
        }
        public bool DotGuideIsNull
        {
            get { return (_DotGuide == null) || ((_DotGuide == null) || (_DotGuide.Length <= 0)); }
        }

        public string Cmt
        {
            get { return _Cmt; }
            set { _Cmt = value; }
        }
        public bool CmtIsNull
        {
            // Applies the null-or-empty rule to the comment text held in _Cmt.
            get { return (_Cmt == null) || ((_Cmt == null) || (_Cmt.Length <= 0)); }
        }

        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == Int64.MinValue; }
        }

        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        /// <summary>
        /// DateTime.MinValue doubles as the default DateTime, so an unassigned date read from
        /// elsewhere will also report as null here.
        /// </summary>
        public bool CreatedDttmIsNull
        {
            get { return _CreatedDttm == DateTime.MinValue; }
        }

        public long ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        public bool ModifiedPFIDIsNull
        {
            get { return _ModifiedPFID == Int64.MinValue; }
        }

        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        public bool ModifiedDttmIsNull
        {
            get { return _ModifiedDttm == DateTime.MinValue; }
        }

        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        public bool Custom1IsNull
        {
            get { return (_Custom1 == null) || ((_Custom1 == null) || (_Custom1.Length <= 0)); }
        }

        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        public bool Custom2IsNull
        {
            get { return (_Custom2 == null) || ((_Custom2 == null) || (_Custom2.Length <= 0)); }
        }

        public string CameoLink
        {
            get { return _CameoLink; }
            set { _CameoLink = value; }
        }
        public bool CameoLinkIsNull
        {
            // Unlike GcHazMatFlag, this class offers a companion check for the link, using the
            // same null-or-empty rule.
            get { return (_CameoLink == null) || ((_CameoLink == null) || (_CameoLink.Length <= 0)); }
        }

        public short IsSystem
        {
            get { return _IsSystem; }
            set { _IsSystem = value; }
        }
        public bool IsSystemIsNull
        {
            // True only for Int16.MinValue (-32768); any other short counts as set.
            get { return _IsSystem == Int16.MinValue; }
        }
    }
}
