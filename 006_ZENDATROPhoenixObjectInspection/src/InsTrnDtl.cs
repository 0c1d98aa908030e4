/*
 * Holds one transaction detail line as mutable state, linked through InsTrnID and RefID. Private
 * fields follow the sentinel pattern: MinValue means unset for numbers, decimals and DateTime, and
 * null or empty means unset for strings. The constructor sets every private field to its sentinel.
 * The two public fields, cMode and PayStatus, are not covered by the constructor or by any IsNull
 * check.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsTrnDtl
    {
		#region Fields
        long _TrnDtlID ;
        /// <summary>
        /// _InsTrnID holds the same kind of ID as InsTrn.InsTrnID. Matching values are the only
        /// link between a detail line and a transaction that appears in these classes.
        /// </summary>
        long _InsTrnID ;
        int _JurisID ;
        string _InsType;
        long _RefID ;
        decimal _RecAmt ;
        long _CreatedPFID ;
        DateTime _CreatedDttm ;
        string _Custom1;
        Int16 _IsDeviceDB;
        /// <summary>
        /// cMode starts at 'C' on every new instance, the same as in InsTrn.
        /// </summary>
        public char cMode = 'C';
        /// <summary>
        /// PayStatus is a public field the constructor does not set, so it starts at 0 rather than
        /// Int16.MinValue. That differs from InsTrn.PayStatus, and it has no IsNull check.
        /// </summary>
        public Int16 PayStatus;
		#endregion
		/// <summary>
		/// Sets every private field to its unset sentinel. The public cMode and PayStatus keep
		/// their initializer or default values.
		/// </summary>
		public InsTrnDtl()
		{			
 
			_TrnDtlID = Int64.MinValue;
			_InsTrnID = Int64.MinValue;
			_JurisID = Int32.MinValue;
			_InsType = null;
			_RefID = Int64.MinValue;
			_RecAmt = Decimal.MinValue;
			_CreatedPFID = Int64.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_Custom1 = null;
            _IsDeviceDB = Int16.MinValue;
		}


        public Int16 IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }
        public Boolean IsDeviceDBIsNull
        {
            get { return (this._IsDeviceDB == Int16.MinValue); }
        }
        
        public Int64 TrnDtlID
        {
            get { return this._TrnDtlID; }
            set { this._TrnDtlID = value; }
        }
        public Boolean TrnDtlIDIsNull
        {
            get { return (this._TrnDtlID == Int64.MinValue); }
        }

        public Int64 InsTrnID
        {
            get { return this._InsTrnID; }
            set { this._InsTrnID = value; }
        }
        public Boolean InsTrnIDIsNull
        {
            get { return (this._InsTrnID == Int64.MinValue); }
        }

        public Int32 JurisID
        {
            get { return this._JurisID; }
            set { this._JurisID = value; }
        }
        public Boolean JurisIDIsNull
        {
            get { return (this._JurisID == Int32.MinValue); }
        }

        public String InsType
        {
            get { return this._InsType; }
            set { this._InsType = value; }
        }
        public Boolean InsTypeIsNull
        {
            get { return (this._InsType == null || this._InsType == null || (this._InsType.Length == 0)); }
        }

        /// <summary>
        /// RefID uses Int64.MinValue as unset. The class does not say which record it refers to; it
        /// only stores the number.
        /// </summary>
        public Int64 RefID
        {
            get { return this._RefID; }
            set { this._RefID = value; }
        }
        public Boolean RefIDIsNull
        {
            get { return (this._RefID == Int64.MinValue); }
        }

        /// <summary>
        /// RecAmtIsNull is true only for exactly Decimal.MinValue, so a zero amount counts as set.
        /// </summary>
        public decimal RecAmt
        {
            get { return this._RecAmt; }
            set { this._RecAmt = value; }
        }
        public Boolean RecAmtIsNull
        {
            get { return (this._RecAmt == Decimal.MinValue); }
        }

        public Int64 CreatedPFID
        {
            get { return this._CreatedPFID; }
            set { this._CreatedPFID = value; }
        }
        public Boolean CreatedPFIDIsNull
        {
            get { return (this._CreatedPFID == Int64.MinValue); }
        }

        public DateTime CreatedDttm
        {
            get { return this._CreatedDttm; }
            set { this._CreatedDttm = value; }
        }
        public Boolean CreatedDttmIsNull
        {
            get { return (this._CreatedDttm == DateTime.MinValue); }
        }

        public String Custom1
        {
            get { return this._Custom1; }
            set { this._Custom1 = value; }
        }
        public Boolean Custom1IsNull
        {
            get { return (this._Custom1 == null || this._Custom1 == null || (this._Custom1.Length == 0)); }
        }
        
    }
}
