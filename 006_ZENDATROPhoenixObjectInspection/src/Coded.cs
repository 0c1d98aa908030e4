using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Table Coded
	/// </summary>
	public class Coded
	{
		#region Private Variables
		private string _Description;
		#endregion

		#region Constructors
		public Coded()
		{
			_Description = null;
		}
		#endregion

		#region Public Properties
		public string Description
		{
			get{return _Description;}
			set{_Description=value;}
		}
		#endregion
	}
}
