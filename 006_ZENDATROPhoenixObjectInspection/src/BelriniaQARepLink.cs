using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
	/// To Hold Value For Table BelriniaQARepLink
	/// </summary>
	public class BelriniaQARepLink
	{
		long _QARepLinkID;
		int _JurisID;
		long _QAFormTypeID;
		int _RepositoryID;
		long _CreatedPFID;
		DateTime _CreatedDttm;
		Int16 _RefType;
		long _RefID;
		Int16 _IsShared;
        /// <summary>
        /// The two activity strings are left out of the constructor, so they start as null, the
        /// same as an explicit null would.
        /// </summary>
        string _ActivityType;
        string _ActivityTypeDesc;
		/// <summary>
		/// cMode defaults to 'C'.
		/// </summary>
		public char cMode = 'C';       
		/// <summary>
		/// Constructor
		/// </summary>
		public BelriniaQARepLink()
		{
			_QARepLinkID = long.MinValue;
			_JurisID = int.MinValue;
			_QAFormTypeID = long.MinValue;
			// RepositoryID is an int, so its marker is int.MinValue.
			_RepositoryID = int.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_RefType = Int16.MinValue;
			_RefID = long.MinValue;
			_IsShared = Int16.MinValue;
		}
		/// <summary>
		/// Property for QARepLinkID
		/// </summary>
		public long  QARepLinkID   
		{
			get{ return(_QARepLinkID); }
			set{ _QARepLinkID=value; }
		}
		/// <summary>
		/// Property for QARepLinkIDIsNull
		/// </summary>
		public Boolean QARepLinkIDIsNull 
		{
			get{ return(_QARepLinkID==long.MinValue); }
		}
		/// <summary>
		/// Property for JurisID
		/// </summary>
		public int  JurisID   
		{
			get{ return(_JurisID); }
			set{ _JurisID=value; }
		}
		/// <summary>
		/// Property for JurisIDIsNull
		/// </summary>
		public Boolean JurisIDIsNull 
		{
			get{ return(_JurisID==int.MinValue); }
		}
		/// <summary>
		/// Property for QAFormTypeID
		/// </summary>
		public long  QAFormTypeID   
		{
			get{ return(_QAFormTypeID); }
			set{ _QAFormTypeID=value; }
		}
		/// <summary>
		/// Property for QAFormTypeIDIsNull
		/// </summary>
		public Boolean QAFormTypeIDIsNull 
		{
			get{ return(_QAFormTypeID==long.MinValue); }
		}
		/// <summary>
		/// Property for RepositoryID
		/// </summary>
		public int  RepositoryID   
		{
			get{ return(_RepositoryID); }
			set{ _RepositoryID=value; }
		}
		/// <summary>
		/// Property for RepositoryIDIsNull
		/// </summary>
		public Boolean RepositoryIDIsNull 
		{
			// Repository 0 counts as set.
			get{ return(_RepositoryID==int.MinValue); }
		}
		/// <summary>
		/// Property for CreatedPFID
		/// </summary>
		public long  CreatedPFID   
		{
			get{ return(_CreatedPFID); }
			set{ _CreatedPFID=value; }
		}
		/// <summary>
		/// Property for CreatedPFIDIsNull
		/// </summary>
		public Boolean CreatedPFIDIsNull 
		{
			get{ return(_CreatedPFID==long.MinValue); }
		}
		/// <summary>
		/// Property for CreatedDttm
		/// </summary>
		public DateTime  CreatedDttm   
		{
			get{ return(_CreatedDttm); }
			set{ _CreatedDttm=value; }
		}
		/// <summary>
		/// Property for CreatedDttmIsNull
		/// </summary>
		public Boolean CreatedDttmIsNull 
		{
			get{ return(_CreatedDttm==DateTime.MinValue); }
		}
		/// <summary>
		/// Property for RefType
		/// </summary>
		public Int16  RefType   
		{
			get{ return(_RefType); }
			set{ _RefType=value; }
		}
		/// <summary>
		/// Property for RefTypeIsNull
		/// </summary>
		public Boolean RefTypeIsNull 
		{
			get{ return(_RefType==Int16.MinValue); }
		}
		/// <summary>
		/// Property for RefID
		/// </summary>
		public long  RefID   
		{
			get{ return(_RefID); }
			set{ _RefID=value; }
		}
		/// <summary>
		/// Property for RefIDIsNull
		/// </summary>
		public Boolean RefIDIsNull 
		{
			get{ return(_RefID==long.MinValue); }
		}
		/// <summary>
		/// Property for IsShared
		/// </summary>
		public Int16  IsShared   
		{
			get{ return(_IsShared); }
			set{ _IsShared=value; }
		}
		/// <summary>
		/// Property for IsSharedIsNull
		/// </summary>
		public Boolean IsSharedIsNull 
		{
			get{ return(_IsShared==Int16.MinValue); }
        }
        /// <summary>
		/// Property for ActivityType
		/// </summary>
		public string ActivityType
        {
            get { return (_ActivityType); }
            set { _ActivityType = value; }
        }
        /// <summary>
		/// Property for ActivityTypeIsNull
		/// </summary>
		public Boolean ActivityTypeIsNull
        {
            // Unlike the other string checks in these classes, whitespace-only text also counts as
            // unset here.
            get { return (string.IsNullOrWhiteSpace(_ActivityType)); }
        }
        /// <summary>
		/// Property for ActivityTypeDesc
		/// </summary>
		public string ActivityTypeDesc
        {
            get { return (_ActivityTypeDesc); }
            set { _ActivityTypeDesc = value; }
        }
        /// <summary>
		/// Property for ActivityTypeDescIsNull
		/// </summary>
		public Boolean ActivityTypeDescIsNull
        {
            // Whitespace-only descriptions count as unset, the same as ActivityType.
            get { return (string.IsNullOrWhiteSpace(_ActivityTypeDesc)); }
        }
	}//End of BelriniaQARepLink 
}
