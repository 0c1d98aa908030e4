/*
 * Drives a screen that emails a permit inspection report to a list of recipients and refreshes the
 * permit's contacts from a remote service. Users build the recipient list in objRetrieveNameList
 * by adding validated, non-duplicate addresses and removing the selected one. Sending joins those
 * addresses with semicolons into ToEmailID and asks the service to generate and mail the report.
 * Both remote operations follow one chain: check the network, subscribe to the global session
 * check, then in the handler unsubscribe and subscribe to the service's completion event, which in
 * turn unsubscribes and reports. Every outcome, success or failure, reaches the view through a
 * parameterless event raised on the main thread, with its text left in ErrorMsg.
 */
using System;
using System.Linq;
using MvvmCross.Navigation;
using ZENDATRO.Global.Helper;
using static Belrinia.Global.Device.State;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Collections.Generic;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;

namespace RemoteInspection.VM
{
    
    /// <summary>
    /// The recipient list and the permit contacts cache are public fields that the view reads and
    /// writes directly; of the properties, only ToEmailID announces its changes through
    /// RaisePropertyChanged.
    /// </summary>
    public class PermitInspectionReportViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Static, so every instance shares the value; Back clears it before leaving the screen.
        /// </summary>
        public static string PDFReport;
        private InsPermitBL objInsPermitBL;
        /// <summary>
        /// Filled by FnPermit and SyncContacts from the local permit data for the current permit's
        /// RegID, StreetID, Premise and AptNo.
        /// </summary>
        public CodedList objPermitContactsEmailList;
        public String[] ToEmail;
        public GcContactsBL objGcContactsBL;
        /// <summary>
        /// The entry currently selected in the recipient list; Dodelete removes this one object,
        /// and both adding and deleting set it back to null.
        /// </summary>
        public RetrieveName objRetrieveName;
        /// <summary>
        /// Recipients of the report; DoSendPermitEmail reads the MailID of each entry in its inner
        /// objRetrieveNameList collection.
        /// </summary>
        public RetrieveNameList objRetrieveNameList;
        /// <summary>
        /// Candidate entries set from outside this class; DoAddEmailList validates each one and
        /// copies the acceptable ones into objRetrieveNameList.
        /// </summary>
        public RetrieveNameList objRetrieveNameMultiList;
        public string[] arrayMail;
        public List<string> objEmailNameList;
        private FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Shared message slot: every notification event below is invoked without arguments, so the
        /// text for the alert or progress display is written here just before the event is raised,
        /// and the next call overwrites it.
        /// </summary>
        public string ErrorMsg;
        private string _ApplicantEmail;
        public string ApplicantEmail
        {
            get
            {
                return _ApplicantEmail;
            }
            set
            {
                _ApplicantEmail = value;
            }
        }
        private string _ToEmailID;
        /// <summary>
        /// Holds the semicolon-joined recipients passed to GetPermitReport; the setter raises a
        /// change notification so bound views refresh.
        /// </summary>
        public string ToEmailID
        {
            get
            {
                return _ToEmailID;
            }
            set
            {
                _ToEmailID = value;
                RaisePropertyChanged(() => ToEmailID);
            }
        }
        private string EmailName;

        public String EnteredMailID=String.Empty;
        public String InvalidMailId=string.Empty;

        /// <summary>
        /// These delegates carry no payload; each is raised on the main thread by a small helper
        /// further down, and evtPermitInsError also carries success messages such as "Email sent
        /// successfully".
        /// </summary>
        public event BelriniaNotification evtPermitInsError;
        public event BelriniaNotification evtPermitInsLoadStart;
        public event BelriniaNotification evtPermitEmailSendFinished;
        public event BelriniaNotification evtPermitContactFinished;
        public event BelriniaNotification evtGridLoadeCompleted;
        public event BelriniaNotification evtMailID;
        public event BelriniaNotification evtDeleteText;

        public string mailContact=String.Empty;
        /// <summary>
        /// Holds the packet from the last contact download between the completion handler and
        /// SyncContacts; InsertGCContactsToDB nulls its lists after inserting them.
        /// </summary>
        private InspectionPacket objInspectionPacket = new InspectionPacket();

        /// <summary>
        /// Resolves the navigation service from the MvvmCross container, builds the web service
        /// client against AppGlobal.BelriniaFireRMSWebService, and starts with an empty recipient
        /// list so DoAddEmailList normally finds objRetrieveNameList non-null.
        /// </summary>
        public PermitInspectionReportViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            objRetrieveNameList = new RetrieveNameList();
        }
        /// <summary>
        /// Each command getter creates a new MvxCommand on every access, wrapping the matching
        /// private action.
        /// </summary>
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }
        public IMvxCommand cmdSyncContacts
        {
            get { return new MvxCommand(DocheckIsContactsModified); }
        }
        private void Back()
        {
            try
            {
                // Clearing the static report first means a later visit to this screen does not see
                // the previous report.
                PDFReport = null;
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        public IMvxCommand cmdDoSendPermitEmail
        {
            get { return new MvxCommand(DoSendPermitEmail); }
        }
        public IMvxCommand cmdAddEmail
        {
            get { return new MvxCommand(DoAddEmailList); }
        }
        public IMvxCommand cmdDodelete
        {
            get { return new MvxCommand(Dodelete); }
        }
        public bool IsValidEmail(string ToEmailID)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ToEmailID, @"^([a-zA-Z0-9\'_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
        //WS INIT METHODS
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }
        }

        /// <summary>
        /// Moves every valid, new address from objRetrieveNameMultiList into objRetrieveNameList,
        /// one entry at a time. Each rejected entry raises its own alert, so a list with two
        /// invalid addresses produces two alerts while the valid ones are still added.
        /// </summary>
        public void DoAddEmailList()
        {
            try
            {
                if (objRetrieveNameMultiList != null && objRetrieveNameMultiList.Count>0)
                {
                    for (int x = 0; x < objRetrieveNameMultiList.Count; x++)
                    {
                        // The format check uses the trimmed address, but the duplicate check and
                        // the stored entry keep the untrimmed MailID.
                        if (!String.IsNullOrEmpty(objRetrieveNameMultiList[x].MailID) && this.IsValidEmail(objRetrieveNameMultiList[x].MailID.Trim()))
                        {
                            if (objRetrieveNameList != null)
                            {
                                if (!objRetrieveNameList.ExistsMailId(objRetrieveNameMultiList[x].MailID))
                                {
                                    // After each accepted entry the selection is cleared and
                                    // evtDeleteText is raised for the view.
                                    objRetrieveNameList.Add(objRetrieveNameMultiList[x]);
                                    objRetrieveName = null; ;
                                    NotifyDeleteText();
                                }
                                else
                                {
                                     PermitInsErrorAlert("Email id already Exist"); 
                                }
                            }
                            else
                            {
                                // When the list is null it is recreated, so the first accepted
                                // address starts a fresh recipient list.
                                objRetrieveNameList = new RetrieveNameList();
                                if (!objRetrieveNameList.ExistsMailId(objRetrieveNameMultiList[x].MailID))
                                {
                                    objRetrieveNameList.Add(objRetrieveNameMultiList[x]);
                                    objRetrieveName = null; ;
                                    NotifyDeleteText();
                                }
                                else
                                {
                                     PermitInsErrorAlert("Email id already Exist"); 
                                }
                            }

                        }
                        else
                        {
                             PermitInsErrorAlert("Invalid Email format!"); 
                        }
                    }
                }
                else
                {
                     PermitInsErrorAlert("Please select/Add email id"); 
                }
                // Raised whether or not anything was added, so the view refreshes its recipient
                // display after every attempt that does not throw.
                NotifyAddMail();

            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Removes the selected recipient when the list is non-empty, clears the selection and
        /// reports through the alert event; evtMailID is raised in every non-exception case so the
        /// view reloads the list.
        /// </summary>
        private void Dodelete()
        {
            try
            {
                
                if (objRetrieveNameList != null && objRetrieveNameList.Count > 0)
                {
                    objRetrieveNameList.Remove(objRetrieveName);
                    objRetrieveName = null;
                    PermitInsErrorAlert("Email contact removed successfully");
                }
                NotifyAddMail();
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Starts the contact refresh: GetContactsDetails is handed to BeginAsync, and it switches
        /// to the main thread to run DoDownloadContacts.
        /// </summary>
        private void DocheckIsContactsModified()
        {
            try
            {
                BeginAsync(() => { this.GetContactsDetails(); });

            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        private async void GetContactsDetails()
        {
            objGcContactsBL = new GcContactsBL();
            InvokeOnMainThread(() => { this.DoDownloadContacts(); });
        }
        /// <summary>
        /// First step of the download chain: the handler is subscribed before IsClientSessionActive
        /// is called, so the session reply cannot arrive before anything listens for it.
        /// </summary>
        public void DoDownloadContacts()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    LoadPermitInsStart("Downloading Contacts...");
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleSessionActiveForContactDownload;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    PermitInsErrorAlert("Network not reachable !");
                }

            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }

        }
        private void HandleSessionActiveForContactDownload(bool IsActive, Exception objErr)
        {
            // Unsubscribing first makes the handler one-shot, so a later session check started by
            // sending email does not also trigger a contact download.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleSessionActiveForContactDownload;
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        InitializeWSEvents();
                        // Subscribed before DownloadPermitGcContacts so the completion event
                        // reaches this view model; the address keys come from static members of
                        // PermitInspectionViewModel.
                        objFRS_WSInt.frwsDownloadGcPermitContactsCompleted += HandleFrwsDownloadGcPermitContactsCompleted;
                        objFRS_WSInt.DownloadPermitGcContacts(PermitInspectionViewModel.Regid, AppGlobal.objCurLogOn.iJurisID, PermitInspectionViewModel.StreetID, PermitInspectionViewModel.Premise, PermitInspectionViewModel.AptNo,AppGlobal.InstanceDBName,AppGlobal.objCurLogOn.sSessionID);
                    }
                    else
                    {
                        PermitInsErrorAlert("Network not reachable !");
                    }
                }
                catch (System.Exception ex)
                {
                    PermitInsErrorAlert(ex.Message);
                }
            }
            else
            {
                PermitInsErrorAlert(objErr.Message);
            }
        }
        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the InspectionPacket; only a packet
        /// with at least one GC contact goes on to SyncContacts, otherwise "Contacts not available"
        /// is shown.
        /// </summary>
        private void HandleFrwsDownloadGcPermitContactsCompleted(Tuple<bool, Exception, Object> args)
        {
            try
            {
                objFRS_WSInt.frwsDownloadGcPermitContactsCompleted -= HandleFrwsDownloadGcPermitContactsCompleted;
                if (!args.Item1 || args.Item2 != null)
                {
                    PermitInsErrorAlert(args.Item2.Message);
                }
                else
                {
                    // Stored in the field because SyncContacts runs later through BeginAsync and
                    // reads the packet from there.
                    objInspectionPacket = (InspectionPacket)args.Item3;
                    if (objInspectionPacket != null && objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                    {
                        BeginAsync(() => { this.SyncContacts(); });
                    }
                    else
                    {
                        PermitInsErrorAlert("Contacts not available");
                    }
                }
            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Writes the downloaded packet to the local tables, reloads the permit's email contacts
        /// from them, then raises the contact-finished and report-finished events, in that order.
        /// </summary>
        private async void SyncContacts()
        {
            try
            {
                objInsPermitBL = new InsPermitBL();
                InsertGCContactsToDB(objInspectionPacket);
                objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(AppGlobal.CurrentPermit.RegID, AppGlobal.CurrentPermit.StreetID, AppGlobal.CurrentPermit.Premise, AppGlobal.CurrentPermit.AptNo);
                NotifyPermitContactCompletionToUI("Contacts synchronized successfully.");
                NotifyReportCompletionToUI();
            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Three independent blocks, one each for GC contacts, phone numbers and contact relations;
        /// each has its own catch, so a failed contacts insert still lets phone numbers and
        /// relations be inserted.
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
                        // AppGlobal.Is2018 is passed straight through; how it changes the insert
                        // lies in GcContactsBL.
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                    }
                    catch (System.Exception ex)
                    {
                        PermitInsErrorAlert(ex.Message);
                    }
                    finally
                    {
                        // The finally nulls the list even when the insert fails, so the same
                        // packet is not inserted again; since SyncContacts passes the field, the
                        // shared objInspectionPacket is emptied as well.
                        objGcContactsBL = null;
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
                    catch (System.Exception ex)
                    {
                        PermitInsErrorAlert(ex.Message);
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
                    catch (System.Exception ex)
                    {
                        PermitInsErrorAlert(ex.Message);
                    }
                    finally
                    {
                        objGcContRelationBL = null;
                        objInspectionPacket.ListGcContRelation = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Raises evtGridLoadeCompleted on the main thread and drops any exception.
        /// </summary>
        private void NotifyGridLoadcompleted()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtGridLoadeCompleted != null)
                    {
                        evtGridLoadeCompleted?.Invoke();
                    }
                });
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Sets ErrorMsg before raising evtPermitContactFinished, since the event itself carries no
        /// text.
        /// </summary>
        private void NotifyPermitContactCompletionToUI( string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtPermitContactFinished != null)
                    {
                        evtPermitContactFinished?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Failures here are only logged, not alerted.
        /// </summary>
        private void NotifyDeleteText()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteText != null)
                    {
                        evtDeleteText?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        private void NotifyAddMail()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtMailID != null)
                    {
                        evtMailID?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        public void AddEmailName(String email)
        { 
            try
            {
                objEmailNameList = new List<String>();
                if (!String.IsNullOrEmpty(email))
                {
                    // Trimming applies only to the whole string, so spaces after a semicolon stay
                    // in the split parts.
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
            }
        }
        /// <summary>
        /// Starts the email chain: joins the recipients, checks the session, and on an active
        /// session the handler requests the report.
        /// </summary>
        private void DoSendPermitEmail()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    LoadPermitInsStart("Sending Email in progress");
                    ToEmailID = string.Join(";", objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray());
                    // ErrorMsg is replaced right after LoadPermitInsStart stored its progress
                    // text.
                    ErrorMsg = "Generating report...";
                    if (!String.IsNullOrEmpty(ToEmailID))
                    {
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForGetPermitReport;
                        AppGlobal._appGlobal.IsClientSessionActive();
                    }
                    else
                    {
                        PermitInsErrorAlert("Please select/Add email id");
                    }
                }
                else
                {
                    PermitInsErrorAlert("Network not reachable !");
                }
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Error(ex);
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// One-shot session handler for sending: it unsubscribes, then subscribes to the report
        /// completion before calling GetPermitReport with the permit number and the joined
        /// recipient string.
        /// </summary>
        private void HandleClientSessionResponseForGetPermitReport(bool IsActive, Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForGetPermitReport;
                if (IsActive)
                {
                    objFRS_WSInt.frwsGetPermitReportCompleted += HandlefrwsGetPermitReportCompleted;
                    objFRS_WSInt.GetPermitReport(AppGlobal.CurrentPermit.PermitNo.ToString(), AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, ToEmailID, AppGlobal.LoginPFID);
                }
                else
                {
                    PermitInsErrorAlert(objErr.Message);
                }
            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// The report counts as sent only when the service returned an InsResultPacket with a
        /// non-empty sInsRptFile; then the success text goes through the alert event and
        /// evtPermitEmailSendFinished is raised.
        /// </summary>
        private void HandlefrwsGetPermitReportCompleted(Tuple<bool, Exception, Object> args)
        {
            try
            {
                objFRS_WSInt.frwsGetPermitReportCompleted -= HandlefrwsGetPermitReportCompleted;
                if (!args.Item1 || args.Item2 != null)
                {
                    PermitInsErrorAlert(args.Item2.Message);
                }
                else
                {
                    InsResultPacket objInsResultPacket = (InsResultPacket)args.Item3;
                    if (objInsResultPacket != null && !String.IsNullOrEmpty(objInsResultPacket.sInsRptFile))
                    {
                        PermitInsErrorAlert("Email sent successfully");
                        NotifyReportCompletionToUI();
                    }
                    else
                    {
                        PermitInsErrorAlert("Error in sending Email Report!");
                    }
                }
            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        public IMvxCommand cmdDoLoadPermitEmailContacts
        {
            get { return new MvxCommand(DoLoadPermitEmailContacts); }
        }

        /// <summary>
        /// Loads the applicant email and the permit's email contacts from the local business layer
        /// through BeginAsync; no event is raised when it finishes.
        /// </summary>
        private void DoLoadPermitEmailContacts()
        {
            try
            {
                BeginAsync(() => { this.FnPermit(); });

            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        private async void FnPermit() {
            try
            {
                objInsPermitBL = new InsPermitBL();
                ApplicantEmail = objInsPermitBL.GetPermitApplicantEmail(AppGlobal.CurrentPermit.PermitID);
                objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(AppGlobal.CurrentPermit.RegID, AppGlobal.CurrentPermit.StreetID, AppGlobal.CurrentPermit.Premise, AppGlobal.CurrentPermit.AptNo);
            }
            catch (Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Central alert path for both errors and success messages; its own failures are only
        /// logged, so it never calls itself.
        /// </summary>
        public void PermitInsErrorAlert( string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsError != null)
                    {
                        evtPermitInsError?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// Stores the progress text and raises evtPermitInsLoadStart; the download and send chains
        /// call it before their session checks.
        /// </summary>
        public void LoadPermitInsStart( string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsLoadStart != null)
                    {
                        evtPermitInsLoadStart?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Raises evtPermitEmailSendFinished, both after a sent report and after contacts are
        /// synchronized.
        /// </summary>
        private void NotifyReportCompletionToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtPermitEmailSendFinished != null)
                    {
                        evtPermitEmailSendFinished?.Invoke();
                    }
                });
            }
            catch (System.Exception ex)
            {
                PermitInsErrorAlert(ex.Message);
            }
        }
        
    }
}
