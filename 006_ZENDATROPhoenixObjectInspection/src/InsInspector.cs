/*
 * Holds one inspector assignment as plain values behind get/set properties, using the sentinel
 * scheme found in InsHood. The constructor stores MinValue in each private numeric and DateTime
 * field, and each IsNull property tests for that value. The public fields CMode, Name,
 * IsBatchUpdate and PFCode sit outside the scheme, start as null or false, and have no IsNull
 * companion. Properties do not depend on one another, so they can be set and read in any order.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// Stores an inspector assigned to an inspection
	/// </summary>
	public class InsInspector
		{		
		#region Private Variables
					
		private long _InspectorID;
		
		private long _InsHistoryID;

		private int _JurisID;

		private long _PFID;

		private short _SeqNo;

		/// <summary>
		/// System.Int64 is the same type as long, so _RegID and _InsRefID use the same
		/// Int64.MinValue sentinel as the other ID fields.
		/// </summary>
		private System.Int64 _RegID;

		private System.Int64 _InsRefID;

		private long _CreatedPFID;

		private System.DateTime _CreatedDttm;

		/// <summary>
		/// CMode is a string, unlike the char cMode on InsHood. It is left null by the constructor.
		/// </summary>
		public string CMode;

		public string Name;

		/// <summary>
		/// Not set in the constructor, so IsBatchUpdate starts false.
		/// </summary>
		public bool IsBatchUpdate;

		public string PFCode;
		#endregion

		#region Constructors

		/// <summary>
		/// After this runs, every IsNull property on the object returns true.
		/// </summary>
		public InsInspector()
		{
				
			_InspectorID = Int64.MinValue;
									
			_InsHistoryID = Int64.MinValue;
									
			_JurisID = Int32.MinValue;
									
			_PFID = Int64.MinValue;
									
			_SeqNo = System.Int16.MinValue;
									
			_CreatedPFID = Int64.MinValue;
									
			_CreatedDttm = System.DateTime.MinValue;

			_RegID=System.Int64.MinValue;

			_InsRefID=System.Int64.MinValue;

			}
		#endregion

		#region Public Properties


		public Int64 RegID
		{
			get{return _RegID;}
			set{_RegID=value;}
		}


		public bool RegIDIsNull
		{
			// A setter that stores Int64.MinValue makes this read true again.
			get{return (_RegID==System.Int64.MinValue);}
		}

		/// <summary>
		/// Get Set Property of Inspection Reference ID
		/// </summary>
		public Int64 InsRefID
		{
			get{return _InsRefID;}
			set{_InsRefID=value;}
		}

		/// <summary>
		/// Is Null Property of Inspection Reference ID
		/// </summary>
		public bool InsRefIDIsNull
		{
			get{return (_InsRefID==System.Int64.MinValue);}
		}


		public long InspectorID
		{
					get{return _InspectorID;}
					set{_InspectorID=value;}
					}


		public bool InspectorIDIsNull
				{
						get{return (_InspectorID==Int64.MinValue);}
						}
					
		
		public long InsHistoryID
		{
					get{return _InsHistoryID;}
					set{_InsHistoryID=value;}
					}


		public bool InsHistoryIDIsNull
				{
						get{return (_InsHistoryID==Int64.MinValue);}
						}
					
		
		public int JurisID
		{
					get{return _JurisID;}
					set{_JurisID=value;}
					}


		public bool JurisIDIsNull
				{
						// JurisID is an int, so its sentinel is -2147483648, not the Int64 value.
						get{return (_JurisID==Int32.MinValue);}
						}
					
		
		public long PFID
		{
					get{return _PFID;}
					set{_PFID=value;}
					}


		public bool PFIDIsNull
				{
						get{return (_PFID==Int64.MinValue);}
						}
					
		
		public short SeqNo
		{
					get{return _SeqNo;}
					set{_SeqNo=value;}
					}


		public bool SeqNoIsNull
				{
						// True only for -32768. A SeqNo of 0 counts as set.
						get{return (_SeqNo==System.Int16.MinValue);}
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
					
		#endregion
					}

}
