/*
 * Keeps RolesPermission objects in a public generic list in insertion order. Add skips null
 * arguments, and the indexer returns null for out-of-range positions instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	
	
	public class RolesPermissionList
	{	
		/// <summary>
		/// Public, so callers can also change the list directly, bypassing the null filter in Add.
		/// </summary>
		public List<RolesPermission> objRolesPermissionList;
		#region Constructors

		public RolesPermissionList()
		{
                        
			objRolesPermissionList = new List<RolesPermission>();
		}

		#endregion


		#region Public Methods

		public int Count
		{
			get {return objRolesPermissionList.Count;}
		}

		public void Add(RolesPermission objRolesPermission)
		{	
			try
			{
				if (objRolesPermission != null)
					objRolesPermissionList.Add(objRolesPermission);
			}
			catch(Exception)
			{
			}
		}
		public RolesPermission this[int index]
		{
			get 
			{
				if (Count == -1 || index <0  ||  index >= objRolesPermissionList.Count)
					return null;
				return (objRolesPermissionList[index]);
			}
		}
		#endregion
	}
}
