/*
 * Holds one item-code record as a set of typed fields. Each field is paired with an IsNull
 * property, so callers can tell an unset field from a real value without nullable types. Every
 * number and date starts at its type's MinValue, and every string and the detail list start at
 * null. The IsNull properties only compare against those starting values. Setters store whatever
 * they are given, and ItemCodeID is only a number that CRItemCodeDtl and CRItemInspection rows
 * must carry themselves; nothing here links them.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemCode
    {
        private Int64 _ItemCodeID;
        private Int32 _JurisID;
        private String _ItemCode;
        private String _ItemDescr;
        private Decimal _ItemAmt;
        private String _ItemNotes;
        private Int16 _IsInsReq;
        private String _AccountNbr;
        private Int16 _Days;
        private Int64 _TemplateID;
        private Int16 _IsActive;
        private DateTime _InActiveDttm;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;
        private String _InvoiceClassID;
        private Int64 _InvoiceTypeID;
        /// <summary>
        /// This is a plain List, not a CRItemCodeDtlList. Unlike the wrapper, it accepts null
        /// entries and throws ArgumentOutOfRangeException on a bad index.
        /// </summary>
        private List<CRItemCodeDtl> _CRItemCodeDtl;
        private Int16 _IsPermit;
        private Int64 _QAFormID;
        private Int16 _IsRegReq;

        /// <summary>
        /// Puts all 23 fields into their unset state, so every IsNull property reads true on a new
        /// object. A field left out here would start at its type default (0 for numbers) and would
        /// read as set.
        /// </summary>
        public CRItemCode()
        {
            _ItemCodeID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ItemCode = null;
            _ItemDescr = null;
            _ItemAmt = Decimal.MinValue;
            _ItemNotes = null;
            _IsInsReq = Int16.MinValue;
            _AccountNbr = null;
            _Days = Int16.MinValue;
            _TemplateID = Int64.MinValue;
            _IsActive = Int16.MinValue;
            _InActiveDttm = DateTime.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _InvoiceClassID = null;
            _InvoiceTypeID = Int64.MinValue;
            _Custom1 = null;
            _CRItemCodeDtl = null;
            _IsPermit = Int16.MinValue;
            _QAFormID = Int64.MinValue;
            _IsRegReq = Int16.MinValue;
        }

        public Int64 QAFormID
        {
            get { return _QAFormID; }
            set { _QAFormID = value; }
        }
        /// <summary>
        /// Storing Int64.MinValue through the setter makes this read true again. That value
        /// therefore can never be kept as a real ID.
        /// </summary>
        public Boolean QAFormIDIsNull
        {
            get
            {
                return (_QAFormID == Int64.MinValue);
            }
        }

        public Int64 ItemCodeID
        {
            get { return _ItemCodeID; }
            set { _ItemCodeID = value; }
        }
        public Boolean ItemCodeIDIsNull
        {
            get
            {
                return (_ItemCodeID == Int64.MinValue);
            }
        }

        public Int16 IsPermit
        {
            get { return _IsPermit; }
            set { _IsPermit = value; }
        }
        public Boolean IsPermitIsNull
        {
            get
            {
                return (_IsPermit == Int16.MinValue);
            }
        }

        public String InvoiceClassID
        {
            get { return _InvoiceClassID; }
            set { _InvoiceClassID = value; }
        }
        /// <summary>
        /// Unlike the other string checks in this class, only null counts as unset here. An
        /// empty-string InvoiceClassID reads as present.
        /// </summary>
        public Boolean InvoiceClassIDIsNull
        {
            get
            {
                return (_InvoiceClassID == null);
            }
        }

        public Int64 InvoiceTypeID
        {
            get { return _InvoiceTypeID; }
            set { _InvoiceTypeID = value; }
        }
        public Boolean InvoiceTypeIDIsNull
        {
            get
            {
                return (_InvoiceTypeID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public String ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }
        public Boolean ItemCodeIsNull
        {
            get
            {
                // Gives the same result as string.IsNullOrEmpty: null and "" count as unset. A
                // string of two spaces has Length 2 and counts as set.
                return ((_ItemCode == null) || ((_ItemCode != null) && (_ItemCode.Length <= 0)));
            }
        }

        public String ItemDescr
        {
            get { return _ItemDescr; }
            set { _ItemDescr = value; }
        }
        public Boolean ItemDescrIsNull
        {
            get
            {
                return ((_ItemDescr == null) || ((_ItemDescr != null) && (_ItemDescr.Length <= 0)));
            }
        }

        public Decimal ItemAmt
        {
            get { return _ItemAmt; }
            set { _ItemAmt = value; }
        }
        /// <summary>
        /// Only exactly Decimal.MinValue reads as unset. An ItemAmt of 0 is a real amount and reads
        /// as present.
        /// </summary>
        public Boolean ItemAmtIsNull
        {
            get
            {
                return (_ItemAmt == Decimal.MinValue);
            }
        }

        public String ItemNotes
        {
            get { return _ItemNotes; }
            set { _ItemNotes = value; }
        }
        public Boolean ItemNotesIsNull
        {
            get
            {
                return ((_ItemNotes == null) || ((_ItemNotes != null) && (_ItemNotes.Length <= 0)));
            }
        }

        /// <summary>
        /// A flag kept as Int16. The setter accepts any Int16, and only -32768 means unset, so 0
        /// reads as a set value.
        /// </summary>
        public Int16 IsInsReq
        {
            get { return _IsInsReq; }
            set { _IsInsReq = value; }
        }
        public Boolean IsInsReqIsNull
        {
            get
            {
                return (_IsInsReq == Int16.MinValue);
            }
        }

        public String AccountNbr
        {
            get { return _AccountNbr; }
            set { _AccountNbr = value; }
        }
        public Boolean AccountNbrIsNull
        {
            get
            {
                return ((_AccountNbr == null) || ((_AccountNbr != null) && (_AccountNbr.Length <= 0)));
            }
        }

        /// <summary>
        /// No range check is made. A negative count such as -5 is stored and reads as set; only
        /// -32768 reads as unset.
        /// </summary>
        public Int16 Days
        {
            get { return _Days; }
            set { _Days = value; }
        }
        public Boolean DaysIsNull
        {
            get
            {
                return (_Days == Int16.MinValue);
            }
        }

        public Int64 TemplateID
        {
            get { return _TemplateID; }
            set { _TemplateID = value; }
        }
        public Boolean TemplateIDIsNull
        {
            get
            {
                return (_TemplateID == Int64.MinValue);
            }
        }

        /// <summary>
        /// IsActive and InActiveDttm are independent fields. Changing one never updates the other,
        /// so callers must set both.
        /// </summary>
        public Int16 IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        public Boolean IsActiveIsNull
        {
            get
            {
                return (_IsActive == Int16.MinValue);
            }
        }

        public DateTime InActiveDttm
        {
            get { return _InActiveDttm; }
            set { _InActiveDttm = value; }
        }
        public Boolean InActiveDttmIsNull
        {
            get
            {
                // DateTime equality compares ticks only, so DateTime.MinValue of any Kind reads as
                // unset.
                return (_InActiveDttm == DateTime.MinValue);
            }
        }

        public Int64 CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        /// <summary>
        /// The audit fields are not filled in automatically. They stay unset until a caller assigns
        /// them.
        /// </summary>
        public DateTime CreatedDttm
        {
            get { return _CreatedDttm; }
            set { _CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get
            {
                return (_CreatedDttm == DateTime.MinValue);
            }
        }

        public Int64 ModifiedPFID
        {
            get { return _ModifiedPFID; }
            set { _ModifiedPFID = value; }
        }
        public Boolean ModifiedPFIDIsNull
        {
            get
            {
                return (_ModifiedPFID == Int64.MinValue);
            }
        }

        public DateTime ModifiedDttm
        {
            get { return _ModifiedDttm; }
            set { _ModifiedDttm = value; }
        }
        public Boolean ModifiedDttmIsNull
        {
            get
            {
                return (_ModifiedDttm == DateTime.MinValue);
            }
        }

        public String Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                // As with the other string fields, null and "" both count as unset for Custom1,
                // but InvoiceClassID does not follow this rule.
                return ((_Custom1 == null) || ((_Custom1 != null) && (_Custom1.Length <= 0)));
            }
        }

        public List<CRItemCodeDtl> CRItemCodeDtl
        {
            get { return _CRItemCodeDtl; }
            set { _CRItemCodeDtl = value; }
        }
        public Boolean CRItemCodeDtlIsNull
        {
            get
            {
                // An empty list is not null. Once any list is assigned, this reads false even if
                // the list holds no details.
                return (_CRItemCodeDtl == null);
            }
        }
        public Int16 IsRegReq
        {
            get { return _IsRegReq; }
            set { _IsRegReq = value; }
        }
        /// <summary>
        /// Follows the same Int16 convention as IsInsReq and IsPermit: only -32768 means unset.
        /// </summary>
        public Boolean IsRegReqIsNull
        {
            get
            {
                return (_IsRegReq == Int16.MinValue);
            }
        }
    }
}
