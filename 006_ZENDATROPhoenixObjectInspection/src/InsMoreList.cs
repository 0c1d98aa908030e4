/*
 * Wraps a List of InsMore records with an Add that ignores null, and an indexer that returns null
 * instead of throwing for any index outside 0 to Count-1.
 */
using System;
using System.Collections.Generic;


namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsMoreList
	{
		/// <summary>
		/// The list is public, so code that adds to it directly skips Add's null filter.
		/// </summary>
		public List<InsMore> objInsMoreList;
		public InsMoreList()
		{
			objInsMoreList = new List<InsMore>();
		}
		public int Count
		{
			get { return this.objInsMoreList.Count; }
		}
		public void Add(InsMore objInsMore)
		{
			try
			{
				if (objInsMore != null)
				{
					objInsMoreList.Add(objInsMore);
				}
			}
			catch (Exception) 
			{ }
		}		
		public InsMore this[int index]
		{
			get 
			{
				if (Count == -1 || index<0 || index>= objInsMoreList.Count)
				{	
					return null;
				}
				return objInsMoreList[index];
			}
		}
	}
}
