using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
/// <summary>
/// Invoice line record that uses the same unset sentinels as CRInvoice, except that JurisID here
/// uses Int32.MinValue.
/// </summary>
public class CRInvoiceDtl
{
private long _InvoiceDtlID;
private int _JurisID;
private long _InvoiceID;
private long _ItemCodeID;
private string _ItemDescr;
private decimal _ItemQty;
private decimal _ItemRate;
private decimal _ItemAmt;
private string _ItemNotes;
private short _IsPrint;
private string _PenaltySeq;
private string _PenaltyType;
private DateTime _PenaltyStopDttm;
private long _CreatedPFID;
private DateTime _CreatedDttm;
private long _ModifiedPFID;
private DateTime _ModifiedDttm;
public char CMode;
private short _IsDeviceDB;
private DateTime _InvoiceDttm;
private DateTime _OriginalDueDttm;
/// <summary>
/// The field and property names spell it InvioceNo. Here it is a string, whereas
/// CRInvoice.InvoiceNo is a long.
/// </summary>
private string _InvioceNo;
private short _IsDedicated;
/// <summary>
/// CompAmt and DediAmt are held as strings here, not decimals, so they have no IsNull checks and
/// null means unset.
/// </summary>
private string _CompAmt;
private string _DediAmt;
private string _PenaltySeqDesc;
private string _PenaltyTypeDesc;
public CRInvoiceDtl()
{
_InvoiceDtlID = long.MinValue;
// JurisID uses Int32.MinValue here, unlike CRInvoice, which uses Int16.MinValue for the same
// field.
_JurisID = Int32.MinValue;
_InvoiceID = long.MinValue;
_ItemCodeID = long.MinValue;
_ItemDescr = null;
_ItemQty = Decimal.MinValue;
_ItemRate = Decimal.MinValue;
_ItemAmt = Decimal.MinValue;
_ItemNotes = null;
_IsPrint = Int16.MinValue;
_PenaltySeq = null;
_PenaltyType = null;
_PenaltyStopDttm = DateTime.MinValue;
_CreatedPFID = long.MinValue;
_CreatedDttm = DateTime.MinValue;
_ModifiedPFID = long.MinValue;
_ModifiedDttm = DateTime.MinValue;
_InvoiceDttm = DateTime.MinValue;
_OriginalDueDttm = DateTime.MinValue;
_IsDeviceDB = Int16.MinValue;
_InvioceNo = null;
// IsDedicated, InvoiceDttm, OriginalDueDttm and InvioceNo get unset sentinels but have no IsNull
// properties. Callers must compare against the sentinel directly.
_IsDedicated = Int16.MinValue;
_CompAmt = null;
_DediAmt = null;
_PenaltySeqDesc = null;
_PenaltyTypeDesc = null;

}
/// <summary>
/// propert for InvoiceDtlID
/// </summary>
public long InvoiceDtlID
{
 get { return _InvoiceDtlID; }
 set { _InvoiceDtlID = value; }
}
public Boolean InvoiceDtlIDIsNull
{
 get { return _InvoiceDtlID == long.MinValue;}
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
 get { return _JurisID == Int32.MinValue;}
}
/// <summary>
/// propert for invoice id
/// </summary>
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
/// propert for item code id
/// </summary>
public long ItemCodeID
{
 get { return _ItemCodeID; }
 set { _ItemCodeID = value; }
}
public Boolean ItemCodeIDIsNull
{
 get { return _ItemCodeID == long.MinValue;}
}
/// <summary>
/// propert for item descr
/// </summary>
public string ItemDescr
{
 get { return _ItemDescr; }
 set { _ItemDescr = value; }
}
public Boolean ItemDescrIsNull
{
 // Null and "" both count as unset. A string of spaces counts as set.
 get { return _ItemDescr == null ? true : _ItemDescr != null && _ItemDescr.Length > 0 ? false : true;}
}
/// <summary>
/// propert for item qty
/// </summary>
public decimal ItemQty
{
 get { return _ItemQty; }
 set { _ItemQty = value; }
}
public Boolean ItemQtyIsNull
{
 get { return _ItemQty == Decimal.MinValue;}
}
/// <summary>
/// propert for item rate
/// </summary>
public decimal ItemRate
{
 get { return _ItemRate; }
 set { _ItemRate = value; }
}
public Boolean ItemRateIsNull
{
 get { return _ItemRate == Decimal.MinValue;}
}
/// <summary>
/// propert for item amt
/// </summary>
public decimal ItemAmt
{
 get { return _ItemAmt; }
 set { _ItemAmt = value; }
}
public Boolean ItemAmtIsNull
{
 get { return _ItemAmt == Decimal.MinValue;}
}
/// <summary>
/// propert for item notes
/// </summary>
public string ItemNotes
{
 get { return _ItemNotes; }
 set { _ItemNotes = value; }
}
public Boolean ItemNotesIsNull
{
 get { return _ItemNotes == null ? true : _ItemNotes != null && _ItemNotes.Length > 0 ? false : true;}
}
/// <summary>
/// propert for is print
/// </summary>
public short IsPrint
{
 get { return _IsPrint; }
 set { _IsPrint = value; }
}
public Boolean IsPrintIsNull
{
 get { return _IsPrint == Int16.MinValue;}
}
/// <summary>
/// propert for penalty seq
/// </summary>
public string PenaltySeq
{
 get { return _PenaltySeq; }
 set { _PenaltySeq = value; }
}
public Boolean PenaltySeqIsNull
{
 get { return _PenaltySeq == null ? true : _PenaltySeq != null && _PenaltySeq.Length > 0 ? false : true;}
}
/// <summary>
/// propert for penalty type
/// </summary>
public string PenaltyType
{
 get { return _PenaltyType; }
 set { _PenaltyType = value; }
}
public Boolean PenaltyTypeIsNull
{
 get { return _PenaltyType == null ? true : _PenaltyType != null && _PenaltyType.Length > 0 ? false : true;}
}
/// <summary>
/// propert for penalty stop dttm
/// </summary>
public DateTime PenaltyStopDttm
{
 get { return _PenaltyStopDttm; }
 set { _PenaltyStopDttm = value; }
}
public Boolean PenaltyStopDttmIsNull
{
 get { return _PenaltyStopDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for createdpfid
/// </summary>
public long CreatedPFID
{
 get { return _CreatedPFID; }
 set { _CreatedPFID = value; }
}
public Boolean CreatedPFIDIsNull
{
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
/// propert for is device db
/// </summary>
public short IsDeviceDB
{
 get { return _IsDeviceDB; }
 set { _IsDeviceDB = value; }
}
public Boolean IsDeviceDBIsNull
{
 get { return _IsDeviceDB == Int16.MinValue;}
}
/// <summary>
/// propert for comp amt
/// </summary>
public string CompAmt
{
 get { return _CompAmt; }
 set { _CompAmt = value; }
}
/// <summary>
/// propert for dedi amt
/// </summary>
public string DediAmt
{
 get { return _DediAmt; }
 set { _DediAmt = value; }
}
/// <summary>
/// propert for invoice no
/// </summary>
public string InvioceNo
{
 get { return _InvioceNo; }
 set { _InvioceNo = value; }
}
/// <summary>
/// propert for is dedicated
/// </summary>
public short IsDedicated
{
 get { return _IsDedicated; }
 set { _IsDedicated = value; }
}
/// <summary>
/// propert for invoice dttm
/// </summary>
public DateTime InvoiceDttm
{
 get { return _InvoiceDttm; }
 set { _InvoiceDttm = value; }
}
/// <summary>
/// propert for original due dttm
/// </summary>
public DateTime OriginalDueDttm
{
 get { return _OriginalDueDttm; }
 set { _OriginalDueDttm = value; }
}
/// <summary>
/// propert for penalty seq desc
/// </summary>
public string PenaltySeqDesc
{
 get { return _PenaltySeqDesc; }
 set { _PenaltySeqDesc = value; }
}
/// <summary>
/// propert for penalty type desc
/// </summary>
public string PenaltyTypeDesc
{
 get { return _PenaltyTypeDesc; }
 set { _PenaltyTypeDesc = value; }
}

}

}
