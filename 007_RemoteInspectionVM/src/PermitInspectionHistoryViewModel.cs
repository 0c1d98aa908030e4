/*
 * Backs a permit inspection history screen. Its load command checks the network, asks AppGlobal
 * whether the client session is active, then requests the permit's inspection and reason history
 * from the remote fire service. When that request succeeds, the permit, its inspection and its
 * reasons come either from a static hand-off or from local business-layer lookups by the selected
 * registration, and the bindable display properties are filled from the permit. Progress,
 * completion and failures reach the view only through parameterless events raised on the main
 * thread, with ErrorMsg holding the matching status text. Each asynchronous step subscribes its
 * handler just before its call and removes it first thing in the callback.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;
using ZENDATRO.Global;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;

namespace RemoteInspection.VM
{

	public class PermitInspectionHistoryViewModel : BaseViewModel
	{

		/// <summary>
		/// Resolved once in the constructor from the MvvmCross container; only Back uses it.
		/// </summary>
		private readonly IMvxNavigationService _navigationService;

		public ZENDATRO.Phoenix.Object.Inspection.InsPermitInspectionList objInsPermitInspectionList;
		public ZENDATRO.Phoenix.Object.Inspection.InsPermitInsReasonList objInsPermitInsReasonList;
		/// <summary>
		/// The constructor builds one client, and HandleSessionActivePermitInspectionDownload
		/// replaces it with a new instance for every history request, so setting it to null in
		/// RemoveWSEvents does not block a later load.
		/// </summary>
		private WSInterface.FireRemoteService objFRS_WSInt;
		private RemoteInspection.BL.GcContactsBL objGcContactsBL;
		public ZENDATRO.Phoenix.Object.Inspection.CodedList objPermitContactsEmailList;
		public ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objInspectionPacket;

		/// <summary>
		/// Queried in FnForPermit to set AppGlobal.CurrentAnsMaterID and AppGlobal.IsQASaved.
		/// </summary>
		BelriniaQAAnsMasterBL objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();

		private InsPermitBL objInsPermitBL;
		public ZENDATRO.Phoenix.Object.Inspection.InsPermit objInsPermit;

		public ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection objInsPermitInspection;
		/// <summary>
		/// Status text for the view: empty after the history and finish notifications, a loading
		/// message at start, and the exception or service message after a failure. Handlers read it
		/// when an event fires.
		/// </summary>
		public string ErrorMsg;
		/// <summary>
		/// Static, so it is shared by every instance. When it is set before a load, FnForPermit
		/// uses it together with AppGlobal.CurrentPermit instead of querying by registration, then
		/// clears it so only one load consumes it.
		/// </summary>
		public static ZENDATRO.Phoenix.Object.Inspection.InsPermitInspection _TempInsPermitInspection;


		InsPermitInspectionBL objInsPermitInspectionBL;
		InsPermitInsReasonBL objInsPermitInsReasonBL;

		#region "Properties"

		private string _PermitID;
		private string _KBlockLot;
		private string _Address;
		private string _PermitType;
		private string _InspectionType;
		/// <summary>
		/// Stays '\0' until DoCustomName reads the field usage from the repository.
		/// </summary>
		private char _lbCustomFieldUsage = '\0';
		private string _lblSystemID;
		private char _lbSystemIDFieldUsage = '\0';
		private string _ApplicantName;
		private string _ApplicantAddress;
		private string _CustomName;
		private string _ApplicantCSZ;
		private string _ApplicantPhoneNbr;
		private string _CustomDesc;
		private string _InsPermitCloseAmt;
		private string _InstanceDBName;
		private string _FireDeptName;

		#endregion

		#region "Events"

		/// <summary>
		/// These events carry no data; handlers read ErrorMsg and the properties instead. Each is
		/// raised through InvokeOnMainThread.
		/// </summary>
		public event BelriniaNotification evtPermitInsError;
		public event BelriniaNotification evtPermitInsLoadStart;
		public event BelriniaNotification evtPermitInsLoadFinish;
		public event BelriniaNotification evtLoadPermitHistory;
		public event BelriniaNotification evtPermitInspectionHistoryCompleted;

		#endregion
		#region "new Constructor"
		public PermitInspectionHistoryViewModel()
		{

			_navigationService = Mvx.Resolve<IMvxNavigationService>();
			InstanceDBName = AppGlobal.InstanceDBName;
			FireDeptName = AppGlobal.FireDeptName;
			objFRS_WSInt = new WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);


		}
		#endregion
		public void RemoveWSEvents()
		{
			try
			{
				// Only drops the reference. A handler still attached to the old client stays
				// attached to that object.
				objFRS_WSInt = null;
			}
			catch (Exception) { }
		}
		#region "Properties"

		public string PermitID
		{
			get { return _PermitID; }
			set
			{
				_PermitID = value;
				RaisePropertyChanged(() => PermitID);
			}
		}

		public string KBlockLot
		{
			get { return _KBlockLot; }
			set
			{
				_KBlockLot = value;
				RaisePropertyChanged(() => KBlockLot);
			}
		}


		public string Address
		{
			get { return _Address; }
			set
			{
				_Address = value;
				RaisePropertyChanged(() => Address);
			}
		}

		public string PermitType
		{
			get { return _PermitType; }
			set
			{
				_PermitType = value;
				RaisePropertyChanged(() => PermitType);
			}
		}

		public string InspectionType
		{
			get { return _InspectionType; }
			set
			{
				_InspectionType = value;
				RaisePropertyChanged(() => InspectionType);
			}
		}

		public char lbCustomFieldUsage
		{
			get { return _lbCustomFieldUsage; }
			set
			{
				_lbCustomFieldUsage = value;
				RaisePropertyChanged(() => lbCustomFieldUsage);
			}
		}



		public string lblSystemID
		{
			get { return _lblSystemID; }
			set
			{
				_lblSystemID = value;
				RaisePropertyChanged(() => lblSystemID);
			}
		}

		public char lbSystemIDFieldUsage
		{
			get { return _lbSystemIDFieldUsage; }
			set
			{
				_lbSystemIDFieldUsage = value;
				RaisePropertyChanged(() => lbSystemIDFieldUsage);

			}
		}

		public string ApplicantName
		{
			get { return _ApplicantName; }
			set
			{
				_ApplicantName = value;
				RaisePropertyChanged(() => ApplicantName);
			}
		}

		public string ApplicantAddress
		{
			get { return _ApplicantAddress; }
			set
			{
				_ApplicantAddress = value;
				RaisePropertyChanged(() => ApplicantAddress);
			}
		}


		public string CustomName
		{
			get { return _CustomName; }
			set
			{
				_CustomName = value;
				RaisePropertyChanged(() => CustomName);
			}
		}



		public string ApplicantCSZ
		{
			get { return _ApplicantCSZ; }
			set
			{
				_ApplicantCSZ = value;
				RaisePropertyChanged(() => ApplicantCSZ);
			}
		}

		public string ApplicantPhoneNbr
		{
			get { return _ApplicantPhoneNbr; }
			set
			{
				_ApplicantPhoneNbr = value;
				RaisePropertyChanged(() => ApplicantPhoneNbr);
			}
		}

		public string CustomDesc
		{
			get { return _CustomDesc; }
			set
			{
				_CustomDesc = value;
				RaisePropertyChanged(() => CustomDesc);
			}
		}


		public string InsPermitCloseAmt
		{
			get { return _InsPermitCloseAmt; }
			set
			{
				_InsPermitCloseAmt = value;
				RaisePropertyChanged(() => InsPermitCloseAmt);
			}
		}

		public string InstanceDBName
		{
			get { return _InstanceDBName; }
			set
			{
				_InstanceDBName = value;
				RaisePropertyChanged(() => InstanceDBName);
			}
		}

		public string FireDeptName
		{
			get { return _FireDeptName; }
			set
			{
				_FireDeptName = value;
				RaisePropertyChanged(() => FireDeptName);
			}
		}

		#endregion

		#region "Commands"
		public IMvxCommand cmdBack
		{
			// Each read of this property builds a new MvxCommand around the method.
			get { return new MvxCommand(Back); }
		}

		public IMvxCommand cmdLoadPermitInspectionHistory
		{
			get { return new MvxCommand(DoPermitInspectionHistory); }
		}
		#endregion

		#region "Command Methods"
		public void Back()
		{

			try {
				// A navigation exception is reported through PermitInsErrorAlert instead of
				// propagating.
				_navigationService.Navigate<PermitInspectionViewModel>();
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}

		}



		public void DoLoadPermitHistory()
		{

			try {
				ErrorMsg = "";
				// Marshals to the UI thread so view handlers can touch controls; the null check
				// skips the raise when no view has subscribed.
				InvokeOnMainThread(delegate
				{

					if (evtLoadPermitHistory != null) {
						evtLoadPermitHistory();
					}
				});


			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}

		}

		public void LoadPermitInsFinish()
		{

			try {
				ErrorMsg = "";
				InvokeOnMainThread(delegate
				{

					if (evtPermitInsLoadFinish != null) {
						evtPermitInsLoadFinish();
					}
				});


			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}
		}




		public void DoPermitInspectionHistory()
		{

			try {
				// LoadPermitInsStart runs before the session check, so the view shows its loading
				// state for the whole chain.
				if (AppGlobal.IsNetworkReachable) {
					LoadPermitInsStart();
					//call inspection process
					AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleSessionActivePermitInspectionDownload);
					AppGlobal._appGlobal.IsClientSessionActive();
				} else {
					PermitInsErrorAlert("Network not reachable !");
				}

			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}

		}

		private void HandleSessionActivePermitInspectionDownload(bool IsActive, Exception objErr)
		{
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method. It is done first so this handler answers only the request that
			// added it.
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleSessionActivePermitInspectionDownload);
			if (IsActive) {
				try {

					// Reachability is checked again because it may have changed while the session
					// check ran.
					if (AppGlobal.IsNetworkReachable) {
						objFRS_WSInt = new WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
						objFRS_WSInt.frwsPermitInspectionHistoryCompleted += new WSInterface.frwsPermitInspectionHistoryCompletedDelegate(HandlefrwsPermitInspectionHistoryCompleted);
						// Sends the current permit's PermitID, the instance database name and the
						// logged-on session ID; the result arrives in
						// HandlefrwsPermitInspectionHistoryCompleted.
						objFRS_WSInt.GetPermitInspectionReasonHistory(AppGlobal.CurrentPermit.PermitID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
					} else {
						PermitInsErrorAlert("Network not reachable !");
					}



				} catch(Exception e) {
					PermitInsErrorAlert(e.Message);
				}
			} else {
				PermitInsErrorAlert(objErr.Message);
			}
		}
		private void HandlefrwsPermitInspectionHistoryCompleted(Tuple<bool, Exception, object> args)
		{

			try {
				objFRS_WSInt.frwsPermitInspectionHistoryCompleted -= new WSInterface.frwsPermitInspectionHistoryCompletedDelegate(HandlefrwsPermitInspectionHistoryCompleted);
				// Item1 is the success flag, Item2 the error and Item3 the payload. Success needs
				// Item1 true and no error.
				if (args.Item1 && args.Item2 == null) {
					// A non-null payload of another type throws InvalidCastException, which the
					// outer catch reports.
					objInsPermitInspectionList = (ZENDATRO.Phoenix.Object.Inspection.InsPermitInspectionList)args.Item3;
					if (objInsPermitInspectionList != null && objInsPermitInspectionList.Count > 0) {
						for (int i = 0; i < objInsPermitInspectionList.objInsPermitInspectionList.Count; i++) {
							System.Collections.Generic.List<ZENDATRO.Phoenix.Object.Inspection.InsPermitInsReason> objInsPermitInsReasonList = objInsPermitInspectionList.objInsPermitInspectionList[i].objInspermitInsreasonList; ;
						}
					}
					// Local loading starts only after the remote history has arrived.
					DoLoadPermit();
				} else {
					PermitInsErrorAlert(args.Item2.Message);
				}


			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}
		}



		public void PermitInsErrorAlert(string Message)
		{

			try {
				// ErrorMsg is set before the event is raised so handlers read the new message.
				ErrorMsg = Message;
				// Logged under this tag even when no view is listening.
				ZENDATROLog.Debug("PermitInspectionHistory", Message);
				InvokeOnMainThread(delegate
				{

					if (evtPermitInsError != null) {
						evtPermitInsError();
					}
				});

			} catch(Exception e) {
				// If the error path itself throws, the failure is only logged.
				ZENDATROLog.Error(e);
			}
		}

		public void LoadPermitInsStart()
		{

			try {
				ErrorMsg = "Loading inspection in progress...";
				InvokeOnMainThread(delegate
				{
					if (evtPermitInsLoadStart != null) {
						evtPermitInsLoadStart();
					}
				});

			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}
		}
		/// <summary>
		/// Reads objInsPermit and objInsPermitBL as FnForPermit left them. The parameter hides the
		/// field of the same name.
		/// </summary>
		public void InsertGCContactsToDB(ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objInspectionPacket)
		{


			try {
				// With a null or empty list nothing is inserted and objPermitContactsEmailList
				// keeps its previous value.
				if (objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0) {
					objGcContactsBL = new GcContactsBL();
					try {
						objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
						// The email list is fetched again after the insert, keyed by the permit's
						// RegID, StreetID, Premise and AptNo.
						objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(objInsPermit.RegID, objInsPermit.StreetID, objInsPermit.Premise, objInsPermit.AptNo);

					} catch(Exception e) {
						PermitInsErrorAlert(e.Message);
					} finally {
						objGcContactsBL = null;
						// The packet's list is cleared even when the insert fails, so a second
						// call with the same packet inserts nothing.
						objInspectionPacket.ListGcContacts = null;
					}
				}
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}

		}

		/// <summary>
		/// Callers cannot await this method, so exceptions from awaiting BeginAsync are caught and
		/// reported here.
		/// </summary>
		public async void DoLoadPermit()
		{
			try {
				await BeginAsync(FnForPermit);
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}
		}
		private async void FnForPermit()
		{
			// With no hand-off, the permit, inspection and reasons are loaded locally by
			// AppGlobal.SelectedRegistration. Otherwise the hand-off and AppGlobal.CurrentPermit
			// are used.
			if (_TempInsPermitInspection == null) {
				objInsPermitBL = new InsPermitBL();
				objInsPermitInspectionBL = new InsPermitInspectionBL();
				objInsPermitInsReasonBL = new InsPermitInsReasonBL();
				try {
					// If one lookup throws, the later ones in this block stay unassigned. The
					// error is reported and the method goes on.
					objInsPermit = objInsPermitBL.SelectPermitByIns(AppGlobal.SelectedRegistration);
					objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);
					objInsPermitInsReasonList = objInsPermitInsReasonBL.SelectByList(AppGlobal.SelectedRegistration);

				} catch(Exception e) {
					PermitInsErrorAlert(e.Message);
				}
			} else {
				try {
					objInsPermit = AppGlobal.CurrentPermit;
					objInsPermitInspection = _TempInsPermitInspection;
					objInsPermitInsReasonList = _TempInsPermitInspection.ListInsPermitInsReason;
					// Cleared so the hand-off is used only once. CurrentPermit is cleared here too
					// and set again further down.
					_TempInsPermitInspection = null;
					AppGlobal.CurrentPermit = null;
				} catch(Exception e) {
					PermitInsErrorAlert(e.Message);
				}

			}

			/*	    to check qa update or not 
			 * 		variable used
			 * 		AppGlobal.CurrentAnsMaterID is used to store the record id
			 * 		 AppGlobal.IsQASaved is used to identify is saved or not
			 * 		   */

			try {
				// For example, a returned ID of 37 sets IsQASaved to true, while 0 or a negative
				// value sets it to false.
				AppGlobal.CurrentAnsMaterID = objBelriniaQAAnsMasterBL.CheckIsQACompleted(AppGlobal.SelectedRegistration);
				if (AppGlobal.CurrentAnsMaterID > 0) {
					AppGlobal.IsQASaved = true;
				} else {
					AppGlobal.IsQASaved = false;
				}
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}


			// Publishes the permit again, including after the hand-off branch cleared it. It is
			// null if the lookup failed.
			AppGlobal.CurrentPermit = objInsPermit;
			// Properties and labels are filled before the history and finish events fire, so
			// handlers see the final values.
			setInspectionData();
			DoCustomName();
			DoLoadPermitHistory();
			LoadPermitInsFinish();

		}
		public void DoCustomName()
		{
			try {
				// Reads the label text and field usage for the custom field and the system ID
				// field from the repository.
				CustomName = AppGlobal.AllRepositoryList.GetValue(PageControlID.eSRPermitInspectionCustomLabel);
				lbCustomFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(PageControlID.eSRPermitInspectionCustomLabel);
				lblSystemID = AppGlobal.AllRepositoryList.GetValue(PageControlID.eSRPermitInspectionSystemIDLabel);
				lbSystemIDFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(PageControlID.eSRPermitInspectionSystemIDLabel);
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}

		}


		private void setInspectionData()
		{
			try {
				if (objInsPermit != null) {
					// A PermitNo of 0 or less shows as empty; a positive number is formatted by
					// Counter as a permit number.
					PermitID = objInsPermit.PermitNo > 0 ? Counter.GetFormattedNo(CounterType.PermitNo,objInsPermit.PermitNo) : "";
					// For example, KBlock "12" and lot "7" give "12/7". A null part becomes an
					// empty string in the concatenation.
					KBlockLot = objInsPermit.KBlock + "/" + objInsPermit.lot;
					Address = objInsPermit.Location;
					PermitType = objInsPermit.PermitType;
					InspectionType = objInsPermit.PermitInsType;
					CustomDesc = objInsPermit.Custom1;
					ApplicantName = objInsPermit.ApplicantName;
					ApplicantAddress = objInsPermit.ApplicantAddr;
					ApplicantCSZ = objInsPermit.CSZ;
					// The phone number is formatted only if it is non-null, not blank after
					// trimming, and at least 10 characters long. Length is measured on the
					// untrimmed value, so surrounding spaces count; any other value shows as
					// empty.
					ApplicantPhoneNbr = objInsPermit.PhoneNo != null && !String.IsNullOrEmpty(objInsPermit.PhoneNo.Trim()) && !String.IsNullOrWhiteSpace(objInsPermit.PhoneNo.Trim()) && objInsPermit.PhoneNo.Length >= 10 ? AppGlobal.FormatPhoneNbr(objInsPermit.PhoneNo) : "";
					InsPermitCloseAmt = objInsPermit.InsPermitCloseAmt;
				}
			} catch(Exception e) {
				PermitInsErrorAlert(e.Message);
			}
		}
		#endregion
	}
}
