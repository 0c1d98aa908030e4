using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Stores information about a row in the NAMEVEN table.
	/// </summary>
	public class NameVendor
	{
		#region Private instance variables

		/// <summary>
		/// Every field starts at its type's minimum value, or null for strings, and that value is
		/// the "unset" marker the IsNull properties test for.
		/// </summary>
		long _NameVendorID;
		long _NameID;
		int _JurisID;
		string _VendorType;
		long _CreatedPFID;
		DateTime _CreatedDttm;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the NameVendor class.
		/// </summary>
		public NameVendor()
		{
			// A stored ID of long.MinValue can never be told apart from "unset", so callers must
			// not use it as a real key.
			_NameVendorID = long.MinValue;
			_NameID = long.MinValue;
			_JurisID = int.MinValue;
			// Strings use null as the unset marker, but VendorTypeIsNull also treats an empty
			// string as unset.
			_VendorType = null;
			_CreatedPFID = long.MinValue;
			// DateTime.MinValue is also default(DateTime), so a date that was never assigned reads
			// as unset either way.
			_CreatedDttm = DateTime.MinValue;
		}

		#endregion
		#region Public properties

		/// <summary>
		/// Gets or sets the NameVendorID.
		/// </summary>
		public long NameVendorID
		{
			get { return _NameVendorID; }
			set { _NameVendorID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the NameVendorID is Null.
		/// </summary>
		public bool NameVendorIDIsNull
		{
			// This is true only for the exact sentinel; zero and negative IDs count as set.
			get { return (_NameVendorID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the NameID.
		/// </summary>
		public long NameID
		{
			get { return _NameID; }
			set { _NameID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the NameID is Null.
		/// </summary>
		public bool NameIDIsNull
		{
			get { return (_NameID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the JurisID.
		/// </summary>
		public int JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the JurisID is Null.
		/// </summary>
		public bool JurisIDIsNull
		{
			// The int sentinel is int.MinValue, which is not the same number as the long sentinel
			// used by the ID fields.
			get { return (_JurisID == int.MinValue); }
		}

		/// <summary>
		/// Gets or sets the VendorType.
		/// </summary>
		public string VendorType
		{
			get { return _VendorType; }
			set { _VendorType = value; }
		}

		/// <summary>
		/// Gets a value indicating if the VendorType is Null.
		/// </summary>
		public bool VendorTypeIsNull
		{
			// This is true for null or an empty string. A string of only spaces has a length above
			// zero, so it counts as set.
			get { return ((_VendorType == null) || ((_VendorType == null) || (!(_VendorType.Length > 0)))); }
		}

		/// <summary>
		/// Gets or sets the CreatedPFID.
		/// </summary>
		public long CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}

		/// <summary>
		/// Gets a value indicating if the CreatedPFID is Null.
		/// </summary>
		public bool CreatedPFIDIsNull
		{
			get { return (_CreatedPFID == long.MinValue); }
		}

		/// <summary>
		/// Gets or sets the CreatedDttm.
		/// </summary>
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}

		/// <summary>
		/// Gets a value indicating if the CreatedDttm is Null.
		/// </summary>
		public bool CreatedDttmIsNull
		{
			// This compares the whole value, so any date other than DateTime.MinValue counts as
			// set, even one on the same day.
			get { return (_CreatedDttm == DateTime.MinValue); }
		}

		/// <summary>
		/// These two public fields have no unset marker or IsNull check. They stay null until a
		/// caller assigns them.
		/// </summary>
		public string BusinessID;
		public string FullName;

		#endregion
	}
}
