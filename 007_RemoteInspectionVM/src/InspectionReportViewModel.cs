/*
 * Drives the inspection report screen: it loads the report form list and default recipients, asks
 * the remote service which parameters a report takes, packs the entered values into parameter
 * rows, and requests the report as a file and optionally as email. It also syncs contacts by
 * uploading pending local contacts and then downloading the server's set. Every remote call runs
 * the same chain: subscribe to the shared AppGlobal session event, call IsClientSessionActive, let
 * the handler unsubscribe itself, make sure objFRS_WSInt exists, subscribe to the completion event
 * and call the service. The completion handler then stores the result and raises a view event on
 * the main thread. Parameter state (ParamList, ReportParamNames, ArrParams) is shared, so the
 * parameter lookup has to run before GenerateReport, which rewrites ParamList through
 * DoSaveRptParams.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Linq;
using System.Text.RegularExpressions;
using RemoteInspection.WSInterface;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
namespace RemoteInspection.VM
{
    /// <summary>
    /// BeginAsync and InvokeOnMainThread are not declared in this class and come through
    /// BaseViewModel; every view event below is raised through InvokeOnMainThread.
    /// </summary>
    public class InspectionReportViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor; DoViewPDF, DoCancel and DoNavagateToRegDtls all
        /// navigate through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Filled by GetRepositoryList and read by the view after evtRepositoryDataReceived;
        /// RemoveWSEvents sets it back to null.
        /// </summary>
        public FrmRepositoryList objFrmRepositoryList;
        /// <summary>
        /// Shared by every remote call in this class. InitializeWSEvents creates it only when it is
        /// null, and both RemoveWSEvents and the contact upload completion set it to null again.
        /// </summary>
        FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Rows as returned by the parameter lookup: row 0 is a header that is always kept as is,
        /// and rows 1 onward hold semicolon-separated "key:value" fields. DoSaveRptParams rewrites
        /// it, and the report request sends it unchanged.
        /// </summary>
        public string[] ParamList = null;
        public string[] ParamNames = null;
        public string[] ParamTypes = null;
        public string[] IsNullable = null;
        /// <summary>
        /// Values entered by the view. Index i-1 belongs to ParamList row i and to
        /// ReportParamNames[i-1]. The parameter lookup sets it to null on success.
        /// </summary>
        public string[] ArrParams = null;
        public string[] ReportParamNames = null;
        private string ParamAns = null;
        public CodedList objCodedList;
        public GcContactsBL objGcContactsBL;
        public GcContactsList objGcContactsList;
        /// <summary>
        /// Pending local contacts read by ContactsUploadDownload. They are sent by the upload call
        /// and later passed to ResetContacts, which deletes the local copies.
        /// </summary>
        private GcContactsList objUploadGcContactsList;
        /// <summary>
        /// Result of AddEmailName: one entry per semicolon-separated part of the entered text.
        /// </summary>
        public string[] arrayMail;
        public List<string> objEmailNameList;
		/// <summary>
		/// Holds both error text and progress or success text. Each long operation sets a status
		/// first, and ProcessError overwrites it before raising evtErrorAlert.
		/// </summary>
		public string ErrorMsg = "";
		public string mailContact = string.Empty;
        public string EnteredMailID = string.Empty;
        public string InvalidMailId = string.Empty;
        PhoneNumberBL objPhoneNumberBL;
        GcContRelationBL objGcContRelationBL;

        /// <summary>
        /// The recipient chosen for removal by Dodelete; set to null after each add or remove.
        /// </summary>
        public RetrieveName objRetrieveName;
        /// <summary>
        /// Current recipients. GenerateReport joins their MailID values into ToEmailID.
        /// </summary>
        public RetrieveNameList objRetrieveNameList;
        /// <summary>
        /// Candidates picked in the view. DoAddEmailList copies the valid, non-duplicate ones into
        /// objRetrieveNameList.
        /// </summary>
        public RetrieveNameList objRetrieveNameMultilist;

		// RolesPermission Settings
		public RolesPermission objRolesPermission;
        public RolesPermissionBL objRolesPermissionBL;
        public RolesPermissionList objRolesPermissionList;
        /// <summary>
        /// Taken from the report result packet in HandlefrwsRptDownloadCompleted1.
        /// </summary>
        public bool SecurityScreenPermission = false;

        /// <summary>
        /// Both recipient lists start empty, so GenerateReport can join the recipients even when
        /// none were added; InstanceDBName copies the global value and raises its change
        /// notification.
        /// </summary>
        public InspectionReportViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
			InstanceDBName = AppGlobal.InstanceDBName;
			objRetrieveNameList = new RetrieveNameList();
			objRetrieveNameMultilist = new RetrieveNameList();
		}
		#region Web Service Events

		/// <summary>
		/// Creating the client only when none exists keeps the handlers already subscribed on a
		/// live instance. Each session handler calls this before it subscribes to a completion
		/// event.
		/// </summary>
		public void InitializeWSEvents()
		{
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }
		}

		/// <summary>
		/// Drops the subscribers of seven of the fifteen view events, the repository list and the
		/// service client. The other eight events keep their handlers, and the next remote call
		/// recreates the client.
		/// </summary>
		public void RemoveWSEvents()
		{
			try
			{
				objFrmRepositoryList = null;

				evtErrorAlert = null;
				evtRepositoryDataReceived = null;
				evtReciveRptDataStarted = null;
				evtRptDataRecived = null;
				evtRptParamsRecivedStart = null;
				evtRptParamsRecivedEnd = null;
				evtDownloadStart = null;
				ErrorMsg = "";
				objFRS_WSInt = null;
			}
			catch (Exception ex)
			{

				ProcessError(ex.Message);
			}
		}
        #endregion
        #region INotifyPropertyChanged

        private string _ToEmailID;
        private string _ToName;
        private long _SelectedFormID;
        private bool _IsSendEmail;
        private long _ReportHistoryID;
        private string _PDFRpt;
        private string _InstanceDBName;
        private int _KReportAdd;
        private int _KReportChange;
        private int _KReportInq;


        /// <summary>
        /// Setting it raises a change notification. GenerateReport always overwrites it from
        /// objRetrieveNameList, so any value bound earlier is replaced before the request.
        /// </summary>
        public string ToEmailID
        {
            get { return _ToEmailID; }
            set
            {
                _ToEmailID = value;
                RaisePropertyChanged(() => ToEmailID);
            }
        }

        public string ToName
        {
            get { return _ToName; }
            set
            {
                _ToName = value;
                RaisePropertyChanged(() => ToName);
            }
        }
        /// <summary>
        /// Default recipients filled by GetToEmailID for the current registration.
        /// </summary>
        public string[] ToEmail;
        /// <summary>
        /// Must be greater than zero for GenerateReport to proceed. It is also the form id sent to
        /// IsRptParamExist. Unlike ToEmailID, setting it raises no change notification.
        /// </summary>
        public long SelectedFormID
        {
            get { return _SelectedFormID; }
            set
            {
                _SelectedFormID = value;
            }
        }

        /// <summary>
        /// When true, GenerateReport also requires at least one recipient; when false, an empty
        /// recipient list is allowed.
        /// </summary>
        public bool IsSendEmail
        {
            get { return _IsSendEmail; }
            set
            {
                _IsSendEmail = value;
            }
        }



        /// <summary>
        /// Set in GenerateReport, either from AppGlobal.CurrentRptHistoryID or from
        /// AppGlobal.SelectedRegistration, and sent as the report key.
        /// </summary>
        public long ReportHistoryID
        {
            get { return _ReportHistoryID; }
            set
            {
                _ReportHistoryID = value;
            }
        }
        /// <summary>
        /// File content or reference from the result packet. An empty value makes the completion
        /// handler replace ErrorMsg with a failure text.
        /// </summary>
        public string PDFRpt
        {
            get { return _PDFRpt; }
            set
            {
                _PDFRpt = value;
            }
        }
        public string InstanceDBName
        {
            get
            {
                return _InstanceDBName;
            }

            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

		public int KReportAdd
		{
			get
			{
				return _KReportAdd;
			}

			set
			{
				_KReportAdd = value;
			}
		}
		public int KReportChange
		{
			get
			{
				return _KReportChange;
			}

			set
			{
				_KReportChange = value;
			}

		}
		public int KReportInq
		{
			get
			{
				return _KReportInq;
			}

			set
			{
				_KReportInq = value;
			}
		}
		#endregion
		#region Command

		/// <summary>
		/// Each command getter builds a new MvxCommand on every read, so a binding that reads it
		/// twice gets two separate command objects.
		/// </summary>
		public IMvxCommand cmdLoadRepository
        {
            get { return new MvxCommand(DoLoadRepository); }
        }

        public IMvxCommand cmdGeneratedRPT
        {
            get { return new MvxCommand(GenerateReport); }
        }

        public IMvxCommand cmdGetRPTParams
        {
            get { return new MvxCommand(DoGetRPTParams); }
        }
        public IMvxCommand cmdAddEmail
        {
            get { return new MvxCommand(DoAddEmailList); }
        }

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(DoCancel); }
        }    

        public IMvxCommand cmdGetCoded
        {
            get { return new MvxCommand(DoCoded); }
        }

        public IMvxCommand cmdDownLoadContacts
        {
            get { return new MvxCommand(DocheckIsContactsModified); }
        }

        public IMvxCommand cmdDefaultEmail
        {
            get { return new MvxCommand(GetToEmailID); }
        }

        public IMvxCommand cmdDodelete
        {
            get { return new MvxCommand(Dodelete); }
        }
        #endregion
        /// <summary>
        /// Removes the selected recipient only when the list has entries, then clears the selection
        /// and reports through ProcessError. evtMailID is raised in every case so the view
        /// refreshes its recipient display.
        /// </summary>
        private void Dodelete()
        {
            try
            {
                if (objRetrieveNameList != null && objRetrieveNameList.Count > 0)
                {
                    objRetrieveNameList.Remove(objRetrieveName);
                    objRetrieveName = null;
                    ProcessError("Email contact removed successfully");
                }
                NotifyAddMail();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        public void DoAddEmailList()
        {
            try
            {
                if (objRetrieveNameMultilist != null && objRetrieveNameMultilist.Count > 0)
                {
                    for (int i = 0; i < objRetrieveNameMultilist.Count; i++)
                    {
                        // Validation uses the trimmed address, but the duplicate check and the
                        // added entry use MailID as stored.
                        if (!string.IsNullOrEmpty(objRetrieveNameMultilist[i].MailID) && IsValidEmail(objRetrieveNameMultilist[i].MailID.Trim()))
                        {
                            if (objRetrieveNameList != null)
                            {
                                if (!objRetrieveNameList.ExistsMailId(objRetrieveNameMultilist[i].MailID))
                                {
                                    objRetrieveNameList.Add(objRetrieveNameMultilist[i]);
                                    objRetrieveName = null;
                                    NotifyDeleteText();
                                }
                                else
                                {
                                    ProcessError("Email id already Exist");
                                }
                            }
                            else
                            {

                                // Creates the list on the first valid candidate so later
                                // candidates in the same loop go into it.
                                objRetrieveNameList = new RetrieveNameList();
                                if (!objRetrieveNameList.ExistsMailId(objRetrieveNameMultilist[i].MailID))
                                {
                                    objRetrieveNameList.Add(objRetrieveNameMultilist[i]);
                                    objRetrieveName = null;
                                    NotifyDeleteText();
                                }
                                else
                                {
                                    ProcessError("Email id already Exist");
                                }

                            }
                        }
                        else
                        {
                            ProcessError("Invalid Email format!");
                        }

                    }
                }
                else
                {
                    ProcessError("Please select/Add email id");
                }

                NotifyAddMail();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Sets the status text and runs the load through BeginAsync; exceptions inside
        /// GetRepositoryList are handled there and not here.
        /// </summary>
        public async void DoLoadRepository()
        {
            try
            {
                ErrorMsg = "Loading Repositories...";
                BeginAsync(() =>
                    {
                        GetRepositoryList();
                    }
                    );
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }

        }


        /// <summary>
        /// Chooses the repository selector by the registration flag and passes 7410 or 7460
        /// unchanged. If the load throws, objFrmRepositoryList keeps its previous value, and
        /// default recipients are still fetched and the view still notified.
        /// </summary>
        private async void GetRepositoryList()
        {
            FrmRepositoryBL objFrmBl = new FrmRepositoryBL();
            try
            {
                if (AppGlobal.IsfromRegistration)
                {

                    objFrmRepositoryList = objFrmBl.SelectAllFrmRepositoryByList(7410);
                }
                else
                {
                    objFrmRepositoryList = objFrmBl.SelectAllFrmRepositoryByList(7460);
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
            finally
            {
                objFrmBl = null;
            }
            // The view is notified only after ToEmail is filled, so its handler sees both the form
            // list and the default recipients.
            GetToEmailID();
            NotifyRepositoryToUI();
        }                                   


        /// <summary>
        /// Reads the default recipients for AppGlobal.SelectedRegistrationData.RegID; a failure is
        /// reported and ToEmail keeps its previous value.
        /// </summary>
        private void GetToEmailID()
        {
            InsMasterBL objMasterBL = new InsMasterBL();
            try
            {

                ToEmail = objMasterBL.GetToEmailID(AppGlobal.SelectedRegistrationData.RegID);

            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
            finally
            {
                objMasterBL = null;
            }

        }

        public bool IsValidEmail(string ToEmailID)
        {
            return Regex.IsMatch(ToEmailID, @"^([a-zA-Z0-9\'_\-\.]+)@((\[[0-9]{1,3}" +
                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                    @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");


        }
        /// <summary>
        /// Works only when parameter names exist. It either writes entered values into ParamList
        /// rows or, when no values were entered, cuts ParamList down to its header. It expects
        /// ArrParams to have at least ParamList.Length-1 entries, because row i reads
        /// ArrParams[i-1].
        /// </summary>
        public void DoSaveRptParams()
        {
            try
            {
                List<string> Obj = new List<string>();
                // ParamNames stays null when the lookup returned only a header, so ParamList is
                // then left exactly as received.
                if (ParamNames != null)
                {
                    if (ParamNames.Length > 0)
                    {
                        if (ArrParams != null && ArrParams.Length > 0)
                        { 
                            // Starts at 1 so the header row is never overwritten.
                            for (int i = 1; i < ParamList.Length; i++)
                            {
                                // An empty value leaves that row as the service sent it. For
                                // example, rows [H, r1, r2] with ArrParams ["5", ""] and names
                                // [From, To] give [H, "RptParamName:From;RptParamValue:5", r2].
                                if (!string.IsNullOrEmpty(ArrParams[i - 1]))
                                {
                                    // A comma in a value rebuilds ParamList as: the header, then
                                    // one "To" row per comma-separated part, then one more row
                                    // when a second parameter exists, and the loop stops there.
                                    // For example, "a,b" gives four rows: header, To:a, To:b,
                                    // and the extra row.
                                    if(ArrParams[i - 1].Contains(','))
                                    {
                                        Obj.Add(ParamList[0]);
                                        string[] Arr = ArrParams[i - 1].Split(',');
                                        for (int j = 0; j < Arr.Length; j++)
                                        {
                                            Obj.Add("RptParamName:To;RptParamValue:" + Arr[j]);
                                        }
                                        // The extra row always takes ReportParamNames[1] and
                                        // ArrParams[1], whichever index held the comma.
                                        if (ArrParams.Length > 1 && ReportParamNames.Length > 1)
                                        {
                                            Obj.Add("RptParamName:" + ReportParamNames[1] + ";RptParamValue:" + ArrParams[1]);
                                        }
                                        ParamList = new string[Obj.Count];
                                        ParamList = Obj.ToArray();
                                        break;
                                    }
                                    else
                                    {
                                        // The rewritten row keeps only the name and value fields;
                                        // the other fields of the service row are dropped.
                                        ParamList[i] = "RptParamName:" + ReportParamNames[i - 1] + ";RptParamValue:" + ArrParams[i-1];
                                    }

                                }
                            }
                        }
                        else
                        {
                            // With no entered values, every row after the header is dropped, so
                            // ParamList becomes a one-element array holding row 0.
                            if (ParamList != null && ParamList.Length > 0)
                            {
                                for (int i = 0; i < ParamList.Length; i++)
                                {
                                    if (i==0)
                                    {
                                        Obj.Add(ParamList[i]);
                                    }
                                    else
                                    {
                                        ParamList[i] = null;
                                    }
                                }
                                
                                ParamList = Obj.ToArray();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Needs network access, then builds the recipient string, validates it, saves the
        /// parameters and hands off to the session check. The actual request is sent in
        /// HandleClientSessionResponseForReportDownload.
        /// </summary>
        public void GenerateReport()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    ToEmailID = string.Join(";", objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray()); 
                    ErrorMsg = "Generating report...";
                    // With IsSendEmail false, the email part is true and only SelectedFormID
                    // counts. With IsSendEmail true and no recipients, the check fails and, if a
                    // form is selected, the "Required entry missing!" branch runs.
                    if ((IsSendEmail ? !string.IsNullOrEmpty(ToEmailID) : true) && SelectedFormID > 0)
					{
						NotifyReportStartToUI();
						// Must run before the request, because the handler sends ParamList as this
						// call leaves it.
						DoSaveRptParams();
						if (!AppGlobal.IsfromRegistration)
						{
							ReportHistoryID = AppGlobal.CurrentRptHistoryID;
						}
						else
						{
							ReportHistoryID = AppGlobal.SelectedRegistration;
						}
						// The handler is in place before the session check starts, and it removes
						// itself on the first reply. Every flow here uses this same event, so
						// handlers pending at the same time all run on the next reply.
						AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForReportDownload;
						AppGlobal._appGlobal.IsClientSessionActive();
					}
					else if (SelectedFormID > 0)
                    {
                        ProcessError("Required entry missing!");
                    }
                    else
                    {ProcessError("Required entry missing! Type of Report not Selected ");}
                }
                else
                {
                    ProcessError("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes first so a later session check started by another flow does not start a
        /// second report download.
        /// </summary>
        private void HandleClientSessionResponseForReportDownload(bool IsActive, Exception objErr)
        {
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForReportDownload;
			if (IsActive)
            {
                try
                {
                    ZENDATROLog.Debug(" Dowload inpection RPT Statred  ");

                    NotifyUIToPrintStart();
                    // The report request reuses the existing service instance, recreating it if
                    // RemoveWSEvents or a finished contact upload cleared it.
                    InitializeWSEvents();
                    // The completion handler is attached before the call and detaches itself, so
                    // each request gets one callback even though the client instance is reused.
                    objFRS_WSInt.frwsRptDownloadCompleted += new RemoteInspection.WSInterface.frwsReportDownLoadCompletedDelegate(HandlefrwsRptDownloadCompleted1);
                    objFRS_WSInt.GetInpectionRpt(ReportHistoryID, AppGlobal.SelectedRegistrationData.JurisID,
                       AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID, ToEmailID, SelectedFormID, ParamList);
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    ProcessError(ex.Message);
                }
            }
            else
            {
                ProcessError(objErr.Message);
            }
        }

        /// <summary>
        /// Success needs Item1 true and Item2 null; Item3 is then cast to InsResultPacket. The
        /// email result text becomes ErrorMsg and is replaced when no file came back. Completion is
        /// raised even then, so the view must check PDFRpt or ErrorMsg.
        /// </summary>
        private void HandlefrwsRptDownloadCompleted1(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsRptDownloadCompleted -= HandlefrwsRptDownloadCompleted1;
                if (args.Item1 && args.Item2 == null)
                {
                    InsResultPacket objResutPacket = (InsResultPacket)args.Item3;
                    if (objResutPacket != null)
                    {
                        PDFRpt = objResutPacket.sInsRptFile;
                        SecurityScreenPermission = objResutPacket.SecurityScreenPermission;
                        ErrorMsg = objResutPacket.sEmailResult;
                        if (string.IsNullOrEmpty(PDFRpt))
                        {
                            ErrorMsg = "Error generating report!";
                        }
                        NotifyReportCompletionToUI();
                    }
                    else
                    { 
                        ProcessError("Error generating report!");
                    }               
				}
                else
                {
                    ProcessError(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        public IMvxCommand cmdViewPDF
        {
            get { return new MvxCommand(DoViewPDF); }
        }
        /// <summary>
        /// Navigates without passing PDFRpt or any other value.
        /// </summary>
        private void DoViewPDF()
        {
            try
            {
                _navigationService.Navigate<InsPdfViewerViewModel>();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Picks the return screen in a fixed order: the violation history flag wins over the
        /// registration flag, and the inspection list is the fallback. The flag that was used is
        /// cleared so the next back press takes the default path.
        /// </summary>
        private void DoCancel()
        {
            try
            {
                if (AppGlobal.IsFromViolHist)
                {
                    _navigationService.Navigate<InspectionHistoryViewModel>();
                    AppGlobal.IsFromViolHist = false;
                }
                else if (AppGlobal.IsfromRegistration)
                {
                    AppGlobal.IsfromRegistration = false;
                    _navigationService.Navigate<RegistrationViewModel>();
                }
                else
                {
                    _navigationService.Navigate<ViewInspectionsViewModel>();
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        public IMvxCommand cmdNavagateToRegDtls
        {
            get { return new MvxCommand(DoNavagateToRegDtls); }
        }
        private void DoNavagateToRegDtls()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }



        /// <summary>
        /// Starts the parameter lookup for SelectedFormID. The start notification is raised after
        /// the session check is requested, and HandlefrwsIsRptParamExistCompleted raises the
        /// matching end notification.
        /// </summary>
        public void DoGetRPTParams()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    ErrorMsg = "Generating  list of Parameters...";
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForGetRPTParms;
                    AppGlobal._appGlobal.IsClientSessionActive();
                    NotifyRptParamsRecivedToUIStart();
                }
                else
                {
                    ProcessError("Network not reachable !");
                }


            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes before acting so only this lookup answers this session reply. An inactive
        /// session shows the error carried with the reply.
        /// </summary>
        private void HandleClientSessionResponseForGetRPTParms(bool IsActive, Exception objErr)
        {
			AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForGetRPTParms;
			if (IsActive)
            {
               
                try
                {
                    ZENDATROLog.Debug(" Dowload inpection RPT Statred  ");
                    // The parameter lookup reuses objFRS_WSInt, recreating it through
                    // InitializeWSEvents if it was cleared.
                    InitializeWSEvents();
                    objFRS_WSInt.frwsIsRptParamExistCompleted += HandlefrwsIsRptParamExistCompleted;
                    objFRS_WSInt.IsRptParamExist(AppGlobal.SelectedRegistrationData.JurisID, SelectedFormID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    ProcessError(ex.Message);
                }
            }
            else
            {
                ProcessError(objErr.Message);
            }
        }

        /// <summary>
        /// Success clears ArrParams so values entered for an earlier form are not reused. Parsing
        /// of Item3 runs after both outcomes, and the end notification is raised in both cases.
        /// </summary>
        private void HandlefrwsIsRptParamExistCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsIsRptParamExistCompleted -= HandlefrwsIsRptParamExistCompleted;
                if (args.Item1 && args.Item2 == null)
                {
                    ArrParams = null;

                }
                else
                {
                    ProcessError(args.Item2.Message);
                }                
                    // All four arrays are reset first. A result with only a header row, or a null
                    // result, leaves them null, which makes DoSaveRptParams do nothing.
                    ParamNames = null;
                    ParamTypes = null;
                    IsNullable = null;
                    ReportParamNames = null;
                    // Each row needs at least four ";" fields, each with a ":". Index 0 fills
                    // ReportParamNames, index 1 fills ParamTypes and index 3 fills ParamNames,
                    // always taking the text between the first and second colon. For
                    // "k0:A;k1:B;k2:C;k3:D" that gives A, B and D.
                    ParamList = (string[])args.Item3;
                    if (ParamList != null && ParamList.Length > 1)
                    {
                        ParamNames = new string[ParamList.Length - 1];
                        ParamTypes = new string[ParamList.Length - 1];
                        IsNullable = new string[ParamList.Length - 1];
                        ReportParamNames = new string[ParamList.Length - 1];
                        for (int i = 1; i < ParamList.Length; i++)
                        {
                            string[] StrArr = ParamList[i].Split(';');
                            ReportParamNames[i - 1] = StrArr[0].Split(':').ToArray()[1];
                            ParamNames[i - 1] = StrArr[3].Split(':').ToArray()[1];
                            ParamTypes[i - 1] = StrArr[1].Split(':').ToArray()[1];
                            // Every parameter is marked "TRUE" whatever the row says.
                            IsNullable[i - 1] = "TRUE";
                        }
                    }
                

                // Raised on success and on failure alike, so the view always leaves its waiting
                // state.
                NotifyRptParamsRecivedToUIEnd();


            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Raises the start notification before the background work; an exception while scheduling
        /// is swallowed, and the matching end event is then never raised.
        /// </summary>
        private void DoCoded()
        {
            try
            {
                NotifyCodedlookupstarted();

                BeginAsync(() =>
                    {
                        CodedLookup();
                    });

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads codes of type "CONTACTEMAIL" for the current registration's jurisdiction. The end
        /// notification is raised only on success; a failure goes through ProcessError.
        /// </summary>
        private async void CodedLookup()
        {
            CodedVM objVM = new CodedVM();
            try
            {
                objCodedList = new CodedList();
                objCodedList = objVM.GetCodeList("CONTACTEMAIL", AppGlobal.SelectedRegistrationData.JurisID);
                NotifyCodedlookupEnd();
                
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
               
            }
            finally
            {
                objVM = null;
            }

        }

        /// <summary>
        /// Sets the status text and moves the contact sync into the background.
        /// </summary>
        private void DocheckIsContactsModified()
        {
            try
            {
                ErrorMsg = "synchronising contacts ...";
                BeginAsync(() =>
                    {
                        ContactsUploadDownload();
                    });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);

            }
        }

        /// <summary>
        /// Reads pending local contacts off the main thread, then decides on the main thread:
        /// upload first when any are pending, or go straight to download. The parameter-start event
        /// serves as the busy signal here.
        /// </summary>
        private async void ContactsUploadDownload()
        {
            NotifyRptParamsRecivedToUIStart();
            objGcContactsBL = new GcContactsBL();
            objUploadGcContactsList = objGcContactsBL.GetContactsToUpload(AppGlobal.Is2018);
            InvokeOnMainThread(() =>
            {
                if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                {
                    UploadContacts();
                }
                else
                {
                    DoDownloadContacts();
                }
            });

        }
        #region UploadGCContacts
        /// <summary>
        /// Re-checks the pending list so a list emptied in the meantime starts no session check.
        /// </summary>
        private void UploadContacts()
        {
            try
            {
                if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForUploadContact;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Sends the pending contacts only when the session is active and the list still has
        /// entries; the completion handler continues the chain.
        /// </summary>
        private void HandleClientSessionResponseForUploadContact(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForUploadContact;
            if (IsActive)
            {
                try
                {
                    if (objUploadGcContactsList != null && objUploadGcContactsList.Count > 0)
                    {

                        InitializeWSEvents();
                        objFRS_WSInt.frwsContactUploadCompleted += new RemoteInspection.WSInterface.frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
                        objFRS_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objUploadGcContactsList);

                    }
                }
                catch (Exception ex)
                {
                    ProcessError(ex.Message);
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                ProcessError(objErr.Message);
            }
        }

        /// <summary>
        /// Detaches itself only while the client still exists. On success it replaces the local
        /// copies in the background and then starts the download on the main thread. On failure the
        /// chain stops after the error alert.
        /// </summary>
        private void HandlefrwsContactUploadCompleted(Tuple<bool, Exception, object> args)
        {
            if (objFRS_WSInt != null)
            {
                objFRS_WSInt.frwsContactUploadCompleted -= HandlefrwsContactUploadCompleted;
            }
            try
            {
                if (args.Item1 && args.Item2 == null)
                {
                    // Item3 is read inside the background work, and ResetContacts receives the
                    // same pending list that was uploaded.
                    BeginAsync(() =>
                    {
                        InspectionGCContactData objIns = (InspectionGCContactData)args.Item3;
                        ResetContacts(objUploadGcContactsList, objIns);
                        InvokeOnMainThread(() =>
                        {
                            DoDownloadContacts();
                        });
                    });
                }
                else
                {
                    ProcessError(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);

            }
            finally
            {
                // Runs once the background work is scheduled. The download later builds a new
                // client through InitializeWSEvents.
                objFRS_WSInt = null;
            }
        }

        private async void ResetContactsDownload()
        {

            InvokeOnMainThread(() =>
            {
                DoDownloadContacts();
            });
        }

        #endregion

        /// <summary>
        /// Deletes the uploaded local rows, then inserts the contacts, phone numbers and relations
        /// the server returned, skipping any list that is null or empty. The parameter shadows the
        /// field of the same name. A failure in the delete or in any insert skips the steps after
        /// it.
        /// </summary>
        public void ResetContacts(GcContactsList objUploadGcContactsList, InspectionGCContactData objInspectionGCContactData)
        {
            try
            {

                objGcContactsBL = new GcContactsBL();
                objPhoneNumberBL = new PhoneNumberBL();
                objGcContRelationBL = new GcContRelationBL();

                // The delete runs before the inserts so the server's copies replace the local ones
                // instead of sitting beside them.
                objGcContactsBL.Delete(objUploadGcContactsList);
                if (objInspectionGCContactData.ListGcContacts != null && objInspectionGCContactData.ListGcContacts.Count > 0)
                {
                    objGcContactsBL.InsertByList(objInspectionGCContactData.ListGcContacts, AppGlobal.Is2018);
                }
                if (objInspectionGCContactData.ListPhoneNumber != null && objInspectionGCContactData.ListPhoneNumber.Count > 0)
                {
                    objPhoneNumberBL.InsertByList(objInspectionGCContactData.ListPhoneNumber);

                }
                if (objInspectionGCContactData.ListGcContRelation != null && objInspectionGCContactData.ListGcContRelation.Count > 0)
                {
                    objGcContRelationBL.InsertByList(objInspectionGCContactData.ListGcContRelation);

                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
            finally
            {
                objInspectionGCContactData = null;
                objPhoneNumberBL = null;
                objGcContRelationBL = null;
                objGcContactsBL = null;
            }
        }

        #region DownloadGCContacts
        /// <summary>
        /// Starts the download chain with a status text; HandleSessionActiveForContactDownload
        /// sends the request once the session is confirmed.
        /// </summary>
        public void DoDownloadContacts()
        {
            try
            {
                ErrorMsg = "Downloading Contacts...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleSessionActiveForContactDownload;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// The download is keyed by AppGlobal.SelectedRegistration and the logged-on user's
        /// iJurisID, unlike the report calls, which use SelectedRegistrationData.JurisID.
        /// </summary>
        private void HandleSessionActiveForContactDownload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleSessionActiveForContactDownload;
            if (IsActive)
            {
                try
                {
                    InitializeWSEvents();
                    objFRS_WSInt.frwsDownloadGcContactsCompleted += new RemoteInspection.WSInterface.frwsDownloadGcContactsCompletedDelegate(HandlefrwsDownloadGcContactsCompleted);
                    objFRS_WSInt.DownloadGcContacts(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                }
                catch (Exception ex)
                {
                    ProcessError(ex.Message);
                }
            }
            else
            {
                ProcessError(objErr.Message);
            }
        }

        /// <summary>
        /// Detaches itself, keeps the packet in objInspectionPacket and starts the local insert in
        /// the background. A packet without contacts reports "Contacts not available" even when it
        /// carries phone numbers or relations.
        /// </summary>
        void HandlefrwsDownloadGcContactsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsDownloadGcContactsCompleted -= HandlefrwsDownloadGcContactsCompleted;
                if (args.Item1 && args.Item2 == null)
                {
                    // Stored in a field because the background lambda calls InsertContactsToGC,
                    // which reads it from there.
                    objInspectionPacket = (InspectionPacket)args.Item3;
                    if (objInspectionPacket != null && objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                    {
                        BeginAsync(() =>
                        {
                            InsertContactsToGC();
                        });
                    }
                    else
                    {
                        ProcessError("Contacts not available");
                    }
                }
                else
                {
                    ProcessError(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);

            }
        }
        
        /// <summary>
        /// Set only by the download completion handler and read by InsertContactsToGC.
        /// </summary>
        private InspectionPacket objInspectionPacket;
        /// <summary>
        /// InsertGCContactsToDB catches its own errors, so this success message follows any error
        /// alert raised during the inserts.
        /// </summary>
        private async void InsertContactsToGC()
        {
            InsertGCContactsToDB(objInspectionPacket);
            ProcessError("Contact sync successfully");
        }
		#endregion
		/// <summary>
		/// Inserts contacts, phone numbers and relations each in its own try, so a failure in one
		/// still lets the next run. Each list is set to null after its attempt, so a second call
		/// with the same packet inserts nothing.
		/// </summary>
		public void InsertGCContactsToDB(InspectionPacket objInspectionPacket)
        {
            try
            {
                if (objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                {
                    objGcContactsBL = new GcContactsBL();
                    try
                    {
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                    }
                    catch (Exception ex)
                    {
                        ProcessError(ex.Message);
                    }
                    finally
                    {
                        objGcContactsBL = null;
                        // Clearing the list on the packet means the caller's object no longer
                        // holds the inserted contacts.
                        objInspectionPacket.ListGcContacts = null;
                    }
                }
                if (objInspectionPacket.ListPhoneNumber != null && objInspectionPacket.ListPhoneNumber.Count > 0)
                {
                    PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                    try
                    {
                        objPhoneNumberBL.InsertByList(objInspectionPacket.ListPhoneNumber);
                    }
                    catch (Exception ex)
                    {
                        ProcessError(ex.Message);
                    }
                    finally
                    {
                        objPhoneNumberBL = null;
                        objInspectionPacket.ListPhoneNumber = null;
                    }

                }
                if (objInspectionPacket.ListGcContRelation != null && objInspectionPacket.ListGcContRelation.Count > 0)
                {
                    GcContRelationBL objGcContRelationBL = new GcContRelationBL();
                    try
                    {
                        objGcContRelationBL.InsertByList(objInspectionPacket.ListGcContRelation);
                    }
                    catch (Exception ex)
                    {
                        ProcessError(ex.Message);
                    }
                    finally
                    {
                        objGcContRelationBL = null;
                        objInspectionPacket.ListGcContRelation = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }



        /// <summary>
        /// Raises the coded lookup start event and replaces objEmailNameList with an empty list.
        /// When the input is null or empty, arrayMail keeps its previous value.
        /// </summary>
        public void AddEmailName(string email)
        {
            try
            {
                objEmailNameList = new List<string>();
                NotifyCodedlookupstarted();

                if (!string.IsNullOrEmpty(email))
                {
                     mailContact = email.Trim();

                    if (mailContact.Contains(';'))
                    {
                        arrayMail = mailContact.Split(';');
                        
                    }
                    else
                    {
                        arrayMail = new string[] { mailContact };
                    }
                }
            }

            catch (Exception ex)
            {
                ProcessError(ex.Message);

            }

        }

        /// <summary>
        /// Each Notify helper follows the same pattern: it moves to the main thread and raises its
        /// event only when a handler is attached. It catches any exception thrown while scheduling;
        /// this one and NotifyUIToRefreshstart ignore it, while most of the others log it.
        /// </summary>
        private void NotifyGridLoadcompleted()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtGridLoadeCompleted != null)
                    {
                        evtGridLoadeCompleted();
                    }
                });
            }
            catch (Exception ex)
            {

            }
        }

        void NotifyUIToPrintStart()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownloadStart != null)
                    {
                        evtDownloadStart();
                    }
                });
            }
            catch (Exception ex)
            {

            }
        }

        void NotifyRepositoryToUI()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRepositoryDataReceived != null)
                    {
                        evtRepositoryDataReceived();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Used for success and progress text as well as errors. ErrorMsg is set on the calling
        /// thread before the main-thread hop, so the evtErrorAlert handler reads whatever ErrorMsg
        /// holds when it runs.
        /// </summary>
        public void ProcessError(string error)
        {
            try
            {
                ErrorMsg = error;
                InvokeOnMainThread(() =>
                {
                    if (evtErrorAlert != null)
                    {
                        evtErrorAlert();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }

        void NotifyReportCompletionToUI()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRptDataRecived != null)
                    {
                        evtRptDataRecived();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        void NotifyReportStartToUI()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtReciveRptDataStarted != null)
                    {
                        evtReciveRptDataStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyRptParamsRecivedToUIStart()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRptParamsRecivedStart != null)
                    {
                        evtRptParamsRecivedStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyRptParamsRecivedToUIEnd()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRptParamsRecivedEnd != null)
                    {
                        evtRptParamsRecivedEnd();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyCodedlookupstarted()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodedlookupstarted != null)
                    {
                        evtCodedlookupstarted();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        void NotifyCodedlookupEnd()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodedlookupEnd != null)
                    {
                        evtCodedlookupEnd();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        void NotifyDeleteText()
        {

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteText != null)
                    {
                        evtDeleteText();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        void NotifyAddMail()
		{

			try
			{
				InvokeOnMainThread(() =>
				{
                    if (evtMailID != null)
                    {
                        evtMailID();
                    }
				});
			}
			catch (Exception ex)
			{
				ZENDATROLog.Error(ex);
			}
		}
		/// <summary>
		/// Public so other code can raise evtContactsLoadedStart.
		/// </summary>
		public void NotifyUIToRefreshstart()
		{

			try
			{
				InvokeOnMainThread(() =>
				{
					if (evtContactsLoadedStart != null)
					{
						evtContactsLoadedStart();
					}
				});
			}
			catch (Exception ex)
			{

			}
		}

        /// <summary>
        /// The view subscribes to these. RemoveWSEvents clears the first seven, while the contact,
        /// coded lookup, grid, mail and delete events keep their handlers.
        /// </summary>
        public event BelriniaNotification evtErrorAlert;
        public event BelriniaNotification evtRepositoryDataReceived;
        public event BelriniaNotification evtReciveRptDataStarted;
        public event BelriniaNotification evtRptDataRecived;
        public event BelriniaNotification evtRptParamsRecivedStart;
        public event BelriniaNotification evtRptParamsRecivedEnd;
        public event BelriniaNotification evtDownloadStart;
        public event BelriniaNotification evtContactsLoadedStart;
        public event BelriniaNotification evtContactsLoadedEnd;
        public event BelriniaNotification evtCodedlookupstarted;
        public event BelriniaNotification evtCodedlookupEnd;
        public event BelriniaNotification evtGridLoadeCompleted;
        public event BelriniaNotification evtMailID;
        public event BelriniaNotification evtDeleteText;
        public event BelriniaNotification evtEmailAlreadyExists;

        /// <summary>
        /// Runs GetRepositoryList on the calling thread, without the status text or BeginAsync that
        /// DoLoadRepository adds.
        /// </summary>
        private void vw()
        {
            GetRepositoryList();
        }
    }
}
