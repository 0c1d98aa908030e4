/*
 * Holds process-wide static state for the remote inspection app (login and session data, selected
 * records, inspection and penalty flags, storage names) and a single lazily created AppGlobal
 * instance that owns the FireRemoteService client. Service and static-data URLs are built from the
 * protocol and base URL properties, and setting a non-empty base URL after the instance exists
 * replaces the client. The session check runs as a chain of one-shot callbacks:
 * IsClientSessionActive asks the service whether the stored session is live and, if it is not,
 * logs on again with the stored credentials and updates the local personnel record. Every outcome
 * of that chain is reported through evtIsSessionActiveDelegate. The GPS path runs this check first
 * and sends the user's location only after an active result. Instance methods reach the client
 * through _appGlobal, so GetInstance must have run and objCurLogOn must be set before they are
 * called.
 */
using System;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Global.Helper;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;
namespace RemoteInspection.VM
{

	
	public class AppGlobal
	{
		#region Shared variables

		/// <summary>
		/// Set only by GetInstance. Instance methods and the base URL setter use this field rather
		/// than `this`, so they act on whichever object it holds.
		/// </summary>
		public static AppGlobal _appGlobal = null;
		/// <summary>
		/// Built from BelriniaFireRMSWebService. It is replaced whenever the base URL setter runs
		/// on an existing instance, and handlers subscribed to the previous client stay on that
		/// object.
		/// </summary>
		public  FireRemoteService objFireRemoteService_WSInt;

		private static string _BelriniaFireWSProtocol = "https";

		public static long PreviousQustID = 0;
		public static string ManualInsTypesList;//Mannual InspectionTypes List
		public static string DownloadFileName = string.Empty;
		public static string PDFRpt = string.Empty;
		public static bool IsFromViolHist = false;
		public static string InsType = string.Empty;

		/// <summary>
		/// Host part of every service and static-data URL. It starts non-empty, so the first
		/// GetInstance call builds a client.
		/// </summary>
		private static string _BelriniaFireWSBaseURL = "1.0.0.0";
		public static string PFCode = "";
		public static short Is2018;//NFPA2018 code changes
		public static long CurrentPermitInsCount = 0; // For Regular permit validation
		public static int DBVersionn;
		public static string ReleaseDate = "07/13/20";
		private static bool _CheckNetwork = false;
		public static RepositoryList AllRepositoryList;
		//CustomInspection
		public static string InstanceDBName;
		public static long IsPrintInclude; //1 : Used to identify value for preparing CurrentInspection object for Registration Print.



		public static string SelectedParentRegno = null;
		/// <summary>
		/// Created when the type is initialised. Every assignment to its RegistrationStatus raises
		/// its event.
		/// </summary>
		public static BelriniaRegistrationStatus objBelriniaRegistrationStatus = new BelriniaRegistrationStatus();
		public static string ApplicationTitle = "Fire Remote Inspection";
		public static string TerminalName;
		public static string ClientIP = "*";
		public static bool IsCloudServer;






		public static InsMoreList objLHURegDatalist = null;

		//Name of Inspector
		public static string PFName = "";
		public static string UserName = "";
		public static string Pwd = "";
		public static string Products = "";
		//Name of Database
		public static string DBNameList = "";
		/// <summary>
		/// Thirteen section titles in a fixed order. Because the array is public, any caller can
		/// replace its entries.
		/// </summary>
		public static string[] _regTitles = new string[] {"Registration","Property Details","More Property Details","Systems","Contacts","Map","Notes","Inspection History","Preplan", "Hazmat Flag","Attachments","Address Flag","Reports"};

		public static bool IsHydrantInspection = false;
		public static bool IsDownloadDuesChecked = false;
		public static bool IsPermitInspection = false;
		public static bool IsEditHydrantInspection = false;
		public static bool IsEditHydrant = false;
		
		public static bool IsAddHydrant = false;
		public static bool IsHydrantfrmInspection = false;
		public static bool IsHydrantTestSaved = false;
		public static long HydrantTestID;
		public static long ViolationSeq = 0;
		public static string SessionID;
		public static LogOnResponse objCurLogOn = null;
		public static CodedList objPermitContactsEmailList = null;
		
		public static CodedList objQAFormCodedList = null;
		public static BelriniaQAQnPromptCtrlList objBelriniaQAQnPromptCtrlList = null; // For Question Dependency on Prompt Ctrl

		public static bool DBVersion;

		public static string BaseStorageFolderPath = "";



		public static string LocalDBName = "BelriniaFireRMSStaticData.s3db";//For Android and iOS
		/// <summary>
		/// Same name that BelriniaServerZipDBPath picks when IsHydrantInspection is false.
		/// </summary>
		public static string LocalZipDBName = "BelriniaFireRMSStaticData.zip";
		public static string HydrantDBName = "BelriniaFireRMSStaticData_Hydrant.s3db";
		public static int DeviceSize;
		public static InsPermit CurrentPermit;
		public static Hydrant CurrentHydrant;
		public static HydrantTest CurrentHydrantTest;
		public static long CurrentAnsMaterID;
		
		public static List<string> QuestionList = null;
		public static List<string> AnswerList = null;

		public static bool IsQASaved = false;

		public static BelriniaQAQnsList objBelriniaQAQnsList = null;
		public static Dictionary<long, int> objIsHidePromptDict = new Dictionary<long, int>(); //To Display Question which are hide by prompt...
		public static bool IsSignature = false;
		public static bool IsPFscreen = false;//CustSign
		public static string selectedMailId =  string.Empty;
		public static string MultiseledtedselectedMailId =  null;
		public static RetrieveNameList objRetrieveNameList = null;
		public static bool selectMail = false;
		/// <summary>
		/// Backing field for IsNetworkReachable. The GPS path reads it both before the session
		/// check and again in the callback.
		/// </summary>
		private static bool _IsNetworkReachable;

		//CollaborationParameters
		public static InsParameterList AllSysParamList = null;
		public static string AllDefaultMapParam = null;
		public static List<string> CustomLblValue = new List<string>();

		#region Shared attributes from VMBase
		public static bool IsfromRegistration;
		public static bool IsFromHydrant;
		public static InsDueList ViewInspectionList = null;
		public static string SearcListDue;
		public static string OrderbySearch;
		public static long SelectedRegistration;
		public static InsMaster SelectedRegistrationData = null;
		public static long SelectedViolation;
		public static long CurrentHistoryID;
		public static InsDueList CurrentDueList;
		public static string CurrentCategorySelected = "";
		public static InsViolationList currentViolationList;
		#endregion

		public static bool _isDBExists = false;
		public static bool IsDueInspection = false;
		public static int IsEditViolation;
		public static int InspectionType;
		public static DateTime InsStartDttm;
		public static DateTime InsReInsDttm;
		public static Personnel CurrentInspector = null;
		public static string FireDeptName;
		public static int Orientation = 0;
		public static int ViolationSecParam;
		public static string InstypeParam;
		public static short TempViolSecno;//Added for Except RI for ViolSec# temporary store
		public static int InspectionsDone;
		public static int TotalInspections;
		public static int IsMannualInspection=0;
		public static string ManualInspectionType;
		public static string ManualInspectionDesc;
		public static string InspectiontypeVioslsec;
		public static int IsCustomInspection=0;
		public static string CustomInspectionTypes;
		public static string CustomInspectionDesc;
		public static bool IsFloorSelected=false;
		public static bool IsWorkOffLine = false;
		public static bool IsDoneRInProgIns = false;


		#region For QA Form
			public static int objBelriniaQAFormListCount;
		#endregion

		#region For Penalty
			public static bool IsInspectionPenalty = false;
			public static bool IsInitialPenalty=false;
			public static int InitlPenaltyMode;
			public static int AddtnlPenaltyMode;
			public static long CurrentChecklistID;
			public static int IsFromPenalty;

			public static long CurrentInspctnIniInvoiceID;
			public static long CurrentInspctnAddiInvoiceID;
			public static bool IsViolationSaved = false;
#endregion
		public static bool IsDevicePenalty;
		public static int KAdd;
		public static int KChange;
		public static int Inquiry;
		//Geolocation
		public static string Location;
		public static double Latitude;
		public static double Longitude;

		//PrivacyAccept
		public static bool ISPrivacyAccepted;
		//Restriction
		public static Boolean IsRestrictFlowTest = false;

		//Collab1_5
		public static int DefaultTab=1;

		#region for Custom Report
		public static long CurrentRptHistoryID;
		public static long CurrentGcContactID = 0;
        public static long CurrentPhoneID;
		#endregion
		public static int IsEditContact=0;
		public static int IsEditPhoneNbr=0;
		public static long EditSystemID = 0;
		public static bool IsEditSystem = false;
		public static string AlertTitle = "Phoenix Remote Inspection Alert !";
		public static int SkippedDueCount = 0;
		public static int TotalDueCount = 0;
		public static long SelectedCodeBookID = 0;
		public static string SelectedCodeBookName = null;
		public static string CategoryID = null;
		public static bool IsfromMenu;
		public static bool IsfromHydrantInquiry;
		public static bool IsfromViewInspections;
		public static string SeverityType;
		public static string Re_InspectionParamValue;
		public static string UniqueViolSeqNo;
		public static string UserInsTypes;//To allow assigned inspection only
		public static List<long> SelectedCurrentParentID = null;
		/// <summary>
		/// Starts at long.MinValue, the same value this class stores for a missing terminal ID.
		/// </summary>
		public static long SelectedViolationID= long.MinValue;
		//USR Login: User Latitude and User Longitude will be used to provide Login Location
		public static string UserLatitude;
		public static string UserLongitude;
		//Hazmaturl used for Direct Url calling for Hazmat Response Plan
		public static string sHazmaturl=null;
		public static string androidBuildVersion=null;
		public static string HydrantQAformID;
		public static bool SearchByDueReg;
		public static bool SearchByAllReg;
		public static bool TotSqBool;
		public static int TotSqFeet;
		public static bool SearchDueInspection;
		public static bool IsUploaded;
		public static bool IsDownloadCompleted;
		public static bool Isdownloadcompletedfromweb;
		public static bool IsRegistrationsDownloaded;
		public static bool boolDBTableExists;
		#endregion

		#region Public Properties
		private static string _LoginJurisID;
		public static string LoginJurisID
		{
			get { return _LoginJurisID; }
			set { _LoginJurisID = value; }
		}

		private static long _LoginPFID;
		public static long LoginPFID
		{
			get { return _LoginPFID; }
			set { _LoginPFID = value; }
		}
		#endregion
		public static string SelectedInsType;//selected Inspection type
		public static string SelectedInsTypeforSingleReinspection;
		public static string PenaltyForViolation=null;
		public static List<string> CycleReqLstInsDt = new List<string> { "10", "11", "12", "13" };
		public static string PerformInspectionRemark;
		public static short PerformInspectionPrintRemark;
		public static InsViolation TempViolForCodeBook;
		public static string SelectedChecklist = null;
		// AppGlobal.Is2018 values (LoginViewModel): 2 for the 2020 data version, 4 for 202002.
		public enum iOSVersion { iOSVersion2 = 2, iOSVersion4 = 4 }

		/// <summary>
		/// Private, so GetInstance is the only way to create an AppGlobal.
		/// </summary>
		private AppGlobal () {
		}

		
		/// <summary>
		/// Creates the instance on the first call and returns the same object afterwards. The
		/// client is built here only if the base URL is non-empty at that moment; after that, only
		/// the BelriniaFireWSBaseURL setter replaces it.
		/// </summary>
		public static AppGlobal GetInstance () {
			if ( _appGlobal == null ) {
				_appGlobal = new AppGlobal ();
				// When the base URL is null or empty, objFireRemoteService_WSInt stays null until
				// the setter receives a non-empty value.
				if ( _BelriniaFireWSBaseURL != null && _BelriniaFireWSBaseURL != "" ) {
					_appGlobal.objFireRemoteService_WSInt = new FireRemoteService (BelriniaFireRMSWebService);
				}

			}//if
			return _appGlobal;
		}//GetInstance
		/// <summary>
		/// Changing the protocol does not rebuild the client. The new value takes effect the next
		/// time the client is constructed, through the first GetInstance call or a base URL set.
		/// </summary>
		public static string BelriniaFireWSProtocol {
			get { return _BelriniaFireWSProtocol; }
			set { _BelriniaFireWSProtocol = value; }
		}
		public static string BelriniaFireWSBaseURL {
			get { return _BelriniaFireWSBaseURL; }
			// A null or empty value is ignored and the previous URL is kept. The client is still
			// rebuilt with the kept URL if the instance exists, so setting "" replaces the client
			// without changing its address.
			set { 
				if ( value != null && value != "" ) {
					_BelriniaFireWSBaseURL = value; 
				}
				if ( _appGlobal != null && _BelriniaFireWSBaseURL != "") {
					_appGlobal.objFireRemoteService_WSInt = new FireRemoteService (BelriniaFireRMSWebService);
				}
			}
		}
		public static string BelriniaFireRMSWebService {
			get {
				return  BelriniaFireWSProtocol +"://"+ BelriniaFireWSBaseURL+"/BelriniaSecurity.asmx";
			}
		}//BelriniaFireRMSWebService
        

		public static bool CheckNetwork {
			get { return _CheckNetwork; }
			set { _CheckNetwork = value; }
		}//CheckNetwork

		public event GotoLoginPageHandler evtGotoLoginPageHandler; 
		public event IsSessionActiveDelegate evtIsSessionActiveDelegate;

		#region Properties
		public static string BelriniaServerDBPath {
			get {
				return BelriniaFireWSProtocol  +"://"+BelriniaFireWSBaseURL+"/StaticData/"+InstanceDBName+"/"+LoginJurisID+"/BelriniaFireRMSStaticData.s3db";
			}
		}//BelriniaServerDBPath

		/// <summary>
		/// Reading this getter also sets DownloadFileName to the hydrant or regular zip name. Code
		/// that uses DownloadFileName must read this property first to get the matching name.
		/// </summary>
		public static string BelriniaServerZipDBPath {

			get {
				if ( IsHydrantInspection ) {
				    DownloadFileName = "BelriniaFireRMSStaticData_Hydrant.zip";
				} else {
					DownloadFileName = "BelriniaFireRMSStaticData.zip";
				}
				return BelriniaFireWSProtocol  +"://"+ BelriniaFireWSBaseURL+"/StaticData/" + InstanceDBName + "/" + LoginJurisID + "/" + DownloadFileName;
			}
		}



		#endregion

		public static bool IsNetworkReachable {
			get { return _IsNetworkReachable; }
			set {
				_IsNetworkReachable = value;
			}
		}

		/// <summary>
		/// The setter raises evtRegistrationStatusDelegate on every assignment, even when the value
		/// does not change.
		/// </summary>
		public class BelriniaRegistrationStatus {

			private  bool _RegistrationStatus;
			public bool RegistrationStatus {
				get { return _RegistrationStatus; }
				set { 
					_RegistrationStatus = value;

					if ( evtRegistrationStatusDelegate != null ) {
						evtRegistrationStatusDelegate();
					}
				}
			}

			//#############################################################################
			//To handle the delegate call
			//#####################################################################################
			public event BelriniaProcessStatusDelegate evtRegistrationStatusDelegate;
		}


		/// <summary>
		/// Subscribes the handler before starting the call so the completion is not missed. The
		/// result arrives later through evtIsSessionActiveDelegate, not as a return value.
		/// </summary>
		public void IsClientSessionActive () {
			_appGlobal.objFireRemoteService_WSInt.swsIsInSessionCompleted += new swsIsInSessionAsyncCompleteDelegate ( HandleswsIsInSessionAsyncCompleteDelegate );
			_appGlobal.objFireRemoteService_WSInt.IsUserSessionActive ( objCurLogOn.sSessionID );
		}


		private void HandleswsIsInSessionAsyncCompleteDelegate (Tuple<bool , Exception , object> args) {
			// Removal works with a new delegate object because delegates compare by target and
			// method. Removing the handler first keeps repeated checks from stacking handlers.
			_appGlobal.objFireRemoteService_WSInt.swsIsInSessionCompleted -= new swsIsInSessionAsyncCompleteDelegate ( HandleswsIsInSessionAsyncCompleteDelegate ); //deregister event
			try {
				// If Item3 holds a non-bool value, the cast throws. The catch below then reports
				// the failure as false.
				if ( args.Item3 != null && ( bool ) args.Item3 ) {
					if ( evtIsSessionActiveDelegate != null ) {
						evtIsSessionActiveDelegate ( true , null );
					}
				} else {
					// Session inactive: log on again with the stored TerminalName, UserName and
					// Pwd. The result continues in HandleswsLoginCompleted.
					_appGlobal.objFireRemoteService_WSInt.swsLoginCompleted += new swsAsyncCompleteDelegate ( HandleswsLoginCompleted );
					//Client Info
					ZENDATRO.Global.ClientContext.ClientInfo objClientinfo = new ZENDATRO.Global.ClientContext.ClientInfo ();
					objClientinfo.sTerminalName = TerminalName;
					objClientinfo.sUserName = UserName;
					objClientinfo.sPwd = Pwd;
					// The literal "*" is sent here; the ClientIP field is not read.
					objClientinfo.clientIP = "*";
					_appGlobal.objFireRemoteService_WSInt.LogOn ( objClientinfo, InstanceDBName );
				}//if-else
			}//try
			catch ( Exception ErrEx ) {
				//Handever error
				if ( evtIsSessionActiveDelegate != null ) {
					evtIsSessionActiveDelegate ( false , ErrEx );
				}//if
			}//catch
		}//HandleswsCompleteDelegate

		private void HandleswsLoginCompleted (Tuple<bool , Exception , object> args) {
			_appGlobal.objFireRemoteService_WSInt.swsLoginCompleted -= new swsAsyncCompleteDelegate ( HandleswsLoginCompleted ); //deregister event
			try {
				// The logon counts as failed when Item1 is false or an exception was returned.
				// Subscribers get false together with that exception.
				if ( !args.Item1 || args.Item2 != null ) {
					if ( evtIsSessionActiveDelegate != null ) {
						evtIsSessionActiveDelegate ( false , args.Item2 );
					}//if
				} else {
					// Replaces the stored logon, so later calls such as DoUpdatePFLocation use the
					// new session ID.
					objCurLogOn = ( LogOnResponse ) args.Item3;
					LoginJurisID = objCurLogOn.iJurisID.ToString ();

					PersonnelBL objPersonnelBL = new PersonnelBL ();
					Crypto objCrypto = new Crypto ();
					Personnel objpersonnel = new Personnel ();
					ZENDATROLog.Debug ( "Validate UserName by using PFID" );
					// The local personnel record is updated only when ValidateUserName returns
					// true. Success is raised at the end either way.
					if ( objPersonnelBL.ValidateUserName ( UserName, objCurLogOn.PFID ) ) {

						ZENDATROLog.Debug ( "Validate UserName process is done PFID is:" + objCurLogOn.PFID.ToString () );
						objpersonnel.PFID = objCurLogOn.PFID;//PFID is already Int64
						objpersonnel.PFCode = objCurLogOn.sPFCode;

						objpersonnel.UserName = UserName;
						// The password is stored encrypted, not as the plain Pwd value.
						string epwd = objCrypto.DoEncrypt ( Pwd );
						objpersonnel.Password = epwd;
						objpersonnel.PasswordDttm = DateTime.Now;
						objpersonnel.JurisID = objCurLogOn.iJurisID;
						objpersonnel.SessionID = objCurLogOn.sSessionID;
						// An empty terminal ID becomes long.MinValue. A non-numeric value throws
						// FormatException, which the outer catch reports as false.
						objpersonnel.TerminalID = ! string.IsNullOrEmpty ( objCurLogOn.sTerminalID ) ? Convert.ToInt64 ( objCurLogOn.sTerminalID ) : long.MinValue;
						
						// If UpdatePersonnel fails, subscribers receive false with the error and
						// then true from the block below. The GPS handler unsubscribes on its
						// first call, so it sees only the false.
						try {
							objPersonnelBL.UpdatePersonnel ( objpersonnel );
							ZENDATROLog.Debug ( "Update Personnel Details Successfully......" );
						}//try
						catch ( Exception Err ) {
							if ( evtIsSessionActiveDelegate != null ) {
								evtIsSessionActiveDelegate ( false, Err );
							}//if 
						}//catch


					}//if
					if ( evtIsSessionActiveDelegate != null ) {
						evtIsSessionActiveDelegate ( true , null );
					}
				}//if-else
			}//try
			catch ( Exception ErrEx ) {
				//Handever error
				if ( evtIsSessionActiveDelegate != null ) {
					evtIsSessionActiveDelegate ( false , ErrEx );
				}//if
			}//catch
		}//HandleswsLoginCompleted

		/// <summary>
		/// Subscribes before calling, as the session check does. Exceptions thrown while starting
		/// the call, such as a null objCurLogOn, are caught and no result is reported.
		/// </summary>
		public void DoUpdatePFLocation () {
			try {
				_appGlobal.objFireRemoteService_WSInt.frwsUpdatePFLocatioCompleted += new frwsUpdatePFLocationCompletedDelegate ( Handle_UpdatePFLocation_Completed );
				_appGlobal.objFireRemoteService_WSInt.UpdatePFLocation ( objCurLogOn.sSessionID, InstanceDBName, CreatePFLocationObj () );
			}//try
			catch ( Exception Err ) {
				//Handle Error
			}//catch
		}//DoUpdatePFLocation


		/// <summary>
		/// Without reachability, no session check is made and no location is sent. The one-shot
		/// handler is attached before the check so it receives that check's result.
		/// </summary>
		public void DoIsClientSessionActiveForGPS () {
			if ( IsNetworkReachable ) {

				_appGlobal.evtIsSessionActiveDelegate += AppGlobal__appGlobal_evtIsSessionActiveDelegate;
				_appGlobal.IsClientSessionActive ();
			} else {
				Console.WriteLine ( "Network not reachable !" );
			}//if..else
		}//DoIsClientSessionActiveForGPS


		/// <summary>
		/// Reachability is read again when the callback runs. The location is sent only when the
		/// session is active and the network is still reachable.
		/// </summary>
		void AppGlobal__appGlobal_evtIsSessionActiveDelegate (bool IsActive , Exception objErr) {
			_appGlobal.evtIsSessionActiveDelegate -= AppGlobal__appGlobal_evtIsSessionActiveDelegate; //deregister event

			if ( IsActive ) {
				if ( IsNetworkReachable ) {
					DoUpdatePFLocation ();
				} else {
					Console.WriteLine ( "Network not reachable !" );
				}//if..else
			} else {
				Console.WriteLine ( "Error in Client Session Handle Method" );
			}
		}//AppGlobal__appGlobal_evtIsSessionActiveDelegate

		private void Handle_UpdatePFLocation_Completed(Tuple<bool , Exception , object> args) {
			_appGlobal.objFireRemoteService_WSInt.frwsUpdatePFLocatioCompleted -= new frwsUpdatePFLocationCompletedDelegate ( Handle_UpdatePFLocation_Completed ); //deregister event

			try {
				// Counts as success only when Item1 is true, no exception was returned and Item3
				// is true. A null Item3 throws on unboxing, and the catch below drops that error.
				if ( args.Item1 && args.Item2 == null && ( bool ) args.Item3 ) {
					Console.WriteLine ( "#################################### Updating PF Location Successfully###############################################" );
				}
			}//try
			catch ( Exception Err ) {
				//Handle Error
			}//catch
		}//Handle_UpdatePFLocation_Completed

		/// <summary>
		/// Missing coordinates become -1; for example, UserLatitude "12.5" gives 12.5 and "" gives
		/// -1. If parsing throws or objCurLogOn is null, the catch returns the object with only the
		/// fields set before the failure.
		/// </summary>
		public PFLocation CreatePFLocationObj() {
			PFLocation objPFLocation = null;
			try {
				objPFLocation = new PFLocation ();
				objPFLocation.JurisID = objCurLogOn.iJurisID;
				objPFLocation.LastUpdDttm = DateTime.Now;
				objPFLocation.Latitude = !string.IsNullOrEmpty ( UserLatitude ) ? Convert.ToDecimal ( UserLatitude ) : -1;
				objPFLocation.Longitude = !string.IsNullOrEmpty ( UserLongitude ) ? Convert.ToDecimal ( UserLongitude ) : -1;
				objPFLocation.PFID = objCurLogOn.PFID;
				objPFLocation.TerminalID = ! string.IsNullOrEmpty ( objCurLogOn.sTerminalID ) ? Convert.ToInt64 ( objCurLogOn.sTerminalID ) : long.MinValue;
			}//try
			catch ( Exception Err ) {
				//Handle Error
			}//catch
			return objPFLocation;
		}//CreatePFLocationObj


		/// <summary>
		/// Needs at least ten characters, for example "5551234567" becomes "(555)123-4567".
		/// Characters after the tenth are dropped, a shorter string throws
		/// ArgumentOutOfRangeException, and null throws NullReferenceException.
		/// </summary>
		public static string FormatPhoneNbr (string Phonenbr) {
			return "(" + Phonenbr.Substring(0, 3) + ")" + Phonenbr.Substring(3, 3) + "-" + Phonenbr.Substring(6, 4);
		}//FormatPhoneNbr

        
	}//AppGlobal

	/// <summary>
	/// Every assignment to IsCurrentProcessRunning raises evtBelriniaProcessStatusDelegate, whether
	/// or not the value changed.
	/// </summary>
	public class BelriniaProcessStatus {

		private bool _IsCurrentProcessRunning;
		public bool IsCurrentProcessRunning {
			get { return _IsCurrentProcessRunning; }
			set {
				_IsCurrentProcessRunning = value;

				if ( evtBelriniaProcessStatusDelegate != null ) {
					evtBelriniaProcessStatusDelegate();
				}
			}
		}

		public event BelriniaProcessStatusDelegate evtBelriniaProcessStatusDelegate;
	}//BelriniaProcessStatus
}//RemoteInspection.VM
