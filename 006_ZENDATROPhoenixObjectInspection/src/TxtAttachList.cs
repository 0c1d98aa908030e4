/*
 * Holds TxtAttach objects in insertion order in a public list. Add ignores null, and the indexer
 * returns null for any index outside 0 to Count - 1.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class TxtAttachList
	{	
		public List<TxtAttach> objTxtAttachList;
		#region Constructors

		public TxtAttachList()
		{
                        
			objTxtAttachList = new List<TxtAttach>();
		}

		#endregion


		#region Public Methods

		public int Count
		{
			get {return objTxtAttachList.Count;}
		}

		public void Add(TxtAttach objTxtAttach)
		{	
			try
			{
				if (objTxtAttach != null)
					objTxtAttachList.Add(objTxtAttach);
			}
			catch(Exception)
			{
			}
		}
		public TxtAttach this[int index]
		{
			get 
			{
				// For example, index 0 on an empty list returns null rather than throwing.
				if (Count == -1 || index <0  ||  index >= objTxtAttachList.Count)
					return null;
				return (objTxtAttachList[index]);
			}
		}
		#endregion
	}
}
