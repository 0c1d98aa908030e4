using System;
using System.Collections;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// This class is used to store list of InsInspector records at any given point of time.
	/// Does not represents a database table. It's stored in memory
	/// </summary>
	[Serializable]
	public class InsInspectorList: IEnumerable, IEnumerator
	{
		#region Private Variables
		/// <summary>
		/// An untyped ArrayList; the indexer casts each item back to InsInspector.
		/// </summary>
		private ArrayList objInsInspectorList;
		#endregion

		#region Constructors
		public InsInspectorList()
		{
			objInsInspectorList = new ArrayList();
		}

		//A variable used to implement IEnumerator; it represents, at any given point of time, 
		//			the current position in the ArrayList corresponding to this Object.
		private int position = -1;
		#endregion

		#region Public Properties

		public int Count
		{
			get
			{
				return objInsInspectorList.Count;
			}
		}
		#endregion

		#region Public Methods
		public void Add(InsInspector objInsInspector)
		{
			try
			{
				if(objInsInspector!=null)
					objInsInspectorList.Add(objInsInspector);
			}
			catch(Exception)
			{
			}
		}

		public void Remove(long PFID)
		{
			// Removes only the first entry with a matching PFID; any later duplicates are left in
			// place.
			for(int i=0; i < objInsInspectorList.Count; i++)
			{
				// The indexer cannot return null here because i is always in range, and Add never
				// stores nulls.
				if(this[i].PFID == PFID)
				{
					objInsInspectorList.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// Returns false when the list is empty or nothing matches.
		/// </summary>
		public bool Find(long PFID)
		{
			bool found = false;
			for(int i=0; i < objInsInspectorList.Count; i++)
			{
				if(this[i].PFID == PFID)
				{
					found = true;
					break;
				}
				else
					found = false;
			}
			return found;
		}
		#endregion

		#region Public Indexers
		public InsInspector this[int index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing; Count never equals -1.
				if(Count==-1 || index <0 || index >= objInsInspectorList.Count)
				{
					return null;
				}
				else
				{
					return (InsInspector)objInsInspectorList[index];
				}
			}
		}
		#endregion

		#region Implementing IEnumerator

		/// <summary>
		/// Returns this same object as its own enumerator, so two loops over one list share a
		/// single position, and starting a new loop resets any loop already in progress.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			Reset();
			return (IEnumerator)this;
		}
		public bool MoveNext()
		{
			position++;
			return (position < objInsInspectorList.Count);
		}

		public void Reset()
		{ position = -1; }

		public object Current
		{
			// Reading Current before MoveNext, or after MoveNext has returned false, throws
			// because position is outside the list.
			get { return objInsInspectorList[position]; }
		}
		#endregion
	}
}
