/*
 * Holds one lockbox record as plain get/set properties over private fields, and InsLockboxList
 * keeps these records in memory. The properties are independent of one another: no setter checks
 * its value or touches another field, so they can be set in any order. An unset value is the
 * sentinel the constructor puts in place, and assigning that sentinel later makes the matching
 * IsNull property true again.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Holds one lockbox record; unset values use MinValue or null, and each has an IsNull property
	/// that tests for it.
	/// </summary>
	public class InsLockbox
		{		
		#region Private Variables

		/// <summary>
		/// Unlike InsHood, whose cMode field is left at '\0', cMode here starts at 'C'.
		/// </summary>
		public char cMode='C';		

		private long _InsLockboxID;

		private long _RegID;

		private int _JurisID;

		private short _SeqNo;

		private string _LockBox;

		private long _CreatedPFID;

		private System.DateTime _CreatedDttm;

		private long _ModifiedPFID;

		private System.DateTime _ModifiedDttm;

		private string _Custom1;

		private string _Custom2;

		private short _IsDeviceDB;

		/// <summary>
		/// Manufacturer and ManufacturerDesc are separate fields; setting one never fills or clears
		/// the other.
		/// </summary>
		private string _Manufacturer;

		private string _ManufacturerDesc;

		/// <summary>
		/// LockBoxType and TypeDesc are likewise unlinked.
		/// </summary>
		private string _LockBoxType;

		private string _TypeDesc;

		private string _SerialNbr;

		private short _IsAlarmed;

		private System.DateTime _InstalledDttm;
		#endregion

		#region Constructors

		/// <summary>
		/// cMode is not touched here, so it keeps its 'C' initializer.
		/// </summary>
		public InsLockbox()
		{
				
			// Int64.MinValue marks the ID as not set, and InsLockboxIDIsNull tests for exactly
			// this value.
			_InsLockboxID = Int64.MinValue;
									
			_RegID = Int64.MinValue;
									
			_JurisID = Int32.MinValue;
									
			_SeqNo = System.Int16.MinValue;
									
			// Strings start at null, and an empty string assigned later also reads as null through
			// the matching IsNull property.
			_LockBox = null; 
									
			_CreatedPFID = Int64.MinValue;
									
			_CreatedDttm = System.DateTime.MinValue;
									
			_ModifiedPFID = Int64.MinValue;
									
			_ModifiedDttm = System.DateTime.MinValue;
									
			_Custom1 = null; 
									
			_Custom2 = null; 
			// IsDeviceDB and IsAlarmed are shorts with Int16.MinValue as "not set", so 0 reads as
			// a real value.
			_IsDeviceDB = System.Int16.MinValue;
			_Manufacturer = null; 
			_ManufacturerDesc = null; 
			_LockBoxType = null; 
			_TypeDesc = null; 
			_SerialNbr = null; 
			_IsAlarmed = System.Int16.MinValue;
			// DateTime.MinValue marks an unset install date for InstalledDttmIsNull.
			_InstalledDttm = System.DateTime.MinValue;

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// For example, setting IsDeviceDB to 0 makes IsDeviceDBIsNull false, and setting it to
		/// Int16.MinValue (-32768) makes it true again.
		/// </summary>
		public short IsDeviceDB
		{
			get{return _IsDeviceDB;}
			set{_IsDeviceDB=value;}
		}

		public bool IsDeviceDBIsNull
		{
			get{return (_IsDeviceDB==System.Int16.MinValue);}
		}
					
		/// <summary>
		/// The setter accepts any long, including Int64.MinValue, which turns InsLockboxIDIsNull
		/// back to true.
		/// </summary>
		public long InsLockboxID
		{
					get{return _InsLockboxID;}
					set{_InsLockboxID=value;}
					}


		public bool InsLockboxIDIsNull
				{
						get{return (_InsLockboxID==Int64.MinValue);}
						}
					
		
		public long RegID
		{
					get{return _RegID;}
					set{_RegID=value;}
					}


		public bool RegIDIsNull
				{
						get{return (_RegID==Int64.MinValue);}
						}
					
		
		/// <summary>
		/// JurisID is an int, so its sentinel is Int32.MinValue rather than the Int64.MinValue used
		/// by the long IDs.
		/// </summary>
		public int JurisID
		{
					get{return _JurisID;}
					set{_JurisID=value;}
					}


		public bool JurisIDIsNull
				{
						get{return (_JurisID==Int32.MinValue);}
						}
					
		
		/// <summary>
		/// Because -32768 means "not set", a stored SeqNo reads as a real value only from -32767 to
		/// 32767.
		/// </summary>
		public short SeqNo
		{
					get{return _SeqNo;}
					set{_SeqNo=value;}
					}


		public bool SeqNoIsNull
				{
						get{return (_SeqNo==System.Int16.MinValue);}
						}
					
		
		public string LockBox
		{
					get{return _LockBox;}
					set{_LockBox=value;}
					}


		public bool LockBoxIsNull
				{
						// Null and empty strings both count as null.
						get{return (_LockBox==null||(_LockBox==null || _LockBox.Length ==0));}
						}
					
		
		public long CreatedPFID
		{
					get{return _CreatedPFID;}
					set{_CreatedPFID=value;}
					}


		public bool CreatedPFIDIsNull
				{
						get{return (_CreatedPFID==Int64.MinValue);}
						}
					
		
		public System.DateTime CreatedDttm
		{
					get{return _CreatedDttm;}
					set{_CreatedDttm=value;}
					}


		/// <summary>
		/// DateTime equality compares ticks only, so DateTime.MinValue of any Kind makes this true.
		/// </summary>
		public bool CreatedDttmIsNull
				{
						get{return (_CreatedDttm==System.DateTime.MinValue);}
						}
					
		
		public long ModifiedPFID
		{
					get{return _ModifiedPFID;}
					set{_ModifiedPFID=value;}
					}


		public bool ModifiedPFIDIsNull
				{
						get{return (_ModifiedPFID==Int64.MinValue);}
						}
					
		
		public System.DateTime ModifiedDttm
		{
					get{return _ModifiedDttm;}
					set{_ModifiedDttm=value;}
					}


		public bool ModifiedDttmIsNull
				{
						get{return (_ModifiedDttm==System.DateTime.MinValue);}
						}
					
		
		public string Custom1
		{
					get{return _Custom1;}
					set{_Custom1=value;}
					}


		/// <summary>
		/// Only Length is checked, so a string of spaces counts as set.
		/// </summary>
		public bool Custom1IsNull
				{
						get{return (_Custom1==null||(_Custom1==null || _Custom1.Length ==0));}
						}
					
		
		public string Custom2
		{
					get{return _Custom2;}
					set{_Custom2=value;}
					}


		public bool Custom2IsNull
				{
						get{return (_Custom2==null||(_Custom2==null || _Custom2.Length ==0));}
						}
					

				
		public string Manufacturer
		{
			get{return _Manufacturer;}
			set{_Manufacturer=value;}
		}

		public bool ManufacturerIsNull
		{
			get{return (_Manufacturer==null||(_Manufacturer==null || _Manufacturer.Length ==0));}
		}

		public string ManufacturerDesc
		{
			get{return _ManufacturerDesc;}
			set{_ManufacturerDesc=value;}
		}

		public bool ManufacturerDescIsNull
		{
			get{return (_ManufacturerDesc==null||(_ManufacturerDesc==null || _ManufacturerDesc.Length ==0));}
		}

		public string LockBoxType
		{
			get{return _LockBoxType;}
			set{_LockBoxType=value;}
		}

		public bool LockBoxTypeIsNull
		{
			get{return (_LockBoxType==null||(_LockBoxType==null || _LockBoxType.Length ==0));}
		}

		public string TypeDesc
		{
			get{return _TypeDesc;}
			set{_TypeDesc=value;}
		}

		/// <summary>
		/// Any short other than Int16.MinValue counts as set; the setter does no range checking.
		/// </summary>
		public short IsAlarmed
		{
			get{return _IsAlarmed;}
			set{_IsAlarmed=value;}
		}

		public bool IsAlarmedIsNull
		{
			get{return (_IsAlarmed==System.Int16.MinValue);}
		}

		/// <summary>
		/// Pairs with the TypeDesc property above; it tests for null or an empty string, as the
		/// other string IsNull properties do.
		/// </summary>
		public bool TypeDescIsNull
		{
			get{return (_TypeDesc==null||(_TypeDesc==null || _TypeDesc.Length ==0));}
		}

		public string SerialNbr
		{
			get{return _SerialNbr;}
			set{_SerialNbr=value;}
		}

		public bool SerialNbrIsNull
		{
			get{return (_SerialNbr==null||(_SerialNbr==null || _SerialNbr.Length ==0));}
		}

		public System.DateTime InstalledDttm
		{
			get{return _InstalledDttm;}
			set{_InstalledDttm=value;}
		}

		/// <summary>
		/// Any date other than DateTime.MinValue, even one tick later, counts as a set install
		/// date.
		/// </summary>
		public bool InstalledDttmIsNull
		{
			get{return (_InstalledDttm==System.DateTime.MinValue);}
		}

		#endregion

					}

}
