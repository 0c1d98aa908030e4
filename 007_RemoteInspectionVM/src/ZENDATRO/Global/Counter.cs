/*
 * Converts counter numbers between their stored long form and their display string, and maps name
 * types between integer, letter and enum forms. Every member is static and shares no state.
 * GetCounterFormat decides the format purely from the counter type's numeric value. GetFullNumber
 * builds a stored number by padding it to six digits and, for year-based types, prefixing a year
 * string. GetFormattedNo splits such a stored value back into a short display form. SetPrimeType
 * and GetPrimeType translate name-type codes to and from single letters, and GetNameType turns a
 * code into the enum.
 */
using System;

namespace ZENDATRO.Global
{
    /// <summary>
    /// Values are explicit and have gaps (12 to 16, 97 and 98). The value 75 (IncidentNo) is the
    /// boundary that GetCounterFormat and GetFullNumber use to decide whether a year is included.
    /// </summary>
    public enum CounterType : int
    {
        CADNo = 0,
        CaseNo = 1,
        FireCADNo = 2,
        FireCaseNo = 3,
        InspectionNo = 4,
        FINo = 5,
        PayScheduleNo = 6,
        LineupNo = 7,
        CCPServiceNo = 8,
        TaskBatchNo = 9,
        CCPCORSNo = 10,
        ACENo = 17,
        AnimalRegNo = 18,
        AnimalLFNo = 19,
        ClassNo = 20,
        InvoiceNo = 21,
        EventNo = 22,
        ActionNo = 23,
        QueryNo = 24,
        JailBookingNo = 25,
        JailChargeNo = 26,
        JailBondReceiptNo = 27,
        JailIncidentNo = 28,
        JailSSAReport = 29,
        JailJMReleaseNo = 30,
        JailRiskAssessNo = 31,
        NotifyRequestNo = 32,
        TransactionNo = 33,
        OrderNo = 34,
        DepositNo = 35,
        CMSBillingNo = 36,
        GunPermitNO = 37,
        CommissaryTransNo = 38,
        CMSBankDepositNo = 39,
        CMSReconcileNo = 40,
        GrpEventNo = 41,
        GrievanceNo = 42,
        TraStudentNo = 43,
        InvenInvoiceNo = 44,
        InvenPartNo = 45,
        InventoryNo = 46,
        PatientCareNo = 47,
        PhotoBookNo = 48,
        VehProfID = 49,
        ParkingNo = 50,
        BookingNo = 51,
        WarrantNo = 52,
        InvestNo = 53,
        ProposalNo = 54,
        CeNo = 55,
        PermitNo = 56,
        PawnNo = 57,
        BicycleRegNo = 58,
        CivilNbr = 59,
        InsPermitNo = 60,
        NfSubBatchNo = 61,
        CRMInvoiceNo = 62,
        JobNo = 63,
        CourtNo = 64,
        CrashNbr = 65,
        NIBRSBatchNo = 66,
        ReceiptNo = 67,
        CitizenNo = 68,
        AuditNo = 69,
        PropertyNo = 70,
        RequestNo = 71,
        ProfileNo = 72,
        LeadNo = 73,
        SWISSBatchNo = 74,
        IncidentNo = 75,
        VehNo = 76,
        JacketNo = 77,
        AlarmNo = 78,
        InvNo = 79,
        BoatNo = 80,
        AccountNo = 81,
        TrackNo = 82,

        KBNo = 83,
        InsRegNo = 84,
        ExpenseNo = 85,
        LocationNo = 86,
        ContainerNo = 87,
        RateCodeNo = 88,
        MgmtRptNo = 89,
        InsRequestNo = 90,

        CustNo = 91,
        VendNo = 92,
        RmsVendNo = 93,
        RmsTrackNbr = 94,
        SPNNo = 95,
        TraReciptNo = 96,
        TraCitNo = 99,
        DocumentNo = 100,
        InstructorNo = 101,
        StorageLocation = 102,
        PartNbr = 103,
        NibrsCaseNo = 104,
        HydrantRegNo = 105,
        CMSCheckNbr = 106,

        AccidentCitNo = 107

    }

    public enum CounterFormat
    {
        Number,
        YYYYNo,
        YYYYMMNo
    }

    /// <summary>
    /// BUSINESS is 2 and CAD is 3 even though they are listed in the other order; all nine codes
    /// from 0 to 8 are used.
    /// </summary>
    public enum NameType
    {
        ADULT = 0,
        JUVENILE = 1,
        CAD = 3,
        BUSINESS = 2,
        GEO = 4,
        EMPLOYER = 5,
        FAMILY = 6,
        OTHER = 7,
        ANIMAL = 8,
    }

    public class Counter
    {
        #region Public Methods

        /// <summary>
        /// Types whose value is 75 or less, CADNo through IncidentNo, get YYYYNo, and every later
        /// type gets Number. For example, InvoiceNo (21) gives YYYYNo and CustNo (91) gives Number.
        /// </summary>
        public static CounterFormat GetCounterFormat(CounterType eCounterType)
        {
            if (((int)eCounterType) <= 75)
            {
                return CounterFormat.YYYYNo;
            }

            return CounterFormat.Number;
        }

        /// <summary>
        /// Every type uses a six-digit width, which sets how far GetFullNumber pads the number.
        /// </summary>
        public static int GetCounterLength(CounterType eCounterType)
        {
            return 6;
        }

        /// <summary>
        /// sYear must be numeric, and the joined digits must fit in a long, or Convert.ToInt64
        /// throws. For a four-digit sYear and lNumber 42, the result is those four digits followed
        /// by 000042.
        /// </summary>
        public static long GetFullNumber(CounterType eCounterType, CounterFormat eCounterFormat,
            string sYear, long lNumber)
        {
            string sZeroes = "";

            int iNumberLength = Convert.ToString(lNumber).Length;
            // When the number already has six or more digits, this is zero or negative, so the
            // loop adds no zeros and the number is kept whole.
            int iZeroLength = GetCounterLength(eCounterType) - iNumberLength;

            for (int i = 1; i <= iZeroLength; i++)
            {
                sZeroes += "0";
            }

            if (Convert.ToInt32(eCounterType) <= 75)
            {
                return Convert.ToInt64(sYear + sZeroes + lNumber.ToString());
            }

            // Types above 75 ignore sYear and store the bare number.
            return lNumber;
        }

        /// <summary>
        /// Reverses GetFullNumber for display, choosing the layout from GetCounterFormat.
        /// </summary>
        public static string GetFormattedNo(CounterType eCounterType, object objNumber)
        {
            string sField;
            string sFormattedNo = "";

            sField = Convert.ToString(objNumber);
            // Convert.ToString turns a null object into an empty string, so both null and empty
            // input return an empty string.
            if (sField == "")
            {
                return sFormattedNo;
            }

            // Any non-numeric input makes Convert.ToInt64 throw before this check, and a negative
            // number is shown as "--".
            if (Convert.ToInt64(objNumber) < 0)
            {
                return "--";
            }

            switch (GetCounterFormat(eCounterType))
            {
                case CounterFormat.YYYYNo:
                    // The first two characters of the year are dropped, and everything from index
                    // 4 onward is the padded number, so the field needs at least four characters.
                    // For 1234000042 this yields 34 and 000042, giving 34-000042, or 34.000042 for
                    // CADNo.
                    string sYear = sField.Substring(2, 2);
                    string sNumber = sField.Substring(4);

                    if (eCounterType == CounterType.CADNo)
                    {
                        sFormattedNo = sYear + "." + sNumber;
                    }
                    else
                    {
                        sFormattedNo = sYear + "-" + sNumber;
                    }
                    break;
                case CounterFormat.YYYYMMNo:
                    string sYear1 = sField.Substring(2, 2);
                    string sMonth = sField.Substring(3, 2);
                    string sNumber1 = sField.Substring(7);

                    sFormattedNo = sYear1 + "-" + sMonth + "-" + sNumber1;
                    break;
                case CounterFormat.Number:
                    // The whole digit string is returned unchanged.
                    sFormattedNo = sField.Substring(0);
                    break;
            }

            return sFormattedNo;
        }

        /// <summary>
        /// Parses the code as an integer and returns its letter; CAD gives C and ANIMAL gives H. An
        /// integer with no case returns an empty string, and a non-numeric string throws.
        /// </summary>
        public static string SetPrimeType(string strPrimeType)
        {
            string strValue = "";

            switch (Convert.ToInt32(strPrimeType))
            {
                case (int)NameType.ADULT: //ADULT
                    strValue = "A"; //A
                    break;
                case (int)NameType.JUVENILE: //JUVENILE
                    strValue = "J"; //J
                    break;
                case (int)NameType.BUSINESS: //BUSINESS
                    strValue = "B"; //B
                    break;
                case (int)NameType.FAMILY: //FAMILY
                    strValue = "F"; //F
                    break;
                case (int)NameType.EMPLOYER: //EMPLOYER
                    strValue = "E"; //E
                    break;
                case (int)NameType.GEO: //GEO
                    strValue = "G"; //G
                    break;
                case (int)NameType.CAD: //Citizen
                    strValue = "C"; //C
                    break;
                case (int)NameType.OTHER: //OTHER
                    strValue = "O"; //O
                    break;
                case (int)NameType.ANIMAL: //ANIMAL
                    strValue = "H"; //H
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// This is the inverse of SetPrimeType. The input is trimmed and matched case-sensitively,
        /// so " b " returns ADULT rather than BUSINESS. Any unmatched letter, or an empty string,
        /// falls back to ADULT (0), and a null string throws on Trim.
        /// </summary>
        public static int GetPrimeType(string strPrimeType)
        {
            int iValue = (int)NameType.ADULT;

            switch (strPrimeType.Trim())
            {
                case "A":
                    iValue = (int)NameType.ADULT;
                    break;
                case "J":
                    iValue = (int)NameType.JUVENILE;
                    break;
                case "B":
                    iValue = (int)NameType.BUSINESS;
                    break;
                case "F":
                    iValue = (int)NameType.FAMILY;
                    break;
                case "E":
                    iValue = (int)NameType.EMPLOYER;
                    break;
                case "G":
                    iValue = (int)NameType.GEO;
                    break;
                case "C":
                    iValue = (int)NameType.CAD;
                    break;
                case "O":
                    iValue = (int)NameType.OTHER;
                    break;
                case "H":
                    iValue = (int)NameType.ANIMAL;
                    break;
            }
            return iValue;
        }

        /// <summary>
        /// Maps codes 0 to 8 to the enum member with the same value; any other integer returns
        /// ADULT rather than an undefined enum value.
        /// </summary>
        public static NameType GetNameType(int iPrimeType)
        {
            NameType eValue = NameType.ADULT;

            switch (iPrimeType)
            {
                case 0:
                    eValue = NameType.ADULT;
                    break;
                case 1:
                    eValue = NameType.JUVENILE;
                    break;
                case 2:
                    eValue = NameType.BUSINESS;
                    break;
                case 6:
                    eValue = NameType.FAMILY;
                    break;
                case 5:
                    eValue = NameType.EMPLOYER;
                    break;
                case 4:
                    eValue = NameType.GEO;
                    break;
                case 3:
                    eValue = NameType.CAD;
                    break;
                case 7:
                    eValue = NameType.OTHER;
                    break;
                case 8:
                    eValue = NameType.ANIMAL;
                    break;
            }
            return eValue;
        }

        #endregion Public Methods
    }
}
