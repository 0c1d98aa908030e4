/*
 * Holds one InsViolCode row as private fields behind get/set properties, each paired with a
 * read-only IsNull property except the public field IsChildAvailable. Numeric, decimal and date
 * fields use their type's MinValue to mean "no value". Strings use null, and an empty string also
 * counts as missing. The constructor writes each marker, so a fresh object reports every IsNull as
 * true. Nothing here validates input or relates one field to another; ParentID, Level and SeqNo
 * are plain stored values.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	#region class InsViolCode
	
	public class InsViolCode
	{
		///<Summary>
		///This class represents records of the InsViolCode table. 
		///</Summary>
		
		
		/// <summary>
		/// This class represents records of the InsViolCode table. 
		/// </summary>
		public InsViolCode()
		{
			_ViolCodeID = Int64.MinValue;
			_JurisID= Int32.MinValue; 
			_ViolCode= null; 
			_Descr= null; 
			// IsActive, IsDaily and IsHydrant are shorts, not bools, so besides the values callers
			// store they carry an extra state, Int16.MinValue, meaning unset.
			_IsActive= Int16.MinValue; 
			_InActiveDttm= DateTime.MinValue; 
			_CreatedPFID= Int64.MinValue; 
			_CreatedDttm= DateTime.MinValue; 
			_ModifiedPFID= Int64.MinValue; 
			_ModifiedDttm= DateTime.MinValue; 
			_Custom1= null; 
			// Decimal.MinValue is -79228162514264337593543950335. Arithmetic on an unset amount
			// without first checking PenaltyAmtIsNull uses that value, and subtracting anything
			// positive from it throws OverflowException.
			_PenaltyAmt= Decimal.MinValue; 
			_AddPenaltyAmt= Decimal.MinValue; 
			_IsDaily= Int16.MinValue; 
			_AbateDays= Int16.MinValue; 
			_IsHydrant= Int16.MinValue; 
			_State= null; 
			_SectionCode= null; 
			_SectionDescr= null; 
			_ActRequired= null; 
			_NoticeTxt= null; 
			_Priority= null; 
			_Article= null; 
			_Division= null; 
			_PageNo= Int16.MinValue; 
			_Custom2= null; 
			_Custom3= null; 
			_CodeDescription= null; 
			_CodeValue= null; 
			_SeqNo= Int16.MinValue; 
			_ParentID= Int64.MinValue; 
			_Level= Int16.MinValue; 
		  
	    }
		
		private Int64 _ViolCodeID;
		private int _JurisID;
		private string _ViolCode;
		private string _Descr;
		private short _IsActive;
		private DateTime _InActiveDttm;
		private Int64 _CreatedPFID;
		private DateTime _CreatedDttm;
		private Int64 _ModifiedPFID;
		private DateTime _ModifiedDttm;
		private string _Custom1;
		private decimal _PenaltyAmt;
		private decimal _AddPenaltyAmt;
		private short _IsDaily;
		private short _AbateDays;
		private short _IsHydrant;
		private string _State;
		private string _SectionCode;
		private string _SectionDescr;
		private string _ActRequired;
		private string _NoticeTxt;
		private string _Priority;
		private string _Article;
		private string _Division;
		private short _PageNo;
		private short _Level;
		private long _ParentID;
		private short _SeqNo;
		private string _CodeValue;
		private string _CodeDescription;
		private string _Custom2;
		private string _Custom3;
		/// <summary>
		/// Public field with no constructor line and no IsNull partner, so it starts at false and
		/// has no unset state. Nothing in this class assigns it.
		/// </summary>
		public bool IsChildAvailable;
		
		public Int64 ViolCodeID 
		{
		    get { return _ViolCodeID; }
			set { _ViolCodeID = value; }
		}
		
		public bool ViolCodeIDIsNull 
		{
			 // True only for exactly Int64.MinValue; zero or negative ids such as -1 read as
			 // present.
			 get { return (_ViolCodeID == Int64.MinValue) ;}
		}
		
		public Int64 ParentID 
		{
		    get { return _ParentID; }
			set { _ParentID = value; }
		}
		
		public bool ParentIDIsNull 
		{
			 get { return (_ParentID == Int64.MinValue) ;}
		}
		
		/// <summary>
		/// Level and SeqNo are shorts with the Int16.MinValue marker. Nothing here ties Level to
		/// ParentID or orders records by SeqNo.
		/// </summary>
		public short SeqNo 
		{
		    get { return _SeqNo; }
			set { _SeqNo = value; }
		}
		
		public bool SeqNoIsNull 
		{
			 get { return (_SeqNo == Int16.MinValue) ;}
		}
		
		public short Level 
		{
		    get { return _Level; }
			set { _Level = value; }
		}
		
		public bool LevelIsNull 
		{
			 get { return (_Level == Int16.MinValue) ;}
		}
		
		public int JurisID 
		{
		    get { return _JurisID; }
			set { _JurisID = value; }
		}
		
		public bool JurisIDIsNull 
		{
			 get { return (_JurisID == Int32.MinValue) ;}
		}
		
		public string ViolCode 
		{
		    get { return _ViolCode; }
			set { _ViolCode = value; }
		}
		
		public bool ViolCodeIsNull 
		{
			 // Treats null and "" alike. A value made only of spaces, such as " ", has Length 1
			 // and reads as present.
			 get { return (_ViolCode == null || (_ViolCode!=null && _ViolCode.Length==0));}
		}
		
		public string Descr 
		{
		    get { return _Descr; }
			set { _Descr = value; }
		}
		
		public bool DescrIsNull 
		{
			 get { return (_Descr == null || (_Descr!=null && _Descr.Length==0));}
		}
		
		public short IsActive 
		{
		    get { return _IsActive; }
			set { _IsActive = value; }
		}
		
		public bool IsActiveIsNull 
		{
			 get { return (_IsActive == Int16.MinValue) ;}
		}
		
		public DateTime InActiveDttm 
		{
		    get { return _InActiveDttm; }
			set { _InActiveDttm = value; }
		}
		
		public bool InActiveDttmIsNull 
		{
			 // DateTime equality compares ticks only, so the earliest DateTime reads as missing
			 // whatever its Kind.
			 get { return (_InActiveDttm == DateTime.MinValue) ;}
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
		
		public decimal PenaltyAmt 
		{
		    get { return _PenaltyAmt; }
			set { _PenaltyAmt = value; }
		}
		
		public bool PenaltyAmtIsNull 
		{
			 // An amount of 0 is a real value here and reads as present; only Decimal.MinValue
			 // counts as unset.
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
		
		public short IsDaily 
		{
		    get { return _IsDaily; }
			set { _IsDaily = value; }
		}
		
		public bool IsDailyIsNull 
		{
			 get { return (_IsDaily == Int16.MinValue) ;}
		}
		
		public short AbateDays 
		{
		    get { return _AbateDays; }
			set { _AbateDays = value; }
		}
		
		public bool AbateDaysIsNull 
		{
			 // AbateDays spans -32768 to 32767, but -32768 is taken by the marker, so only -32767
			 // upward can be stored as a real count.
			 get { return (_AbateDays == Int16.MinValue) ;}
		}
		
		public short IsHydrant 
		{
		    get { return _IsHydrant; }
			set { _IsHydrant = value; }
		}
		
		public bool IsHydrantIsNull 
		{
			 get { return (_IsHydrant == Int16.MinValue) ;}
		}
		
		public string State 
		{
		    get { return _State; }
			set { _State = value; }
		}
		
		public bool StateIsNull 
		{
			 get { return (_State == null || (_State!=null && _State.Length==0));}
		}
		
		public string SectionCode 
		{
		    get { return _SectionCode; }
			set { _SectionCode = value; }
		}
		
		public bool SectionCodeIsNull 
		{
			 get { return (_SectionCode == null || (_SectionCode!=null && _SectionCode.Length==0));}
		}
		
		public string SectionDescr 
		{
		    get { return _SectionDescr; }
			set { _SectionDescr = value; }
		}
		
		public bool SectionDescrIsNull 
		{
			 get { return (_SectionDescr == null || (_SectionDescr!=null && _SectionDescr.Length==0));}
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
		
		public string NoticeTxt 
		{
		    get { return _NoticeTxt; }
			set { _NoticeTxt = value; }
		}
		
		public bool NoticeTxtIsNull 
		{
			 get { return (_NoticeTxt == null || (_NoticeTxt!=null && _NoticeTxt.Length==0));}
		}
		
		public string Priority 
		{
		    get { return _Priority; }
			set { _Priority = value; }
		}
		
		public bool PriorityIsNull 
		{
			 get { return (_Priority == null || (_Priority!=null && _Priority.Length==0));}
		}
		
		public string Article 
		{
		    get { return _Article; }
			set { _Article = value; }
		}
		
		public bool ArticleIsNull 
		{
			 get { return (_Article == null || (_Article!=null && _Article.Length==0));}
		}
		
		public string Division 
		{
		    get { return _Division; }
			set { _Division = value; }
		}
		
		public bool DivisionIsNull 
		{
			 get { return (_Division == null || (_Division!=null && _Division.Length==0));}
		}
		
		public short PageNo 
		{
		    get { return _PageNo; }
			set { _PageNo = value; }
		}
		
		public bool PageNoIsNull 
		{
			 get { return (_PageNo == Int16.MinValue) ;}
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
		
		public string Custom3 
		{
		    get { return _Custom3; }
			set { _Custom3 = value; }
		}
		
		public bool Custom3IsNull 
		{
			 get { return (_Custom3 == null || (_Custom3!=null && _Custom3.Length==0));}
		}
		
		public string CodeDescription 
		{
		    get { return _CodeDescription; }
			set { _CodeDescription = value; }
		}
		
		public bool CodeDescriptionIsNull 
		{
			 get { return (_CodeDescription == null || (_CodeDescription!=null && _CodeDescription.Length==0));}
		}
		
		public string CodeValue 
		{
		    get { return _CodeValue; }
			set { _CodeValue = value; }
		}
		
		public bool CodeValueIsNull 
		{
			 // CodeValue and CodeDescription use the same null-or-empty rule but are independent,
			 // so one can read as missing while the other holds text.
			 get { return (_CodeValue == null || (_CodeValue!=null && _CodeValue.Length==0));}
		}
	}
	
	#endregion
}
