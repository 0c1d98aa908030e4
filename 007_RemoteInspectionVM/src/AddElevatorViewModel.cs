/*
 * Backs a form for adding or editing an elevator record of the selected registration: bound
 * properties hold the form values, commands run the load, edit, save and back actions, and
 * BelriniaNotification events tell the view when work starts, ends or fails. To edit, the list is
 * loaded through GetElevatorList, CurrentElevatorIndex is set, and DoEditElevatorRoom copies that
 * record into the properties. DoXmit then queues FnAddElevator through BeginAsync, which builds an
 * InsElevator from the properties, updates or inserts it through InsElevatorBL and reloads the
 * list. AppGlobal carries shared state across these steps: IsEditSystem picks update or insert,
 * and the selected registration and jurisdiction scope every query. Text for the view, status
 * messages included, travels through ErrorMsg, which handlers read when an event fires.
 */
using System;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    public class AddElevatorViewModel: BaseViewModel  
    {
        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used only by Back.
        /// </summary>
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Shared business-layer handle: GetElevatorList, GetSquenceNbr and FnAddElevator each
        /// create it and set it back to null when their work ends, so it is null between
        /// operations.
        /// </summary>
        public InsElevatorBL objInsElevatorBL;
        /// <summary>
        /// Carries both error text and status text, since the load-start and add notifiers write
        /// here too; handlers read it when an event fires.
        /// </summary>
        public string ErrorMsg;
        public CodedList ElevatorCodedList;
        /// <summary>
        /// Code passed to CodedVM.GetCodeList to choose which code list is fetched, so it must be
        /// set before either coded-list command runs.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Index into objInsElevList read by DoEditElevatorRoom; it starts at int.MinValue, so the
        /// view has to set it before the edit command runs.
        /// </summary>
        public int CurrentElevatorIndex = int.MinValue;
        /// <summary>
        /// Elevators of the selected registration, filled by GetCodedForElev and reloaded after
        /// every save attempt in FnAddElevator.
        /// </summary>
        public InsElevList objInsElevList;
        public InsElevator objInsElevator;
        /// <summary>
        /// The record chosen by DoEditElevatorRoom; in edit mode CreateNewInsElevator writes the
        /// form values into this same object instead of creating a new one.
        /// </summary>
        public InsElevator objEditInsElevator;

        //Event Declarations
        public event BelriniaNotification evtLoadElevatorStarted;
        public event BelriniaNotification evtLoadElevatorFinished;
        public event BelriniaNotification evtAddElevatorStarted;
        public event BelriniaNotification evtAddElevatorFinished;
        public event BelriniaNotification evtElevatorError;
        public event BelriniaNotification evtNotifyCodedList;

         /// <summary>
         /// Resolves the navigation service and copies the database name from AppGlobal through its
         /// property, which raises a change notification.
         /// </summary>
         public AddElevatorViewModel()
        {
            _navigationService  = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        /// <summary>
        /// Detaches every view handler and drops the loaded lists, records and business object; the
        /// bound form properties keep their values.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                evtLoadElevatorStarted = null;
                evtLoadElevatorFinished = null;
                evtAddElevatorStarted = null;
                evtAddElevatorFinished = null;
                evtElevatorError = null;
                evtNotifyCodedList = null;
                ElevatorCodedList = null;
                CodedValue = string.Empty;
                ErrorMsg = null;
                objInsElevatorBL = null;
                objInsElevList = null;
                objInsElevator = null;
                objEditInsElevator = null;
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex.Message);
            }
        }

        #region Bindable Properties

        private string _InstanceDBName;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set {   _InstanceDBName = value;
                    RaisePropertyChanged(() => InstanceDBName);
                }
        }

        private string _elevatorLocation;
        /// <summary>
        /// Only non-null values of at most 100 characters are stored; anything else is ignored, but
        /// the change notification still fires, so a bound view reads back the kept value. For
        /// example, a 101-character entry leaves the previous location in place.
        /// </summary>
        public string ElevatorLocation
        {
            get { return _elevatorLocation; }
            set
            {
                if (value!=null && value.Length <=100)
                {
                    _elevatorLocation = value;
                }
                
                RaisePropertyChanged(() => ElevatorLocation);
            }
        }

        private string _sprinklerTypeCode;
        /// <summary>
        /// The code and description setters accept any value, null included, so DoEditElevatorRoom
        /// copies them without turning null into an empty string.
        /// </summary>
        public string SprinklerTypeCode
        {
            get { return _sprinklerTypeCode; }
            set
            {
                _sprinklerTypeCode = value;
                RaisePropertyChanged(() => SprinklerTypeCode);
            }
        }

        private string _sprinklerTypeDescr;
        public string SprinklerTypeDescr
        {
            get { return _sprinklerTypeDescr; }
            set
            {
                _sprinklerTypeDescr = value;
                RaisePropertyChanged(() => SprinklerTypeDescr);
            }
        }

        private DateTime _lastInsDttm;
        public DateTime LastInsDttm
        {
            get { return _lastInsDttm; }
            set
            {
                _lastInsDttm = value;
                RaisePropertyChanged(() => LastInsDttm);
            }
        }

        private string _keyInfo;
        /// <summary>
        /// Same rule as ElevatorLocation with a 20-character limit; null is ignored too, which is
        /// why DoEditElevatorRoom and Reset assign empty strings.
        /// </summary>
        public string KeyInfo
        {
            get { return _keyInfo; }
            set
            {
                if (value != null && value.Length <= 20)
                {
                    _keyInfo = value;
                }

                RaisePropertyChanged(() => KeyInfo);
            }
        }

        private long _elevatorRoomID;
        /// <summary>
        /// Raises no change notification and is not read when the record is built; the room reaches
        /// the record only through ElevatorRoomCode.
        /// </summary>
        public long ElevatorRoomID
        {
            get { return _elevatorRoomID; }
            set
            {
                _elevatorRoomID = value;
            }
        }
        
        private string _elevatorRoomCode;
        /// <summary>
        /// Holds the room ID as text; CreateNewInsElevator converts it with Convert.ToInt64, so it
        /// must be empty or numeric.
        /// </summary>
        public string ElevatorRoomCode
        {
            get { return _elevatorRoomCode; }
            set
            {
                _elevatorRoomCode = value;
                RaisePropertyChanged(() => ElevatorRoomCode);
            }
        }
        
        private string _elevatorRoomDescr;
        public string ElevatorRoomDescr
        {
            get { return _elevatorRoomDescr; }
            set
            {
                _elevatorRoomDescr = value;
                RaisePropertyChanged(() => ElevatorRoomDescr);
            }
        }
        
        private string _elevatorRegNo;
        /// <summary>
        /// Same ignore-but-notify rule with a 40-character limit.
        /// </summary>
        public string ElevatorRegNo
        {
            get { return _elevatorRegNo; }
            set
            {
                if (value != null && value.Length <= 40)
                {
                    _elevatorRegNo = value;
                }

                RaisePropertyChanged(() => ElevatorRegNo);
            }
        }

        private string _sprinklerSystemCode;
        public string SprinklerSystemCode
        {
            get { return _sprinklerSystemCode; }
            set
            {
                _sprinklerSystemCode = value;
                RaisePropertyChanged(() => SprinklerSystemCode);
            }
        }
        
        private string _sprinklerSystemDescr;
        public string SprinklerSystemDescr
        {
            get { return _sprinklerSystemDescr; }
            set
            {
                _sprinklerSystemDescr = value;
                RaisePropertyChanged(() => SprinklerSystemDescr);
            }
        }

        private string _notes;
        /// <summary>
        /// Same ignore-but-notify rule with a 386-character limit.
        /// </summary>
        public string Notes
        {
            get { return _notes; }
            set
            {
                if (value != null && value.Length <= 386)
                {
                    _notes = value;
                }

                RaisePropertyChanged(() => Notes);
            }
        }

        private short _standbyPower;
        /// <summary>
        /// Has no change notification, so when Reset or DoEditElevatorRoom sets it, a bound view is
        /// not told to refresh; the value is written into the record with Convert.ToInt16.
        /// </summary>
        public short StandbyPower
        {
            get { return _standbyPower;  }
            set { _standbyPower = value; }
        }

        private short _recall;
        /// <summary>
        /// Same as StandbyPower: no change notification.
        /// </summary>
        public short Recall
        { 
            get { return _recall; } 
            set { _recall = value; }
        }

        #endregion

        #region Binding commands

        //Create new and Edit existing Inspection 
        public IMvxCommand cmdXmitClicked
        {
            get
            {
                // Each read of a command property returns a new MvxCommand wrapping its method.
                return new MvxCommand(DoXmit);
            }
        }

        public IMvxCommand cmdEditElevatorRoom
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(DoEditElevatorRoom);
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
        /// Returns to MorePropertyDtlsViewModel; any navigation exception is dropped without a
        /// message.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<MorePropertyDtlsViewModel>();      
            }
            catch (Exception)
            {
            }
        }

        //Event handler for Xmit button and Create elevator
        public async void DoXmit()
        {
            try
            {
                // Location is the only required field; when it is empty a message is raised and
                // nothing is queued.
                if (!string.IsNullOrEmpty(ElevatorLocation))
                {
                    // The start event fires before the save is queued; FnAddElevator raises the
                    // matching finished event whether the save succeeds or not.
                    NotifyElevatorLoadStart();
                    BeginAsync(() => { FnAddElevator(); });
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // After a failure here edit mode is left and EditSystemID set to long.MinValue, so
                // the next save is an insert.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }
        //Call BL to save
        private async void FnAddElevator()
        {
            InsElevator objInsElevator = CreateNewInsElevator();
            // Created after the build on purpose: in add mode CreateNewInsElevator calls
            // GetSquenceNbr, which sets this shared field to null in its finally, so creating it
            // first would leave it null for the save.
            objInsElevatorBL = new InsElevatorBL();
            bool saved = false;
            try
            {
                // A null result means the build already reported its error; the loading state is
                // still ended before returning.
                if (objInsElevator == null)
                {
                    NotifyElevatorLoadFinished();
                    return;
                }

                // IsEditSystem picks DeviceUpdate for an edited record or DeviceInsert for a new
                // one; a failure in either is reported and leaves saved false.
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                            objInsElevatorBL.DeviceUpdate(objInsElevator);
                            saved = true;
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                            objInsElevatorBL.DeviceInsert(objInsElevator);
                            saved = true;
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }

                // The edit flags are cleared only after the update or insert succeeded, so the
                // next save is treated as a new record unless edit mode is entered again.
                if (saved)
                {
                    AppGlobal.IsEditSystem = false;
                    AppGlobal.EditSystemID = long.MinValue;
                    Reset();
                }
                //Get all elevator list
                try
                {
                   // Runs even when the save failed, so the view is refreshed from storage in both
                   // cases.
                   objInsElevList = objInsElevatorBL.SelectAllElevByList(
                        AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
                
                NotifyElevatorLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Clears the local record, not the field of the same name.
                objInsElevator = null;
                objInsElevatorBL = null;
            }
        }
        
        //Code for new elevator creation to assign binding values
        public InsElevator CreateNewInsElevator()
        {
            // Any failure below is reported and turns the result into null, which FnAddElevator
            // treats as nothing to save.
            InsElevator objInsElevator = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // Needs DoEditElevatorRoom to have run first; with objEditInsElevator still
                    // null the next line throws, and the catch reports it.
                    objInsElevator = objEditInsElevator;
                    objInsElevator.ElevLocation = ElevatorLocation;
                    objInsElevator.SprinkType = SprinklerTypeCode;
                    objInsElevator.SprinkDesc = SprinklerTypeDescr;
                    objInsElevator.IsStandBy = Convert.ToInt16(StandbyPower);
                    objInsElevator.IsRecall = Convert.ToInt16(Recall);
                    objInsElevator.KeyInfo = KeyInfo;

                    // No room code (the empty string that Reset assigns, or none picked) is stored
                    // as long.MinValue, "no room". A non-numeric code makes Convert.ToInt64 throw,
                    // and the catch at the end of this method then reports it and returns null.
                    objInsElevator.ElevRoomID = !string.IsNullOrEmpty(ElevatorRoomCode) ? Convert.ToInt64(ElevatorRoomCode) : long.MinValue;
                    objInsElevator.InsLastDttm = LastInsDttm;
                    objInsElevator.ElevRegNbr = ElevatorRegNo;
                    objInsElevator.SprinkSystem = SprinklerSystemCode;
                    objInsElevator.Notes = Notes;
                    
                    // Only the modified-by fields are set in edit mode; the created-by fields keep
                    // their loaded values.
                    objInsElevator.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsElevator.ModifiedDttm = DateTime.Now;

                    // cMode is 'C' here and 'A' in the add branch. IsDeviceDB stays 1 when it is
                    // already 1 and becomes 2 otherwise; for example a loaded 0 or 2 is stored as
                    // 2.
                    objInsElevator.cMode = 'C';
                    objInsElevator.IsDeviceDB = objInsElevator.IsDeviceDB != 1 
                                                    ? Convert.ToInt16(2) 
                                                    : Convert.ToInt16(1);
                }
                else
                {
                    objInsElevator = new InsElevator();
                    // A new record is scoped to the registration and jurisdiction selected in
                    // AppGlobal.
                    objInsElevator.RegID = AppGlobal.SelectedRegistration;
                    objInsElevator.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 after reporting its own error, so a failed lookup
                    // yields SeqNo 0; a number above 32767 makes Convert.ToInt16 throw and the
                    // build return null.
                    objInsElevator.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsElevator.ElevLocation = ElevatorLocation;
                    objInsElevator.SprinkType = SprinklerTypeCode;
                    objInsElevator.IsStandBy = Convert.ToInt16(StandbyPower);
                    objInsElevator.IsRecall = Convert.ToInt16(Recall);
                    objInsElevator.SprinkDesc = SprinklerTypeDescr;
                    objInsElevator.KeyInfo = KeyInfo;
                    
                    // This is the same conversion as in the edit branch, so only a non-numeric
                    // room code ends the build early.
                    objInsElevator.ElevRoomID = !string.IsNullOrEmpty(ElevatorRoomCode) ? Convert.ToInt64(ElevatorRoomCode) : long.MinValue;
                    objInsElevator.InsLastDttm = LastInsDttm;
                    objInsElevator.ElevRegNbr = ElevatorRegNo;
                    objInsElevator.SprinkSystem = SprinklerSystemCode;
                    objInsElevator.Notes = Notes;
                    
                    objInsElevator.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsElevator.CreatedDttm = DateTime.Now;

                    objInsElevator.cMode = 'A';
                    // A new record starts at 1, which the edit branch keeps as 1 on later saves.
                    objInsElevator.IsDeviceDB = (short)1;
                    }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                objInsElevator = null;
            }
            return objInsElevator;
        }

        //Get SequenceNo
        public int GetSquenceNbr()
        {
            int nSeqNo = 0;
            // Creates and then clears the shared objInsElevatorBL field, so a business object
            // stored there by another method before this call is gone afterwards.
            objInsElevatorBL = new InsElevatorBL();
            try
            {
                nSeqNo = objInsElevatorBL.GetSquenceNo(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally { objInsElevatorBL = null; }
            return nSeqNo;
        }

        //Get Elevator list in Edit Mode
        public IMvxCommand cmdGetElevatorList
        {
            get
            {
                return new MvxCommand(GetElevatorList);
            }
        }
        /// <summary>
        /// Raises the loading start event and creates the business object that GetCodedForElev
        /// reads, before that work is queued.
        /// </summary>
        public async void GetElevatorList()
        {
            try
            {
                NotifyElevatorLoadStart();                    
                objInsElevatorBL = new InsElevatorBL();

                BeginAsync(() => { GetCodedForElev(); });

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        //Get all related data
        private async void GetCodedForElev()
        {
            try
            {
                // Loads the elevator list, starts the code-list fetch for CodedValue, then raises
                // the finished event; if the list load throws, the finished event is skipped and
                // only the error event fires.
                objInsElevList = objInsElevatorBL.SelectAllElevByList(
                    AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID); 
                LoadElevatorCodedList();  
                                               
                NotifyElevatorLoadFinished();

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsElevatorBL = null;
            }

        }

        //Read and assign to respective properties
        public void DoEditElevatorRoom()
        {
            try
            {
                // With objInsElevList not loaded this line throws and the catch reports it before
                // any property changes.
                objEditInsElevator = objInsElevList[CurrentElevatorIndex];
                // Null text becomes an empty string because the length-checked setters ignore
                // null, which would leave the previous record's text in the form.
                ElevatorLocation = (objEditInsElevator.ElevLocationIsNull ? "" : objEditInsElevator.ElevLocation);
                SprinklerTypeCode = objEditInsElevator.SprinkType;
                SprinklerTypeDescr = objEditInsElevator.SprinkDesc;
                // DateTime.MinValue means no inspection date, so LastInsDttm is cleared and the
                // previous record's date is not saved into this one.
                if (objEditInsElevator.InsLastDttm != DateTime.MinValue)
                {
                    LastInsDttm = objEditInsElevator.InsLastDttm;
                }
                else
                {
                    LastInsDttm = DateTime.MinValue;
                }
                StandbyPower = Convert.ToInt16(objEditInsElevator.IsStandBy);
                Recall =  Convert.ToInt16(objEditInsElevator.IsRecall);
                ElevatorRegNo = (objEditInsElevator.ElevRegNbrIsNull ? "" : objEditInsElevator.ElevRegNbr);
                KeyInfo = (objEditInsElevator.KeyInfoIsNull ? "" : objEditInsElevator.KeyInfo);
                SprinklerSystemCode = objEditInsElevator.SprinkSystem;
                SprinklerSystemDescr = objEditInsElevator.SprinkSystemDesc;
                // long.MinValue means no room is assigned, so the code is cleared and the previous
                // record's room is not saved into this one.
                if (objEditInsElevator.ElevRoomID != long.MinValue)
                {
                    // The numeric room ID is stored as text so CreateNewInsElevator can convert it
                    // back with Convert.ToInt64.
                    ElevatorRoomCode = Convert.ToString(objEditInsElevator.ElevRoomID);
                }
                else
                {
                    ElevatorRoomCode = "";
                }
                ElevatorRoomDescr = objEditInsElevator.ElevRoomDesc;
                Notes = (objEditInsElevator.NotesIsNull ? "" : objEditInsElevator.Notes);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }  
        }

        //Get Elev Coded List
        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetElevatorCodedList);
            }
        }

        public IMvxCommand cmdLoadCodedList
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(LoadElevatorCodedList);
            }
        }

        /// <summary>
        /// Fetches the code list for CodedValue and the current jurisdiction, then raises
        /// evtNotifyCodedList; LoadElevatorCodedList fetches the same list without raising any
        /// event.
        /// </summary>
        public async void GetElevatorCodedList()
        {
            try
            {
                base.BeginAsync(()=> { GetCodedElevList(); } );
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
       
        private async void GetCodedElevList()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                ElevatorCodedList = new CodedList();
                // The empty list assigned just before is replaced at once; if this fetch throws,
                // ElevatorCodedList stays that empty list and the view is not notified.
                ElevatorCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

                //Notify UI
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        
        public async void LoadElevatorCodedList()
        {
            try
            {
                base.BeginAsync(()=> { FnElevCoded(); });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void FnElevCoded()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                ElevatorCodedList = new CodedList();
                // Same fetch as GetCodedElevList with no event afterwards; a failure leaves
                // ElevatorCodedList as an empty list.
                ElevatorCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        #endregion

        #region NotifyToUI
        private void NotifyCodeListToUI()
        {
            try
            {
                // The handler is called through InvokeOnMainThread, and any exception from
                // scheduling it is dropped.
                base.InvokeOnMainThread(() =>
                {
                    if (this.evtNotifyCodedList != null)
                    {
                        evtNotifyCodedList();
                    }
                });
            }
            catch (Exception) { }
        }

        public void NotifyErrorToUI(string Msg)
        {
            // Unlike the other notifiers this raises evtElevatorError on the calling thread
            // without InvokeOnMainThread, although it is also called from work queued through
            // BeginAsync; handler exceptions are swallowed.
            this.ErrorMsg = Msg;
            try
            {
                if (evtElevatorError != null)
                {
                    evtElevatorError();
                }
            }
            catch (Exception) { }
        }

        public void NotifyElevatorLoadStart()
        {
            try
            {
                // The status text is written before the event is raised so the handler can display
                // it; a failure here becomes an error event instead.
                this.ErrorMsg = "Loading Elevator list...";
                base.InvokeOnMainThread(() =>
                {
                    if (this.evtLoadElevatorStarted != null)
                    {
                        evtLoadElevatorStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex.Message); ;
            }
        }
        
        public void NotifyElevatorLoadFinished()
        {
            try
            {
                // ErrorMsg is left as it was, so a handler sees whatever the last step wrote
                // there.
                base.InvokeOnMainThread(() => 
                {
                    if (this.evtLoadElevatorFinished != null)
                    {
                        evtLoadElevatorFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex.Message); ;
            }
        }

        public void NotifyAddElevatorStart()
        {
            try
            {
                // Same pattern as the load notifiers with add-specific text; the save path in
                // FnAddElevator raises the load events instead.
                this.ErrorMsg = "Adding Elevator Inprogress...";
                base.InvokeOnMainThread(() => 
                {
                    if (this.evtAddElevatorStarted != null)
                    {
                        evtAddElevatorStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddElevatorFinish()
        {
            try
            {
                this.ErrorMsg = "New Elevator added sucessfully.";
                base.InvokeOnMainThread(() => 
                {
                    if (this.evtAddElevatorFinished != null)
                    {
                        evtAddElevatorFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                this.NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Misc
        /// <summary>
        /// Runs after a successful save. Empty strings pass every length check, so each text field
        /// really clears; LastInsDttm and ElevatorRoomID are not touched, and StandbyPower and
        /// Recall change without a notification.
        /// </summary>
        public void Reset()
        {
            try
            {
                ElevatorLocation = "";
                SprinklerTypeCode = "";
                SprinklerTypeDescr = "";
                StandbyPower = Convert.ToInt16(0);
                Recall = Convert.ToInt16(0);
                ElevatorRegNo = "";
                KeyInfo = "";
                SprinklerSystemCode = "";
                SprinklerSystemDescr = "";
                ElevatorRoomCode = "";
                ElevatorRoomDescr = "";
                Notes = "";
            }
            catch (Exception) {}
         }

        #endregion
    
    }
}
