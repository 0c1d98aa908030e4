/*
 * Wraps a private List of CRInvoiceDtl so callers can add lines, count them, read them by index
 * and sort them.
 */
using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
public class CRInvoiceDtlList
{
private List<CRInvoiceDtl> objCRInvoiceDtlList;
public CRInvoiceDtlList()
{
objCRInvoiceDtlList = new List<CRInvoiceDtl>();
}
public int Count
{
 get
 {
  return objCRInvoiceDtlList.Count;
 }
}
public void Add(CRInvoiceDtl objCRInvoiceDtl)
{
 try
 {
   if (objCRInvoiceDtl != null)
   {
     objCRInvoiceDtlList.Add(objCRInvoiceDtl);
   }
 }
 catch (Exception) { }
}
public CRInvoiceDtl this[int index]
{
 get 
 {
  // Returns null instead of throwing when index is outside 0..Count-1.
  if (Count == -1 || index<0 || index >= objCRInvoiceDtlList.Count)
  {
   return null;
  }

  return objCRInvoiceDtlList[index];
 }
}
/// <summary>
/// Sorts the lines by InvoiceDtlID; CRInvoiceDtl has no default comparer of its own.
/// </summary>
public void Sort()
{
 // Ascending order; lines whose id is still long.MinValue sort first.
 objCRInvoiceDtlList.Sort((x, y) => x.InvoiceDtlID.CompareTo(y.InvoiceDtlID));
}

}

}
