/*
 * Carries one role-permission row as mutable properties over private int and DateTime fields, each
 * paired with an IsNull property. The constructor sets every field to int.MinValue or
 * DateTime.MinValue, so a fresh object reads as entirely unset. The IsNull checks report whether a
 * field still holds that marker. RolesPermissionList holds these objects, adding and indexing them
 * without reading any field.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class RolesPermission
	{
		#region Fields

		private int _RolePermID;

		private int _PFID;

		private int _RoleID;

		private int _RepositoryID;

		private int _KAdd;

		private int _KChange;

		private int _Inquiry;

		private int _Remove;

		private int _ScreenID;

		private int _CreatedPFID;

		private DateTime _CreatedDttm;

		private int _ModifiedPFID;

		private DateTime _ModifiedDttm;

		private int _JurisID;

		private int _VersionNo;

		#endregion


		#region Constructors

		/// <summary>
		/// Every field starts at its marker here. A field left out of this list would start at 0 or
		/// DateTime's default, and an int field would then report IsNull false on a new object.
		/// </summary>
		public RolesPermission()
		{
			_RolePermID = int.MinValue;
			_PFID = int.MinValue;
			_RoleID = int.MinValue;
			_RepositoryID = int.MinValue;
			_KAdd = int.MinValue;
			_KChange = int.MinValue;
			_Inquiry = int.MinValue;
			_Remove = int.MinValue;
			_ScreenID = int.MinValue;
			_CreatedPFID = int.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = int.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_JurisID = int.MinValue;
			_VersionNo = int.MinValue;
		}

		#endregion


		#region Public Properties

		public int RolePermID
		{
			get { return _RolePermID; }
			set { _RolePermID = value; }
		}

		public bool RolePermIDIsNull
		{
			get { return _RolePermID == int.MinValue; }
		}

		public int PFID
		{
			get { return _PFID; }
			set { _PFID = value; }
		}

		public bool PFIDIsNull
		{
			get { return _PFID == int.MinValue; }
		}

		public int RoleID
		{
			get { return _RoleID; }
			set { _RoleID = value; }
		}

		public bool RoleIDIsNull
		{
			get { return _RoleID == int.MinValue; }
		}

		/// <summary>
		/// Uses the same int.MinValue sentinel as Repository.RepositoryID, so two unset ids compare
		/// equal.
		/// </summary>
		public int RepositoryID
		{
			get { return _RepositoryID; }
			set { _RepositoryID = value; }
		}

		public bool RepositoryIDIsNull
		{
			get { return _RepositoryID == int.MinValue; }
		}

		/// <summary>
		/// KAdd, KChange, Inquiry and Remove are ints whose only special value is int.MinValue. Any
		/// other number, including 0, reads as set.
		/// </summary>
		public int KAdd
		{
			get { return _KAdd; }
			set { _KAdd = value; }
		}

		public bool KAddIsNull
		{
			get { return _KAdd == int.MinValue; }
		}

		public int KChange
		{
			get { return _KChange; }
			set { _KChange = value; }
		}

		public bool KChangeIsNull
		{
			get { return _KChange == int.MinValue; }
		}

		public int Inquiry
		{
			get { return _Inquiry; }
			set { _Inquiry = value; }
		}

		public bool InquiryIsNull
		{
			get { return _Inquiry == int.MinValue; }
		}

		public int Remove
		{
			get { return _Remove; }
			set { _Remove = value; }
		}

		public bool RemoveIsNull
		{
			get { return _Remove == int.MinValue; }
		}

		/// <summary>
		/// Unset is int.MinValue; 0 counts as a real screen id.
		/// </summary>
		public int ScreenID
		{
			get { return _ScreenID; }
			set { _ScreenID = value; }
		}

		public bool ScreenIDIsNull
		{
			get { return _ScreenID == int.MinValue; }
		}

		/// <summary>
		/// Creator and modifier ids are int here, while Repository and TxtAttach keep the same
		/// names as long.
		/// </summary>
		public int CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}

		public bool CreatedPFIDIsNull
		{
			get { return _CreatedPFID == int.MinValue; }
		}

		/// <summary>
		/// DateTime.MinValue doubles as the unset marker, so a stored minimum date reads back as
		/// unset.
		/// </summary>
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}

		public bool CreatedDttmIsNull
		{
			get { return _CreatedDttm == DateTime.MinValue; }
		}

		public int ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}

		public bool ModifiedPFIDIsNull
		{
			get { return _ModifiedPFID == int.MinValue; }
		}

		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}

		public bool ModifiedDttmIsNull
		{
			get { return _ModifiedDttm == DateTime.MinValue; }
		}

		public int JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}

		public bool JurisIDIsNull
		{
			get { return _JurisID == int.MinValue; }
		}

		/// <summary>
		/// Only int.MinValue reads as unset; a VersionNo of 0 counts as a real version.
		/// </summary>
		public int VersionNo
		{
			get { return _VersionNo; }
			set { _VersionNo = value; }
		}

		public bool VersionNoIsNull
		{
			get { return _VersionNo == int.MinValue; }
		}

		#endregion
	}
}
