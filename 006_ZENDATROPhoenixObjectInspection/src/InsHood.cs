/*
 * Holds one hood record's values in memory as plain fields behind get/set properties, with no
 * logic beyond storing and reading them. Value types cannot be null, so the constructor puts a
 * sentinel in every private field: the type's MinValue for numbers and dates, and null for
 * strings. Each paired IsNull property reports whether that sentinel is still there, and the
 * string checks also count an empty string as unset. The class shares no state with other code and
 * needs no order of calls: any property can be set or read at any time.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class InsHood
		{		
		#region Private Variables
					
		/// <summary>
		/// Private fields start at the sentinel the constructor assigns, not at the language
		/// default. A reader should use the matching IsNull property rather than compare with zero.
		/// </summary>
		private long _HoodID;

		private long _RegID;

		private int _JurisID;

		private short _SeqNo;

		private string _HoodType;

		/// <summary>
		/// DateTime fields use DateTime.MinValue as their unset mark, so a stored DateTime.MinValue
		/// cannot be told apart from no value.
		/// </summary>
		private System.DateTime _TestDttm;

		private string _HoodLocation;

		private long _CompanyID;

		private string _Comments;

		private long _CreatedPFID;

		private System.DateTime _CreatedDttm;

		private long _ModifiedPFID;

		private System.DateTime _ModifiedDttm;

		private string _Custom1;

		private string _Custom2;

		/// <summary>
		/// cMode is not set in the constructor, so it holds '\0' until assigned, and it has no
		/// IsNull companion.
		/// </summary>
		public char cMode;

		private string _TypeDescr;

		private string _CompanyDescr;

		private System.DateTime _LastInsDttm;

		private System.DateTime _NextInsDttm;

		/// <summary>
		/// These short fields use -32768 as unset, not 0, so a zero read here is a real stored
		/// value.
		/// </summary>
		private short _IsInsReq;

		private short _IsDeleted;

		private string _InsCycle;

		private short _BaseMonth;

		private string _OtherMonth;

		private string _InsCycleDesc;

		private short _IsDeviceDB;		

		/// <summary>
		/// BaseMonthDesc and CompanyCodeDesc are public fields outside the sentinel scheme. They
		/// stay null until assigned and have no IsNull property.
		/// </summary>
		public string BaseMonthDesc;

		public string CompanyCodeDesc;

		private short _IsTestRecords;
		#endregion

		#region Constructors

		/// <summary>
		/// Assigns every private field its sentinel, so every IsNull property on a fresh object
		/// returns true until a setter stores a different value.
		/// </summary>
		public InsHood()
		{
				
			_HoodID = Int64.MinValue;
									
			_RegID = Int64.MinValue;
									
			_JurisID = Int32.MinValue;
									
			_SeqNo = System.Int16.MinValue;
									
			// Strings are set to null explicitly, and their IsNull checks treat null and "" alike.
			_HoodType = null; 
									
			_TestDttm = System.DateTime.MinValue;
									
			_HoodLocation = null; 
									
			_CompanyID = Int64.MinValue;
									
			_Comments = null; 
									
			_CreatedPFID = Int64.MinValue;
									
			_CreatedDttm = System.DateTime.MinValue;
									
			_ModifiedPFID = Int64.MinValue;
									
			_ModifiedDttm = System.DateTime.MinValue;
									
			_Custom1 = null; 
									
			_Custom2 = null; 
			_TypeDescr = null; 
			_CompanyDescr = null; 
			_LastInsDttm = System.DateTime.MinValue;
			_NextInsDttm = System.DateTime.MinValue;
			_IsInsReq = System.Int16.MinValue;
			_IsDeleted = System.Int16.MinValue;
			_InsCycle = null;
			_BaseMonth = System.Int16.MinValue;
			_OtherMonth = null;
			_InsCycleDesc = null;
			_IsDeviceDB = System.Int16.MinValue;
			_IsTestRecords = System.Int16.MinValue;

			}

	/// <summary>
	/// Get Set Property of Inspection Cycle Descr
	/// </summary>
	public String InsCycleDesc
	{
		get{return _InsCycleDesc;}
		set{_InsCycleDesc=value;}
	}
	public bool InsCycleDescIsNull
	{
					// True for null or a zero-length string. " " has Length 1, so a string of
					// spaces counts as set.
					get{return (_InsCycleDesc==null||(_InsCycleDesc==null||_InsCycleDesc.Length==0));}
						}
					
		#endregion

		#region Public Properties

		public long HoodID
		{
					get{return _HoodID;}
					// Setters store any value unchecked. Assigning Int64.MinValue here makes
					// HoodIDIsNull read true again.
					set{_HoodID=value;}
					}


		public bool HoodIDIsNull
				{
						// Compares with the value the constructor stored. After new InsHood(),
						// HoodID is -9223372036854775808 and this returns true.
						get{return (_HoodID==Int64.MinValue);}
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
					
		
		public int JurisID
		{
					get{return _JurisID;}
					set{_JurisID=value;}
					}


		public bool JurisIDIsNull
				{
						// JurisID is an int, so its sentinel is Int32.MinValue (-2147483648)
						// rather than the Int64 value used by the long IDs.
						get{return (_JurisID==Int32.MinValue);}
						}
					
		
		public short SeqNo
		{
					get{return _SeqNo;}
					set{_SeqNo=value;}
					}


		public bool SeqNoIsNull
				{
						// True when SeqNo is -32768. A SeqNo of 0 reads as set.
						get{return (_SeqNo==System.Int16.MinValue);}
						}
					
		
		public string HoodType
		{
					get{return _HoodType;}
					set{_HoodType=value;}
					}


		public bool HoodTypeIsNull
				{
						// Returns true for "" even though the HoodType getter then returns ""
						// rather than null. A caller that tests IsNull and reads the property
						// afterwards must handle both.
						get{return (_HoodType==null||(_HoodType==null || _HoodType.Length ==0));}
						}
					
		
		public System.DateTime TestDttm
		{
					get{return _TestDttm;}
					set{_TestDttm=value;}
					}


		public bool TestDttmIsNull
				{
						// True only for exactly DateTime.MinValue. Any other date, however early,
						// counts as set.
						get{return (_TestDttm==System.DateTime.MinValue);}
						}
					
		
		public string HoodLocation
		{
					get{return _HoodLocation;}
					set{_HoodLocation=value;}
					}


		public bool HoodLocationIsNull
				{
						get{return (_HoodLocation==null||(_HoodLocation==null || _HoodLocation.Length ==0));}
						}
					
		
		public long CompanyID
		{
					get{return _CompanyID;}
					set{_CompanyID=value;}
					}


		public bool CompanyIDIsNull
				{
						get{return (_CompanyID==Int64.MinValue);}
						}
					
		
		public string Comments
		{
					get{return _Comments;}
					set{_Comments=value;}
					}


		public bool CommentsIsNull
				{
						get{return (_Comments==null||(_Comments==null || _Comments.Length ==0));}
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

		public short IsTestRecords
		{
			get{return _IsTestRecords;}
			set{_IsTestRecords=value;}
		}

		/// <summary>
		/// Same Int16.MinValue test as the other short fields. Setting IsTestRecords to 0 makes
		/// this false.
		/// </summary>
		public bool IsTestRecordsIsNull
		{
			get{return (_IsTestRecords==System.Int16.MinValue);}
		}

		public string CompanyDescr
		{
			get{return _CompanyDescr;}
			set{_CompanyDescr=value;}
		}

		public bool CompanyDescrIsNull
		{
			get{return (_CompanyDescr==null||(_CompanyDescr==null || _CompanyDescr.Length ==0));}
		}

		public string TypeDescr
		{
			get{return _TypeDescr;}
			set{_TypeDescr=value;}
		}

		public bool TypeDescrIsNull
		{
			get{return (_TypeDescr==null||(_TypeDescr==null || _TypeDescr.Length ==0));}
		}

		public System.DateTime LastInsDttm
		{
			get{return _LastInsDttm;}
			set{_LastInsDttm=value;}
		}

		public bool LastInsDttmIsNull
		{
			get{return (_LastInsDttm==System.DateTime.MinValue);}
		}

		public System.DateTime NextInsDttm
		{
			get{return _NextInsDttm;}
			set{_NextInsDttm=value;}
		}

		public bool NextInsDttmIsNull
		{
			get{return (_NextInsDttm==System.DateTime.MinValue);}
		}
	
		public short IsInsReq
		{
			get{return _IsInsReq;}
			set{_IsInsReq=value;}
		}

		public bool IsInsReqIsNull
		{
			get{return (_IsInsReq==System.Int16.MinValue);}
		}

		public short IsDeleted
		{
			get{return _IsDeleted;}
			set{_IsDeleted=value;}
		}

		public bool IsDeletedIsNull
		{
			get{return (_IsDeleted==System.Int16.MinValue);}
		}

		public string InsCycle
		{
			get{return _InsCycle;}
			set{_InsCycle=value;}
		}

		public bool InsCycleIsNull
		{
			get{return (_InsCycle==null||(_InsCycle==null || _InsCycle.Length ==0));}
		}

		public short BaseMonth
		{
			get{return _BaseMonth;}
			set{_BaseMonth=value;}
		}

		/// <summary>
		/// BaseMonth 0 reads as set. Only -32768 reads as unset.
		/// </summary>
		public bool BaseMonthIsNull
		{
			get{return (_BaseMonth==System.Int16.MinValue);}
		}

		public string OtherMonth
		{
			get{return _OtherMonth;}
			set{_OtherMonth=value;}
		}

		public bool OtherMonthIsNull
		{
			get{return (_OtherMonth==null||(_OtherMonth==null || _OtherMonth.Length ==0));}
		}

		public short IsDeviceDB
		{
			get{return _IsDeviceDB;}
			set{_IsDeviceDB=value;}
		}

		public bool IsDeviceDBIsNull
		{
			// Last of the IsNull pairs. Each one tests only its own field, so setting one property
			// never changes another's IsNull result.
			get{return (_IsDeviceDB==System.Int16.MinValue);}
		}

		#endregion

					}

}
