/*
 * Backs the pre-plan screen. It loads the list of pre-plan attachments for the selected
 * registration from the local business layer, opens a locally held attachment file, or downloads
 * one through the fire web service once the client session is confirmed. Work is either handed to
 * BeginAsync or driven by service callbacks. Results reach the view only through parameterless
 * events raised on the main thread, and the data is left in objTxtAttachList, AttachmentFile and
 * ErrorMsg. TxtID and TxtAttachID choose the attachment, so they must hold the wanted ids before a
 * file is requested.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;

namespace RemoteInspection.VM
{
    public class PrePlanViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        #region *********** Private Variable ********
        /// <summary>
        /// Holds the result of the last list load. FnPreplan replaces it and DestoryObject releases
        /// it.
        /// </summary>
        public TxtAttachList objTxtAttachList;
        public string ErrorMsg;
        /// <summary>
        /// Holds the raw payload of the last web service download until it is copied to
        /// AttachmentFile.
        /// </summary>
        private string Attachment;
        /// <summary>
        /// DoGetAttachmentFile creates this before scheduling PreplanAttch, which reads it.
        /// FnPreplan creates its own and sets it to null when done.
        /// </summary>
        private TxtAttachBL objTxtAttachBL;
        /// <summary>
        /// A new web service client is built for each download, and the completion handler uses the
        /// field again.
        /// </summary>
        private FireRemoteService objFRS_WSInt;
        private string _Inspector;
        private string _InstanceDBName;
        private string _FireDeptName;
        private string _AttachmentFile;
        private long _TxtAttachID;
        private long _TxtID;
        /// <summary>
        /// Holds the local file result of PreplanAttch and is reset to null before each load.
        /// </summary>
        private string ZENDATROFile;
        #endregion

        #region ******** Public events *****
        public event BelriniaNotification evtAttachmentListReceived;
        public event BelriniaNotification evtAttachmentFileReceived;
        public event BelriniaNotification evtErrorReceived;
        public event BelriniaNotification evtDownLoadStarted;
        public event BelriniaNotification evtDownLoadFinished;
        #endregion

        /// <summary>
        /// Copies the inspector, database and department names from AppGlobal into the bound
        /// properties. Any failure is rethrown to whoever creates the view model.
        /// </summary>
        public PrePlanViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes all subscribers from the five events and releases the list, the business object
        /// and the web service client, so the view's handlers no longer stay attached.
        /// </summary>
        public void DestoryObject()
        {
            try
            {
                evtAttachmentListReceived = null;
                objTxtAttachList = null;
                evtAttachmentFileReceived = null;
                evtErrorReceived = null;
                evtDownLoadStarted = null;
                evtDownLoadFinished = null;
                ErrorMsg = null;
                Attachment = null;
                objTxtAttachBL = null;
                objFRS_WSInt = null;
            }
            catch (Exception ex)
            {
            }
        }


        #region ********* Binding Property ********
        public string Inspector
        {
            get { return _Inspector; }
            set { _Inspector = value; RaisePropertyChanged(() => Inspector); }
        }
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }
        public string FireDeptName

        {
            get { return _FireDeptName; }
            set { _FireDeptName = value; RaisePropertyChanged(() => FireDeptName); }
        }
        /// <summary>
        /// AttachmentFile, TxtAttachID and TxtID raise no property change. The view learns of a new
        /// file only through evtAttachmentFileReceived.
        /// </summary>
        public string AttachmentFile
        {
            get { return _AttachmentFile; }
            set
            {
                _AttachmentFile = value;
            }
        }
        public long TxtAttachID
        {
            get { return _TxtAttachID; }
            set
            {
                _TxtAttachID = value;
            }
        }
        public long TxtID
        {
            get { return _TxtID; }
            set
            {
                _TxtID = value;
            }
        }
        #endregion

        #region ********* Commands ********
        public IMvxCommand cmdInitializeWSEvents
        {
            get { return new MvxCommand(new Action(InitializeWSEvents)); }
        }

        public IMvxCommand cmdGetPreplanList
        {
            get { return new MvxCommand(new Action(DoGetPreplanList)); }
        }

        public IMvxCommand cmdGetPreplan
        {
            get { return new MvxCommand(new Action(DoGetPreplan)); }
        }
        
        public IMvxCommand cmdGetAttachmentFile
        {
            get { return new MvxCommand(new Action(DoGetAttachmentFile)); }
        }
        #endregion

        #region ********** Delegates ********
        private void InitializeWSEvents()
        {
        }
        
        #region ********** Pre-plan ********
        /// <summary>
        /// Raises the started event with a progress text, then hands FnPreplan to BeginAsync. The
        /// list arrives through evtAttachmentListReceived.
        /// </summary>
        public async void DoGetPreplanList()
        {
            try
            {
                LoadPreplanStarted("Loading preplan in progress...");
                BeginAsync(new Action(FnPreplan));
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Reads the attachment list for the selected registration and jurisdiction from the local
        /// business layer. On failure the old list stays and only the error event fires, not the
        /// list event.
        /// </summary>
        private async void FnPreplan()
        {
            try
            {
                objTxtAttachBL = new TxtAttachBL();
                objTxtAttachList = objTxtAttachBL.GetPreplanList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                LoadPreplanFinished();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
            finally
            {
                objTxtAttachBL = null;
            }
        }

        /// <summary>
        /// A download needs both the network and a live client session. The session check answers
        /// through an event, so the handler is subscribed before IsClientSessionActive is called
        /// and the reply cannot be missed.
        /// </summary>
        public void DoGetPreplan()
        {
            try
            {

                if (AppGlobal.IsNetworkReachable)
                {
                    LoadPreplanStarted("Downloading preplan in progress...");
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForDownloadPreplan);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    NotifyErrorToUI(new Exception("Network not reachable !"));
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Unsubscribes first, so each session check leads to at most one download. Removing a
        /// newly built delegate works because delegate equality compares the target and the method.
        /// The network is checked again because it may have dropped while the session check ran. An
        /// inactive session reports the exception that came with the reply.
        /// </summary>
        private void HandleClientSessionResponseForDownloadPreplan(bool IsActive, Exception objErr)
        {

            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForDownloadPreplan);
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFRS_WSInt.frwsGetDeviceAttachmentCompleted += new frwsGetDeviceAttachmentCompletedDelegate(ObjFRS_WSInt_frwsGetDeviceAttachmentCompleted1);
                        // An unset TxtAttachID, that is long.MinValue, is sent as an empty string,
                        // and any other id as its decimal text; for example, 42 is sent as "42".
                        objFRS_WSInt.GetdeviceAttachment(AppGlobal.objCurLogOn.sSessionID, TxtID, TxtAttachID != long.MinValue ? Convert.ToString(TxtAttachID) : "", AppGlobal.objCurLogOn.iJurisID);
                    }
                    else
                    {
                        NotifyErrorToUI(new Exception("Network not reachable !"));
                    }

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex);
                }

            }
            else
            {
                NotifyErrorToUI(objErr);
            }

        }

        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the payload, cast to a string. A
        /// false flag or any error goes to the error event. A null or empty payload becomes an
        /// "Error downloading preplan" error, and a non-string payload throws in the cast and is
        /// reported. Otherwise the payload becomes AttachmentFile and the file event fires.
        /// </summary>
        private void ObjFRS_WSInt_frwsGetDeviceAttachmentCompleted1(Tuple<bool, Exception, object> args)
        {
            objFRS_WSInt.frwsAttachmentDownLoadCompleted -= new frwsAttachmentDownLoadCompletedDelegate(ObjFRS_WSInt_frwsGetDeviceAttachmentCompleted1);
            try
            {

                if (!args.Item1 || args.Item2 != null)
                {
                    NotifyErrorToUI(args.Item2);
                }
                else
                {
                    try
                    {
                        Attachment = (string)args.Item3;
                        if (Attachment != null && Attachment.Length > 0)
                        {
                            AttachmentFile = Attachment;
                            NotifyFileReceivedToUI();
                        }
                        else
                        {
                            Exception ex = new Exception("Error downloading preplan");
                            NotifyErrorToUI(ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex);
                    }

                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex);
            }
        }


        /// <summary>
        /// Opens an attachment already held locally, chosen by TxtAttachID, without using the
        /// network.
        /// </summary>
        public async void DoGetAttachmentFile()
        {
            try
            {
                objTxtAttachBL = new TxtAttachBL();
                ZENDATROFile = null;
                LoadPreplanStarted("Loading preplan in progress...");
                BeginAsync(new Action(PreplanAttch));
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// When the lookup returns null, AttachmentFile keeps its previous value and the file event
        /// is still raised.
        /// </summary>
        private async void PreplanAttch()
        {
            try
            {
                ZENDATROFile = objTxtAttachBL.DoGetAttachmentFile(TxtAttachID);
                if (ZENDATROFile != null)
                {
                    AttachmentFile = ZENDATROFile;
                }
                NotifyFileReceivedToUI();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }
        #endregion


        /// <summary>
        /// Stores the message, logs the exception and raises evtErrorReceived on the main thread.
        /// If reading or logging the error throws, for instance when error is null, the catch
        /// stores the new exception's message and raises the same event, so the view is still told.
        /// </summary>
        public void NotifyErrorToUI(Exception error)
        {
            try
            {
                ErrorMsg = error.Message;
                ZENDATROLog.Error(error);
                InvokeOnMainThread(() =>
                {
                    if (evtErrorReceived != null)
                    {
                        evtErrorReceived();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                ZENDATROLog.Error(ex);
                InvokeOnMainThread(() =>
                {
                    if (evtErrorReceived != null)
                    {
                        evtErrorReceived();
                    }

                }, true);
            }
        }

        /// <summary>
        /// The same started event serves both list loads and downloads, and only the text in
        /// ErrorMsg tells them apart.
        /// </summary>
        public void LoadPreplanStarted(string Msg)
        {
            ErrorMsg = Msg;
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownLoadStarted != null)
                    {
                        evtDownLoadStarted();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Signals that objTxtAttachList has been replaced.
        /// </summary>
        public void LoadPreplanFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAttachmentListReceived != null)
                    {
                        evtAttachmentListReceived();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Signals that AttachmentFile holds the file to show.
        /// </summary>
        public void NotifyFileReceivedToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAttachmentFileReceived != null)
                    {
                        evtAttachmentFileReceived();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex);
            }
        }
        #endregion

        #region ********** Private method ********
        public IMvxCommand cmdStartInsClicked
        {
            get { return new MvxCommand(new Action(DoStartInspection)); }
        }
        /// <summary>
        /// Moves on to choosing inspections. Navigation errors go to the error event.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex);
            }
        }

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(new Action(Back)); }
        }
        /// <summary>
        /// Returns to the registration screen and reports any navigation error.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex);
            }
        }

        #endregion
    }
}
