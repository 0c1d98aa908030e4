/*
 * Holds one transaction record as mutable state, including amounts and payment detail fields.
 * Private fields sit behind properties with ...IsNull checks. Unset is marked by MinValue for
 * integers, decimals and DateTime, and by null or empty for strings. The payment detail members
 * are public fields without IsNull checks. The constructor sets all of them to the same sentinels,
 * except cMode, which starts at 'C'.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsTrn
    {
		#region Fields
        long _InsTrnID ;
        long _RegID ;
        int _JurisID ;
        string _InsType;
        long _RefID ;
        DateTime _TrnDttm ;
        string _TrnType;
        Int16 _IsDebit ;
        /// <summary>
        /// Decimal amounts use Decimal.MinValue as unset, so a fresh TrnAmt reads as
        /// -79228162514264337593543950335.
        /// </summary>
        decimal _TrnAmt ;
        string _TrnRef;
        string _PayMethod;
        long _PayMethodID ;
        long _InsStmtID ;
        long _CreatedPFID ;
        DateTime _CreatedDttm ;
        string _Custom1;
        string _Custom2;
        /// <summary>
        /// _RecAmt is kept separately from _TrnAmt, and the class never compares the two or derives
        /// one from the other.
        /// </summary>
        decimal _RecAmt ;
        Int16 _PayStatus ;
        Int16 _IsDeviceDB;
        /// <summary>
        /// cMode starts at 'C' on every new instance. Nothing in this class reads it or changes it.
        /// </summary>
        public char cMode = 'C';
        /// <summary>
        /// These payment detail fields are public, with no properties. The constructor sets the
        /// strings to null and ExpMonth and ExpYear to Int16.MinValue.
        /// </summary>
        public String CardType;
        public String AccountNo;
        /// <summary>
        /// ExpMonth and ExpYear have no IsNull properties, so callers must compare them to
        /// Int16.MinValue themselves. No month or year range is checked.
        /// </summary>
        public Int16 ExpMonth;
        public Int16 ExpYear;
        public String BankCode;
        public String BankName;
        public String HolderName;
		#endregion
		/// <summary>
		/// Sets every private field and every public payment detail field to its unset sentinel.
		/// cMode is left at its 'C' initializer.
		/// </summary>
		public InsTrn()
		{			
 
			_InsTrnID = Int64.MinValue;
			_RegID = Int64.MinValue;
			_JurisID = Int32.MinValue;
			_InsType = null;
			_RefID = Int64.MinValue;
			_TrnDttm = DateTime.MinValue;
			_TrnType = null;
			_IsDebit = Int16.MinValue;
			_TrnAmt = Decimal.MinValue;
			_TrnRef = null;
			_PayMethod = null;
			_PayMethodID = Int64.MinValue;
			_InsStmtID = Int64.MinValue;
			_CreatedPFID = Int64.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_RecAmt = Decimal.MinValue;
			_PayStatus = Int16.MinValue;
            _IsDeviceDB = Int16.MinValue;
            CardType = null;
            AccountNo = null;
            ExpMonth = Int16.MinValue;
            ExpYear = Int16.MinValue;
            BankCode = null;
            BankName = null;
            HolderName = null;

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

        public Int64 InsTrnID
        {
            get { return this._InsTrnID; }
            set { this._InsTrnID = value; }
        }
        public Boolean InsTrnIDIsNull
        {
            get { return (this._InsTrnID == Int64.MinValue); }
        }

        public Int64 RegID
        {
            get { return this._RegID; }
            set { this._RegID = value; }
        }
        public Boolean RegIDIsNull
        {
            get { return (this._RegID == Int64.MinValue); }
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

        public Int64 RefID
        {
            get { return this._RefID; }
            set { this._RefID = value; }
        }
        public Boolean RefIDIsNull
        {
            get { return (this._RefID == Int64.MinValue); }
        }

        public DateTime TrnDttm
        {
            get { return this._TrnDttm; }
            set { this._TrnDttm = value; }
        }
        public Boolean TrnDttmIsNull
        {
            get { return (this._TrnDttm == DateTime.MinValue); }
        }

        public String TrnType
        {
            get { return this._TrnType; }
            set { this._TrnType = value; }
        }
        public Boolean TrnTypeIsNull
        {
            get { return (this._TrnType == null || this._TrnType == null || (this._TrnType.Length == 0)); }
        }

        /// <summary>
        /// IsDebit is a stored short flag. The class does not use it to change the sign of TrnAmt,
        /// so amounts are kept exactly as assigned.
        /// </summary>
        public Int16 IsDebit
        {
            get { return this._IsDebit; }
            set { this._IsDebit = value; }
        }
        public Boolean IsDebitIsNull
        {
            get { return (this._IsDebit == Int16.MinValue); }
        }

        /// <summary>
        /// TrnAmtIsNull is true only for exactly Decimal.MinValue, so 0 counts as a set amount.
        /// </summary>
        public decimal TrnAmt
        {
            get { return this._TrnAmt; }
            set { this._TrnAmt = value; }
        }
        public Boolean TrnAmtIsNull
        {
            get { return (this._TrnAmt == Decimal.MinValue); }
        }

        public String TrnRef
        {
            get { return this._TrnRef; }
            set { this._TrnRef = value; }
        }
        public Boolean TrnRefIsNull
        {
            get { return (this._TrnRef == null || this._TrnRef == null || (this._TrnRef.Length == 0)); }
        }

        public String PayMethod
        {
            get { return this._PayMethod; }
            set { this._PayMethod = value; }
        }
        public Boolean PayMethodIsNull
        {
            get { return (this._PayMethod == null || this._PayMethod == null || (this._PayMethod.Length == 0)); }
        }

        /// <summary>
        /// PayMethodID and the PayMethod string are stored independently; setting one does not fill
        /// in the other.
        /// </summary>
        public Int64 PayMethodID
        {
            get { return this._PayMethodID; }
            set { this._PayMethodID = value; }
        }
        public Boolean PayMethodIDIsNull
        {
            get { return (this._PayMethodID == Int64.MinValue); }
        }

        /// <summary>
        /// InsStmtID uses Int64.MinValue as unset, like the other ID properties.
        /// </summary>
        public Int64 InsStmtID
        {
            get { return this._InsStmtID; }
            set { this._InsStmtID = value; }
        }
        public Boolean InsStmtIDIsNull
        {
            get { return (this._InsStmtID == Int64.MinValue); }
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

        public String Custom2
        {
            get { return this._Custom2; }
            set { this._Custom2 = value; }
        }
        public Boolean Custom2IsNull
        {
            get { return (this._Custom2 == null || this._Custom2 == null || (this._Custom2.Length == 0)); }
        }

        /// <summary>
        /// RecAmt has its own Decimal.MinValue sentinel, separate from TrnAmt.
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

        /// <summary>
        /// PayStatus uses Int16.MinValue (-32768) as unset; any other value counts as set.
        /// </summary>
        public Int16 PayStatus
        {
            get { return this._PayStatus; }
            set { this._PayStatus = value; }
        }
        public Boolean PayStatusIsNull
        {
            get { return (this._PayStatus == Int16.MinValue); }
        }
        
    }
}
