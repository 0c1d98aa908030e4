/*
 * Holds one payment-method record. Alongside the audit fields it stores card details (type,
 * account number, expiry month and year), bank code and name, a holder name, and an InsTrnID. It
 * uses the same marker scheme as the other record classes here. The constructor writes MinValue
 * into numeric and date fields and null into strings, and each IsNull property compares its field
 * with that marker, with the string checks also treating an empty string as missing.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPayMethod
    {
        private long _PayMethodID;
        private long _InsTrnID;
        private int _JurisID;
        private string _CardType;
        private string _AccountNo;
        private short _ExpMonth;
        private short _ExpYear;
        private string _BankCode;
        private string _BankName;
        private string _HolderName;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private long _ModifiedPFID;
        private DateTime _ModifiedDttm;
        private string _Custom1;
        private short _IsDeviceDB;

        /// <summary>
        /// Every field is private and set here to its marker, so a new instance reports true from
        /// every IsNull property.
        /// </summary>
        public InsPayMethod()
        {

            this._PayMethodID = Int64.MinValue;
            this._InsTrnID = Int64.MinValue;
            this._JurisID = Int32.MinValue;
            this._CardType = null;
            this._AccountNo = null;
            // _ExpMonth and _ExpYear are separate shorts that use Int16.MinValue as the unset
            // marker. The class does not check that the month lies in 1-12 or that the year has
            // any particular form.
            this._ExpMonth = Int16.MinValue;
            this._ExpYear = Int16.MinValue;
            this._BankCode = null;
            this._BankName = null;
            this._HolderName = null;
            this._CreatedPFID = Int64.MinValue;
            this._CreatedDttm = DateTime.MinValue;
            this._ModifiedPFID = Int64.MinValue;
            this._ModifiedDttm = DateTime.MinValue;
            this._Custom1 = null;
            this._IsDeviceDB = Int16.MinValue;

        }
        public short IsDeviceDB
        {
            get { return this._IsDeviceDB; }
            set { this._IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            // Returns true only while IsDeviceDB still holds -32768.
            get { return this._IsDeviceDB == Int16.MinValue; }
        }

        public long PayMethodID
        {
            get { return this._PayMethodID; }
            set { this._PayMethodID = value; }
        }

        public bool PayMethodIDIsNull
        {
            get { return this._PayMethodID == long.MinValue; }
        }

        public long InsTrnID
        {
            get { return this._InsTrnID; }
            set { this._InsTrnID = value; }
        }

        public bool InsTrnIDIsNull
        {
            // An InsTrnID of 0 counts as present. Only long.MinValue reads as missing.
            get { return this._InsTrnID == long.MinValue; }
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

        public string CardType
        {
            get { return this._CardType; }
            set { this._CardType = value; }
        }

        public bool CardTypeIsNull
        {
            // A card type of "" reads as missing, just as null does.
            get { return this._CardType == null || (this._CardType == null || !(this._CardType.Length > 0)); }
        }

        public string AccountNo
        {
            get { return this._AccountNo; }
            set { this._AccountNo = value; }
        }

        public bool AccountNoIsNull
        {
            // An empty account number reads as missing. The string is not checked for format or
            // length.
            get { return this._AccountNo == null || (this._AccountNo == null || !(this._AccountNo.Length > 0)); }
        }

        public short ExpMonth
        {
            get { return this._ExpMonth; }
            set { this._ExpMonth = value; }
        }

        public bool ExpMonthIsNull
        {
            // Example: ExpMonth = 0 returns false here, because only -32768 counts as unset.
            get { return this._ExpMonth == Int16.MinValue; }
        }

        public short ExpYear
        {
            get { return this._ExpYear; }
            set { this._ExpYear = value; }
        }

        public bool ExpYearIsNull
        {
            // Checked separately from ExpMonthIsNull, so a year can be present without a month, or
            // the other way round.
            get { return this._ExpYear == Int16.MinValue; }
        }

        public string BankCode
        {
            get { return this._BankCode; }
            set { this._BankCode = value; }
        }

        public bool BankCodeIsNull
        {
            // Same null-or-empty rule as the other string checks. BankCode and BankName are tested
            // independently.
            get { return this._BankCode == null || (this._BankCode == null || !(this._BankCode.Length > 0)); }
        }

        public string BankName
        {
            get { return this._BankName; }
            set { this._BankName = value; }
        }

        public bool BankNameIsNull
        {
            get { return this._BankName == null || (this._BankName == null || !(this._BankName.Length > 0)); }
        }

        public string HolderName
        {
            get { return this._HolderName; }
            set { this._HolderName = value; }
        }

        public bool HolderNameIsNull
        {
            // A holder name made only of spaces has a length above zero and reads as present.
            get { return this._HolderName == null || (this._HolderName == null || !(this._HolderName.Length > 0)); }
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
            // True only while CreatedDttm still holds DateTime.MinValue.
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
            get { return this._Custom1 == null || (this._Custom1 == null || !(this._Custom1.Length > 0)); }
        }

    } // end of class InsPayMethod
}
