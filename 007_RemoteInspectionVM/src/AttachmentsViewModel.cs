/*
 * View model for the attachments of the registration selected in AppGlobal: it lists them, reads
 * or downloads one file, and saves the held file as a new photo record. Local database work goes
 * through TxtAttachBL on a background task started by BeginAsync, with DownloadStarted raised
 * before it and, for the list and save paths, DownloadFinished after it. A remote download first
 * asks AppGlobal whether the client session is active, then calls FireRemoteService, and the
 * completion handler stores the returned text in AttachmentFile. AttachmentFile is the state these
 * paths share: download and read fill it, and save decodes it as base64. Results reach the view
 * only through parameterless events raised on the main thread; errors set ErrorMsg first.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.ViewModels;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using ZENDATRO.Global.Helper;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class AttachmentsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used by the two
        /// navigation commands.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Latest list loaded by GetAttached or reloaded after a save.
        /// </summary>
        public TxtAttachList objTxtAttachList;

        /// <summary>
        /// Message of the last reported error, set before evtErrorReceived fires so handlers can
        /// read it.
        /// </summary>
        public string ErrorMsg;

        /// <summary>
        /// Created fresh for each remote download by InitializeWSEvents and set back to null once
        /// that request has been issued.
        /// </summary>
        FireRemoteService objFRS_WSInt;

        /// <summary>
        /// Assigned only in DoGetAttachmentsList, yet also used by the save and single-file paths,
        /// so the list must be requested first on this instance.
        /// </summary>
        public TxtAttachBL objTxtAttachBL;

        public event BelriniaNotification evtAttachmentListReceived;
        public event BelriniaNotification evtAttachmentFileReceived;
        public event BelriniaNotification evtErrorReceived;
        public event BelriniaNotification evtDownLoadStarted;
        public event BelriniaNotification evtDownLoadFinished;
        public event BelriniaNotification evtInsertFinished;
        #region "Properties"
        private string _Inspector;
        private string _InstanceDBName;
        private string _FireDeptName;
        private string _AttachmentFile;
        private long _TxtAttachID;
        private long _TxtID;

        /// <summary>
        /// Seeds the inspector and instance values from AppGlobal; these setters raise change
        /// notifications so bound views pick them up.
        /// </summary>
        public AttachmentsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                this.Inspector = AppGlobal.PFName;
                this.InstanceDBName = AppGlobal.InstanceDBName;
                this.FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                _Inspector = value;
                this.RaisePropertyChanged(() => this.Inspector);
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
                this.RaisePropertyChanged(() => this.InstanceDBName);
            }
        }

        public string FireDeptName
        {
            get
            {
                return _FireDeptName;
            }
            set
            {
                _FireDeptName = value;
                this.RaisePropertyChanged(() => this.FireDeptName);
            }
        }
        /// <summary>
        /// This and the two id properties raise no change notification; the view learns of new
        /// values through the events instead.
        /// </summary>
        public string AttachmentFile
        {
            get
            {
                return _AttachmentFile;
            }
            set
            {
                _AttachmentFile = value;
            }
        }
        public long TxtAttachID
        {
            get
            {
                return _TxtAttachID;
            }
            set
            {
                _TxtAttachID = value;
            }
        }
        public long TxtID
        {
            get
            {
                return _TxtID;
            }
            set
            {
                _TxtID = value;
            }
        }
        #endregion
        #region "Commands"
        /// <summary>
        /// Each read builds a new MvxCommand around the private handler.
        /// </summary>
        public IMvxCommand cmdInitializeWSEvents
        {
            get { return new MvxCommand(InitializeWSEvents); }
        }
        public IMvxCommand cmdGetAttachmentList
        {
            get { return new MvxCommand(DoGetAttachmentsList); }
        }
        public IMvxCommand cmdGetAttachments
        {
            get { return new MvxCommand(DoGetAttachments); }
        }
        public IMvxCommand cmdSaveAttachments
        {
            get { return new MvxCommand(DoSaveAttachments); }
        }
        public IMvxCommand cmdGetAttachmentFile
        {
            get { return new MvxCommand(DoGetAttachmentFile); }
        }
        public IMvxCommand cmdBackClicked
        {
            get { return new MvxCommand(DoBack); }
        }
        #endregion

        /// <summary>
        /// Binds a new service client to the configured web service address and wires its
        /// attachment-completed event to the handler below.
        /// </summary>
        private void InitializeWSEvents()
        {
            objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            objFRS_WSInt.frwsGetDeviceAttachmentCompleted += HandlefrwsAttachmentDownLoadCompleted;
        }
        /// <summary>
        /// Creates the business object that later paths reuse, signals start, and hands the query
        /// to a background task.
        /// </summary>
        public async void DoGetAttachmentsList()
        {

            try
            {
                this.objTxtAttachBL = new TxtAttachBL();
                this.DownloadStarted();
                BeginAsync(() =>
                {
                    GetAttached();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Loads by selected registration and its jurisdiction, then signals finish; on failure
        /// only the error event fires, so DownloadFinished is not raised.
        /// </summary>
        private async void GetAttached()
        {
            try
            {
                this.objTxtAttachList = this.objTxtAttachBL.GetAttachementList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                this.DownloadFinished();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        ///  Atta Download 
        /// </summary>
        public void DoGetAttachments()
        {
            try
            {
                // The session check answers asynchronously through this event; the handler
                // detaches itself so one request gets one reply.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForDownloadAttachment;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception e)
            {
                this.NotifyErrorToUI(e);
            }
        }
        /// <summary>
        /// Removing the subscription first keeps a later session check from starting a second
        /// download.
        /// </summary>
        private void HandleClientSessionResponseForDownloadAttachment(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForDownloadAttachment;
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        InitializeWSEvents();
                        // long.MinValue means no attachment id was set and is sent as an empty
                        // string; for example TxtAttachID 42 is sent as "42".
                        objFRS_WSInt.GetdeviceAttachment(AppGlobal.objCurLogOn.sSessionID, this.TxtID, (this.TxtAttachID != long.MinValue) ? Convert.ToString(this.TxtAttachID) : "", AppGlobal.objCurLogOn.iJurisID);
                        // The result arrives later through HandlefrwsAttachmentDownLoadCompleted,
                        // not from this call.
                        this.DownloadStarted();
                    }
                    else
                    {
                        NotifyErrorToUI(new Exception("Network not reachable !"));
                    }

                }
                catch (Exception er)
                {
                    this.NotifyErrorToUI(er);
                }
                finally
                {
                    // Runs after the request is issued or fails; the client keeps its event
                    // subscription while the field is cleared.
                    objFRS_WSInt = null;
                }

            }
            else
            {
                this.NotifyErrorToUI(objErr);
                return;
            }
        }
        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the payload, expected to be the
        /// file text.
        /// </summary>
        private void HandlefrwsAttachmentDownLoadCompleted(Tuple<bool, Exception, object> args)
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsAttachmentDownLoadCompleted -= HandlefrwsAttachmentDownLoadCompleted;
            try
            {
                // A failed flag or any error ends here, so Item3 is never read.
                if (!args.Item1 || args.Item2 != null)
                {
                    this.NotifyErrorToUI(args.Item2);
                    return;
                }
                // Null and empty payloads both end in the same "not Received" error, and
                // AttachmentFile is left unchanged only in the null case.
                string strAttached = (string)args.Item3;
                if (strAttached != null)
                {
                    this.AttachmentFile = strAttached;
                    if (!string.IsNullOrEmpty(this.AttachmentFile))
                    {
                        this.NotifyFileReceivedToUI();
                    }
                    else
                    {
                        Exception e1 = new Exception("Attachment file not Received");
                        this.NotifyErrorToUI(e1);
                    }
                }
                else
                {
                    Exception e1 = new Exception("Attachment file not Received");
                    this.NotifyErrorToUI(e1);
                }
            }
            catch (Exception er)
            {
                this.NotifyErrorToUI(er);
            }

        }
        /// <summary>
        /// If error is null, reading Message throws and the catch branch reports that
        /// NullReferenceException's message instead, so the view is still notified.
        /// </summary>
        public void NotifyErrorToUI(Exception error)
        {
            try
            {
                this.ErrorMsg = error.Message;
                ZENDATROLog.Error(error);
                this.InvokeOnMainThread(() =>
                {
                    if (evtErrorReceived != null)
                    {
                        evtErrorReceived();
                    }
                });
            }
            catch (Exception ex)
            {
                this.ErrorMsg = ex.Message;
                ZENDATROLog.Error(ex);
                this.InvokeOnMainThread(() =>
                {
                    if (evtErrorReceived != null)
                    {
                        evtErrorReceived();
                    }
                });
            }

        }
        /// <summary>
        ///  Save the Attachment - Photo
        /// </summary>
        public async void DoSaveAttachments()
        {
            try
            {
                // Resets the ids so a failed lookup below leaves TxtID1 and SeqNo at 0 rather than
                // values from an earlier save.
                this.objTxtAttachBL1 = new TxtAttachBL();
                this.objTxtAttach = null;
                this.TxtID1 = 0;
                this.SeqNo = 0;
                this.DownloadStarted();
                BeginAsync(() =>
                {
                    GetAttachmentsDetails();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Used only for the id and sequence lookups; insert and reload go through objTxtAttachBL.
        /// </summary>
        private TxtAttachBL objTxtAttachBL1 = new TxtAttachBL();
        private TxtAttach objTxtAttach;
        private long TxtID1;
        private short SeqNo;

        /// <summary>
        /// Each lookup, the insert and the reload report their own error and the save carries on;
        /// an exception while building the record skips DownloadFinished.
        /// </summary>
        private async void GetAttachmentsDetails()
        {
            try
            {
                try
                {
                    // On failure TxtID1 stays 0 and the record is still built with that id.
                    this.TxtID1 = this.objTxtAttachBL1.GetTxtID(AppGlobal.SelectedRegistration);
                }
                catch (Exception gt)
                {
                    Console.WriteLine("Get TxtID" + gt.Message);
                    this.NotifyErrorToUI(gt);
                }

                try
                {

                    this.SeqNo = this.objTxtAttachBL1.GetSeqNo(AppGlobal.SelectedRegistration);
                }
                catch (Exception gs)
                {
                    this.NotifyErrorToUI(gs);
                    Console.WriteLine("Get SeqNo" + gs.Message);
                }

                this.objTxtAttach = new TxtAttach();

                this.objTxtAttach.TxtID = this.TxtID1;
                // Takes the next number after the highest found: SeqNo 3 stores 4 and also leaves
                // the field at 4; 0, including a failed lookup, gives 1.
                this.objTxtAttach.SeqNo = ((this.SeqNo > 0) ? (this.SeqNo += 1) : Convert.ToInt16(1));
                this.objTxtAttach.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                // hh is the 12-hour clock hour, so 14:05:09 on 1 March of a year Y gives
                // Capture_Y0301020509.jpg.
                this.objTxtAttach.FileName = "Capture_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".jpg";
                this.objTxtAttach.FolderName = "Folder";
                this.objTxtAttach.Category = "1";
                this.objTxtAttach.Description = "Remote Inspection Data";
                this.objTxtAttach.ZendatroFile = this.AttachmentFile;
                this.objTxtAttach.CreatedDttm = DateTime.Now;
                this.objTxtAttach.ModifiedDttm = DateTime.Now;
                this.objTxtAttach.IsPrivate = 0;
                // Size is the decoded byte count, not the text length: "QUJD" decodes to 3 bytes;
                // a null AttachmentFile throws here and falls to the outer catch.
                this.objTxtAttach.FileSize = Convert.ToDecimal(Convert.FromBase64String(this.AttachmentFile).Length);
                this.objTxtAttach.RefID = AppGlobal.SelectedRegistration;
                this.objTxtAttach.AssocID = AppGlobal.SelectedRegistration;
                this.objTxtAttach.IsDeviceDB = 1;
                this.objTxtAttach.RegID = AppGlobal.SelectedRegistration;
                if (this.objTxtAttach != null)
                {
                    try
                    {

                        try
                        {
                            // A failed insert is reported but the list is still reloaded below.
                            this.objTxtAttachBL.Insert(this.objTxtAttach);
                        }
                        catch (Exception fi)
                        {
                            Console.WriteLine("Insert Attachement" + fi.Message);
                            this.NotifyErrorToUI(fi);
                        }
                        try
                        {
                            // Refreshes objTxtAttachList so it includes the record just inserted.
                            this.objTxtAttachList = this.objTxtAttachBL.GetAttachementList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                        }
                        catch (Exception fse)
                        {
                            Console.WriteLine("Select Attachement" + fse.Message);
                            this.NotifyErrorToUI(fse);
                        }

                    }
                    catch (Exception ei)
                    {
                        ZENDATROLog.Error(ei);
                        this.NotifyErrorToUI(ei);
                    }
                }
                // Reached even when the insert or reload failed, so the view's busy state always
                // ends on this path.
                this.DownloadFinished();
            }
            catch (Exception es)
            {
                ZENDATROLog.Error(es);
                this.NotifyErrorToUI(es);
            }
        }

        /// <summary>
        /// Marshals to the main thread so UI handlers can touch controls; with no subscriber
        /// nothing happens.
        /// </summary>
        public void DownloadStarted()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtDownLoadStarted != null)
                    {
                        evtDownLoadStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Same main-thread pattern as DownloadStarted, for the end of list and save work.
        /// </summary>
        public void DownloadFinished()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtDownLoadFinished != null)
                    {
                        evtDownLoadFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Fired by both the remote download and the local read once AttachmentFile is ready.
        /// </summary>
        public void NotifyFileReceivedToUI()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtAttachmentFileReceived != null)
                    {
                        evtAttachmentFileReceived();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Same main-thread pattern, for evtInsertFinished.
        /// </summary>
        public void NotifyFileInsertToUI()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtInsertFinished != null)
                    {
                        evtInsertFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Holds the raw result of the local read before it is copied into AttachmentFile.
        /// </summary>
        private string ZENDATROFile;
        /// <summary>
        /// Clears the previous read result, signals start and runs the lookup by TxtAttachID on a
        /// background task.
        /// </summary>
        public async void DoGetAttachmentFile()
        {
            try
            {
                new TxtAttachBL();
                ZENDATROFile = null;
                this.DownloadStarted();
                BeginAsync(() =>
                {
                    GetAttachments1();
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                this.NotifyErrorToUI(ex);
            }
        }
        private async void GetAttachments1()
        {
            try
            {
                // Uses the business object created by DoGetAttachmentsList.
                ZENDATROFile = objTxtAttachBL.DoGetAttachmentFile(this.TxtAttachID);
                if (ZENDATROFile != null)
                {
                    this.AttachmentFile = ZENDATROFile;
                }
                // Raised even when the read returned null, in which case AttachmentFile keeps its
                // previous value; DownloadFinished is not raised on this path.
                this.NotifyFileReceivedToUI();
            }
            catch (Exception errg)
            {
                ZENDATROLog.Error(errg);
                this.NotifyErrorToUI(errg);
            }
        }
        public IMvxCommand cmdStartInsClicked
        {
            get { return new MvxCommand(DoStartInspection); }
        }
        /// <summary>
        /// Moves to inspection selection; a navigation failure is reported through the error event.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                this._navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Returns to the registration screen, with the same error reporting as DoStartInspection.
        /// </summary>
        private void DoBack()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex);
            }
        }
    }
}
