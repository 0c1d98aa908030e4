/*
 * Wraps a private List of CRInvoice that ignores null additions and returns null, not an
 * exception, for an out-of-range index.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
public class CRInvoiceList
{
private List<CRInvoice> objCRInvoiceListList;
public CRInvoiceList()
{
objCRInvoiceListList = new List<CRInvoice>();
}
public int Count
{
 get
 {
  return objCRInvoiceListList.Count;
 }
}
public void Add(CRInvoice objCRInvoice)
{
 try
 {
   // A null invoice is dropped without notice, so Count does not grow.
   if (objCRInvoice != null)
   {
     objCRInvoiceListList.Add(objCRInvoice);
   }
 }
 catch (Exception) { }
}
public CRInvoice this[int index]
{
 get 
 {
  if (Count == -1 || index<0 || index >= objCRInvoiceListList.Count)
  {
   return null;
  }

  return objCRInvoiceListList[index];
 }
}

}

}
