/*
 * Holds one InsMore row in memory as private fields behind get/set properties, each paired with a
 * read-only IsNull property. Numeric and date fields use their type's MinValue to mean "no value".
 * String fields use null, and an empty string also counts as missing. The constructor writes every
 * marker, so a new object reports each IsNull property as true until values are assigned. Setters
 * store whatever they are given, with no range or cross-field checks.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	#region class InsMore

	public class InsMore
	{
		///<Summary>
		///This class represents records of the InsMore table. 
		///</Summary>
		
		
		public InsMore()
		{
			_InsMoreID= Int64.MinValue; 
			_RefID= Int64.MinValue; 
			_JurisID= Int32.MinValue; 
			_TransType= null; 
			_FormType= null; 
			_SeqNo= Int16.MinValue; 
			_CodeID= Int32.MinValue; 
			_CodeValue= null; 
			_RefMoreID= Int64.MinValue; 
			_CreatedPFID= Int64.MinValue; 
			_CreatedDttm= DateTime.MinValue; 
			_ModifiedPFID= Int64.MinValue; 
			_ModifiedDttm= DateTime.MinValue; 
			_Custom1= null; 
			_Custom2= null;
			// IsDeviceDB is a short, so its marker is Int16.MinValue (-32768), not zero.
			_IsDeviceDB = Int16.MinValue;
		    
		}
		
		private Int64 _InsMoreID;
		private Int64 _RefID;
		private Int32 _JurisID;
		private string _TransType;
		private string _FormType;
		private short _SeqNo;
		private Int32 _CodeID;
		private string _CodeValue;
		private Int64 _RefMoreID;
		private Int64 _CreatedPFID;
		private DateTime _CreatedDttm;
		private Int64 _ModifiedPFID;
		private DateTime _ModifiedDttm;
		private string _Custom1;
		private string _Custom2;
		private short _IsDeviceDB;
		public Int64 InsMoreID 
		{
		    get { return _InsMoreID; }
			set { _InsMoreID = value; }
		}
		
		public bool InsMoreIDIsNull 
		{
			 // A stored value equal to Int64.MinValue (-9223372036854775808) cannot be told apart
			 // from an unset one, so that number can never be kept as a real id.
			 get { return (_InsMoreID == Int64.MinValue) ;}
		}
		
		public Int64 RefID 
		{
		    get { return _RefID; }
			set { _RefID = value; }
		}
		
		public bool RefIDIsNull 
		{
			 get { return (_RefID == Int64.MinValue) ;}
		}
		
		public Int32 JurisID 
		{
		    get { return _JurisID; }
			set { _JurisID = value; }
		}

        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }

        public bool IsDeviceDBIsNull
        {
            get { return (_IsDeviceDB == Int16.MinValue); }
        }
		public bool JurisIDIsNull 
		{
			 get { return (_JurisID == Int32.MinValue) ;}
		}
		
		public string TransType 
		{
		    get { return _TransType; }
			set { _TransType = value; }
		}
		
		public bool TransTypeIsNull 
		{
			 // True for both null and "", so assigning "" makes TransType read as missing even
			 // though the getter returns "" rather than null.
			 get { return (_TransType == null || (_TransType!=null && _TransType.Length==0));}
		}
		
		public string FormType 
		{
		    get { return _FormType; }
			set { _FormType = value; }
		}
		
		public bool FormTypeIsNull 
		{
			 get { return (_FormType == null || (_FormType!=null && _FormType.Length==0));}
		}
		
		public short SeqNo 
		{
		    get { return _SeqNo; }
			set { _SeqNo = value; }
		}
		
		public bool SeqNoIsNull 
		{
			 get { return (_SeqNo == Int16.MinValue) ;}
		}
		
		public Int32 CodeID 
		{
		    get { return _CodeID; }
			set { _CodeID = value; }
		}
		
		public bool CodeIDIsNull 
		{
			 get { return (_CodeID == Int32.MinValue) ;}
		}
		
		public string CodeValue 
		{
		    get { return _CodeValue; }
			set { _CodeValue = value; }
		}
		
		public bool CodeValueIsNull 
		{
			 get { return (_CodeValue == null || (_CodeValue!=null && _CodeValue.Length==0));}
		}
		
		public Int64 RefMoreID 
		{
		    get { return _RefMoreID; }
			set { _RefMoreID = value; }
		}
		
		public bool RefMoreIDIsNull 
		{
			 get { return (_RefMoreID == Int64.MinValue) ;}
		}
		
		public Int64 CreatedPFID 
		{
		    get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}
		
		public bool CreatedPFIDIsNull 
		{
			 get { return (_CreatedPFID == Int64.MinValue) ;}
		}
		
		public DateTime CreatedDttm 
		{
		    get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}
		
		public bool CreatedDttmIsNull 
		{
			 // Compares with DateTime.MinValue, which equals default(DateTime), so a date left at
			 // the struct default anywhere also reads as missing here.
			 get { return (_CreatedDttm == DateTime.MinValue) ;}
		}
		
		public Int64 ModifiedPFID 
		{
		    get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}
		
		public bool ModifiedPFIDIsNull 
		{
			 get { return (_ModifiedPFID == Int64.MinValue) ;}
		}
		
		public DateTime ModifiedDttm 
		{
		    get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}
		
		public bool ModifiedDttmIsNull 
		{
			 get { return (_ModifiedDttm == DateTime.MinValue) ;}
		}
		
		public string Custom1 
		{
		    get { return _Custom1; }
			set { _Custom1 = value; }
		}
		
		public bool Custom1IsNull 
		{
			 get { return (_Custom1 == null || (_Custom1!=null && _Custom1.Length==0));}
		}
		
		public string Custom2 
		{
		    get { return _Custom2; }
			set { _Custom2 = value; }
		}
		
		public bool Custom2IsNull 
		{
			 get { return (_Custom2 == null || (_Custom2!=null && _Custom2.Length==0));}
		}
	}
	
	#endregion
}
