#region Using directives

using System;

#endregion

namespace ZENDATRO.Global.ClientContext
{
	/// <summary> 
	/// Session information of a logged in user at a web or client terminal.
	/// </summary>
	public class ClientInfo
	{
		private int       _TerminalStkReviewID;
		/// <summary>
		/// The public string fields start as empty strings, not null. Callers can read them without
		/// a null check.
		/// </summary>
		public string     sVersion = "";
		public string     sDttm = "";
		public string     sSessionID = "";
		public string     sUserName = "";
		public string     sPwd = "";
		public string     protocol = "";
		public string     clientIP = "";
		public string     sTerminalName = "";
		public string     sRemoteClientURI = "";
		public bool       IsMobileClient = false;
		public bool		  IsSmartWDA = false;
		/// <summary>
		/// Zero means no port has been assigned. Unlike the private fields, it has no IsNull
		/// companion.
		/// </summary>
		public int		  port = 0;
		private DateTime  _LogDttm;
		private DateTime  _LastActionDttm;
		private int       _MsgCount;
		private int		  _NCICMsgCount;
		private int		  _NCICHitCount;
		private long      _PFID;
		private long      _UnitID;
		public int		  iNotificationErrCount=0;
		/// <summary>
		/// Typed as object. Callers cast it to whatever proxy type they stored.
		/// </summary>
		public object	  objClientProxy;
		public Framework.Object.Setup.Terminal objLoggedInTerm = null;
		private int       _CallPriority;

		/// <summary>
		/// Constructor for clientInfo
		/// </summary>
		public ClientInfo()
		{
			// MinValue marks "not set" for every numeric and date field. The matching IsNull
			// properties rely on this, so a new field needs the same sentinel here and its own
			// IsNull check.
			this._TerminalStkReviewID = int.MinValue;
			this._LogDttm = DateTime.MinValue;
			this._LastActionDttm = DateTime.MinValue;
			this._MsgCount = int.MinValue;
			this._NCICMsgCount = int.MinValue;
			this._NCICHitCount = int.MinValue;
			this._CallPriority = int.MinValue;
			this._PFID = long.MinValue;
			this._UnitID = long.MinValue;
		}


		/// <summary>
		/// To Access Terminal Code(DeviceID) for this session
		/// </summary>
		public int TerminalStkReviewID
		{
			set{ _TerminalStkReviewID = value;	}
			get{return _TerminalStkReviewID; }
		}
		///<summary>
		///Returns true if TerminalStkReviewID is null
		///</summary>
		public bool TerminalStkReviewIDIsNull
		{
			// The check compares against the sentinel only. Setting int.MinValue through the
			// setter reads as null, and any other value, including 0, counts as set.
			get{ return _TerminalStkReviewID == int.MinValue; }
		}

		/// <summary>
		///  To Acces the date and time of the login
		/// </summary>
		public DateTime LogDttm
		{
			set{ _LogDttm = value;	}
			get{return _LogDttm; }
		}
		///<summary>
		///Returns true if LogDttm is null
		///</summary>
		public bool LogDttmIsNull
		{
			// DateTime.MinValue stands for "not logged". A default(DateTime) assigned later also
			// reads as null, because the two values are equal.
			get{ return _LogDttm == DateTime.MinValue; }
		}

		/// <summary>
		/// To Access the date and time of last action or session update
		/// </summary>
		public DateTime LastActionDttm
		{
			set{ _LastActionDttm = value;	}
			get{return _LastActionDttm; }
		}
		///<summary>
		///Returns true if LastActionDttm is null
		///</summary>
		public bool LastActionDttmIsNull
		{
			get{ return _LastActionDttm == DateTime.MinValue; }
		}
				
		/// <summary>
		/// To Access Message count for the session
		/// </summary>
		public int MsgCount
		{
			set{ _MsgCount = value;	}
			get{return _MsgCount; }
		}
		///<summary>
		///Returns true if MsgCount is null
		///</summary>
		public bool MsgCountIsNull
		{
			get{ return _MsgCount == int.MinValue; }
		}

		/// <summary>
		/// Count of msgs pertaining to NCIC CJIS interface
		/// </summary>
		public int NCICMsgCount
		{
			set{ _NCICMsgCount = value;	}
			get{return _NCICMsgCount; }
		}
		///<summary>
		///Returns true if NCICMsgCount is null
		///</summary>
		public bool NCICMsgCountIsNull
		{
			get{ return _NCICMsgCount == int.MinValue; }
		}

		/// <summary>
		/// Count of NCIC hits returned for this interface
		/// </summary>
		public int NCICHitCount
		{
			set{ _NCICHitCount = value;	}
			get{return _NCICHitCount; }
		}
		///<summary>
		///Returns true if NCICHitCount is null
		///</summary>
		public bool NCICHitCountIsNull
		{
			get{ return _NCICHitCount == int.MinValue; }
		}

		/// <summary>
		/// To Access call priority for this session
		/// </summary>
		public int CallPriority
		{
			set{ _CallPriority = value;	}
			get{return _CallPriority; }
		}
		///<summary>
		///Returns true if CallPriority is null
		///</summary>
		public bool CallPriorityIsNull
		{
			get{ return _CallPriority == int.MinValue; }
		}

		/// <summary>
		/// To Access PersonnelID for this session
		/// </summary>
		public long PFID
		{
			set{ _PFID = value;	}
			get{return _PFID; }
		}
		///<summary>
		///Returns true if PFID is null
		///</summary>
		public bool PFIDIsNull
		{
			get{ return _PFID == long.MinValue; }
		}

		/// <summary>
		/// To Access UnitID for this session
		/// </summary>
		public long UnitID
		{
			set{ _UnitID = value;	}
			get{return _UnitID; }
		}
		///<summary>
		///Returns true if UnitID is null
		///</summary>
		public bool UnitIDIsNull
		{
			get{ return _UnitID == long.MinValue; }
		}
	}
}
