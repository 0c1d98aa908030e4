using System;
using System.Collections.Generic;
namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class CodedList
	{
		private List<Coded> objCodedList;

		public CodedList()
		{
			objCodedList = new List<Coded>();
		}
		public int Count
		{
			get { return objCodedList.Count; }
		}
		public void Add(Coded objCoded)
		{
			try
			{
				if (objCodedList != null)
				{
					objCodedList.Add(objCoded);
				}
			}
			catch (Exception)
			{
			}
		}
		public void RemoveZone()
		{
			try
			{
				if (objCodedList != null)
				{
					// This is a case-sensitive substring match: "Zone Others" is removed, "others"
					// is kept. An item with a null Description is kept.
					objCodedList.RemoveAll(x => x.Description != null && x.Description.Contains("Others"));
				}
			}
			catch (Exception)
			{
			}
		}
		public Coded this[int index]
		{
			get
			{
				if (Count == -1 || index < 0 || index >= objCodedList.Count)
					return null;
				return objCodedList[index];
			}
		}
	}
}
