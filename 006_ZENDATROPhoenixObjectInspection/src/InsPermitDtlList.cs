/*
 * Wraps a public List of InsPermitDtl with an Add that skips nulls and an indexer that returns
 * null for out-of-range positions instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Collection of InsPermitDtl objects
	/// </summary>
	public class InsPermitDtlList
	{
		#region Datamember
		public List<InsPermitDtl> objInsPermitDtlList;
		#endregion
		
		#region Constructor
		public InsPermitDtlList() : base ()
		{
			objInsPermitDtlList = new List<InsPermitDtl>();
		}
		
		#endregion

		#region Public Methods
		public int Count
		{
			get { return objInsPermitDtlList.Count; }
		}

		public void Add(InsPermitDtl objInsPermitDtl)
		{
			try
			{
				if (objInsPermitDtl != null)
				{
					objInsPermitDtlList.Add(objInsPermitDtl);
				}
			}
			catch (Exception)
			{
			}
		}

		public InsPermitDtl this[int index]
		{
			get
			{
				// An index of -1, or an index equal to Count, yields null, so callers must
				// null-check the result.
				if ((Count == -1) || (index < 0) || (index >= objInsPermitDtlList.Count))
					return null;

				return objInsPermitDtlList[index];
			}
		}

		#endregion
	}
}
