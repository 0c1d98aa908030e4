/*
 * Holds plain data records for inspection fees, fee line items, fee triggers, fire pumps and
 * floors, plus list wrappers for fees, triggers, fire pumps and floors. Every record stores
 * optional values in non-nullable fields by using the type's MinValue, or null for strings, as a
 * "no value" marker. Constructors set these markers and the matching ...IsNull properties test for
 * them. An InsFee carries its own child lists of items and triggers, which point back to it
 * through FeeID fields that callers must fill in. None of the classes validate, derive or
 * synchronise values, and the list wrappers silently drop nulls and return null for out-of-range
 * indexes instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	/// <summary>
	/// One fee record, with the items and triggers that belong to it. A field left at its MinValue,
	/// or a null string, reads as unset through the matching IsNull property.
	/// </summary>
	public class InsFee
	{
		private long _FeeID;
		private int _JurisID;
		private long _RegID;
		private long _InvoiceTypeID;
		/// <summary>
		/// Unset is null, but InsCycleIsNull also treats an empty string as unset.
		/// </summary>
		private string _InsCycle;
		/// <summary>
		/// Unset is Int16.MinValue (-32768), so 0 is kept as a real value rather than read as
		/// missing.
		/// </summary>
		private Int16 _BaseMonth;
		private int _MinInvoiceDays;
		private long _SendToID;
		private long _LastInvoiceID;
		private long _CreatedPFID;
		private DateTime _CreatedDttm;
		private DateTime _ModifiedDttm;
		private long _ModifiedPFID;
		/// <summary>
		/// The constructor never assigns _Amount, so it starts at 0m rather than Decimal.MinValue.
		/// A new InsFee therefore reports AmountIsNull as false and Amount as 0 until a caller sets
		/// it.
		/// </summary>
		private Decimal _Amount;

		/// <summary>
		/// Not assigned by the constructor, so it starts as '\0'. Nothing in this class reads it.
		/// </summary>
		public char cMode;
		/// <summary>
		/// Both child lists are created in the constructor, so on a new fee they are empty rather
		/// than null. Adding an item or trigger here does not set that child's FeeID.
		/// </summary>
		public List<InsFeeItem> ListInsFeeItem;
		public List<InsFeeTrigger> ListInsFeeTrigger;

		/// <summary>
		/// Sets each field except _Amount to its unset marker, so every IsNull property but
		/// AmountIsNull starts out true.
		/// </summary>
		public InsFee()
		{
			_FeeID = long.MinValue;
			_JurisID = int.MinValue;
			_RegID = long.MinValue;
			_InvoiceTypeID = long.MinValue;
			_InsCycle = null;
			_BaseMonth = Int16.MinValue;
			_MinInvoiceDays = int.MinValue;
			_SendToID = long.MinValue;
			_LastInvoiceID = long.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			ListInsFeeItem = new List<InsFeeItem>();
			ListInsFeeTrigger = new List<InsFeeTrigger>();
		}
		public Decimal Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}

		/// <summary>
		/// True only when Amount was explicitly set to Decimal.MinValue. Zero, including the
		/// starting value, counts as a value.
		/// </summary>
		public bool AmountIsNull
		{
			get { return _Amount == Decimal.MinValue; }
		}
		public long FeeID
		{
			get { return _FeeID; }
			set { _FeeID = value; }
		}

		/// <summary>
		/// Each XIsNull compares its backing field with the marker the constructor used, so setting
		/// a property to that marker makes it unset again. For example, FeeID = 42 gives false,
		/// while FeeID = long.MinValue gives true.
		/// </summary>
		public bool FeeIDIsNull
		{
			get { return _FeeID == long.MinValue; }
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

		public long RegID
		{
			get { return _RegID; }
			set { _RegID = value; }
		}

		public bool RegIDIsNull
		{
			get { return _RegID == long.MinValue; }
		}

		public long InvoiceTypeID
		{
			get { return _InvoiceTypeID; }
			set { _InvoiceTypeID = value; }
		}

		public bool InvoiceTypeIDIsNull
		{
			get { return _InvoiceTypeID == long.MinValue; }
		}

		public string InsCycle
		{
			get { return _InsCycle; }
			set { _InsCycle = value; }
		}

		public bool InsCycleIsNull
		{
			// True for null or "". A string of spaces counts as set.
			get { return _InsCycle == null || (_InsCycle == null || _InsCycle.Length <= 0); }
		}

		/// <summary>
		/// No range check is done, so 0, 13 or -1 are all stored as given. Only -32768 reads as
		/// unset.
		/// </summary>
		public Int16 BaseMonth
		{
			get { return _BaseMonth; }
			set { _BaseMonth = value; }
		}

		public bool BaseMonthIsNull
		{
			get { return _BaseMonth == Int16.MinValue; }
		}

		public int MinInvoiceDays
		{
			get { return _MinInvoiceDays; }
			set { _MinInvoiceDays = value; }
		}

		public bool MinInvoiceDaysIsNull
		{
			get { return _MinInvoiceDays == int.MinValue; }
		}

		public long SendToID
		{
			get { return _SendToID; }
			set { _SendToID = value; }
		}

		public bool SendToIDIsNull
		{
			get { return _SendToID == long.MinValue; }
		}

		public long LastInvoiceID
		{
			get { return _LastInvoiceID; }
			set { _LastInvoiceID = value; }
		}

		public bool LastInvoiceIDIsNull
		{
			get { return _LastInvoiceID == long.MinValue; }
		}

		public long CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}

		public bool CreatedPFIDIsNull
		{
			get { return _CreatedPFID == long.MinValue; }
		}

		/// <summary>
		/// DateTime.MinValue (0001-01-01 00:00:00) is the unset marker, so that exact moment cannot
		/// be stored as a real date. The same rule applies to ModifiedDttm.
		/// </summary>
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}

		public bool CreatedDttmIsNull
		{
			get { return _CreatedDttm == DateTime.MinValue; }
		}

		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}

		public bool ModifiedDttmIsNull
		{
			get { return _ModifiedDttm == DateTime.MinValue; }
		}

		public long ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}

		public bool ModifiedPFIDIsNull
		{
			get { return _ModifiedPFID == long.MinValue; }
		}

		/// <summary>
		/// Never assigned in this class, so it stays null. It is kept separate from
		/// ListInsFeeTrigger and is not filled from it.
		/// </summary>
		public string[] TriggerCodes;
	}

	/// <summary>
	/// Wraps a private List&lt;InsFee&gt; and exposes only Add, Count and a read-only indexer.
	/// Entries cannot be removed or replaced.
	/// </summary>
	public class InsFeeList
	{
		private List<InsFee> objInsFeeList;

		public InsFeeList()
		{
			objInsFeeList=new List<InsFee>();
		}
		public int Count{get {return objInsFeeList.Count;}}   
		/// <summary>
		/// Null arguments are skipped, and any exception from the add is swallowed, so a failed add
		/// leaves Count unchanged without telling the caller. Duplicates are allowed, so the same
		/// instance can appear twice.
		/// </summary>
		public void Add(InsFee objInsFee)
		{    
			try
			{
				if(objInsFee !=null) 
				{objInsFeeList.Add(objInsFee);}
			}
			catch(Exception) 
			{
			}
		} 
		/// <summary>
		/// Returns null for an index outside 0..Count-1 instead of throwing. With three fees,
		/// indexes 0 to 2 return fees, while -1 and 3 return null. Since Add never stores null, a
		/// null result here always means the index was out of range.
		/// </summary>
		public InsFee this[int index]  
		{       
			get
			{
				if(Count == -1 || index <0 || index >=objInsFeeList.Count )            
				{ 
					return null;
				} 
				return objInsFeeList[index];
			}
		}
	}

	/// <summary>
	/// One priced line of a fee, linked to its parent through FeeID. All numeric and date fields
	/// start at their MinValue markers, and all strings start null.
	/// </summary>
	public class InsFeeItem   
	{    
		private long _FeeItemID;
		private int _JurisID;
		private long _FeeID;
		private long _ItemCodeID;
		private string _ItemCode;
		private string _ItemDescr;
		/// <summary>
		/// Quantity, rate and amount each start at decimal.MinValue. ItemAmt is stored as given and
		/// is never computed from ItemQty and ItemRate here, so quantity 2 at rate 10 leaves
		/// ItemAmt unset unless the caller stores 20.
		/// </summary>
		private decimal _ItemQty;
		private decimal _ItemRate;
		private decimal _ItemAmt;
		private string _Notes;
		/// <summary>
		/// An Int16 flag whose unset marker is -32768. Any other value, including 0, is stored and
		/// returned unchanged.
		/// </summary>
		private Int16 _IsPrintNotes;
		private long _CreatedPFID;
		private DateTime _CreatedDttm;
		private DateTime _ModifiedDttm;
		private long _ModifiedPFID;
        
	    /// <summary>
	    /// Not assigned by the constructor, so it starts as '\0'.
	    /// </summary>
	    public char cMode;

		public InsFeeItem()    
		{               
			_FeeItemID = long.MinValue;
			_JurisID = int.MinValue;
			_FeeID = long.MinValue;
			_ItemCodeID = long.MinValue;
			_ItemCode = null;
			_ItemDescr = null;
			_ItemQty = decimal.MinValue;
			_ItemRate = decimal.MinValue;
			_ItemAmt = decimal.MinValue;
			_Notes = null;
			_IsPrintNotes = Int16.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
		}    
  
		public long FeeItemID
		{
			get {return _FeeItemID;}
			set {_FeeItemID = value;}
		}

		public bool FeeItemIDIsNull
		{
			get {return _FeeItemID == long.MinValue;}
		}           

		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}

		public bool JurisIDIsNull
		{
			get {return _JurisID == int.MinValue;}
		}           

		public long FeeID
		{
			get {return _FeeID;}
			set {_FeeID = value;}
		}

		public bool FeeIDIsNull
		{
			get {return _FeeID == long.MinValue;}
		}           

		public long ItemCodeID
		{
			get {return _ItemCodeID;}
			set {_ItemCodeID = value;}
		}

		public bool ItemCodeIDIsNull
		{
			get {return _ItemCodeID == long.MinValue;}
		}           

		/// <summary>
		/// ItemCode and ItemCodeID are separate fields. Either can be set without the other, and
		/// nothing here keeps them consistent.
		/// </summary>
		public string ItemCode
		{ 
			get{return _ItemCode;}
			set{_ItemCode = value;}
		}

		public bool ItemCodeIsNull
		{
			// True for null or empty text, so an item with ItemCode "" reads as having no code.
			get {return  _ItemCode==null || _ItemCode==null || _ItemCode.Length <= 0;}
		}           

		public string ItemDescr
		{ 
			get{return _ItemDescr;}
			set{_ItemDescr = value;}
		}

		public bool ItemDescrIsNull
		{
			get {return  _ItemDescr==null || _ItemDescr==null || _ItemDescr.Length <= 0;}
		}           

		public decimal ItemQty
		{
			get {return _ItemQty;}
			set {_ItemQty = value;}
		}

		public bool ItemQtyIsNull
		{
			get {return _ItemQty == decimal.MinValue;}
		}           

		public decimal ItemRate
		{
			get {return _ItemRate;}
			set {_ItemRate = value;}
		}

		public bool ItemRateIsNull
		{
			get {return _ItemRate == decimal.MinValue;}
		}           

		public decimal ItemAmt
		{
			get {return _ItemAmt;}
			set {_ItemAmt = value;}
		}

		public bool ItemAmtIsNull
		{
			get {return _ItemAmt == decimal.MinValue;}
		}           

		public string Notes
		{ 
			get{return _Notes;}
			set{_Notes = value;}
		}

		public bool NotesIsNull
		{
			get {return  _Notes==null || _Notes==null || _Notes.Length <= 0;}
		}           

		public Int16 IsPrintNotes
		{
			get {return _IsPrintNotes;}
			set {_IsPrintNotes = value;}
		}

		public bool IsPrintNotesIsNull
		{
			get {return _IsPrintNotes == Int16.MinValue;}
		}           

		public long CreatedPFID
		{
			get {return _CreatedPFID;}
			set {_CreatedPFID = value;}
		}

		public bool CreatedPFIDIsNull
		{
			get {return _CreatedPFID == long.MinValue;}
		}           

		public DateTime CreatedDttm
		{
			get {return _CreatedDttm;}
			set {_CreatedDttm = value;}
		}

		public bool CreatedDttmIsNull
		{
			get {return _CreatedDttm == DateTime.MinValue;}
		}           

		public DateTime ModifiedDttm
		{
			get {return _ModifiedDttm;}
			set {_ModifiedDttm = value;}
		}

		public bool ModifiedDttmIsNull
		{
			get {return _ModifiedDttm == DateTime.MinValue;}
		}           

		public long ModifiedPFID
		{
			get {return _ModifiedPFID;}
			set {_ModifiedPFID = value;}
		}

		public bool ModifiedPFIDIsNull
		{
			get {return _ModifiedPFID == long.MinValue;}
		}    
	}

	/// <summary>
	/// One trigger code attached to a fee through FeeID. Unlike the other records, it keeps only
	/// creation audit fields and has no modified date or modifier ID.
	/// </summary>
	public class InsFeeTrigger   
	{    
		private long _FeeTriggerID;
		private long _FeeID;
		private int _JurisID;
		private string _TriggerCode;
		private long _CreatedPFID;
		private DateTime _CreatedDttm;

		public InsFeeTrigger()    
		{               
			_FeeTriggerID = long.MinValue;
			_FeeID = long.MinValue;
			_JurisID = int.MinValue;
			_TriggerCode = null;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
		}    
  
		public long FeeTriggerID
		{
			get {return _FeeTriggerID;}
			set {_FeeTriggerID = value;}
		}

		public bool FeeTriggerIDIsNull
		{
			get {return _FeeTriggerID == long.MinValue;}
		}           

		public long FeeID
		{
			get {return _FeeID;}
			set {_FeeID = value;}
		}

		public bool FeeIDIsNull
		{
			get {return _FeeID == long.MinValue;}
		}           

		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}

		public bool JurisIDIsNull
		{
			get {return _JurisID == int.MinValue;}
		}           

		public string TriggerCode
		{ 
			get{return _TriggerCode;}
			set{_TriggerCode = value;}
		}

		public bool TriggerCodeIsNull
		{
			// True for null or empty text. Whitespace-only codes count as set.
			get {return  _TriggerCode==null || _TriggerCode==null || _TriggerCode.Length <= 0;}
		}           

		public long CreatedPFID
		{
			get {return _CreatedPFID;}
			set {_CreatedPFID = value;}
		}

		public bool CreatedPFIDIsNull
		{
			get {return _CreatedPFID == long.MinValue;}
		}           

		public DateTime CreatedDttm
		{
			get {return _CreatedDttm;}
			set {_CreatedDttm = value;}
		}

		public bool CreatedDttmIsNull
		{
			get {return _CreatedDttm == DateTime.MinValue;}
		}           
	}

	/// <summary>
	/// Same behaviour as InsFeeList, but for triggers: nulls and exceptions are silently ignored,
	/// and reads outside the range return null.
	/// </summary>
	public class InsFeeTriggerList
	{
		private List<InsFeeTrigger> objInsFeeTriggerList;

		public InsFeeTriggerList()
		{
			objInsFeeTriggerList=new List<InsFeeTrigger>();
		}
		public int Count{get {return objInsFeeTriggerList.Count;}}   
		/// <summary>
		/// Null triggers are skipped. Any exception during the add is swallowed, and duplicates are
		/// kept.
		/// </summary>
		public void Add(InsFeeTrigger objInsFeeTrigger)
		{    
			try
			{
				if(objInsFeeTrigger !=null) 
				{objInsFeeTriggerList.Add(objInsFeeTrigger);}
			}
			catch(Exception) 
			{
			}
		} 
		/// <summary>
		/// For example, with two triggers, index 1 returns the second one, while index 2 or -1
		/// returns null.
		/// </summary>
		public InsFeeTrigger this[int index]  
		{       
			get
			{
				if(Count == -1 || index <0 || index >=objInsFeeTriggerList.Count )            
				{ 
					return null;
				} 
				return objInsFeeTriggerList[index];
			}
		}
	}

	/// <summary>
	/// Fire pump record for a RegID. It holds stored pump details, separate text fields shown
	/// alongside them, and inspection scheduling values. Every private field starts at its unset
	/// marker.
	/// </summary>
	public class InsFirepump   
	{    
		private long _FirepumpID;
		private long _RegID;
		private int _JurisID;
		private Int16 _SeqNo;
		private DateTime _LastTestDttm;
		private string _PumpLocation;
		private string _HeadPressure;
		private string _RatedCap;
		private string _PowerSource;
		private long _CompanyID;
		private string _Comments;
		private long _CreatedPFID;
		private DateTime _CreatedDttm;
		private long _ModifiedPFID;
		private DateTime _ModifiedDttm;
		private string _Custom1;
		private string _Custom2;
    
	    /// <summary>
	    /// Not assigned by the constructor, so it starts as '\0'.
	    /// </summary>
	    public char cMode;
	 
     
	  /// <summary>
	  /// These four strings are set independently of HeadPressure, PowerSource, CompanyID and
	  /// RatedCap. Nothing in the class fills them or keeps them in step.
	  /// </summary>
	  private string _Headdescr;
	  private string _Sourcedescr;
	  private string _Companydescr;
	  private string _Rateddescr;
	  
	    /// <summary>
	    /// Both dates are stored as given. NextInsDttm is not derived from LastInsDttm, InsCycle or
	    /// BaseMonth anywhere in this class.
	    /// </summary>
	    private DateTime _LastInsDttm;
	    private DateTime _NextInsDttm;
	    /// <summary>
	    /// Int16 flags whose unset marker is -32768. The class does not interpret any other value;
	    /// for example, IsDeleted = 1 has no effect inside this class.
	    /// </summary>
	    private Int16 _IsInsReq;
	    private Int16 _IsDeleted;
	    private Int16 _IsDeviceDB;
	    private string _InsCycle;
	   private string _InsCycleDesc;
	  
	    private Int16 _BaseMonth;
	    /// <summary>
	    /// A public field with no backing field or IsNull check. It starts null and is not derived
	    /// from BaseMonth.
	    /// </summary>
	    public string BaseMonthDescr;
	  
	    private string _OtherMonth;
	   /// <summary>
	   /// A public field that starts null and is not tied to CompanyID.
	   /// </summary>
	   public string CompanyCode;
	  
	    /// <summary>
	    /// Unset is Int16.MinValue, so 0 is read as a real value.
	    /// </summary>
	    private Int16 _IsTestRecords;

		/// <summary>
		/// Sets every private field to its marker. The public fields BaseMonthDescr, CompanyCode
		/// and cMode keep their defaults of null, null and '\0'.
		/// </summary>
		public InsFirepump()    
		{               
			_FirepumpID = long.MinValue;
			_RegID = long.MinValue;
			_JurisID = int.MinValue;
			_SeqNo = Int16.MinValue;
			_LastTestDttm = DateTime.MinValue;
			_PumpLocation = null;
			_HeadPressure = null;
			_RatedCap = null;
			_PowerSource = null;
			_CompanyID = long.MinValue;
			_Comments = null;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_Custom1 = null;
			_Custom2 = null;
		    _Headdescr=null;
		    _Sourcedescr=null;
		    _Companydescr=null;
		    _Rateddescr=null;
		    _LastInsDttm = DateTime.MinValue;
		    _NextInsDttm = DateTime.MinValue;
		    _IsInsReq = Int16.MinValue;
		    _IsDeleted = Int16.MinValue;
		    _IsDeviceDB = Int16.MinValue;
		    _InsCycle = null;
		    _InsCycleDesc = null;
		    _BaseMonth = Int16.MinValue;
		    _IsTestRecords = Int16.MinValue;
			_OtherMonth = null;

		}    
  
		public long FirepumpID
		{
			get {return _FirepumpID;}
			set {_FirepumpID = value;}
		}

		public bool FirepumpIDIsNull
		{
			get {return _FirepumpID == long.MinValue;}
		}           

		public long RegID
		{
			get {return _RegID;}
			set {_RegID = value;}
		}

		public bool RegIDIsNull
		{
			get {return _RegID == long.MinValue;}
		}           

		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}

		public bool JurisIDIsNull
		{
			get {return _JurisID == int.MinValue;}
		}           

		public Int16 SeqNo
		{
			get {return _SeqNo;}
			set {_SeqNo = value;}
		}

		public bool SeqNoIsNull
		{
			get {return _SeqNo == Int16.MinValue;}
		}           

		public DateTime LastTestDttm
		{
			get {return _LastTestDttm;}
			set {_LastTestDttm = value;}
		}

		public bool LastTestDttmIsNull
		{
			get {return _LastTestDttm == DateTime.MinValue;}
		}           

		public string PumpLocation
		{ 
			get{return _PumpLocation;}
			set{_PumpLocation = value;}
		}

		public bool PumpLocationIsNull
		{
			get {return  _PumpLocation==null || _PumpLocation==null || _PumpLocation.Length <= 0;}
		}           

		public string HeadPressure
		{ 
			get{return _HeadPressure;}
			set{_HeadPressure = value;}
		}

		public bool HeadPressureIsNull
		{
			get {return  _HeadPressure==null || _HeadPressure==null || _HeadPressure.Length <= 0;}
		}           

		public string RatedCap
		{ 
			get{return _RatedCap;}
			set{_RatedCap = value;}
		}

		public bool RatedCapIsNull
		{
			get {return  _RatedCap==null || _RatedCap==null || _RatedCap.Length <= 0;}
		}           

		public string PowerSource
		{ 
			get{return _PowerSource;}
			set{_PowerSource = value;}
		}

		public bool PowerSourceIsNull
		{
			get {return  _PowerSource==null || _PowerSource==null || _PowerSource.Length <= 0;}
		}           

		public long CompanyID
		{
			get {return _CompanyID;}
			set {_CompanyID = value;}
		}

		public bool CompanyIDIsNull
		{
			get {return _CompanyID == long.MinValue;}
		}           

		public string Comments
		{ 
			get{return _Comments;}
			set{_Comments = value;}
		}

		public bool CommentsIsNull
		{
			get {return  _Comments==null || _Comments==null || _Comments.Length <= 0;}
		}           

		public long CreatedPFID
		{
			get {return _CreatedPFID;}
			set {_CreatedPFID = value;}
		}

		public bool CreatedPFIDIsNull
		{
			get {return _CreatedPFID == long.MinValue;}
		}           

		public DateTime CreatedDttm
		{
			get {return _CreatedDttm;}
			set {_CreatedDttm = value;}
		}

		public bool CreatedDttmIsNull
		{
			get {return _CreatedDttm == DateTime.MinValue;}
		}           

		public long ModifiedPFID
		{
			get {return _ModifiedPFID;}
			set {_ModifiedPFID = value;}
		}

		public bool ModifiedPFIDIsNull
		{
			get {return _ModifiedPFID == long.MinValue;}
		}           

		public DateTime ModifiedDttm
		{
			get {return _ModifiedDttm;}
			set {_ModifiedDttm = value;}
		}

		public bool ModifiedDttmIsNull
		{
			get {return _ModifiedDttm == DateTime.MinValue;}
		}           

		public string Custom1
		{ 
			get{return _Custom1;}
			set{_Custom1 = value;}
		}

		public bool Custom1IsNull
		{
			get {return  _Custom1==null || _Custom1==null || _Custom1.Length <= 0;}
		}           

		public string Custom2
		{ 
			get{return _Custom2;}
			set{_Custom2 = value;}
		}

		public bool Custom2IsNull
		{
			get {return  _Custom2==null || _Custom2==null || _Custom2.Length <= 0;}
		}           

		/// <summary>
		/// IsTestRecordsIsNull is true only for -32768, so a freshly built pump reports no value
		/// here.
		/// </summary>
		public Int16 IsTestRecords
		{
			get {return _IsTestRecords;}
			set {_IsTestRecords = value;}
		}

		public bool IsTestRecordsIsNull
		{
			get {return _IsTestRecords == Int16.MinValue;}
		}           

		  public string Headdescr  
		  {   
			  get{return _Headdescr;}   
			  set{_Headdescr = value;}  
		  }    
     
		  public bool HeaddescrIsNull
		  { 
			  get {return  _Headdescr==null || _Headdescr==null || _Headdescr.Length <= 0;}
		  }           
   
		  public string Sourcedescr  
		  {   
			  get{return _Sourcedescr;}   
			  set{_Sourcedescr = value;}  
		  }    
     
		  public bool SourcedescrIsNull
		  { 
			  get {return  _Sourcedescr==null || _Sourcedescr==null || _Sourcedescr.Length <= 0;}
		  }           
   
		  public string Companydescr  
		  {   
			  get{return _Companydescr;}   
			  set{_Companydescr = value;}  
		  }    
     
		  public bool CompanydescrIsNull
		  { 
			  get {return  _Companydescr==null || _Companydescr==null || _Companydescr.Length <= 0;}
		  }           
   
		  public string Rateddescr  
		  {   
			  get{return _Rateddescr;}   
			  set{_Rateddescr = value;}  
		  }    
     
		  public bool RateddescrIsNull
		  { 
			  get {return  _Rateddescr==null || _Rateddescr==null || _Rateddescr.Length <= 0;}
		  }           
   
		  public DateTime LastInsDttm  
		  {   
			  get{return _LastInsDttm;}   
			  set{_LastInsDttm = value;}  
		  }    
     
		  public bool LastInsDttmIsNull
		  { 
			  get {return _LastInsDttm == DateTime.MinValue;}
		  }           
   
		  public DateTime NextInsDttm  
		  {   
			  get{return _NextInsDttm;}   
			  set{_NextInsDttm = value;}  
		  }    
     
		  public bool NextInsDttmIsNull
		  { 
			  get {return _NextInsDttm == DateTime.MinValue;}
		  }           
   
		  public Int16 IsInsReq  
		  {   
			  get{return _IsInsReq;}   
			  set{_IsInsReq = value;}  
		  }    
     
		  public bool IsInsReqIsNull
		  { 
			  get {return _IsInsReq == Int16.MinValue;}
		  }           
   
		  public Int16 IsDeleted  
		  {   
			  get{return _IsDeleted;}   
			  set{_IsDeleted = value;}  
		  }    
     
		  public bool IsDeletedIsNull
		  { 
			  get {return _IsDeleted == Int16.MinValue;}
		  }           
   
		  public string InsCycle  
		  {   
			  get{return _InsCycle;}   
			  set{_InsCycle = value;}  
		  }    
     
		  public bool InsCycleIsNull
		  { 
			  // True for null or empty text, the same rule used by the other string fields.
			  get {return  _InsCycle==null || _InsCycle==null || _InsCycle.Length <= 0;}
		  }           
   
		  public Int16 BaseMonth  
		  {   
			  get{return _BaseMonth;}   
			  set{_BaseMonth = value;}  
		  }    
     
		  public bool BaseMonthIsNull
		  { 
			  get {return _BaseMonth == Int16.MinValue;}
		  }           
   
		  /// <summary>
		  /// Free text with no format or month check. An empty string reads as unset through
		  /// OtherMonthIsNull.
		  /// </summary>
		  public string OtherMonth  
		  {   
			  get{return _OtherMonth;}   
			  set{_OtherMonth = value;}  
		  }    
     
		  public bool OtherMonthIsNull
		  { 
			  get {return  _OtherMonth==null || _OtherMonth==null || _OtherMonth.Length <= 0;}
		  }           
   
		  public string InsCycleDesc  
		  {   
			  get{return _InsCycleDesc;}   
			  set{_InsCycleDesc = value;}  
		  }    
     
		  public bool InsCycleDescIsNull
		  { 
			  get {return  _InsCycleDesc==null || _InsCycleDesc==null || _InsCycleDesc.Length <= 0;}
		  }           
   
		  /// <summary>
		  /// Unset marker is -32768. Any other value is stored without interpretation.
		  /// </summary>
		  public Int16 IsDeviceDB  
		  {   
			  get{return _IsDeviceDB;}   
			  set{_IsDeviceDB = value;}  
		  }    
     
		  public bool IsDeviceDBIsNull
		  { 
			  get {return _IsDeviceDB == Int16.MinValue;}
		  }           
	}

	/// <summary>
	/// Unlike the other wrappers, the backing list here is public. Callers can insert nulls or
	/// remove entries directly, bypassing Add's null filter, and the indexer can then return null
	/// for an in-range slot.
	/// </summary>
	public class InsFirepumpList
	{
		public List<InsFirepump> objInsFirepumpList;

		public InsFirepumpList()
		{
			objInsFirepumpList=new List<InsFirepump>();
		}
		public int Count{get {return objInsFirepumpList.Count;}}   
		/// <summary>
		/// Nulls are skipped and exceptions are swallowed. This only governs calls made through
		/// Add, not direct changes to objInsFirepumpList.
		/// </summary>
		public void Add(InsFirepump objInsFirepump)
		{    
			try
			{
				if(objInsFirepump !=null) 
				{objInsFirepumpList.Add(objInsFirepump);}
			}
			catch(Exception) 
			{
			}
		} 
		/// <summary>
		/// Out-of-range indexes return null instead of throwing. For example, with one pump, index
		/// 0 returns it and index 1 returns null.
		/// </summary>
		public InsFirepump this[int index]  
		{       
			get
			{
				if(Count == -1 || index <0 || index >=objInsFirepumpList.Count )            
				{ 
					return null;
				} 
				return objInsFirepumpList[index];
			}
		}
	}

	/// <summary>
	/// One floor of a building record for a RegID, holding its dimensions, area and flow figures.
	/// All numeric fields start at their MinValue markers, and strings start null.
	/// </summary>
	public class InsFloor   
	{    
		private long _FloorID;
		private long _RegID;
		private int _JurisID;
		private Int16 _SortSeqNo;
		private long _CreatedPFID;
		private DateTime _CreatedDttm;
		private string _FloorCode;
		/// <summary>
		/// Stored as given and not derived from Length and Width. A floor with Length 20 and Width
		/// 30 keeps SqFeet unset unless the caller stores 600.
		/// </summary>
		private int _SqFeet;
		private Int16 _IsIncludeTotal;
		private string _FloorDescr;
		private int _Length;
		private int _Width;
		private int _Height;
		/// <summary>
		/// FireFlowGPM, ExpA to ExpD and TotalGPM are independent integers. TotalGPM is not summed
		/// or computed from the others in this class.
		/// </summary>
		private int _FireFlowGPM;
		private int _ExpA;
		private int _ExpB;
		private int _ExpC;
		private int _ExpD;
		private int _TotalGPM;
		private Int16 _IsDeviceDB;

	    /// <summary>
	    /// Initialised to 'C' in the field declaration, unlike the other records, where cMode
	    /// starts as '\0'. The constructor leaves it unchanged.
	    /// </summary>
	    public char cMode='C';
     
		/// <summary>
		/// Runs after the 'C' initialiser and sets every private field to its unset marker:
		/// MinValue for numbers and dates, null for strings.
		/// </summary>
		public InsFloor()    
		{               
			_FloorID = long.MinValue;
			_RegID = long.MinValue;
			_JurisID = int.MinValue;
			_SortSeqNo = Int16.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_FloorCode = null;
			_SqFeet = int.MinValue;
			_IsIncludeTotal = Int16.MinValue;
			_FloorDescr = null;
			_Length = int.MinValue;
			_Width = int.MinValue;
			_Height = int.MinValue;
			_FireFlowGPM = int.MinValue;
			_ExpA = int.MinValue;
			_ExpB = int.MinValue;
			_ExpC = int.MinValue;
			_ExpD = int.MinValue;
			_TotalGPM = int.MinValue;
			_IsDeviceDB = Int16.MinValue;
		}
		/// <summary>
		/// This is an integer dimension of the floor, and -2147483648 marks it as unset.
		/// </summary>
		public int Length
		{
			get {return _Length;}
			set {_Length = value;}
		}

		public bool LengthIsNull
		{
			get {return _Length == int.MinValue;}
		}           

		public int Width
		{
			get {return _Width;}
			set {_Width = value;}
		}

		public bool WidthIsNull
		{
			get {return _Width == int.MinValue;}
		}           

		public int Height
		{
			get {return _Height;}
			set {_Height = value;}
		}

		public bool HeightIsNull
		{
			get {return _Height == int.MinValue;}
		}           

		public int FireFlowGPM
		{
			get {return _FireFlowGPM;}
			set {_FireFlowGPM = value;}
		}

		public bool FireFlowGPMIsNull
		{
			get {return _FireFlowGPM == int.MinValue;}
		}           

		public int ExpA
		{
			get {return _ExpA;}
			set {_ExpA = value;}
		}

		public bool ExpAIsNull
		{
			get {return _ExpA == int.MinValue;}
		}           

		public int ExpB
		{
			get {return _ExpB;}
			set {_ExpB = value;}
		}

		public bool ExpBIsNull
		{
			get {return _ExpB == int.MinValue;}
		}           

		public int ExpC
		{
			get {return _ExpC;}
			set {_ExpC = value;}
		}

		public bool ExpCIsNull
		{
			get {return _ExpC == int.MinValue;}
		}           

		public int ExpD
		{
			get {return _ExpD;}
			set {_ExpD = value;}
		}

		public bool ExpDIsNull
		{
			get {return _ExpD == int.MinValue;}
		}           

		public int TotalGPM
		{
			get {return _TotalGPM;}
			set {_TotalGPM = value;}
		}

		public bool TotalGPMIsNull
		{
			get {return _TotalGPM == int.MinValue;}
		}           

		public long FloorID
		{
			get {return _FloorID;}
			set {_FloorID = value;}
		}

		public bool FloorIDIsNull
		{
			get {return _FloorID == long.MinValue;}
		}           

		public long RegID
		{
			get {return _RegID;}
			set {_RegID = value;}
		}

		public bool RegIDIsNull
		{
			get {return _RegID == long.MinValue;}
		}           

		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}

		public bool JurisIDIsNull
		{
			get {return _JurisID == int.MinValue;}
		}           

		public Int16 SortSeqNo
		{
			get {return _SortSeqNo;}
			set {_SortSeqNo = value;}
		}

		public bool SortSeqNoIsNull
		{
			get {return _SortSeqNo == Int16.MinValue;}
		}           

		public long CreatedPFID
		{
			get {return _CreatedPFID;}
			set {_CreatedPFID = value;}
		}

		public bool CreatedPFIDIsNull
		{
			get {return _CreatedPFID == long.MinValue;}
		}           

		public DateTime CreatedDttm
		{
			get {return _CreatedDttm;}
			set {_CreatedDttm = value;}
		}

		public bool CreatedDttmIsNull
		{
			get {return _CreatedDttm == DateTime.MinValue;}
		}           

		public string FloorCode
		{ 
			get{return _FloorCode;}
			set{_FloorCode = value;}
		}

		public bool FloorCodeIsNull
		{
			get {return  _FloorCode==null || _FloorCode==null || _FloorCode.Length <= 0;}
		}           

		public int SqFeet
		{
			get {return _SqFeet;}
			set {_SqFeet = value;}
		}

		public bool SqFeetIsNull
		{
			get {return _SqFeet == int.MinValue;}
		}           

		/// <summary>
		/// An Int16 flag whose unset marker is -32768. Nothing in this class uses it to compute any
		/// total.
		/// </summary>
		public Int16 IsIncludeTotal
		{
			get {return _IsIncludeTotal;}
			set {_IsIncludeTotal = value;}
		}

		public bool IsIncludeTotalIsNull
		{
			get {return _IsIncludeTotal == Int16.MinValue;}
		}           

		public string FloorDescr
		{ 
			get{return _FloorDescr;}
			set{_FloorDescr = value;}
		}

		public bool FloorDescrIsNull
		{
			// True for null or empty text, so an empty FloorDescr reads the same as no
			// description.
			get {return  _FloorDescr==null || _FloorDescr==null || _FloorDescr.Length <= 0;}
		}           

		public Int16 IsDeviceDB
		{
			get {return _IsDeviceDB;}
			set {_IsDeviceDB = value;}
		}

		public bool IsDeviceDBIsNull
		{
			get {return _IsDeviceDB == Int16.MinValue;}
		}
	}

	/// <summary>
	/// Same wrapper pattern as InsFeeList: the list is private, nulls are dropped, exceptions are
	/// swallowed, and there is no removal.
	/// </summary>
	public class InsFloorList
	{
		private List<InsFloor> objInsFloorList;

		public InsFloorList()
		{
			objInsFloorList=new List<InsFloor>();
		}
		public int Count{get {return objInsFloorList.Count;}}   
		/// <summary>
		/// Null floors are skipped and any exception is swallowed. Adding the same floor twice
		/// stores it twice.
		/// </summary>
		public void Add(InsFloor objInsFloor)
		{    
			try
			{
				if(objInsFloor !=null) 
				{objInsFloorList.Add(objInsFloor);}
			}
			catch(Exception) 
			{
			}
		} 
		/// <summary>
		/// Returns null when the index is negative or at least Count. For example, with four
		/// floors, index 4 returns null and index 3 returns the last floor.
		/// </summary>
		public InsFloor this[int index]  
		{       
			get
			{
				if(Count == -1 || index <0 || index >=objInsFloorList.Count )            
				{ 
					return null;
				} 
				return objInsFloorList[index];
			}
		}
	}

}
