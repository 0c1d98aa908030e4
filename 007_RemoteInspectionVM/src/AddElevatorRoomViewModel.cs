/*
 * Backs a screen for adding and editing the elevator room entries of the registration selected in
 * AppGlobal. View commands load the room list, copy a picked room into RoomLocation and
 * KeyLocation for editing, and submit those fields. On submit an InsElevRoom is built and passed
 * to InsElevRoomBL for update when AppGlobal.IsEditSystem is true, or for insert otherwise. The
 * view follows progress through the BelriniaNotification events and reads ErrorMsg for the text.
 * Editing depends on this order: load the list, set CurrentElevatorRoomIndex, run
 * cmdEditElevatorRoom, then submit with the edit flag set.
 */
using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;

using static Belrinia.Global.Device.State;

using RemoteInspection.BL;
using RemoteInspection.WSInterface;

using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
    public class AddElevatorRoomViewModel : BaseViewModel
    {
        #region Declaraion and Initialization

        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Each event is raised only when it has a handler, and RemoveWSEvents drops all handlers
        /// at once.
        /// </summary>
        public event BelriniaNotification evtLoadElevatorRoomStarted;
        public event BelriniaNotification evtLoadElevatorRoomFinished;
        public event BelriniaNotification evtAddElevatorRoomStarted;
        public event BelriniaNotification evtAddElevatorRoomFinished;
        public event BelriniaNotification evtElevatorRoomError;

        /// <summary>
        /// Holds the text for the last notification. NotifyErrorToUI puts errors here, but the
        /// load-start and add notifications write status text into it too.
        /// </summary>
        public string ErrorMsg;

        /// <summary>
        /// Created new for each operation and set back to null in that operation's finally block.
        /// Several methods share this one field.
        /// </summary>
        public InsElevRoomBL objInsElevRoomBL = null;
        /// <summary>
        /// Filled by GetElevatorRoomList and again after every submit. DoEditElevatorRoom indexes
        /// it with CurrentElevatorRoomIndex.
        /// </summary>
        public InsElevRoomList objInsElevRoomList = null;
        public InsElevRoom objInsElevRoom = null;
        /// <summary>
        /// The room picked for editing. On an edit submit, CreateNewInsElevRoom changes this same
        /// object in place and does not build a copy.
        /// </summary>
        public InsElevRoom objEditInsElevRoom = null;

        /// <summary>
        /// Stays int.MinValue until the view sets the index of the row to edit.
        /// </summary>
        public int CurrentElevatorRoomIndex = int.MinValue;

        private string _InstanceDBName;
        private string _roomLocation;
        private string _keyLocation;


        #endregion

        #region Constructor

        public AddElevatorRoomViewModel()
        {
            // Resolved from the MvvmCross container. InstanceDBName is then copied from AppGlobal
            // through its setter, so PropertyChanged is raised.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            this.InstanceDBName = AppGlobal.InstanceDBName;
        }

        #endregion

        #region Remove WS Events

        public void RemoveWSEvents()
        {
            try
            {
                this.Debug("RemoveWSEvents method is calling...");

                evtLoadElevatorRoomStarted = null;
                evtLoadElevatorRoomFinished = null;
                evtAddElevatorRoomStarted = null;
                evtAddElevatorRoomFinished = null;
                evtElevatorRoomError = null;

                ErrorMsg = null;

                objInsElevRoomBL = null;
                objInsElevRoomList = null;
                objInsElevRoom = null;
                objEditInsElevRoom = null;

                this.Debug("RemoveWSEvents method calling is completed...");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Properties

        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        public string RoomLocation
        {
            get { return _roomLocation; }
            set
            {
                // Values that are null or longer than 100 characters are ignored and the old text
                // is kept. PropertyChanged is still raised, so a bound view reads the kept value
                // back. For example, a 101-character input leaves the field as it was.
                if (value != null && value.Length <= 100)
                {
                    _roomLocation = value;
                }
                RaisePropertyChanged(() => RoomLocation);
            }
        }

        public string KeyLocation
        {
            get { return _keyLocation; }
            set
            {
                if (value != null && value.Length <= 100)
                {
                    _keyLocation = value;
                }
                RaisePropertyChanged(() => KeyLocation);
            }
        }

        #endregion

        #region Command

        /// <summary>
        /// Each read of these properties creates a new MvxCommand.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand cmdGetElevatorRoomList => new MvvmCross.Commands.MvxCommand(GetElevatorRoomList);
        public MvvmCross.Commands.IMvxCommand cmdXmitClicked => new MvvmCross.Commands.MvxCommand(DoXmit);
        public MvvmCross.Commands.IMvxCommand cmdEditElevatorRoom => new MvvmCross.Commands.MvxCommand(DoEditElevatorRoom);
        public MvvmCross.Commands.IMvxCommand cmdBack => new MvvmCross.Commands.MvxCommand(Back);

        #endregion

        #region Back 

        private void Back()
        {
            try
            {
                // Any navigation exception is swallowed, and the screen stays where it is.
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception) { }
        }
        #endregion

        #region DoXmit

        public async void DoXmit()
        {
            try
            {
                // Only RoomLocation is required; an empty KeyLocation is accepted.
                if (string.IsNullOrEmpty(RoomLocation))
                {
                    NotifyErrorToUI("Required entry missing!");
                }
                else
                {
                    //Loading...
                    NotifyElevatorRoomLoadStart();

                    // The save is handed to BeginAsync, and DoXmit returns without waiting for it.
                    BeginAsync(() =>
                    {
                        CallingDoxmit();
                    });
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // This resets the edit state only for exceptions thrown in DoXmit itself.
                // CallingDoxmit catches its own failures and keeps the edit state unless the save
                // succeeded.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }

        private async void CallingDoxmit()
        {
            // This must run before the shared objInsElevRoomBL is assigned below. In the add path,
            // GetSquenceNbr creates its own instance in that field and sets it to null when it
            // finishes.
            InsElevRoom objAddInsElevRoom = CreateNewInsElevRoom();

            objInsElevRoomBL = new InsElevRoomBL();
            bool saved = false;

            try
            {
                this.Debug("DoXmit method is calling...");

                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        objInsElevRoomBL.DeviceUpdate(objAddInsElevRoom);
                        saved = true;
                    }
                    catch (Exception exu)
                    {
                        NotifyErrorToUI(exu.Message);
                    }

                }
                else
                {
                    try
                    {
                        objInsElevRoomBL.DeviceInsert(objAddInsElevRoom);
                        saved = true;
                    }
                    catch (Exception exi)
                    {
                        NotifyErrorToUI(exi.Message);
                    }
                }

                // The edit flag is cleared only after a successful save; a failed one keeps the
                // entry and the edit state to be fixed. The next submit after a save is an add
                // unless editing is started again.
                if (saved)
                {
                    AppGlobal.IsEditSystem = false;
                    AppGlobal.EditSystemID = long.MinValue;
                }
                //CallinElevatorRoomlist
                objInsElevRoomList = objInsElevRoomBL.SelectAllElevRoomByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);

                //2nd reset after input validations
                if (saved)
                    Reset();
                NotifyElevatorRoomLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Releases the objects whether the save path finished or threw.
                objAddInsElevRoom = null;
                objInsElevRoomBL = null;
            }
        }

        #region CreateNewInsElevRoom

        public InsElevRoom CreateNewInsElevRoom()
        {
            InsElevRoom newInsElevRoom = null;

            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // The picked room is changed in place. Its values are overwritten even if the
                    // later DeviceUpdate fails.
                    newInsElevRoom = objEditInsElevRoom;

                    newInsElevRoom.RoomLocation = RoomLocation;
                    newInsElevRoom.KeyLocation = KeyLocation;
                    newInsElevRoom.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    newInsElevRoom.ModifiedDttm = DateTime.Now;
                    newInsElevRoom.cMode = 'C';
                    // A value of 1 stays 1, and any other value becomes 2. For example, 0 becomes
                    // 2 and 2 stays 2.
                    newInsElevRoom.IsDeviceDB = (newInsElevRoom.IsDeviceDB == 1) ? Convert.ToInt16(1) : Convert.ToInt16(2);
                }
                else
                {
                    newInsElevRoom = new InsElevRoom();

                    newInsElevRoom.RegID = AppGlobal.SelectedRegistration;
                    newInsElevRoom.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 when its lookup fails. Convert.ToInt16 throws for
                    // values above 32767, and the catch below swallows that.
                    newInsElevRoom.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    newInsElevRoom.RoomLocation = RoomLocation;
                    newInsElevRoom.KeyLocation = KeyLocation;
                    newInsElevRoom.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    newInsElevRoom.CreatedDttm = DateTime.Now;
                    newInsElevRoom.cMode = 'A';
                    newInsElevRoom.IsDeviceDB = 1;
                }
            }
            catch (Exception) { }

            return newInsElevRoom;
        }
        #endregion

        #region GetSquenceNbr

        public int GetSquenceNbr()
        {
            int newSqNo = 0;

            objInsElevRoomBL = new InsElevRoomBL();
            try
            {
                // The sequence number is looked up by registration only. The jurisdiction is not
                // passed.
                newSqNo = objInsElevRoomBL.GetSquenceNo(AppGlobal.SelectedRegistration);
            }
            catch (Exception exc)
            {
                NotifyErrorToUI(exc.Message);
            }
            finally
            {
                objInsElevRoomBL = null;
            }
            // Returns 0 when the lookup threw, after the error has been reported.
            return newSqNo;
        }
        #endregion

        #endregion

        #region DoEditElevatorRoom

        public void DoEditElevatorRoom()
        {
            try
            {
                // If the list is not loaded or the index is not valid, any exception thrown here
                // is reported through NotifyErrorToUI.
                objEditInsElevRoom = objInsElevRoomList[CurrentElevatorRoomIndex];
                // A null stored value becomes "", which the setter accepts and which clears the
                // field. A stored value over 100 characters is rejected by the setter, so the
                // previous text stays.
                this.RoomLocation = (objEditInsElevRoom.RoomLocationIsNull == true) ? "" : objEditInsElevRoom.RoomLocation;
                this.KeyLocation = (objEditInsElevRoom.KeyLocationIsNull == true) ? "" : objEditInsElevRoom.KeyLocation;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region GetElevatorRoomList

        public async void GetElevatorRoomList()
        {
            try
            {
                //Loading...
                NotifyElevatorRoomLoadStart();

                // This uses the same pattern as DoXmit: raise load-start, then hand the work to
                // BeginAsync.
                BeginAsync(() =>
                {
                    InsertElev();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only selects the list for the selected registration and jurisdiction. On failure, only
        /// the error event fires and load-finished is not raised.
        /// </summary>
        private async void InsertElev()
        {
            objInsElevRoomBL = new InsElevRoomBL();
            try
            {
                //Call Get ElevatorRoom List
                objInsElevRoomList = objInsElevRoomBL.SelectAllElevRoomByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);

                NotifyElevatorRoomLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsElevRoomBL = null;
            }
        }
        #endregion

        #region Notify Data to User Interface

        /// <summary>
        /// Notify ElevatorRoom Operation Error To User Interface
        /// </summary>
        /// <param name="Msg"></param>
        public void NotifyErrorToUI(string Msg)
        {
            // ErrorMsg is set before the event is raised, so a handler can read the message from
            // it. Exceptions thrown by handlers are swallowed here rather than reported again.
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (this.evtElevatorRoomError != null)
                {
                    this.evtElevatorRoomError(); //this is the method to call back.
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Notify ElevatorRoom LOAD START To User Interface
        /// </summary>
        public void NotifyElevatorRoomLoadStart()
        {
            try
            {
                // This is status text, not an error. The view can read it from ErrorMsg while the
                // load runs.
                ErrorMsg = "Loading Elevator room list...";

                if (this.evtLoadElevatorRoomStarted != null)
                {
                    this.evtLoadElevatorRoomStarted(); //this is the method to call back.
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by a handler are sent on to the error event.
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Notify ElevatorRoom LOAD FINISH
        /// </summary>
        public void NotifyElevatorRoomLoadFinished()
        {
            try
            {
                if (this.evtLoadElevatorRoomFinished != null)
                {
                    this.evtLoadElevatorRoomFinished(); //this is the method to call back.
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Notify ADD Elevator Room START
        /// </summary>
        public void NotifyAddElevatorRoomStart()
        {
            try
            {
                ErrorMsg = "Adding ElevatorRoom Inprogress...";

                if (this.evtAddElevatorRoomStarted != null)
                {
                    this.evtAddElevatorRoomStarted(); //this is the method to call back.
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Notify ElevatorRoom ADD FINISH
        /// </summary>
        public void NotifyAddElevatorRoomFinish()
        {
            try
            {
                ErrorMsg = "New ElevatorRoom added sucessfully.";

                // Only this notification is marshalled onto the main thread; the others call their
                // handlers on the calling thread.
                InvokeOnMainThread(() =>
                {
                    if (this.evtAddElevatorRoomFinished != null)
                    {
                        this.evtAddElevatorRoomFinished(); //this is the method to call back.
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        #endregion

        #region Clear user interface data and Object

        /// <summary>
        /// Clear user interface data and Object
        /// </summary>
        public void Reset()
        {
            try
            {
                // "" passes the setter's check, while null would be ignored and leave the old text
                // in place.
                this.RoomLocation = "";
                this.KeyLocation = "";
                this.objEditInsElevRoom = null;
            }
            catch (Exception) { }
        }
        #endregion

        #region Debug

        /// <summary>
        /// Debug this instance info.
        /// </summary>
        /// <param name="Info">Info.</param>
        public void Debug(string Info)
        {
            try
            {
                // All messages from this view model are logged under the "AddElevatorRoom"
                // category.
                ZENDATROLog.Debug("AddElevatorRoom", Info);
            }
            catch (Exception ex)
            {
                // A failure while logging is logged as an error and not rethrown, so callers of
                // Debug are never interrupted.
                ZENDATROLog.Error(ex);
            }
        }

        #endregion
    }
}
