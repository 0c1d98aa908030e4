/*
 * Drives the hazmat-flag screen for the currently selected registration. It checks the network and
 * the client session, then asks the remote service for the flags at the selected street,
 * apartment, premise and registration. Any flags that come back are written to the device
 * database, and the flags are then read back from that database for display. Control passes
 * through one-shot handlers: the session-check handler attaches the search-completed handler, and
 * each handler detaches itself when it fires. The list and helper objects are fields shared
 * between these steps, and every outcome reaches the view only as a parameterless event raised on
 * the main thread, with any message text left in NavagationErrorMsg.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.WSInterface;
using RemoteInspection.BL;

using MvvmCross.Navigation;

using static Belrinia.Global.Device.State;




namespace RemoteInspection.VM
{
    public class HazmatViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used by every navigation command.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        #region Constructors //**********************************************************

        public HazmatViewModel()
        {
            // Mvx.Resolve throws if no IMvxNavigationService is registered, so this view model can
            // only be built after setup has registered one.
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
        }

        #endregion

        /// <summary>
        /// Drops the flag list, the database helper, the message text and every
        /// evtPageNavagationAlert subscriber. The other events, objTxtDtlBL and the service object
        /// are left as they are.
        /// </summary>
        public void DestoryObjects()
        {
            try
            {
                objHazMatFlagList = null;
                evtPageNavagationAlert = null;
                NavagationErrorMsg = null;
                objGcHazMatFlagBL = null;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #region Variables //**********************************************

        /// <summary>
        /// Set from the remote search result and then replaced by the device-database select; the
        /// view reads it after evtHazmatDataReceived.
        /// </summary>
        public HazMatFlagList objHazMatFlagList = null;
        /// <summary>
        /// Created only when the search returns flags, and cleared in AlterHazmat's finally block
        /// once the write loop ends.
        /// </summary>
        public BL.TxtDtlBL objTxtDtlBL = null;
        /// <summary>
        /// Holds the last comment record built in AlterHazmat; it is overwritten for each flag that
        /// has comments.
        /// </summary>
        public TxtDtl objTxtDtl = null;
        /// <summary>
        /// Short-lived database helper: each method that uses it creates a new one and sets it back
        /// to null in finally.
        /// </summary>
        private GcHazMatFlagBL objGcHazMatFlagBL = null;
        /// <summary>
        /// Set only while a search is pending; the completion handler sets it back to null in
        /// finally, whether the search succeeded or not.
        /// </summary>
        private FireRemoteService objFIREWSInt = null;


        #endregion


        #region Notification Region //********************************************************

        /// <summary>
        /// Raised for every error or alert; handlers read the text from NavagationErrorMsg because
        /// the event carries no arguments.
        /// </summary>
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtAddHazmatFlagStarted;
        public event BelriniaNotification evtAddHazmatFlagFinished;
        public event BelriniaNotification evtAddHazmatFlagLoadFinished;
        /// <summary>
        /// Raised once the device-database select has replaced objHazMatFlagList, even when the
        /// list is empty or null.
        /// </summary>
        public event BelriniaNotification evtHazmatDataReceived;

        /// <summary>
        /// One text slot shared by progress and error messages, so it holds whatever the last
        /// notifier wrote.
        /// </summary>
        public String NavagationErrorMsg = "";

        #endregion



        #region Hazmat Flag //*******************

        #region Properties

        /// <summary>
        /// These are plain backing-field properties: setting them raises no change notification, so
        /// a bound view does not refresh from them.
        /// </summary>
        long _HazMatFlagID;
        public long HazMatFlagID
        {
            get { return (this._HazMatFlagID); }
            set { this._HazMatFlagID = value; }
        }

        int _JurisID;
        public int JurisID
        {
            get { return (this._JurisID); }
            set { this._JurisID = value; }
        }

        int _StreetID;
        public int StreetID
        {
            get { return (this._StreetID); }
            set { this._StreetID = value; }
        }

        string _Premise;
        public string Premise
        {
            get { return (this._Premise); }
            set { this._Premise = value; }
        }
        string _AptNo;
        public string AptNo
        {
            get { return (this._AptNo); }
            set { this._AptNo = value; }
        }
        string _Locations;
        /// <summary>
        /// Exposed as Location but backed by _Locations.
        /// </summary>
        public string Location
        {
            get { return (this._Locations); }
            set { this._Locations = value; }
        }
        string _GcType;
        public string GcType
        {
            get { return (this._GcType); }
            set { this._GcType = value; }
        }
        string _ContCapacity;
        public string ContCapacity
        {
            get { return (this._ContCapacity); }
            set { this._ContCapacity = value; }
        }
        string _EnteredDttm;
        public string EnteredDttm
        {
            get { return (this._EnteredDttm); }
            set { this._EnteredDttm = value; }
        }
        short _IsPrimaryContact;
        public short IsPrimaryContact
        {
            get { return (this._IsPrimaryContact); }
            set { this._IsPrimaryContact = value; }
        }

        #endregion



        /// <summary>
        /// A new MvxCommand is built on every read of the property, and none of these commands has
        /// a CanExecute check.
        /// </summary>
        public IMvxCommand cmdGetHazMatList
        {
            get
            {
                return new MvxCommand(DoCallHazmatFlagWS);
            }
        }

        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }


        public IMvxCommand cmdAddHazmatFlagClicked
        {
            get
            {
                return new MvxCommand(DoAddHazmatFlag);
            }
        }

        /// <summary>
        /// Navigate is not awaited, so only an exception thrown synchronously by the call reaches
        /// the catch below.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// First step of the search. The start event is raised, and the session handler is attached
        /// before IsClientSessionActive is called, so an answer raised during that call still
        /// reaches the handler.
        /// </summary>
        private void DoCallHazmatFlagWS()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    NotifyHazmatFlagStart();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(AppGlobal__appGlobal_evtIsSessionActiveDelegate);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    // When there is no network, the start event is not raised; only the alert
                    // fires.
                    PageNavagationAlert("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Second step, called with the session-check result. A new service object is created for
        /// each search, and the completion handler is attached before HazmatFlagSearch is called.
        /// </summary>
        void AppGlobal__appGlobal_evtIsSessionActiveDelegate(bool IsActive, Exception objErr)
        {
            // Detaching a new delegate instance works because delegate equality compares target
            // and method, so this handler runs once per request.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(AppGlobal__appGlobal_evtIsSessionActiveDelegate);
            if (IsActive)
            {
                try
                {
                    objFIREWSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    objFIREWSInt.frwsHazmatFlagSearchCompleted += new frwsHazmatFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted);
                    // Search arguments are session, instance database, the logged-on user's
                    // jurisdiction, then the selected registration's street, apartment, premise
                    // and registration ID, in that order.
                    objFIREWSInt.HazmatFlagSearch(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.iJurisID,
                        AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.RegID);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }
            else
            {
                // An inactive session shows objErr's message as the alert.
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Third step. Item1 is the success flag, Item2 the error and Item3 the result, which is
        /// cast to HazMatFlagList.
        /// </summary>
        void Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted(Tuple<bool, Exception, object> args)
        {
            if (objFIREWSInt != null)
                objFIREWSInt.frwsHazmatFlagSearchCompleted -= new frwsHazmatFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted);
            try
            {
                // Either a false flag or a non-null error counts as a failure.
                if (!args.Item1 || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                }
                else
                {
                    objHazMatFlagList = (HazMatFlagList)args.Item3;
                    // A non-empty result is written to the device database first. An empty or null
                    // result skips the write and only reloads what is already stored, so flags
                    // saved earlier still show.
                    if (objHazMatFlagList != null && objHazMatFlagList.Count > 0)
                    {
                        // The helpers are created before BeginAsync because AlterHazmat uses these
                        // fields rather than creating its own.
                        objGcHazMatFlagBL = new GcHazMatFlagBL();
                        objTxtDtlBL = new TxtDtlBL();
                        BeginAsync(() =>
                        {
                            AlterHazmat();
                        });
                    }
                    else
                    {
                        BeginAsync(() =>
                        {
                            LoadHazmat();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFIREWSInt = null;
            }
        }

        /// <summary>
        /// Writes each downloaded flag to the device database with a delete-then-insert keyed on
        /// HazMatFlagID. A flag with non-empty comments also has its text record deleted by the
        /// same ID and rebuilt. A flag whose comments are empty leaves any earlier text record
        /// untouched.
        /// </summary>
        private async void AlterHazmat()
        {
            try
            {
                for (int iCount = 0; iCount < objHazMatFlagList.Count; iCount++)
                {
                    objGcHazMatFlagBL.Delete(objHazMatFlagList[iCount].HazMatFlagID);
                    objGcHazMatFlagBL.Insert(objHazMatFlagList[iCount]);
                    if (!String.IsNullOrEmpty(objHazMatFlagList[iCount].Comments))
                    {
                        // TxtDtl rows are deleted by the flag's ID, the same value
                        // CreateTxtDtlObject puts in RefID.
                        objTxtDtlBL.Delete(objHazMatFlagList[iCount].HazMatFlagID);
                        objTxtDtl = CreateTxtDtlObject(objHazMatFlagList[iCount]);
                        objTxtDtlBL.Insert(objTxtDtl);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop: for example, if the second of five flags fails,
                // flags three to five are not written.
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcHazMatFlagBL = null;
                objTxtDtlBL = null;
            }

            // Runs after finally, so the list is reloaded from the device and
            // evtHazmatDataReceived is raised even after a write error.
            DoLoadAllHazmatFlags();
        }

        /// <summary>
        /// Used when the search returned nothing, so only the stored flags are shown.
        /// </summary>
        private async void LoadHazmat()
        {
            DoLoadAllHazmatFlags();
        }
        /// <summary>
        /// Reads the selected registration's flags from the device database into objHazMatFlagList
        /// and notifies the view, all on the calling thread.
        /// </summary>
        public void DoLoadAllHazmatFlags()
        {
            try
            {
                objGcHazMatFlagBL = new GcHazMatFlagBL();
                // DeviceSelect takes the premise before the apartment number, the reverse of the
                // HazmatFlagSearch call.
                objHazMatFlagList = objGcHazMatFlagBL.DeviceSelect(
                    AppGlobal.SelectedRegistrationData.StreetID,
                    AppGlobal.SelectedRegistrationData.Premise,
                    AppGlobal.SelectedRegistrationData.AptNo,
                    AppGlobal.SelectedRegistrationData.RegID);
                NotifyToUI();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcHazMatFlagBL = null;
            }
        }
        /// <summary>
        /// The helper is created here, but MethodForHazmat runs later through BeginAsync and uses
        /// its own helper, so clearing the field in the finally block does not affect it.
        /// </summary>
        public async void DoLoadHazmatFlags()
        {
            try
            {
                objGcHazMatFlagBL = new GcHazMatFlagBL();
                // The progress event is raised before the hand-off, so the view shows progress
                // while MethodForHazmat runs.
                NotifyHazmatFlagStart();
                BeginAsync(() =>
                {
                    MethodForHazmat();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcHazMatFlagBL = null;
            }
        }

        /// <summary>
        /// The same device select as DoLoadAllHazmatFlags, but without try/catch: when DeviceSelect
        /// throws, no alert is raised here and evtHazmatDataReceived is not raised.
        /// </summary>
        private async void MethodForHazmat()
        {
            objHazMatFlagList = new GcHazMatFlagBL().DeviceSelect(
                AppGlobal.SelectedRegistrationData.StreetID,
                AppGlobal.SelectedRegistrationData.Premise,
                AppGlobal.SelectedRegistrationData.AptNo,
                AppGlobal.SelectedRegistrationData.RegID);
            NotifyToUI();
        }

        /// <summary>
        /// Builds the comment record stored beside a flag: plain text from Comments, an HTML copy
        /// in one paragraph, RefID set to the flag's ID, and creator and modifier both set to the
        /// logged-on user. If building fails, it raises the alert and returns null.
        /// </summary>
        public TxtDtl CreateTxtDtlObject(GcHazMatFlag objGcHazMatFlag)
        {
            TxtDtl objTxtDtl = null;
            try
            {
                objTxtDtl = new TxtDtl();
                // Local time, not UTC.
                objTxtDtl.CreatedDttm = DateTime.Now;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = 1;
                objTxtDtl.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.Rectype = 165;
                objTxtDtl.RefID = objGcHazMatFlag.HazMatFlagID;
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0;
                objTxtDtl.Txt = objGcHazMatFlag.Comments;
                // HtmlEncode escapes markup before wrapping, so a comment of a<b becomes
                // <p>a&lt;b</p>.
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(objGcHazMatFlag.Comments) + "</p>";
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            return objTxtDtl;
        }

        #endregion


        #region Navigation back to registration page //************************************
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }
        /// <summary>
        /// Returns to the registration screen; navigation exceptions go through the alert event.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion


        #region Code to add hazmat flag //*******************

        private void DoAddHazmatFlag()
        {
            try
            {
                _navigationService.Navigate<AddHazmatFlagViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        #endregion

        #region Notifications public methods //***************************************
        /// <summary>
        /// Central error path. It stores the message and logs it at debug level, then raises
        /// evtPageNavagationAlert through InvokeOnMainThread, so view handlers run on the UI thread
        /// even when the error came from a service callback. The null check runs when the queued
        /// action executes, so it sees the subscribers present at that moment.
        /// </summary>
        public void PageNavagationAlert(String ShowMsg)
        {
            NavagationErrorMsg = ShowMsg;
            ZENDATROLog.Debug(ShowMsg);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }

        /// <summary>
        /// Sets no message, so NavagationErrorMsg keeps whatever was written last.
        /// </summary>
        private void NotifyToUI()
        {
            InvokeOnMainThread(() =>
            {
                if (evtHazmatDataReceived != null)
                {
                    evtHazmatDataReceived();
                }
            });
        }

        /// <summary>
        /// The progress text is set before the start event is queued, so a handler reading
        /// NavagationErrorMsg sees it.
        /// </summary>
        public void NotifyHazmatFlagStart()
        {
            try
            {
                NavagationErrorMsg = "Loading Hazmat Flag in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagStarted != null)
                    {
                        evtAddHazmatFlagStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raises evtAddHazmatFlagFinished on the main thread without changing the message.
        /// </summary>
        public void NotifyHazmatFlagFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagFinished != null)
                    {
                        evtAddHazmatFlagFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raises evtAddHazmatFlagLoadFinished on the main thread without changing the message.
        /// </summary>
        public void NotifyLoadHazmatFlagFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagLoadFinished != null)
                    {
                        evtAddHazmatFlagLoadFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion

    }
}
