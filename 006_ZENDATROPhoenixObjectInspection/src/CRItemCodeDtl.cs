/*
 * Holds one detail row of an item code: an ItemFrom/ItemTo pair with an ItemAmt, plus audit
 * fields. All fields use the MinValue/null unset convention, read back through IsNull properties.
 * The row points to its parent by ItemCodeID value only. Putting it in CRItemCode's list or in a
 * CRItemCodeDtlList does not fill that ID in. No method here compares the bounds or picks an
 * amount from them.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class CRItemCodeDtl
    {
        private Int64 _ItemCodeDtlID;
        private Int32 _JurisID;
        private Int64 _ItemCodeID;
        private Int32 _ItemFrom;
        private Int32 _ItemTo;
        private Decimal _ItemAmt;
        private Int64 _CreatedPFID;
        private DateTime _CreatedDttm;
        private Int64 _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private String _Custom1;

        /// <summary>
        /// Sets each of the 11 fields to its unset marker, so every IsNull property starts true. A
        /// field missed here would start at 0 and read as set.
        /// </summary>
        public CRItemCodeDtl()
        {
            _ItemCodeDtlID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _ItemCodeID = Int64.MinValue;
            _ItemFrom = Int32.MinValue;
            _ItemTo = Int32.MinValue;
            _ItemAmt = Decimal.MinValue;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _ModifiedPFID = Int64.MinValue;
            _ModifiedDttm = DateTime.MinValue;
            _Custom1 = null;
        }

        public Int64 ItemCodeDtlID
        {
            get
            {
                return _ItemCodeDtlID;
            }
            set
            {
                _ItemCodeDtlID = value;
            }
        }
        public Boolean ItemCodeDtlIDIsNull
        {
            get
            {
                return (_ItemCodeDtlID == Int64.MinValue);
            }
        }

        public Int32 JurisID
        {
            get
            {
                return _JurisID;
            }
            set
            {
                _JurisID = value;
            }
        }
        public Boolean JurisIDIsNull
        {
            get
            {
                return (_JurisID == Int32.MinValue);
            }
        }

        public Int64 ItemCodeID
        {
            get
            {
                return _ItemCodeID;
            }
            set
            {
                _ItemCodeID = value;
            }
        }
        /// <summary>
        /// A row with no ItemCodeID set reads true here even while it sits inside a CRItemCode's
        /// detail list, because nothing copies the parent's ID.
        /// </summary>
        public Boolean ItemCodeIDIsNull
        {
            get
            {
                return (_ItemCodeID == Int64.MinValue);
            }
        }

        /// <summary>
        /// ItemFrom and ItemTo are stored with no ordering check. From 10 and To 5 are kept as
        /// given.
        /// </summary>
        public Int32 ItemFrom
        {
            get
            {
                return _ItemFrom;
            }
            set
            {
                _ItemFrom = value;
            }
        }
        public Boolean ItemFromIsNull
        {
            get
            {
                // Int32.MinValue in either bound makes that bound read unset, while the other
                // bound can still read set.
                return (_ItemFrom == Int32.MinValue);
            }
        }

        public Int32 ItemTo
        {
            get
            {
                return _ItemTo;
            }
            set
            {
                _ItemTo = value;
            }
        }
        public Boolean ItemToIsNull
        {
            get
            {
                return (_ItemTo == Int32.MinValue);
            }
        }

        public Decimal ItemAmt
        {
            get
            {
                return _ItemAmt;
            }
            set
            {
                _ItemAmt = value;
            }
        }
        public Boolean ItemAmtIsNull
        {
            get
            {
                // Only Decimal.MinValue reads as unset. An amount of 0 is present and is kept as a
                // real value.
                return (_ItemAmt == Decimal.MinValue);
            }
        }

        public Int64 CreatedPFID
        {
            get
            {
                return _CreatedPFID;
            }
            set
            {
                _CreatedPFID = value;
            }
        }
        /// <summary>
        /// Like the other audit fields, these keep whatever the caller assigns and are never
        /// stamped by this class.
        /// </summary>
        public Boolean CreatedPFIDIsNull
        {
            get
            {
                return (_CreatedPFID == Int64.MinValue);
            }
        }

        public DateTime CreatedDttm
        {
            get
            {
                return _CreatedDttm;
            }
            set
            {
                _CreatedDttm = value;
            }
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
            get
            {
                return _ModifiedPFID;
            }
            set
            {
                _ModifiedPFID = value;
            }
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
            get
            {
                return _ModifiedDttm;
            }
            set
            {
                _ModifiedDttm = value;
            }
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
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
            }
        }
        public Boolean Custom1IsNull
        {
            get
            {
                // A null or empty Custom1 reads as unset. Whitespace-only text has length above
                // zero and reads as set.
                return ((_Custom1 == null) || ((_Custom1 != null) && (_Custom1.Length <= 0)));
            }
        }
    }
}
