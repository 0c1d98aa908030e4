/*
 * Collects InsSprinkler objects in a public List. Null items are skipped on add, and an index
 * outside 0 to Count-1 returns null instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsSprinklerList
	{
		public List<InsSprinkler> objInsSprinklerList;

		public InsSprinklerList()
		{
			objInsSprinklerList = new List<InsSprinkler>();
		}

		public int Count { get { return objInsSprinklerList.Count; } }

		public void Add(InsSprinkler objInsSprinkler)
		{
			try
			{
				if (objInsSprinkler != null)
				{
					objInsSprinklerList.Add(objInsSprinkler);
				}
			}
			catch (Exception)
			{
			}
		}
		public InsSprinkler this[int index]
		{
			get
			{
				// With two items, index 2 or -1 returns null.
				if (Count == -1 || index < 0 || index >= objInsSprinklerList.Count)
					return null;
				return (objInsSprinklerList[index]);
			}
		}


	}
}
