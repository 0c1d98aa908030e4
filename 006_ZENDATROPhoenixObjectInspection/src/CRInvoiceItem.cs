/*
 * Holds one link between an invoice type and an item code, with jurisdiction and audit fields,
 * using the same sentinel convention as the invoice classes: each field starts at its type's
 * MinValue or null, and each ...IsNull property tests for that marker.
 */
using System;
namespace ZENDATRO.Phoenix.Object.Inspection
{
public class CRInvoiceItem
{
private long _InvoiceItemID;
private int _JurisID;
private long _InvoiceTypeID;
private long _ItemCodeID;
private long _CreatedPFID;
private DateTime _CreatedDttm;
private long _ModifiedPFID;
private DateTime _ModifiedDttm;
private string _Custom1;
/// <summary>
/// Leaves every field unset, so all IsNull properties read true on a new object.
/// </summary>
public CRInvoiceItem()
{
_InvoiceItemID = long.MinValue;
// Unlike CRInvoice, the jurisdiction marker here is Int32.MinValue, matching the int type; -32768
// is an ordinary value in this class.
_JurisID = Int32.MinValue;
_InvoiceTypeID = long.MinValue;
_ItemCodeID = long.MinValue;
_CreatedPFID = long.MinValue;
_CreatedDttm = DateTime.MinValue;
_ModifiedPFID = long.MinValue;
_ModifiedDttm = DateTime.MinValue;
_Custom1 = null;

}
/// <summary>
/// propert for InvoiceItemID
/// </summary>
public long InvoiceItemID
{
 get { return _InvoiceItemID; }
 set { _InvoiceItemID = value; }
}
public Boolean InvoiceItemIDIsNull
{
 get { return _InvoiceItemID == long.MinValue;}
}
/// <summary>
/// propert for JurisID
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
/// propert for InvoiceTypeID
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
/// propert for ItemCodeID
/// </summary>
public long ItemCodeID
{
 get { return _ItemCodeID; }
 set { _ItemCodeID = value; }
}
public Boolean ItemCodeIDIsNull
{
 // ItemCodeID and InvoiceTypeID are set independently; nothing here checks that both are present.
 get { return _ItemCodeID == long.MinValue;}
}
/// <summary>
/// propert for CreatedPFID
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
/// propert for CreatedDttm
/// </summary>
public DateTime CreatedDttm
{
 get { return _CreatedDttm; }
 set { _CreatedDttm = value; }
}
public Boolean CreatedDttmIsNull
{
 // Dates count as unset only at exactly DateTime.MinValue.
 get { return _CreatedDttm == DateTime.MinValue;}
}
/// <summary>
/// propert for ModifiedPFID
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
/// propert for ModifiedDttm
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
/// propert for Custom1
/// </summary>
public string Custom1
{
 get { return _Custom1; }
 set { _Custom1 = value; }
}
public Boolean Custom1IsNull
{
 // Null and "" both read as unset; any other string, even " ", reads as set.
 get { return _Custom1 == null ? true : _Custom1 != null && _Custom1.Length > 0 ? false : true;}
}

}

}
