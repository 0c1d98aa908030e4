/*
 * Holds one InsViolHist row as private fields behind get/set properties, each paired with a
 * read-only IsNull property. As in InsMore and InsViolCode, numbers, decimals and dates use their
 * type's MinValue as "no value". Strings use null, and an empty string also counts as missing. The
 * constructor assigns every marker, including IsDeviceDB, InsDueID and InsSysType. Unlike those
 * two classes it has no Modified fields, and setters store values as given, with no range or
 * cross-field checks.
 */
using System;


namespace ZENDATRO.Phoenix.Object.Inspection
{
	#region class InsViolHist
	
	public class InsViolHist
	{
		///<Summary>
		///This class represents records of the InsViolHist table. 
		///</Summary>
		
		
		/// <summary>
		/// This class represents records of the InsViolHist table. 
		/// </summary>
		public InsViolHist()
		{
			_ViolHistID= Int64.MinValue; 
			_ViolationID= Int64.MinValue; 
			_JurisID= Int32.MinValue; 
			_SeqNo= Int16.MinValue; 
			_ViolSeqNo= Int16.MinValue; 
			_InsNo= Int64.MinValue; 
			_InsType= null; 
			_RefID= Int64.MinValue; 
			_ViolLocation= null; 
			_Floor= null; 
			_ViolSectID= Int64.MinValue; 
			_ActRequired= null; 
			// IsAbated is a short with Int16.MinValue as its unset state. AbateDttm is set
			// separately, and nothing here keeps the two in step.
			_IsAbated= Int16.MinValue; 
			_AbateDttm= DateTime.MinValue; 
			_PenaltyAmt= Decimal.MinValue; 
			_AddPenaltyAmt= Decimal.MinValue; 
			_Reason= null; 
			_InsPFID= Int64.MinValue; 
			_InsDttm= DateTime.MinValue; 
			_CreatedPFID= Int64.MinValue; 
			_CreatedDttm= DateTime.MinValue; 
			_Custom1= null; 
			_Custom2= null; 
			_InsDueID= Int64.MinValue; 
			// InsSysType is an Int32 while the id fields around it are Int64, so each IsNull test
			// must compare against its own type's MinValue.
			_InsSysType= Int32.MinValue; 
			_IsDeviceDB= Int16.MinValue; 
			
		}
		
		private Int64 _ViolHistID;
		private Int64 _ViolationID;
		private int _JurisID;
		private short _SeqNo;
		/// <summary>
		/// ViolSeqNo is set to Int16.MinValue in the constructor, so ViolSeqNoIsNull reads true
		/// on a new record.
		/// </summary>
		private short _ViolSeqNo;
		private Int64 _InsNo;
		private string _InsType;
		private Int64 _RefID;
		private string _ViolLocation;
		private string _Floor;
		private Int64 _ViolSectID;
		private string _ActRequired;
		private short _IsAbated;
		private DateTime _AbateDttm;
		private decimal _PenaltyAmt;
		private decimal _AddPenaltyAmt;
		private string _Reason;
		private Int64 _InsPFID;
		private DateTime _InsDttm;
		private Int64 _CreatedPFID;
		private DateTime _CreatedDttm;
		private string _Custom1;
		private string _Custom2;
		private Int64 _InsDueID;
		private Int32 _InsSysType;
		private short _IsDeviceDB;
		
		/// <summary>
		/// Uses the same short marker as the other flags, so a new record reads IsDeviceDBIsNull as
		/// true until a value is set.
		/// </summary>
		public short IsDeviceDB
		{
		    get { return _IsDeviceDB; }
			set { _IsDeviceDB = value; }
		}
		
		public bool IsDeviceDBIsNull 
		{
			 get { return (_IsDeviceDB == Int16.MinValue) ;}
		}
		public Int64 ViolHistID 
		{
		    get { return _ViolHistID; }
			set { _ViolHistID = value; }
		}
		
		public bool ViolHistIDIsNull 
		{
			 get { return (_ViolHistID == Int64.MinValue) ;}
		}
		
		public Int64 ViolationID 
		{
		    get { return _ViolationID; }
			set { _ViolationID = value; }
		}
		
		public bool ViolationIDIsNull 
		{
			 get { return (_ViolationID == Int64.MinValue) ;}
		}
		
		/// <summary>
		/// JurisID is declared int, the same type as Int32, so Int32.MinValue is its marker both in
		/// the constructor and in JurisIDIsNull.
		/// </summary>
		public int JurisID 
		{
		    get { return _JurisID; }
			set { _JurisID = value; }
		}
		public short ViolSeqNo 
		{
		    get { return _ViolSeqNo; }
			set { _ViolSeqNo = value; }
		}
		
		public bool ViolSeqNoIsNull 
		{
			 // For a freshly built record this is true, because the field starts at the
			 // sentinel.
			 get { return (_ViolSeqNo == Int16.MinValue) ;}
		}
		public bool JurisIDIsNull 
		{
			 get { return (_JurisID == Int32.MinValue) ;}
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
		
		public Int64 InsNo 
		{
		    get { return _InsNo; }
			set { _InsNo = value; }
		}
		
		public bool InsNoIsNull 
		{
			 get { return (_InsNo == Int64.MinValue) ;}
		}
		
		public string InsType 
		{
		    get { return _InsType; }
			set { _InsType = value; }
		}
		
		public bool InsTypeIsNull 
		{
			 // Null and "" both read as missing, while the getter still returns whichever of the
			 // two was stored. Callers that need the text should test this first.
			 get { return (_InsType == null || (_InsType!=null && _InsType.Length==0));}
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
		
		public string ViolLocation 
		{
		    get { return _ViolLocation; }
			set { _ViolLocation = value; }
		}
		
		public bool ViolLocationIsNull 
		{
			 get { return (_ViolLocation == null || (_ViolLocation!=null && _ViolLocation.Length==0));}
		}
		
		public string Floor 
		{
		    get { return _Floor; }
			set { _Floor = value; }
		}
		
		public bool FloorIsNull 
		{
			 get { return (_Floor == null || (_Floor!=null && _Floor.Length==0));}
		}
		
		public Int64 ViolSectID 
		{
		    get { return _ViolSectID; }
			set { _ViolSectID = value; }
		}
		
		public bool ViolSectIDIsNull 
		{
			 get { return (_ViolSectID == Int64.MinValue) ;}
		}
		
		public string ActRequired 
		{
		    get { return _ActRequired; }
			set { _ActRequired = value; }
		}
		
		public bool ActRequiredIsNull 
		{
			 get { return (_ActRequired == null || (_ActRequired!=null && _ActRequired.Length==0));}
		}
		
		public short IsAbated 
		{
		    get { return _IsAbated; }
			set { _IsAbated = value; }
		}
		
		public bool IsAbatedIsNull 
		{
			 get { return (_IsAbated == Int16.MinValue) ;}
		}
		
		public DateTime AbateDttm 
		{
		    get { return _AbateDttm; }
			set { _AbateDttm = value; }
		}
		
		public bool AbateDttmIsNull 
		{
			 get { return (_AbateDttm == DateTime.MinValue) ;}
		}
		
		public decimal PenaltyAmt 
		{
		    get { return _PenaltyAmt; }
			set { _PenaltyAmt = value; }
		}
		
		public bool PenaltyAmtIsNull 
		{
			 // Unset amounts hold Decimal.MinValue. Summing PenaltyAmt and AddPenaltyAmt without
			 // checking both flags yields a huge negative total, or an OverflowException if the
			 // other amount is also negative.
			 get { return (_PenaltyAmt == Decimal.MinValue) ;}
		}
		
		public decimal AddPenaltyAmt 
		{
		    get { return _AddPenaltyAmt; }
			set { _AddPenaltyAmt = value; }
		}
		
		public bool AddPenaltyAmtIsNull 
		{
			 get { return (_AddPenaltyAmt == Decimal.MinValue) ;}
		}
		
		public string Reason 
		{
		    get { return _Reason; }
			set { _Reason = value; }
		}
		
		public bool ReasonIsNull 
		{
			 get { return (_Reason == null || (_Reason!=null && _Reason.Length==0));}
		}
		
		public Int64 InsPFID 
		{
		    get { return _InsPFID; }
			set { _InsPFID = value; }
		}
		
		public bool InsPFIDIsNull 
		{
			 get { return (_InsPFID == Int64.MinValue) ;}
		}
		
		public DateTime InsDttm 
		{
		    get { return _InsDttm; }
			set { _InsDttm = value; }
		}
		
		public bool InsDttmIsNull 
		{
			 // Equality compares ticks only, so the earliest DateTime reads as missing whatever
			 // its Kind.
			 get { return (_InsDttm == DateTime.MinValue) ;}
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
			 get { return (_CreatedDttm == DateTime.MinValue) ;}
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
		
		public Int64 InsDueID 
		{
		    get { return _InsDueID; }
			set { _InsDueID = value; }
		}
		
		public bool InsDueIDIsNull 
		{
			 // Only Int64.MinValue counts as unset; 0 is treated as a real InsDueID.
			 get { return (_InsDueID == Int64.MinValue) ;}
		}
		
		public Int32 InsSysType 
		{
		    get { return _InsSysType; }
			set { _InsSysType = value; }
		}
		
		/// <summary>
		/// Zero is a stored value here, not an unset one; only -2147483648 makes this true.
		/// </summary>
		public bool InsSysTypeIsNull 
		{
			 get { return (_InsSysType == Int32.MinValue) ;}
		}
	}
	
	#endregion
}
