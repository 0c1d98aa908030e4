/*
 * Holds one invoice record as a set of settable properties, where an unset value is marked by a
 * sentinel rather than by a nullable type: long, short and decimal fields start at their type's
 * MinValue, dates at DateTime.MinValue and strings at null. Each value property pairs with an
 * ...IsNull property that tests for that sentinel, so callers check IsNull before trusting a
 * value. Detail lines can hang off the invoice through a public list of CRInvoiceDtl. The RefTypes
 * enum gives named values for the short RefType field.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
public class CRInvoice
{
/// <summary>
/// Named values for RefType; RefType is stored as a short, not as this enum, so values need a cast
/// both ways, e.g. (short)RefTypes.Violations gives 7.
/// </summary>
public enum RefTypes : short
{
 Inspection = 3,
 Violations = 7
}
private long _InvoiceID;
/// <summary>
/// Declared int, but its unset marker is Int16.MinValue (-32768), set in the constructor and tested
/// by JurisIDIsNull; Int32.MinValue is not treated as unset in this class.
/// </summary>
private int _JurisID;
private string _InvoiceClass;
private long _InvoiceNo;
private long _InvoiceTypeID;
private string _InvoiceNoPrefix;
private string _InvoiceType;
private long _AccountID;
private short _RefType;
private long _RefID;
private string _AccountName;
private long _TemplateID;
private string _Notes;
private DateTime _InvoiceDttm;
private DateTime _OriginalDueDttm;
private DateTime _DueDttm;
private DateTime _NoticeDttm;
private decimal _TotalAmt;
private decimal _PaidAmt;
private short _IsDedicated;
private long _CreatedPFID;
private DateTime _CreatedDttm;
private long _ModifiedPFID;
private DateTime _ModifiedDttm;
private string _Custom1;
private string _Custom2;
private decimal _CompAmt;
private decimal _DedAmt;
private decimal _BasePenaltyAmt;
private string _PenaltyType;
private string _PenaltySeq;
private DateTime _PenaltyStopDttm;
private long _RegID;
private long _NameID;
private long _InvoiceDtlID;
private short _IsDeviceDB;
/// <summary>
/// Not set by the constructor, so it starts as the char default '\0'.
/// </summary>
public char CMode;
/// <summary>
/// Not created by the constructor: it stays null until a caller assigns a list, so code adding
/// detail lines must create it first.
/// </summary>
public List<CRInvoiceDtl> objCRInvoiceDtllist;
/// <summary>
/// Puts each private field into its unset state, so a new object reads true from every IsNull
/// property until a value is assigned.
/// </summary>
public CRInvoice()
{
_PenaltyType = null;
_PenaltySeq = null;
_PenaltyStopDttm = DateTime.MinValue;
_InvoiceID = long.MinValue;
_JurisID = Int16.MinValue;
_InvoiceClass = null;
_InvoiceNo = long.MinValue;
_InvoiceTypeID = long.MinValue;
_InvoiceNoPrefix = null;
_InvoiceType = null;
_AccountID = long.MinValue;
// Int16.MinValue is not one of the RefTypes values, so a new invoice matches neither Inspection
// nor Violations.
_RefType = Int16.MinValue;
_RefID = long.MinValue;
_AccountName = null;
_TemplateID = long.MinValue;
_Notes = null;
_InvoiceDttm = DateTime.MinValue;
_OriginalDueDttm = DateTime.MinValue;
_DueDttm = DateTime.MinValue;
_NoticeDttm = DateTime.MinValue;
_TotalAmt = Decimal.MinValue;
_PaidAmt = Decimal.MinValue;
_IsDedicated = Int16.MinValue;
_CreatedPFID = long.MinValue;
_CreatedDttm = DateTime.MinValue;
_ModifiedPFID = long.MinValue;
_ModifiedDttm = DateTime.MinValue;
_Custom1 = null;
_Custom2 = null;
_CompAmt = Decimal.MinValue;
_DedAmt = Decimal.MinValue;
_BasePenaltyAmt = Decimal.MinValue;
_RegID = long.MinValue;
_NameID = long.MinValue;
_InvoiceDtlID = long.MinValue;
_IsDeviceDB = Int16.MinValue;

}
public long InvoiceDtlID
{
 get { return _InvoiceDtlID; }
 set { _InvoiceDtlID = value; }
}
/// <summary>
/// The numeric IsNull checks compare against the exact marker, so a stored value equal to it, e.g.
/// long.MinValue, reads as unset even if it was assigned on purpose.
/// </summary>
public Boolean InvoiceDtlIDIsNull
{
 get { return _InvoiceDtlID == long.MinValue;}
}
public long RegID
{
 get { return _RegID; }
 set { _RegID = value; }
}
public Boolean RegIDIsNull
{
 get { return _RegID == long.MinValue;}
}
public long NameID
{
 get { return _NameID; }
 set { _NameID = value; }
}
public Boolean NameIDIsNull
{
 get { return _NameID == long.MinValue;}
}
public DateTime PenaltyStopDttm
{
 get { return _PenaltyStopDttm; }
 set { _PenaltyStopDttm = value; }
}
public Boolean PenaltyStopDttmIsNull
{
 get { return _PenaltyStopDttm == DateTime.MinValue;}
}
public string PenaltyType
{
 get { return _PenaltyType; }
 set { _PenaltyType = value; }
}
public Boolean PenaltyTypeIsNull
{
 // Treats null and empty alike: null gives true, "" fails the Length > 0 test and gives true, and
 // "A" gives false; whitespace such as " " counts as set.
 get { return _PenaltyType == null ? true : _PenaltyType != null && _PenaltyType.Length > 0 ? false : true;}
}
public string PenaltySeq
{
 get { return _PenaltySeq; }
 set { _PenaltySeq = value; }
}
public Boolean PenaltySeqIsNull
{
 get { return _PenaltySeq == null ? true : _PenaltySeq != null && _PenaltySeq.Length > 0 ? false : true;}
}
public decimal BasePenaltyAmt
{
 get { return _BasePenaltyAmt; }
 set { _BasePenaltyAmt = value; }
}
public Boolean BasePenaltyAmtIsNull
{
 // Amounts use Decimal.MinValue as the marker, so 0 is a real value and reads as set.
 get { return _BasePenaltyAmt == Decimal.MinValue;}
}
public decimal CompensatoryAmt
{
 get { return _CompAmt; }
 set { _CompAmt = value; }
}
public Boolean CompensatoryAmtIsNull
{
 // The public name differs from the field: CompensatoryAmt and this check both read _CompAmt, as
 // DedicatedAmt reads _DedAmt.
 get { return _CompAmt == Decimal.MinValue;}
}
public decimal DedicatedAmt
{
 get { return _DedAmt; }
 set { _DedAmt = value; }
}
public Boolean DedicatedAmtIsNull
{
 get { return _DedAmt == Decimal.MinValue;}
}
public long InvoiceID
{
 get { return _InvoiceID; }
 set { _InvoiceID = value; }
}
public Boolean InvoiceIDIsNull
{
 get { return _InvoiceID == long.MinValue;}
}
/// <summary>
/// propert for jurisdiction id
/// </summary>
public int JurisID
{
 get { return _JurisID; }
 set { _JurisID = value; }
}
public Boolean JurisIDIsNull
{
 // Compares with Int16.MinValue to match the constructor, so JurisID = -32768 reads as unset while
 // Int32.MinValue reads as set.
 get { return _JurisID == Int16.MinValue;}
}
/// <summary>
/// propert for invoice class
/// </summary>
public string InvoiceClass
{
 get { return _InvoiceClass; }
 set { _InvoiceClass = value; }
}
public Boolean InvoiceClassIsNull
{
 get { return _InvoiceClass == null ? true : _InvoiceClass != null && _InvoiceClass.Length > 0 ? false : true;}
}
/// <summary>
/// propert for invoice no
/// </summary>
public long InvoiceNo
{
 get { return _InvoiceNo; }
 set { _InvoiceNo = value; }
}
public Boolean InvoiceNoIsNull
{
 get { return _InvoiceNo == long.MinValue;}
}
/// <summary>
/// propert for invoice type
/// </summary>
public long InvoiceTypeID
{
 get { return _InvoiceTypeID; }
 set { _InvoiceTypeID = value; }
}
public Boolean InvoiceTypeIDIsNull
{
 get { return _InvoiceTypeID == long.MinValue;}
}
/// <summary>
/// propert for invoice prefiex
/// </summary>
public string InvoiceNoPrefix
{
 get { return _InvoiceNoPrefix; }
 set { _InvoiceNoPrefix = value; }
}
public Boolean InvoiceNoPrefixIsNull
{
 get { return _InvoiceNoPrefix == null ? true : _InvoiceNoPrefix != null && _InvoiceNoPrefix.Length > 0 ? false : true;}
}
/// <summary>
/// propert for invoice type
/// </summary>
public string InvoiceType
{
 get { return _InvoiceType; }
 set { _InvoiceType = value; }
}
public Boolean InvoiceTypeIsNull
{
 get { return _InvoiceType == null ? true : _InvoiceType != null && _InvoiceType.Length > 0 ? false : true;}
}
/// <summary>
/// propert for Acc Id
/// </summary>
public long AccountID
{
 get { return _AccountID; }
 set { _AccountID = value; }
}
public Boolean AccountIDIsNull
{
 get { return _AccountID == long.MinValue;}
}
/// <summary>
/// propert for ref type
/// </summary>
public short RefType
{
 get { return _RefType; }
 set { _RefType = value; }
}
public Boolean RefTypeIsNull
{
 // Shares the Int16.MinValue marker used by the other short fields; any real RefType value must
 // differ from -32768.
 get { return _RefType == Int16.MinValue;}
}
/// <summary>
/// propert for ref Id
/// </summary>
public long RefID
{
 get { return _RefID; }
 set { _RefID = value; }
}
public Boolean RefIDIsNull
{
 get { return _RefID == long.MinValue;}
}
/// <summary>
/// propert for acc name
/// </summary>
public string AccountName
{
 get { return _AccountName; }
 set { _AccountName = value; }
}
public Boolean AccountNameIsNull
{
 get { return _AccountName == null ? true : _AccountName != null && _AccountName.Length > 0 ? false : true;}
}
/// <summary>
/// propert for Template
/// </summary>
public long TemplateID
{
 get { return _TemplateID; }
 set { _TemplateID = value; }
}
public Boolean TemplateIDIsNull
{
 get { return _TemplateID == long.MinValue;}
}
/// <summary>
/// propert for notes
/// </summary>
public string Notes
{
 get { return _Notes; }
 set { _Notes = value; }
}
public Boolean NotesIsNull
{
 get { return _Notes == null ? true : _Notes != null && _Notes.Length > 0 ? false : true;}
}
/// <summary>
/// propert for inv dttm
/// </summary>
public DateTime InvoiceDttm
{
 get { return _InvoiceDttm; }
 set { _InvoiceDttm = value; }
}
public Boolean InvoiceDttmIsNull
{
 // Dates count as unset only at exactly DateTime.MinValue; any later moment, however early, reads
 // as set.
 get { return _InvoiceDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for original due dttm
/// </summary>
public DateTime OriginalDueDttm
{
 get { return _OriginalDueDttm; }
 set { _OriginalDueDttm = value; }
}
public Boolean OriginalDueDttmIsNull
{
 get { return _OriginalDueDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for due dttm
/// </summary>
public DateTime DueDttm
{
 get { return _DueDttm; }
 set { _DueDttm = value; }
}
public Boolean DueDttmIsNull
{
 get { return _DueDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for notice dttm
/// </summary>
public DateTime NoticeDttm
{
 get { return _NoticeDttm; }
 set { _NoticeDttm = value; }
}
public Boolean NoticeDttmIsNull
{
 get { return _NoticeDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for Total Amt
/// </summary>
public decimal TotalAmt
{
 get { return _TotalAmt; }
 set { _TotalAmt = value; }
}
public Boolean TotalAmtIsNull
{
 // TotalAmt and PaidAmt are stored independently; nothing here computes a balance or checks
 // PaidAmt against TotalAmt.
 get { return _TotalAmt == Decimal.MinValue;}
}
/// <summary>
/// propert for paid amt
/// </summary>
public decimal PaidAmt
{
 get { return _PaidAmt; }
 set { _PaidAmt = value; }
}
public Boolean PaidAmtIsNull
{
 get { return _PaidAmt == Decimal.MinValue;}
}
/// <summary>
/// propert for is dedicated
/// </summary>
public short IsDedicated
{
 get { return _IsDedicated; }
 set { _IsDedicated = value; }
}
public Boolean IsDedicatedIsNull
{
 // IsDedicated is a short rather than a bool, so it can carry the Int16.MinValue unset marker
 // alongside its other values.
 get { return _IsDedicated == Int16.MinValue;}
}
/// <summary>
/// propert for create pfid
/// </summary>
public long CreatedPFID
{
 get { return _CreatedPFID; }
 set { _CreatedPFID = value; }
}
public Boolean CreatedPFIDIsNull
{
 // Audit fields are plain values: no setter here stamps CreatedDttm or ModifiedDttm, so the caller
 // must fill them.
 get { return _CreatedPFID == long.MinValue;}
}
/// <summary>
/// propert for created dttm
/// </summary>
public DateTime CreatedDttm
{
 get { return _CreatedDttm; }
 set { _CreatedDttm = value; }
}
public Boolean CreatedDttmIsNull
{
 get { return _CreatedDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for modified pfid
/// </summary>
public long ModifiedPFID
{
 get { return _ModifiedPFID; }
 set { _ModifiedPFID = value; }
}
public Boolean ModifiedPFIDIsNull
{
 get { return _ModifiedPFID == long.MinValue;}
}
/// <summary>
/// propert for modified dttm
/// </summary>
public DateTime ModifiedDttm
{
 get { return _ModifiedDttm; }
 set { _ModifiedDttm = value; }
}
public Boolean ModifiedDttmIsNull
{
 get { return _ModifiedDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for custom1
/// </summary>
public string Custom1
{
 get { return _Custom1; }
 set { _Custom1 = value; }
}
public Boolean Custom1IsNull
{
 // Same null-or-empty rule as the other string checks: "" reads as unset.
 get { return _Custom1 == null ? true : _Custom1 != null && _Custom1.Length > 0 ? false : true;}
}
/// <summary>
/// propert for custo2
/// </summary>
public string Custom2
{
 get { return _Custom2; }
 set { _Custom2 = value; }
}
public Boolean Custom2IsNull
{
 get { return _Custom2 == null ? true : _Custom2 != null && _Custom2.Length > 0 ? false : true;}
}
/// <summary>
/// propert for is device db
/// </summary>
public short IsDeviceDB
{
 get { return _IsDeviceDB; }
 set { _IsDeviceDB = value; }
}
public Boolean IsDeviceDBIsNull
{
 // Uses the Int16.MinValue marker like the other short flags.
 get { return _IsDeviceDB == Int16.MinValue;}
}

}

}
