/*
 * Collects Repository entries in insertion order and answers lookups by RepositoryID by scanning
 * from index 0. GetValue stops at the first entry with the id; GetFieldUsage stops at the first
 * entry with the id and a non-empty usage, so later duplicates are not consulted.
 */
using System;
using System.Collections;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	
	[Serializable()]
	public class RepositoryList
	{	
		private ArrayList objRepositoryList;		
		#region Constructors

		public RepositoryList()
		{
			objRepositoryList = new ArrayList();
		}

		#endregion


		#region Public Methods

		public int Count
		{
			get {return objRepositoryList.Count;}
		}

		public void Add(Repository objRepository)
		{	
			try
			{
				if (objRepositoryList != null)
					objRepositoryList.Add(objRepository);
			}
			catch(Exception)
			{
			}
		}
		public Repository this[int index]
		{
			get 
			{
				// Out-of-range indexes return null instead of throwing, e.g. index 3 on a list of
				// 3 entries yields null.
				if (Count == -1 || index <0  ||  index >= objRepositoryList.Count)
					return null;
				return ((Repository)objRepositoryList[index]);
			}
		}
		/// <summary>
		/// Returns 'M' or 'Y' for those exact texts, 'N' for any other non-empty text, and '\0'
		/// when no entry has both the id and a non-empty FieldUsage.
		/// </summary>
		public char GetFieldUsage(int RepositoryID)
		{
			for (int i=0;i<objRepositoryList.Count;i++)
			{
				if ((this[i].RepositoryID == RepositoryID) && !string.IsNullOrEmpty(this[i].FieldUsage)) 
				{
					if (this[i].FieldUsage== "M")
					{
						return 'M';
					}
					else if (this[i].FieldUsage =="Y")
					{
						return 'Y';
					}
					else
						return 'N';
				}
			}
		return '\x0';
		}
		/// <summary>
		/// Returns the first matching entry's CustomName, or its DefaultName when CustomName is
		/// null or empty, and returns null when no entry matches.
		/// </summary>
		public string GetValue(int RepositoryID)
		{
			for (int i=0;i<objRepositoryList.Count;i++)
			{
				if (this[i].RepositoryID == RepositoryID)
				{
					if (string.IsNullOrEmpty(this[i].CustomName))
					{
						return this[i].DefaultName;
					}
					else
						return this[i].CustomName;
				}
			}
			return null;
		}
		#endregion
	}
}
