/*
 * Drives the inspection-history screen for the selected registration. After a network and
 * client-session check, it asks the remote service for the registration's history and keeps the
 * result in objInsHistoryList. It also holds handlers that fetch violation details for the record
 * named by HistoryID. The shared service object must be created by InitializeWSEvents before a
 * download, because the session handlers use it without creating it. Each request is a one-shot
 * chain: the session handler detaches itself, attaches the completion handler and calls the
 * service, and the completion handler detaches and stores the result. Progress, completion and
 * errors reach the view as parameterless main-thread events, with the text in ErrorMessage.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class InspectionHistoryViewModel : BaseViewModel
    {
        #region Constructors

        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Copies the inspector name, instance database name and department name from global state
        /// into bindable properties, each of which raises PropertyChanged.
        /// </summary>
        public InspectionHistoryViewModel()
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
        #endregion

        /// <summary>
        /// Shared text for progress, success and error messages; the events carry no arguments, so
        /// handlers read the text here.
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Must be set by InitializeWSEvents before a session handler runs, because the handlers
        /// call it without creating it. If it is null, the resulting exception is caught and shown
        /// through the error event.
        /// </summary>
        FireRemoteService objFRS_WSInt = null;
        /// <summary>
        /// Replaced by each successful history download.
        /// </summary>
        public InsHistoryList objInsHistoryList = null;
        /// <summary>
        /// Set by the violation-details handler; a null or empty list is reported as no violation
        /// history.
        /// </summary>
        public InsViolationHistList objInsViolationHistList = null;


        #region Notification Events //***********************************
        public event BelriniaNotification evtInsHistoryDownloadCompleted;
        public event BelriniaNotification evtInsHistoryDownloadStart;
        public event BelriniaNotification evtInsViolationHistoryDownloadStart;
        public event BelriniaNotification evtInsViolationHistoryDownloadCompleted;
        public event BelriniaNotification evtNotesErrorReceived;

        /// <summary>
        /// long.MinValue means no record has been chosen; while it holds this value, the violation
        /// handler does not call the service.
        /// </summary>
        public long HistoryID = long.MinValue;
        #endregion


        #region Properties
        /// <summary>
        /// Unlike the hazmat screen's fields, these setters raise PropertyChanged, so bound labels
        /// update.
        /// </summary>
        string _Inspector = null;
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }
        string _InstanceDBName = null;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        string _FireDeptName = null;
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

        #region Methods


        /// <summary>
        /// Creates the service only if none exists, so repeated calls keep the same object and any
        /// handlers already attached to it.
        /// </summary>
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }
        }
        /// <summary>
        /// Drops the service object; a later download needs InitializeWSEvents again.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                objFRS_WSInt = null;
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Inspection History Detail command and related methods //****************

        /// <summary>
        /// Each read of a command property builds a new MvxCommand.
        /// </summary>
        public IMvxCommand cmdInspectonHistoryClicked
        {
            get
            {
                return new MvxCommand(GetInspectonHistory);
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }

        /// <summary>
        /// code for view violation history
        /// </summary>
        public IMvxCommand cmdGetViolationHistDtls
        {
            get
            {
                return new MvxCommand(DoGetViolationHistDtls);
            }
        }

        /// <summary>
        /// Exceptions from Navigate are caught and ignored without notifying the view.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Start Inspection //*********************************************
        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }

        /// <summary>
        /// Like Back, it catches navigation exceptions without raising any event.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        /// <summary>
        /// Raises the start event and attaches the session handler before asking for the session
        /// state, so a reply raised during IsClientSessionActive still reaches it. With no network,
        /// only the error event fires.
        /// </summary>
        public void GetInspectonHistory()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    DownloadNotificationstart();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForInspectionHistory);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Detaches itself first, so later session checks do not rerun this download. The network
        /// is checked again here, so a connection lost while the session was being checked gives
        /// the error instead of a service call.
        /// </summary>
        private void HandleClientSessionResponseForInspectionHistory(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForInspectionHistory);
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFRS_WSInt.frwsInspectionHistoryCompleted += new frwsInspectionHistoryCompletedDelegate(HandleswsInspectionHistoryCompleted);
                        // Sends the selected registration together with jurisdiction, session,
                        // user ID, terminal name, client IP and instance database.
                        objFRS_WSInt.GetRemoteInsHistory(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, AppGlobal.objCurLogOn.sSessionID,
                                                    AppGlobal.objCurLogOn.PFID, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.InstanceDBName);
                    }
                    else
                    {
                        NotifyErrorToUI("Network not reachable !");
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                NotifyErrorToUI(objErr.Message);
            }
        }

        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the InsHistoryList. The handler
        /// detaches before anything else, so one request gets one callback.
        /// </summary>
        void HandleswsInspectionHistoryCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsInspectionHistoryCompleted -= new frwsInspectionHistoryCompletedDelegate(HandleswsInspectionHistoryCompleted);
                // On failure only the error event fires; the view gets no completed event.
                if (!args.Item1 || args.Item2 != null)
                    NotifyErrorToUI(args.Item2.Message);
                else
                {
                    objInsHistoryList = (InsHistoryList)args.Item3;
                    DownloadNotificationend();
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #region For ViolationHistory Download //**************************

        /// <summary>
        /// Only opens the violation-history screen; it does not use HistoryID or the service
        /// handlers below.
        /// </summary>
        private void DoGetViolationHistDtls()
        {
            try
            {
                _navigationService.Navigate<ViolationHistoryViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);

            }
        }
        /// <summary>
        /// Session-check step for a violation download: it detaches itself, checks the network
        /// again, then requires HistoryID to be set. For example, if HistoryID is still
        /// long.MinValue, the view gets No HistoryID found and no call is made.
        /// </summary>
        private void HandleClientSessionResponseForRetreiveViolationHistdtls(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForRetreiveViolationHistdtls);
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        if (HistoryID != long.MinValue)
                        {
                            // The handler is attached before the call, so a fast reply is not
                            // missed.
                            objFRS_WSInt.frwsRetreiveViolationHistdtlsCompleted += new frwsRetreiveViolationHistdtlsCompletedDelegate(HandlefrwsRetreiveViolationHistdtlsCompleted);
                            objFRS_WSInt._RetreiveViolationHistdtls(AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName,
                                                            AppGlobal.objCurLogOn.sSessionID, HistoryID);
                        }
                        else
                        {
                            NotifyErrorToUI("No HistoryID found");
                        }
                    }
                    else
                    {
                        NotifyErrorToUI("Network not reachable !");
                    }
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                NotifyErrorToUI(objErr.Message);
            }
        }

        /// <summary>
        /// Completion for violation details: it detaches itself, then stores Item3 as an
        /// InsViolationHistList.
        /// </summary>
        void HandlefrwsRetreiveViolationHistdtlsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsRetreiveViolationHistdtlsCompleted -= new frwsRetreiveViolationHistdtlsCompletedDelegate(HandlefrwsRetreiveViolationHistdtlsCompleted);
                if (!args.Item1 || args.Item2 != null)
                    NotifyErrorToUI(args.Item2.Message);
                else
                {

                    objInsViolationHistList = (InsViolationHistList)args.Item3;
                    if (objInsViolationHistList != null && objInsViolationHistList.Count > 0)
                    {
                        DownloadViolationHistoryCompleted();
                    }
                    else
                    {
                        // An empty or null list still raises the completed event so the view can
                        // close its progress, then raises the error event. Both events are queued,
                        // and once both calls return, ErrorMessage holds No ViolationHistory
                        // found.
                        DownloadViolationHistoryCompleted();
                        NotifyErrorToUI("No ViolationHistory found");
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Error Handling,//****************

        /// <summary>
        /// Reports the error, then raises the completed event, so a view waiting on completion
        /// still leaves its progress state.
        /// </summary>
        public void ProcessError(Exception error)
        {
            NotifyErrorToUI(error.Message);
            DownloadNotificationend();
        }

        /// <summary>
        /// Sets the progress text, then queues the start event on the main thread; failures are
        /// logged and sent to the error event.
        /// </summary>
        public void DownloadNotificationstart()
        {
            try
            {
                ErrorMessage = "Downloading is in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtInsHistoryDownloadStart != null)
                    {
                        evtInsHistoryDownloadStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Has no try/catch, so an exception from InvokeOnMainThread reaches the caller, which in
        /// HandleswsInspectionHistoryCompleted reports it as an error.
        /// </summary>
        public void DownloadNotificationend()
        {
            ErrorMessage = "Data downloaded sucessfully";
            InvokeOnMainThread(() =>
            {
                if (evtInsHistoryDownloadCompleted != null)
                {
                    evtInsHistoryDownloadCompleted();
                }
            });

        }

        /// <summary>
        /// Every error path ends here. An exception while raising the event is caught and dropped,
        /// so reporting an error never throws back into the caller.
        /// </summary>
        public void NotifyErrorToUI(String error)
        {
            try
            {
                ErrorMessage = error;
                InvokeOnMainThread(() =>
                {
                    if (evtNotesErrorReceived != null)
                    {
                        evtNotesErrorReceived();
                    }
                });
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same pattern as DownloadNotificationstart, but for the violation download's start event.
        /// </summary>
        public void DownloadViolationHistorystart()
        {
            try
            {
                ErrorMessage = "ViolationHistory Downloading is in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtInsViolationHistoryDownloadStart != null)
                    {
                        evtInsViolationHistoryDownloadStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Sets the completion text and queues evtInsViolationHistoryDownloadCompleted; failures
        /// are logged and reported as errors.
        /// </summary>
        public void DownloadViolationHistoryCompleted()
        {
            try
            {
                ErrorMessage = "ViolationHistory Download Completed...";
                InvokeOnMainThread(() =>
                {
                    if (evtInsViolationHistoryDownloadCompleted != null)
                    {
                        evtInsViolationHistoryDownloadCompleted();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

    }
}
