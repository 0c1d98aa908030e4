/*
 * Bundles the inputs for a search. Scalar filters are held in private fields, where MinValue or
 * null marks "not given", alongside two public string lists for zones and types. The IsNull
 * properties let the receiver tell a supplied filter from an absent one.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class BelriniaSearchWebParam
	{
		#region Fields

		private long _UnitID;

		private long _loginPfid;

		private int _JurisID;

		private string _sInsGroup;

		private DateTime _StartDttm;

		private DateTime _EndDttm;

		/// <summary>
		/// Created empty in the constructor, so callers can Add to it without a null check.
		/// </summary>
		public List<string> InsZones;

		public List<string> InsTypes;

		private short _InsDateType;
		#endregion


		#region Constructors

		public BelriniaSearchWebParam()
		{
			_UnitID = long.MinValue;
			_loginPfid = long.MinValue;
			_JurisID = int.MinValue;
			_sInsGroup = null;
			_StartDttm = DateTime.MinValue;
			_EndDttm = DateTime.MinValue;
			_InsDateType = Int16.MinValue;
			InsZones = new List<string>();
			InsTypes = new List<string>();
		}

		#endregion


		#region Public Properties


		public DateTime StartDttm
		{
			get { return _StartDttm; }
			set { _StartDttm = value; }
		}

		/// <summary>
		/// Both bounds start at DateTime.MinValue and are tested separately, so either one can be
		/// supplied without the other.
		/// </summary>
		public bool StartDttmIsNull
		{
			get { return _StartDttm == DateTime.MinValue; }
		}

		public DateTime EndDttm
		{
			get { return _EndDttm; }
			set { _EndDttm = value; }
		}

		public bool EndDttmIsNull
		{
			get { return _EndDttm == DateTime.MinValue; }
		}

		public long UnitID
		{
			get { return _UnitID; }
			set { _UnitID = value; }
		}

		public bool UnitIDIsNull
		{
			get { return _UnitID == long.MinValue; }
		}

		public long loginPfid
		{
			get { return _loginPfid; }
			set { _loginPfid = value; }
		}

		public bool loginPfidIsNull
		{
			get { return _loginPfid == long.MinValue; }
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

		public string InsGroup
		{
			get { return _sInsGroup; }
			set { _sInsGroup = value; }
		}

		public bool InsGroupIsNull
		{
			// A group of "" is treated as not given, the same as null.
			get { return _sInsGroup == null || (_sInsGroup == null || !(_sInsGroup.Length > 0)); }
		}
		/// <summary>
		/// Has no IsNull companion; an unset value is Int16.MinValue (-32768), which callers must
		/// compare against directly.
		/// </summary>
		public short InsDateType
		{
			get { return _InsDateType; }
			set { _InsDateType = value; }
		}
		#endregion
	}
}
