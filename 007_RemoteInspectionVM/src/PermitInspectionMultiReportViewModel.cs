/*
 * Runs the report screen for one permit inspection. It loads report forms and the permit's email
 * contacts, gathers recipient emails, fetches the selected form's parameters, and asks the remote
 * service to generate and download the report. It can also sync permit contacts into the local
 * database. Every network step has the same shape: subscribe a handler to the session-active
 * event, call IsClientSessionActive, then in that handler unsubscribe and call the web service
 * with a completion handler. Results go into public fields, and status or error text goes into
 * ErrorMsg before an event tells the view. DoGetRPTParams must fill ParamList and ReportParamNames
 * before GenerateReport rewrites them with the user's values and sends them.
 */
using System;
using static Belrinia.Global.Device.State;
using MvvmCross;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Collections.Generic;
using ZENDATRO.Global.Helper;
using RemoteInspection.WSInterface;
using RemoteInspection.BL;
using System.Linq;
using Belrinia.Global.DeviceDB;
using Belrinia.Global.Device;
using System.Text.RegularExpressions;

namespace RemoteInspection.VM
{
    public class PermitInspectionMultiReportViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the Mvx container in the constructor and used by every navigation command.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Filled by FnMethod2 from the repository lookup; the view reads it after
        /// evtRepositoryDataReceived.
        /// </summary>
        public FrmRepositoryList objFrmRepositoryList;

        /// <summary>
        /// Chosen recipients: DoAddEmailList adds to it, DoDelte removes from it, and
        /// GenerateReport joins their MailID values into ToEmailID.
        /// </summary>
        public RetrievePermitNameList objRetrievePermitNameList;
        /// <summary>
        /// Currently selected recipient. DoDelte removes it from the list, and both DoDelte and
        /// DoAddEmailList reset it to null.
        /// </summary>
        public RetrievePermitName objRetrievePermitName;
        public List<string> objEmailNameList;
        public string EnteredMailID;
        /// <summary>
        /// Filled by AddEmailName with the input split on ';'. If the input is null or empty, it
        /// keeps its earlier value.
        /// </summary>
        public string[] arrayMail;
        /// <summary>
        /// Same values as ParamNames, one per ParamList entry after the first. DoSaveRptParams uses
        /// them to build "RptParamName:...;RptParamValue:..." entries.
        /// </summary>
        public string[] ReportParamNames;
        public GcContactsBL objGcContactsBL;
        private PhoneNumberBL objPhoneNumberBL;
        private GcContRelationBL objGcContRelationBL;
        private InspectionGCContactData objInspectionGCContactData;
        public GcContactsList objGcContactsList;
        public GcContactsList objUploadGcContactsList;

        /// <summary>
        /// Candidate recipients. DoAddEmailList validates each one and merges the valid ones into
        /// objRetrievePermitNameList.
        /// </summary>
        public RetrievePermitNameList objRetrievePermitNameMultiList;
        /// <summary>
        /// Created on first use by InitializeWSEvents and reused afterwards. The report download
        /// goes through AppGlobal._appGlobal.objFireRemoteService_WSInt instead.
        /// </summary>
        private FireRemoteService objFRS_WSInt;
        public bool SecurityScreenPermission;
        public CodedList objPermitContactsEmailList;
        private InsPermitBL objInsPermitBL;

        /// <summary>
        /// These four statics must be set before the repository load: setInspectionData copies the
        /// last three into bound properties, and GenerateReport copies PermitDtlID into
        /// ReportHistoryID.
        /// </summary>
        public static long PermitDtlID;
        public static string PermitIDNo;
        public static string AddressNo;
        public static string InsPermitType;

        /// <summary>
        /// Most notifiers check for a subscriber first. NotifyDeleteMail and NotifyDeleteText raise
        /// evtDeleteMail and evtDeleteText without a check, so the view must subscribe to those two
        /// before deleting or adding mail.
        /// </summary>
        public event BelriniaNotification evtErrorAlert;
        public event BelriniaNotification evtRepositoryDataReceived;
        public event BelriniaNotification evtReciveRptDataStarted;
        public event BelriniaNotification evtMailID;
        public event BelriniaNotification evtDefaultMailID;
        public event BelriniaNotification evtContactMailID;
        public event BelriniaNotification evtDeleteMail;
        public event BelriniaNotification evtDeleteText;
        public event BelriniaNotification evtRptDataRecived;
        public event BelriniaNotification evtPermitContactFinished;
        public event BelriniaNotification evtPermitInsLoadStart;

        public event BelriniaNotification evtSyncContactRecived;
        public event BelriniaNotification evtRptParamsRecivedStart;
        public event BelriniaNotification evtRptParamsRecivedEnd;
        public event BelriniaNotification evtDownloadStart;
        public event BelriniaNotification evtPermitInsLoadFinish;

        public InsPermit objInsPermit;

        /// <summary>
        /// ParamList holds the service's raw entries: element 0 is kept as is, and later elements
        /// read like "key:Name;key:Type". ArrParams holds the user's values, where ArrParams[i-1]
        /// belongs to ParamList[i].
        /// </summary>
        public string[] ParamList, ParamNames, ParamTypes, IsNullable, ArrParams;
        /// <summary>
        /// Trimmed input last given to AddEmailName.
        /// </summary>
        public string mailContact = string.Empty;
        /// <summary>
        /// Shared text for progress, error and result messages; the view reads it when an event
        /// fires.
        /// </summary>
        public string ErrorMsg = "";
        /// <summary>
        /// Replaced by the contacts download result; SyncContacts reads it on a later background
        /// run.
        /// </summary>
        private InspectionPacket objInspectionPacket = new InspectionPacket();

        /// <summary>
        /// The web service client is not created here; InitializeWSEvents creates it.
        /// </summary>
        public PermitInspectionMultiReportViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }
        /// <summary>
        /// Creates the client only once, so every later call and handler subscription uses the same
        /// instance.
        /// </summary>
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            { objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService); }
        }
        private string _ToEmailID;
        /// <summary>
        /// Recipients joined with ';'. Passed to both GetPermitReport and GetInpectionRpt.
        /// </summary>
        public string ToEmailID
        {
            get { return _ToEmailID; }
            set { _ToEmailID = value; RaisePropertyChanged(() => ToEmailID); }
        }
        private long _SelectedFormID;
        /// <summary>
        /// Must be above zero for GenerateReport to proceed. It is also the form id sent to
        /// IsRptParamExist and GetInpectionRpt. Set without change notification.
        /// </summary>
        public long SelectedFormID
        {
            get { return _SelectedFormID; }
            set { _SelectedFormID = value; }
        }
        private bool _IsSendEmail;
        /// <summary>
        /// When true, GenerateReport rebuilds ToEmailID from the recipient list and requires the
        /// result to be non-empty.
        /// </summary>
        public bool IsSendEmail
        {
            get { return _IsSendEmail; }
            set { _IsSendEmail = value; }
        }

        private string _ToEmail;
        public string ToEmail
        {
            get { return _ToEmail; }
            set { _ToEmail = value; }
        }
        private string _Mail;
        public string Mail
        {
            get { return _Mail; }
            set { _Mail = value; }
        }
        private long _ReportHistoryID;
        /// <summary>
        /// Set from PermitDtlID in GenerateReport and sent as the first argument of
        /// GetInpectionRpt.
        /// </summary>
        public long ReportHistoryID
        {
            get { return _ReportHistoryID; }
            set { _ReportHistoryID = value; }
        }
        private string _PDFRpt;
        /// <summary>
        /// Set from the service result's sInsRptFile when a report completes; no change
        /// notification is raised.
        /// </summary>
        public string PDFRpt
        {
            get { return _PDFRpt; }
            set { _PDFRpt = value; }
        }
        private string _InstanceDBName;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }
        private string _PermitID;
        public string PermitID
        {
            get { return _PermitID; }
            set { _PermitID = value; RaisePropertyChanged(() => PermitID); }
        }

        private string _CustomDesc;
        public string CustomDesc
        {
            get { return _CustomDesc; }
            set { _CustomDesc = value; RaisePropertyChanged(() => CustomDesc); }
        }
        private string _InsPermitCloseAmt;
        public string InsPermitCloseAmt
        {
            get { return _InsPermitCloseAmt; }
            set { _InsPermitCloseAmt = value; RaisePropertyChanged(() => InsPermitCloseAmt); }
        }
        private string _KBlockLot;
        public string KBlockLot
        {
            get { return _KBlockLot; }
            set { _KBlockLot = value; RaisePropertyChanged(() => KBlockLot); }
        }
        private string _Address;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; RaisePropertyChanged(() => Address); }
        }
        private string _PermitType;
        public string PermitType
        {
            get { return _PermitType; }
            set { _PermitType = value; RaisePropertyChanged(() => PermitType); }
        }
        private string _InspectionType;
        public string InspectionType
        {
            get { return _InspectionType; }
            set { _InspectionType = value; RaisePropertyChanged(() => InspectionType); }
        }
        private string _ApplicantName;
        public string ApplicantName
        {
            get { return _ApplicantName; }
            set { _ApplicantName = value; RaisePropertyChanged(() => ApplicantName); }
        }
        private string _ApplicantAddress;
        public string ApplicantAddress
        {
            get { return _ApplicantAddress; }
            set { _ApplicantAddress = value; RaisePropertyChanged(() => ApplicantAddress); }
        }
        private string _ApplicantCSZ;
        public string ApplicantCSZ
        {
            get { return _ApplicantCSZ; }
            set { _ApplicantCSZ = value; RaisePropertyChanged(() => ApplicantCSZ); }
        }
        private string _ApplicantPhoneNbr;
        public string ApplicantPhoneNbr
        {
            get { return _ApplicantPhoneNbr; }
            set { _ApplicantPhoneNbr = value; RaisePropertyChanged(() => ApplicantPhoneNbr); }
        }
        private string _ApplicantAltPhoneNbr;
        public string ApplicantAltPhoneNbr
        {
            get { return _ApplicantAltPhoneNbr; }
            set { _ApplicantAltPhoneNbr = value; RaisePropertyChanged(() => ApplicantAltPhoneNbr); }
        }
        private string _ApplicantEmail;
        /// <summary>
        /// Filled by FnPermitEmail or LoadDefaultEmail. It raises no change notification, so the
        /// view must re-read it.
        /// </summary>
        public string ApplicantEmail
        {
            get { return _ApplicantEmail; }
            set { _ApplicantEmail = value; }
        }
        private string ParamAns;
        private string[] MSParamList;

        /// <summary>
        /// Each getter builds a new MvxCommand, so views should cache the instance they bind.
        /// </summary>
        public IMvxCommand cmdLoadRepository { get { return new MvxCommand(() => DoLoadRepository()); } }
        public IMvxCommand cmdGeneratedRPT { get { return new MvxCommand(() => GenerateReport()); } }
        public IMvxCommand cmdGetRPTParams { get { return new MvxCommand(() => DoGetRPTParams()); } }
        public IMvxCommand cmdBack { get { return new MvxCommand(() => DoCancel()); } }
        public IMvxCommand cmdSyncContacts { get { return new MvxCommand(() => DocheckIsContactsModified()); } }
        public IMvxCommand cmdAddEmail { get { return new MvxCommand(() => DoAddEmailList()); } }
        public IMvxCommand cmdDoDelte { get { return new MvxCommand(() => DoDelte()); } }
        public IMvxCommand cmdDoLoadPermitEmailContacts { get { return new MvxCommand(() => DoLoadPermitEmailContacts()); } }
        public IMvxCommand cmdDoDefaultMail { get { return new MvxCommand(() => LoadDefaultEmail()); } }

        /// <summary>
        /// Only an exception thrown while starting the background job is caught here; FnPermitEmail
        /// handles errors from the lookups itself.
        /// </summary>
        private void DoLoadPermitEmailContacts()
        {
            try
            {
                BeginAsync(() =>
                {
                    FnPermitEmail();
                });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Runs inside BeginAsync. Both lookups use AppGlobal.CurrentPermit, which must be set, or
        /// the exception is reported through ProcessError.
        /// </summary>
        private async void FnPermitEmail()
        {
            try
            {
                objInsPermitBL = new InsPermitBL();
                // The applicant email is read first. If that read throws, the contacts list is not
                // refreshed during this run.
                ApplicantEmail = objInsPermitBL.GetPermitApplicantEmail(AppGlobal.CurrentPermit.PermitID);
                objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(
                    AppGlobal.CurrentPermit.RegID, AppGlobal.CurrentPermit.StreetID,
                    AppGlobal.CurrentPermit.Premise, AppGlobal.CurrentPermit.AptNo);
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and refreshes only ApplicantEmail; it raises
        /// no event.
        /// </summary>
        private void LoadDefaultEmail()
        {
            try
            {
                objInsPermitBL = new InsPermitBL();
                ApplicantEmail = objInsPermitBL.GetPermitApplicantEmail(AppGlobal.CurrentPermit.PermitID);
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Stores the given text in ErrorMsg before the event is raised, so the handler reads this
        /// message. SyncContacts uses it to report a successful sync.
        /// </summary>
        public void LoadPermitInsFinish(string Error)
        {
            try
            {
                ErrorMsg = Error;
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsLoadFinish != null)
                    {
                        evtPermitInsLoadFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Puts a fixed progress text in ErrorMsg, then raises evtPermitInsLoadStart on the main
        /// thread.
        /// </summary>
        public void LoadPermitInsStart()
        {
            try
            {
                ErrorMsg = "Loading inspection in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsLoadStart != null)
                    {
                        evtPermitInsLoadStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Sets the progress text, then runs FnMethod2 in the background; nothing is awaited.
        /// </summary>
        public async void DoLoadRepository()
        {
            ErrorMsg = "Loading Repositories...";
            BeginAsync(() =>
            {
                FnMethod2();
            });
        }

        /// <summary>
        /// Runs in order: repository lookup, email contact load, inspection fields, then notify. A
        /// failed lookup is reported but the later steps still run, with objFrmRepositoryList
        /// unchanged.
        /// </summary>
        private async void FnMethod2()
        {
            FrmRepositoryBL objFrmRepositorBL = new FrmRepositoryBL();
            try
            {
                objFrmRepositoryList =  objFrmRepositorBL.SelectAllFrmRepositoryByList(7450);
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
            // This starts its own background job, so ApplicantEmail and objPermitContactsEmailList
            // may still be loading when evtRepositoryDataReceived fires.
            DoLoadPermitEmailContacts();
            setInspectionData();
            NotifyRepositoryToUI();
        }

        /// <summary>
        /// Deletes only when the list has entries; otherwise nothing happens and no event is
        /// raised.
        /// </summary>
        private void DoDelte()
        {
            try
            {
                if (objRetrievePermitNameList != null && objRetrievePermitNameList.Count > 0)
                {
                    objRetrievePermitNameList.Remove(objRetrievePermitName);
                    objRetrievePermitName = null;
                    NotifyDeleteMail();
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Checks each candidate on its own. An error is reported for that entry and the loop goes
        /// on, so several alerts can come from one call and ErrorMsg ends with the last message.
        /// evtMailID is raised at the end even when there were no candidates.
        /// </summary>
        private void DoAddEmailList()
        {
            try
            {
                if (objRetrievePermitNameMultiList != null && objRetrievePermitNameMultiList.Count > 0)
                {
                    for (int i = 0; i < objRetrievePermitNameMultiList.Count; i++)
                    {
                        // A null MailID makes Trim throw. The outer catch then reports it, stops
                        // the loop and skips NotifyAddMail.
                        if (IsValidEmail(objRetrievePermitNameMultiList[i].MailID.Trim()))
                        {
                            if (objRetrievePermitNameList != null)
                            {
                                // The duplicate check uses the untrimmed MailID, though validation
                                // used the trimmed value.
                                if (!objRetrievePermitNameList.ExistsMailId(objRetrievePermitNameMultiList[i].MailID))
                                {
                                    objRetrievePermitNameList.Add(objRetrievePermitNameMultiList[i]);
                                    objRetrievePermitName = null;
                                    NotifyDeleteText();
                                }
                                else
                                {
                                    ProcessError("Email id already Exist");
                                }
                            }
                            else
                            {
                                // The first valid entry creates the list and is added without a
                                // duplicate check or evtDeleteText. Example: candidates [A, A]
                                // with no list: the first A creates the list, and the second is
                                // rejected as already existing.
                                objRetrievePermitNameList = new RetrievePermitNameList();
                                objRetrievePermitNameList.Add(objRetrievePermitNameMultiList[i]);
                            }
                        }
                        else
                        {
                            ProcessError("Invalid Email format!");
                        }
                    }
                }
                NotifyAddMail();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Resets objEmailNameList to an empty list every call. Only the whole input is trimmed,
        /// not each part: " x ; y" becomes ["x ", " y"], and a trailing ';' adds an empty last
        /// element.
        /// </summary>
        public void AddEmailName(string email)
        {
            try
            {
                objEmailNameList = new List<string>();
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
        /// The try covers only scheduling onto the main thread. An exception thrown by a handler
        /// happens later, on that thread, and is not caught here.
        /// </summary>
        private void NotifyAddMail()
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

        private void NotifyDefaultMail()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDefaultMailID != null)
                    {
                        evtDefaultMailID();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private void NotifyDeleteText()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    evtDeleteText();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private void NotifyDeleteMail()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    evtDeleteMail();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private void NotifyContactMailID()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtContactMailID != null)
                    {
                        evtContactMailID();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Builds a new Regex each call. It accepts allowed local-part characters (letters, digits,
        /// ', _, - and .), then '@', then either "[n.n.n." or one or more labels each ending in
        /// '.'. It must end with 2 to 4 letters or 1 to 3 digits, with an optional ']'. A
        /// five-letter ending fails. A null argument makes IsMatch throw.
        /// </summary>
        public bool IsValidEmail(string ToEmailID)
        {

            return new Regex("^([a-zA-Z0-9\\'_\\-\\.]+)@((\\[[0-9]{1,3}\\" +
                        ".[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$")
            .IsMatch(ToEmailID);
        }

        /// <summary>
        /// Rewrites ParamList in place for the download request. When ParamNames is null or empty
        /// (the form had one entry or none), ParamList is left as the service returned it.
        /// </summary>
        public void DoSaveRptParams()
        {
            try
            {
                List<string> list = new List<string>();
                if (ParamNames != null && ParamNames.Length > 0)
                {
                    if (ArrParams != null && ArrParams.Length > 0)
                    {
                        // Entries whose value is empty keep the service's raw "key:Name;key:Type"
                        // text.
                        for (int i = 1; i < ParamList.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(ArrParams[(i - 1)]))
                            {
                                // The first comma-separated value ends the rewrite. Example:
                                // ParamList [h, p1, p2], ArrParams ["a,b", "5"], names [N1, N2]
                                // gives [h, "RptParamName:To;RptParamValue:a",
                                // "RptParamName:To;RptParamValue:b",
                                // "RptParamName:N2;RptParamValue:5"]. The pieces are not trimmed.
                                if (ArrParams[i - 1].Contains(',') == true)
                                {
                                    list.Add(ParamList[0]);
                                    var Reciver = ArrParams[i - 1].Split(',');
                                    for (int j = 0; j < Reciver.Length; j++)
                                    {
                                        list.Add("RptParamName:To;RptParamValue:" + Reciver[j]);
                                    }
                                    // This always takes ReportParamNames[1] and ArrParams[1],
                                    // whichever index held the comma list, when there are two.
                                    if (ArrParams.Length > 1 && ReportParamNames.Length > 1)
                                    {
                                        list.Add("RptParamName:" + ReportParamNames[1] + ";RptParamValue:" + ArrParams[1]);
                                    }
                                    // The new array is replaced at once by ToArray. Any parameters
                                    // after the comma entry, other than the index-1 one, are
                                    // dropped.
                                    ParamList = new string[list.Count];
                                    ParamList = list.ToArray();
                                    break;
                                }
                                // If ArrParams is shorter than ParamList minus one, indexing
                                // throws. The catch reports it, leaving ParamList partly
                                // rewritten.
                                ParamList[i] = "RptParamName:" + ReportParamNames[i - 1] + ";RptParamValue:" + ArrParams[i - 1];
                            }
                        }
                    }
                    else if (ParamList != null && ParamList.Length > 0)
                    {
                        // With no user values, only element 0 survives. Nulling the other slots
                        // touches only the old array, which is then replaced.
                        for (int i = 0; i < ParamList.Length; i++)
                        {
                            if (i == 0)
                            {
                                list.Add(ParamList[i]);
                            }
                            else
                            {
                                ParamList[i] = null;
                            }
                        }

                        ParamList = list.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// If the network is unreachable, nothing happens and no alert is shown.
        /// </summary>
        public void GenerateReport()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    if (IsSendEmail && objRetrievePermitNameList != null)
                    {
                        // Reads the list's inner objRetrievePermitNameList collection and joins
                        // the MailIDs with ';'.
                        ToEmailID = String.Join(";", objRetrievePermitNameList.objRetrievePermitNameList.Select(x => x.MailID).ToList().ToArray());
                    }
                    ErrorMsg = "Generating report...";
                    // An email is required only when IsSendEmail is true. Example: IsSendEmail
                    // false and SelectedFormID 3 proceeds with whatever ToEmailID already holds.
                    if (((IsSendEmail == true) ? !string.IsNullOrEmpty(ToEmailID) : true) && SelectedFormID > 0)
                    {
                        NotifyReportStartToUI();
                        // ParamList must be rewritten before the session check, because the
                        // download handler reads it when it runs.
                        DoSaveRptParams();
                        ReportHistoryID = PermitInspectionMultiReportViewModel.PermitDtlID;
                        NotifyContactMailID();
                        // The handler is subscribed before the call, so a response raised during
                        // IsClientSessionActive still reaches it.
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForReportDownload;
                        AppGlobal._appGlobal.IsClientSessionActive();
                    }
                    else if (SelectedFormID > 0)
                    {
                        ProcessError("Please select/Add email id");
                    }
                    else
                    {
                        ProcessError("Required entry missing! Type of Report not Selected ");
                    }
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Needs objFRS_WSInt already created by InitializeWSEvents. Otherwise the handler's
        /// service call throws, and the exception is caught and reported.
        /// </summary>
        private void DoPrintCertificate()
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForGetPermitReport;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        private void HandleClientSessionResponseForGetPermitReport(bool IsActive, Exception objErr)
        {
            try
            {
                // Unsubscribes first, so this handler answers a single session response.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForGetPermitReport;
                if (IsActive)
                {
                    objFRS_WSInt.frwsGetPermitReportCompleted += HandlefrwsGetPermitReportCompleted;
                    objFRS_WSInt.GetPermitReport(AppGlobal.CurrentPermit.PermitNo.ToString(), AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName,
                        AppGlobal.objCurLogOn.sSessionID, ToEmailID, AppGlobal.objCurLogOn.PFID);
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Synchronous. Exceptions are not caught here and reach the caller. It also stores the
        /// result in objPermitContactsEmailList.
        /// </summary>
        public CodedList PermitContactsEmail()
        {
            objInsPermitBL = new InsPermitBL();

            return objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(AppGlobal.CurrentPermit.RegID, AppGlobal.CurrentPermit.StreetID,
                AppGlobal.CurrentPermit.Premise, AppGlobal.CurrentPermit.AptNo);
        }

        private void HandlefrwsGetPermitReportCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // Success requires Item1 true and no exception. Item3 is cast to InsResultPacket,
                // and a wrong type throws, which is caught and reported.
                if (args.Item1 == true && args.Item2 == null)
                {
                    InsResultPacket objInsResultPacket = (InsResultPacket)args.Item3;
                    if (objInsResultPacket != null)
                    {
                        // Same field updates as the inspection download handler. sEmailResult is
                        // stored in ErrorMsg for the view to show.
                        PDFRpt = objInsResultPacket.sInsRptFile;
                        SecurityScreenPermission = objInsResultPacket.SecurityScreenPermission;
                        ErrorMsg = objInsResultPacket.sEmailResult;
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

        private void HandleClientSessionResponseForReportDownload(bool IsActive, Exception objErr)
        {
            // Unsubscribes before anything else, so one session response starts one download.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForReportDownload;
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        ZENDATROLog.Debug(" Dowload inpection RPT Statred  ");
                        NotifyUIToPrintStart();
                        // This uses the shared AppGlobal service instance, not objFRS_WSInt. Its
                        // completion handler removes itself when it runs.
                        AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsRptDownloadCompleted += HandlefrwsRptDownloadCompleted1;
                        // Sends the ReportHistoryID, form id, recipients and rewritten ParamList
                        // as they stand when the session response arrives.
                        AppGlobal._appGlobal.objFireRemoteService_WSInt.GetInpectionRpt(ReportHistoryID, AppGlobal.objCurLogOn.iJurisID,
                                             AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP,
                                             AppGlobal.objCurLogOn.PFID, ToEmailID, SelectedFormID, ParamList);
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
            else
            {
                ProcessError(objErr.Message);
            }
        }

        /// <summary>
        /// Each assignment raises a property change. A null PermitIDNo makes ToString throw; the
        /// exception is reported, and Address and InspectionType are not set.
        /// </summary>
        private void setInspectionData()
        {
            try
            {
                PermitID = PermitIDNo.ToString();
                Address = AddressNo;
                InspectionType = InsPermitType;
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        private void HandlefrwsRptDownloadCompleted1(Tuple<bool, Exception, object> args)
        {
            // Unsubscribed before the result is read, so each request is handled once.
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsRptDownloadCompleted -= HandlefrwsRptDownloadCompleted1;
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    InsResultPacket objInsResultPacket = (InsResultPacket)args.Item3;
                    if (objInsResultPacket != null)
                    {
                        PDFRpt = objInsResultPacket.sInsRptFile;
                        SecurityScreenPermission = objInsResultPacket.SecurityScreenPermission;
                        ErrorMsg = objInsResultPacket.sEmailResult;
                        // The completion event is raised on whatever thread delivered the result,
                        // not through InvokeOnMainThread.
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

        public IMvxCommand cmdViewPDF { get { return new MvxCommand(() => DoViewPDF()); } }
        /// <summary>
        /// Navigates to the viewer without passing any parameters.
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

        private void DoCancel()
        {
            try
            {
                // The flags are checked in order. If both are set, the history screen wins and
                // only IsFromViolHist is cleared, leaving IsfromRegistration set for a later
                // cancel.
                if (AppGlobal.IsFromViolHist == true)
                {

                    _navigationService.Navigate<InspectionHistoryViewModel>();
                    AppGlobal.IsFromViolHist = false;
                }
                else if (AppGlobal.IsfromRegistration == true)
                {
                    _navigationService.Navigate<RegistrationViewModel>();
                    AppGlobal.IsfromRegistration = false;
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

        /// <summary>
        /// To  navigate back to reg screen
        /// </summary>
        public IMvxCommand cmdNavagateToRegDtls { get { return new MvxCommand(() => DoNavagateToRegDtls()); } }
        /// <summary>
        /// Unlike DoCancel, this leaves AppGlobal.IsfromRegistration as it is.
        /// </summary>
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
        /// SelectedFormID is not checked here. The start event is raised after
        /// IsClientSessionActive returns.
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

        private void HandleClientSessionResponseForGetRPTParms(bool IsActive, Exception objErr)
        {
            // Unsubscribes first, then ensures the client exists before attaching the completion
            // handler.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForGetRPTParms;
            if (IsActive)
            {
                try
                {
                    ZENDATROLog.Debug(" Dowload inpection RPT Statred  ");
                    InitializeWSEvents();
                    objFRS_WSInt.frwsIsRptParamExistCompleted += HandlefrwsIsRptParamExistCompleted;
                    objFRS_WSInt.IsRptParamExist(AppGlobal.objCurLogOn.iJurisID, SelectedFormID, AppGlobal.InstanceDBName,
                             AppGlobal.objCurLogOn.sSessionID);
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

        private void HandlefrwsIsRptParamExistCompleted(Tuple<bool, Exception, object> args)
        {
            // Removed before parsing, so a later DoGetRPTParams does not run this handler twice.
            objFRS_WSInt.frwsIsRptParamExistCompleted -= HandlefrwsIsRptParamExistCompleted;
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    // All derived arrays are cleared, so values from a previously selected form
                    // cannot carry over.
                    ArrParams = null;
                    ParamNames = null;
                    ReportParamNames = null;
                    ParamTypes = null;
                    IsNullable = null;

                    ParamList = (string[])args.Item3;
                    // Element 0 is skipped. When the service returns one entry or none, the arrays
                    // stay null and DoSaveRptParams leaves ParamList unchanged.
                    if (ParamList != null && ParamList.Length > 1)
                    {
                        ParamNames = new string[ParamList.Length - 1];
                        ReportParamNames = new string[ParamList.Length - 1];
                        ParamTypes = new string[ParamList.Length - 1];
                        IsNullable = new string[ParamList.Length - 1];

                        for (int i = 1; i < ParamList.Length; i++)
                        {
                            // Takes the text after the first ':' in each part. Example:
                            // "x:Start;y:Date" gives name "Start" and type "Date". An entry
                            // without ';' or ':' throws; the error is reported and
                            // evtRptParamsRecivedEnd is not raised.
                            var paramItems = ParamList[i].Split(';');
                            ParamNames[i - 1] = paramItems[0].Split(':').ToArray()[1];
                            ReportParamNames[i - 1] = paramItems[0].Split(':').ToArray()[1];
                            ParamTypes[i - 1] = paramItems[1].Split(':').ToArray()[1];
                            IsNullable[i - 1] = "TRUE";
                        }
                    }
                    NotifyRptParamsRecivedToUIEnd();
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
        /// Fire a event to UI  to show the pProgress Dialog
        /// </summary>
        private void NotifyUIToPrintStart()
        {
            // Unlike the other notifiers, this one neither logs nor reports an exception from
            // scheduling.
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownloadStart != null)
                    { evtDownloadStart(); }
                });
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Fires the evtRepositoryDataReceived event to UI.
        /// </summary>
        private void NotifyRepositoryToUI()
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
        /// ErrorMsg is set before the alert is scheduled. A second ProcessError call before the
        /// main thread runs replaces the text both alerts will read.
        /// </summary>
        public void ProcessError(string error)
        {
            try
            {
                ErrorMsg = error;
                InvokeOnMainThread(() =>
                {
                    if (evtErrorAlert != null)
                    { evtErrorAlert(); }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Raised synchronously on the caller's thread, often a service callback thread, so
        /// handlers must move UI work themselves.
        /// </summary>
        private void NotifyReportCompletionToUI()
        {
            try
            {
                if (evtRptDataRecived != null)
                { evtRptDataRecived(); }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        private void NotifySyncContactsEndedToUI()
        {
            try
            {
                if (evtSyncContactRecived != null)
                { evtSyncContactRecived(); }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// Raised synchronously at the start of GenerateReport, before the parameters are
        /// rewritten.
        /// </summary>
        private void NotifyReportStartToUI()
        {
            try
            {
                if (evtReciveRptDataStarted != null)
                { evtReciveRptDataStarted(); }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// To Start the Progress bar for Rtp Prtams
        /// </summary>
        private void NotifyRptParamsRecivedToUIStart()
        {
            // Also used by DispLoadingCon to show progress while contacts load.
            try
            {
                if (evtRptParamsRecivedStart != null)
                { evtRptParamsRecivedStart(); }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// To Hide the Progress bar for Rtp Prtams
        /// </summary>
        private void NotifyRptParamsRecivedToUIEnd()
        {
            try
            {
                if (evtRptParamsRecivedEnd != null)
                { evtRptParamsRecivedEnd(); }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Starts the contact sync chain in the background. The chain runs: session check, contacts
        /// download, a second background job that writes to the database, an email list refresh,
        /// then the finish events.
        /// </summary>
        private void DocheckIsContactsModified()
        {
            try
            {
                BeginAsync(() =>
                {
                    DispLoadingCon();
                });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Shows the parameters progress event as a loading indicator. The GcContactsBL created
        /// here is replaced again during InsertGCContactsToDB.
        /// </summary>
        private async void DispLoadingCon()
        {
            NotifyRptParamsRecivedToUIStart();
            ErrorMsg = "Contacts Loading...";
            objGcContactsBL = new GcContactsBL();
            DoDownloadContacts();
        }

        public void DoDownloadContacts()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleSessionActiveForContactDownload;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    ProcessError("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        private void HandleSessionActiveForContactDownload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleSessionActiveForContactDownload;
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        InitializeWSEvents();
                        objFRS_WSInt.frwsDownloadGcPermitContactsCompleted += HandleFrwsDownloadGcPermitContactsCompleted;
                        // The permit keys come from PermitInspectionViewModel statics, while
                        // SyncContacts re-reads emails by AppGlobal.CurrentPermit. Both must refer
                        // to the same permit.
                        objFRS_WSInt.DownloadPermitGcContacts(PermitInspectionViewModel.Regid, AppGlobal.objCurLogOn.iJurisID, PermitInspectionViewModel.StreetID,
                            PermitInspectionViewModel.Premise, PermitInspectionViewModel.AptNo,
                            AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                    }
                    else
                    {
                        ProcessError("Network not reachable !");
                    }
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

        private void HandleFrwsDownloadGcPermitContactsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsDownloadGcPermitContactsCompleted -= HandleFrwsDownloadGcPermitContactsCompleted;
                if (args.Item1 == true && args.Item2 == null)
                {
                    // The packet is stored before it is checked. When it has no GC contacts,
                    // nothing is inserted even if phone numbers or relations came with it.
                    objInspectionPacket = (InspectionPacket)args.Item3;
                    if (objInspectionPacket != null && objInspectionPacket.ListGcContacts != null
                        && objInspectionPacket.ListGcContacts.Count > 0)
                    {
                        BeginAsync(() =>
                        {
                            SyncContacts();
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
        /// Inserts first, then re-reads the permit email contacts so the new rows show up. Errors
        /// from each insert group are reported inside InsertGCContactsToDB and do not stop this
        /// sequence.
        /// </summary>
        private async void SyncContacts()
        {
            try
            {
                objInsPermitBL = new InsPermitBL();
                InsertGCContactsToDB(objInspectionPacket);
                objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(AppGlobal.CurrentPermit.RegID, AppGlobal.CurrentPermit.StreetID,
                    AppGlobal.CurrentPermit.Premise, AppGlobal.CurrentPermit.AptNo);
                LoadPermitInsFinish("Contacts syncronised sucessfully.");
                NotifySyncContactsEndedToUI();
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }


        /// <summary>
        /// Stores the message in ErrorMsg, then raises evtPermitContactFinished on the main thread.
        /// </summary>
        private void NotifyPermitContactCompletionToUI(string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtPermitContactFinished != null)
                    {
                        evtPermitContactFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Three independent sections. A failure in one is reported and the next still runs. Each
        /// finally nulls that list on the packet, so calling again with the same packet inserts
        /// nothing twice. A null packet throws and is reported by the outer catch.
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
                        // AppGlobal.Is2018 is passed to the contacts insert only.
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                    }
                    catch (Exception ex)
                    {
                        ProcessError(ex.Message);
                    }
                    finally
                    {
                        objGcContactsBL = null;
                        objInspectionPacket.ListGcContacts = null;
                    }
                }

                if (objInspectionPacket.ListPhoneNumber != null && objInspectionPacket.ListPhoneNumber.Count > 0)
                {
                    // This local hides the field of the same name, so the field objPhoneNumberBL
                    // stays unset; the same holds for objGcContRelationBL below.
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

    }
}
