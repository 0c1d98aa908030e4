/*
 * Backs a notes screen for the selected registration: it downloads notes from a remote service
 * into the local database, lists them from there, saves a new note written on the device, and
 * fetches a coded list for note entry. A download runs in this order: DoGetNotesList asks whether
 * the client session is active, the session reply creates a service client and requests the notes,
 * and the completion handler keeps the returned detail list and hands it to FnNotes as background
 * work, which stores it, reloads objTxtDtlList from the local database and signals the UI. Saving
 * builds a master row and a detail row from the bound properties and writes both in FnNotes1.
 * Progress, results and errors reach the view only through parameterless events raised on the main
 * thread, with any text left in ErrorMessage.
 */
namespace RemoteInspection.VM
{
    #region USING_DIRECTIVES

    using System;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using ZENDATRO.Phoenix.Object.Inspection;

    #endregion

    /// <summary>
    /// Holds state shared across its callbacks: objTxtDtlList is first the downloaded list awaiting
    /// storage and afterwards the list the view reads, while objTxtMaster, objTxtDtl and
    /// objTxtMasterBL carry a pending save from DoSave to FnNotes1.
    /// </summary>
    public class NotesViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once from the MvvmCross container in the constructor and used by the
        /// start-inspection and back commands.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        
        //evtLoadingNotesStarted
        public event BelriniaNotification evtLoadingNotesStarted;

        //evtLoadingNotesFinished
        public event BelriniaNotification evtLoadingNotesFinished;

        //evtNotesErrorReceived
        public event BelriniaNotification evtNotesErrorReceived;

        //evtNotifyCodedList
        public event BelriniaNotification evtNotifyCodedList;
        //These are used to sync the local DB with server DB
        public TxtDtlList objTxtDtlList;

        /// <summary>
        /// Filled by DoSave and cleared in FnNotes1's finally block, so together with objTxtDtl it
        /// holds values only while a save is pending.
        /// </summary>
        private TxtMaster objTxtMaster;
        private TxtMasterList objTxtMasterList;
        private TxtDtl objTxtDtl;
        /// <summary>
        /// Replaced on each GetCodedForNotes call; the view reads it after evtNotifyCodedList
        /// fires.
        /// </summary>
        public CodedList CodedList;

        /// <summary>
        /// Created in DoSave, used by FnNotes1 and set back to null in its finally block.
        /// </summary>
        public RemoteInspection.BL.TxtMasterBL objTxtMasterBL;
        /// <summary>
        /// Created fresh and set back to null inside both DoSaveNotesFromServer and
        /// SelectNotesFromDB, so it never outlives one call.
        /// </summary>
        public RemoteInspection.BL.TxtDtlBL objTxtDtlBL;

        /// <summary>
        /// Carries both progress text such as "Loading notes..." and error messages; listeners read
        /// it when an event fires, since the events pass no arguments.
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Null until InitializeWSEvents or a session reply creates it, and set back to null after
        /// each download reply or by RemoveWSEvents.
        /// </summary>
        private RemoteInspection.WSInterface.FireRemoteService objFRS_WSInt = null;

        private string _Inspector;
        private string _InstanceDBName;
        private string _FireDeptName;
        private string _pFCode;     //PF Code for the PF who did the Inspection
        private string _pFDesc;     //PF Name for the PF who did the Inspection

        private long _pFID;         //PF ID for the PF who did the Inspection
        private string _comment;
        /// <summary>
        /// Bound as an int but converted to Int16 for both rows when a note is saved.
        /// </summary>
        private int _CriticalFlag = 0;

        //For AutoCodeList
        public string CodedValue = string.Empty;

        /// <summary>
        /// Defaults to the moment the view model was built and becomes the master row's TxtDttm
        /// unless the view sets it first.
        /// </summary>
        private DateTime _UpdatedDttm = System.DateTime.Now;

        /// <summary>
        /// Copies inspector name, database instance and department name from AppGlobal through the
        /// properties, so each raises a change notification; any exception there is rethrown to the
        /// caller.
        /// </summary>
        public NotesViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();

            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception err) { throw err; }
        }

        /// <summary>
        /// Creates the client only when none exists, so repeated calls keep one instance.
        /// </summary>
        public void InitializeWSEvents()
        {
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new RemoteInspection.WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }
        }
        /// <summary>
        /// Only drops the reference; a request already sent still holds its subscription and can
        /// still call the completion handler.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                objFRS_WSInt = null;
            }
            catch (Exception) { }
        }

        #region Databindings

        /// <summary>
        /// Each bound property stores the new value and raises a change notification, without
        /// comparing against the old value.
        /// </summary>
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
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

        public string PFCode
        {
            get { return _pFCode; }
            set
            {
                _pFCode = value;
                RaisePropertyChanged(() => PFCode);
            }
        }
        public string PFDesc
        {
            get { return _pFDesc; }
            set
            {
                _pFDesc = value;
                RaisePropertyChanged(() => PFDesc);
            }
        }

        public long PFID
        {
            get { return _pFID; }
            set
            {
                _pFID = value;
                RaisePropertyChanged(() => PFID);
            }
        }

        public DateTime UpdatedDttm
        {
            get { return _UpdatedDttm; }
            set
            {
                _UpdatedDttm = value;
            RaisePropertyChanged(() => UpdatedDttm);
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                RaisePropertyChanged(() => Comment);
            }
        }
        public int CriticalFlag
        {
            get { return _CriticalFlag; }
            set
            {
                _CriticalFlag = value;
                RaisePropertyChanged(() => CriticalFlag);
            }
        }
        #endregion //Databindings

        #region COMMANDS

        /// <summary>
        /// Each read of a command property builds a new MvxCommand.
        /// </summary>
        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(() => DoStartInspection());
            }
        }
        public void DoStartInspection()
        {
            try
            {

                // The returned task is not awaited, so the catch sees only exceptions thrown
                // before Navigate returns.
                _navigationService.Navigate<SelectInspectionsViewModel>();

            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
        }

        public IMvxCommand cmdGetNotesList
        {
            get
            {
                return new MvxCommand(() => DoGetNotesList());
            }
        }
        /// <summary>
        /// The session handler is attached before IsClientSessionActive is called so a reply raised
        /// during that call still arrives; the start event fires right after the check is
        /// requested, before any download result.
        /// </summary>
        public void DoGetNotesList()
        {
            try
            {
                // Without network only the error event fires: no session check and no start event.
                if (AppGlobal.IsNetworkReachable)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForDownloadNotes;
                    AppGlobal._appGlobal.IsClientSessionActive();

                    ErrorMessage = "Loading notes...";
                    NotifyUIOnNotesStart();
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");
                }

            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }//Device only///////////////////////////////////////////////////////////////
        }
        private void HandleClientSessionResponseForDownloadNotes(bool IsActive, Exception objErr)
        {
            // Detaches first so each session check leads to at most one download request.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForDownloadNotes;

            if (IsActive == true)
            {
                try
                {
                    // A new client is created here even if InitializeWSEvents already made one,
                    // replacing the field.
                    objFRS_WSInt = new RemoteInspection.WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    objFRS_WSInt.frwsNotesDownloadCompleted += HandlefrwsNotesDownloadCompleted;
                    // Requests notes for the selected registration, passing the current logon's
                    // session, PF, terminal, client IP and instance database, with the
                    // registration record type.
                    objFRS_WSInt.GetInspectionNotes(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.objCurLogOn.sSessionID, AppGlobal.objCurLogOn.PFID,
                                                    AppGlobal.objCurLogOn.sTerminalID, AppGlobal.ClientIP, AppGlobal.InstanceDBName, (short)ZENDATRO.Phoenix.Object.Inspection.TxtMaster.RecordType.Registration, true);
                }
                catch (Exception err)
                {
                    NotifyErrorToUI(err.Message);
                }
            }
            else
            {
                // When the session is inactive, the message comes from the exception in the reply.
                NotifyErrorToUI(objErr.Message);
            }
        }
        private void HandlefrwsNotesDownloadCompleted(System.Tuple<bool, System.Exception, object> args)
        {
            // Detach before any other work. The finally block below drops the service instance, so
            // the handler would be useless afterwards anyway. The field is already null when the
            // screen paused (RemoveWSEvents) or another download finished first; the reply is
            // still stored.
            if (objFRS_WSInt != null)
            {
                objFRS_WSInt.frwsNotesDownloadCompleted -= HandlefrwsNotesDownloadCompleted;
            }

            try
            {
                // A reply counts as failed when the success flag is false or an exception is
                // present.
                if ((args.Item1 == false) || (args.Item2 != null))
                {
                    NotifyErrorToUI(args.Item2.Message);
                }
                else
                {
                    // Item3 must be a TxtDtlList; any other type throws InvalidCastException,
                    // which the catch reports.
                    objTxtDtlList = (TxtDtlList)args.Item3;

                    // Storing and reloading are handed to BeginAsync, while the finally below
                    // still clears the client as soon as this handler returns.
                    BeginAsync(FnNotes);
                }
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
            finally
            {
                objFRS_WSInt = null;
            }
        }

        /// <summary>
        /// The server list is stored before SelectNotesFromDB replaces objTxtDtlList with local
        /// rows, so the reload includes the downloaded notes; the finish event fires even after a
        /// store or select error, because both helpers catch and report their own exceptions.
        /// </summary>
        private async void FnNotes()
        {
            try
            {
                DoSaveNotesFromServer();
                SelectNotesFromDB();
                NotifyUIOnNotesFinish();
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
        }//Device only///////////////////////////////////////////////////////////

        public IMvxCommand cmdSave
        {
            get
            {
                return new MvxCommand(() => DoSave());
            }
        }
        /// <summary>
        /// Needs a non-empty Comment (text of only spaces still passes); both rows are built on the
        /// calling thread and only the insert goes through BeginAsync.
        /// </summary>
        async void DoSave()
        {
            objTxtMasterBL = new RemoteInspection.BL.TxtMasterBL();

            try
            {
                if (!string.IsNullOrEmpty(Comment))
                {
                    objTxtMaster = CreateTxtMaster();
                    objTxtDtl = CreateTxtDtl();

                    if ((objTxtMaster != null) && (objTxtDtl != null))
                    {
                        try
                        {
                            BeginAsync(FnNotes1);
                        }
                        catch (Exception err)
                        {
                            NotifyErrorToUI(err.Message);
                        }
                    }
                    else
                    {
                        NotifyErrorToUI("Error saving the notes!");
                    }
                }
                else
                {
                    NotifyErrorToUI("Required entries are missing!");
                }
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
        }//Device only///////////////////////////////////////////////////////////////
        /// <summary>
        /// Writes the master and detail rows together, then reloads the list. An exception here is
        /// reported through the error event.
        /// </summary>
        async void FnNotes1()
        {
            // The progress text is set before the start event so listeners reading ErrorMessage
            // see it.
            ErrorMessage = "saving notes...";
            NotifyUIOnNotesStart();
            try
            {
                objTxtMasterBL.InsertDeviceNotes(objTxtMaster, objTxtDtl);
                SelectNotesFromDB();
                NotifyUIOnNotesFinish();
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
            finally
            {
                // Cleared whether or not the insert succeeded, so a retry must go back through
                // DoSave to rebuild the rows.
                objTxtMaster = null;
                objTxtDtl = null;
                objTxtMasterBL = null;
            }
        }//Device only


        /// <summary>
        /// Links the note to the selected registration by RefID and record type; PFID is the PF
        /// chosen on screen, while CreatedPFID is the logged-on user, and the row gets the NEW
        /// device-database status.
        /// </summary>
        private TxtMaster CreateTxtMaster()
        {
            try
            {
                objTxtMaster = new TxtMaster();
                objTxtMaster.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objTxtMaster.RecType = (short)ZENDATRO.Phoenix.Object.Inspection.TxtMaster.RecordType.Registration;
                objTxtMaster.RefID = AppGlobal.SelectedRegistration;
                objTxtMaster.PFID = PFID;
                objTxtMaster.TxtDttm = UpdatedDttm;
                objTxtMaster.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtMaster.IsDeviceDB = (Int16)Belrinia.Global.DeviceDB.Devlopment.SyncSchemaBase.DBStatus.NEW;
                // A CriticalFlag outside the Int16 range throws OverflowException, which is
                // reported and the partly filled row is still returned.
                objTxtMaster.IsCriticalFlag = Convert.ToInt16(CriticalFlag);
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }

            return objTxtMaster;
        }

        private TxtDtl CreateTxtDtl()
        {
            try
            {
                objTxtDtl = new TxtDtl();
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0;
                objTxtDtl.Rectype = (short)TxtMaster.RecordType.Registration;
                objTxtDtl.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                // The same comment text fills both the plain and the HTML field, as entered.
                objTxtDtl.Txt = Comment;
                objTxtDtl.TxtHtml = Comment;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = (Int16)Belrinia.Global.DeviceDB.Devlopment.SyncSchemaBase.DBStatus.NEW;
                // FullName comes from PFDesc, the selected PF's name, not from the logged-on user.
                objTxtDtl.FullName = this.PFDesc;
                objTxtDtl.IsCriticalFlag = Convert.ToInt16(CriticalFlag);
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }

            return objTxtDtl;
        }
        /// <summary>
        /// Inserts only a non-empty downloaded list; in every case the finally clears
        /// objTxtDtlList, so SelectNotesFromDB must refill it.
        /// </summary>
        private void DoSaveNotesFromServer()
        {
            objTxtDtlBL = new RemoteInspection.BL.TxtDtlBL();

            try
            {
                if ((objTxtDtlList != null) && (objTxtDtlList.Count > 0))
                {
                    objTxtDtlBL.InsertNotesListFromSever(objTxtDtlList, AppGlobal.SelectedRegistration);
                }
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
            finally
            {
                objTxtDtlBL = null;
                objTxtDtlList = null;
            }
        }
        /// <summary>
        /// If the select fails, objTxtDtlList keeps its earlier value, which is null right after a
        /// download because DoSaveNotesFromServer cleared it.
        /// </summary>
        private void SelectNotesFromDB()
        {
            objTxtDtlBL = new RemoteInspection.BL.TxtDtlBL();
            try
            {
                objTxtDtlList = objTxtDtlBL.SelectFromLocalDB(AppGlobal.SelectedRegistration);
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
            finally
            {
                objTxtDtlBL = null;
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => Back());
            }
        }
        void Back()
        {
            try
            {
                // Not awaited, as with the start-inspection navigation.
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(() => GetCodedList());
            }
        }
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(() =>
                {
                    this.GetCodedForNotes();
                });
            }
            catch (Exception err)
            {
                NotifyErrorToUI(err.Message);
            }
        }//Device only///////////////////////////////////////////////////////////////
        /// <summary>
        /// Looks up codes matching CodedValue within the selected registration's jurisdiction,
        /// replaces CodedList with the result, then signals the view.
        /// </summary>
        async void GetCodedForNotes()
        {
            CodedVM vm = new CodedVM();
            CodedList = new CodedList();
            CodedList = vm.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

            NotifyCodeListToUI();
        }//Device only
        /// <summary>
        /// Any exception from posting to the main thread is dropped here, as in the notification
        /// methods below.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    evtNotifyCodedList?.Invoke();
                });
            }
            catch (Exception err)
            {

            }
        }
        #endregion //COMMANDS
        #region "NOTIFICATIONS"
        /// <summary>
        /// ErrorMessage is set synchronously before the event is posted, so the text is in place
        /// when the handler runs on the main thread.
        /// </summary>
        public void NotifyErrorToUI(string error)
        {
            try
            {
                ErrorMessage = error;

                InvokeOnMainThread(() =>
                {
                    evtNotesErrorReceived?.Invoke();
                });
            }
            catch (Exception err)
            {

            }
        }

        /// <summary>
        /// Raised after a download or a save has reloaded the list.
        /// </summary>
        public void NotifyUIOnNotesFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    evtLoadingNotesFinished?.Invoke();
                });
            }
            catch (Exception err)
            {

            }
        }
        /// <summary>
        /// Raised when a download or a save begins; ErrorMessage holds the matching progress text.
        /// </summary>
        public void NotifyUIOnNotesStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    evtLoadingNotesStarted?.Invoke();
                });
            }
            catch (Exception err)
            {

            }
        }
        #endregion //"NOTIFICATIONS"
    }

}
