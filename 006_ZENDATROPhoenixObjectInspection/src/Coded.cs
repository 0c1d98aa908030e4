/*
 * Holds one code row as plain get/set fields that do no checking. A new instance reads as empty,
 * with both long ids at Int64.MinValue and every string null.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table Coded
	/// </summary>
	public class Coded
	{
		#region Private Variables
		private long _CodeID;
		private string _CodeValue;
		private long _CreatedPFID;
		private string _Custom1;
		private string _Custom2;
		private string _Description;
		private string _Miscellaneous;
		#endregion

		#region Constructors
		/// <summary>
		/// MinValue marks a missing number, so an id really stored as Int64.MinValue cannot be told
		/// apart from no id.
		/// </summary>
		public Coded()
		{
			_CodeID = Int64.MinValue;
			_CodeValue = null;
			_CreatedPFID = Int64.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_Description = null;
			_Miscellaneous = null;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// CodeID and CreatedPFID have no emptiness check; callers compare them with Int64.MinValue
		/// themselves.
		/// </summary>
		public long CodeID
		{
			get{return _CodeID;}
			set{_CodeID=value;}
		}

		public string CodeValue
		{
			get{return _CodeValue;}
			set{_CodeValue=value;}
		}

		public bool CodeValueIsNull
		{
			// The null test runs first, so Length is never read on null; "" counts as missing but
			// " " does not.
			get{return (_CodeValue==null||_CodeValue.Length==0);}
		}

		public long CreatedPFID
		{
			get{return _CreatedPFID;}
			set{_CreatedPFID=value;}
		}

		public string Custom1
		{
			get{return _Custom1;}
			set{_Custom1=value;}
		}

		public string Custom2
		{
			get{return _Custom2;}
			set{_Custom2=value;}
		}

		public string Description
		{
			get{return _Description;}
			set{_Description=value;}
		}

		public string Miscellaneous
		{
			get{return _Miscellaneous;}
			set{_Miscellaneous=value;}
		}
		#endregion
	}
}
