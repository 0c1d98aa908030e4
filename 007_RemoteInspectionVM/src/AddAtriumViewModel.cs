/*
 * Backs a screen that lists the atrium records of the selected registration and adds or edits one
 * of them. The view's commands call DoXmit, DoEditAtrium and GetAtriumList. Database work is
 * handed to BeginAsync, and results reach the view only through parameterless events raised on the
 * main thread, after which the view can read the public fields. A save updates when the shared
 * AppGlobal.IsEditSystem flag is set and inserts otherwise. An update reuses objEditInsAtrium, so
 * DoEditAtrium has to have run before an edit is saved.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;

using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.VM
{
    public class AddAtriumViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        #region ******** Public Variable ********
        /// <summary>
        /// DoEditAtrium reads this as the position in objInsAtriumList. Nothing in this class
        /// assigns it, and it starts at int.MinValue, which is not a valid index.
        /// </summary>
        public int CurrentAtriumIndex = int.MinValue;
        /// <summary>
        /// The events carry no arguments, so this field passes the text to the view. It holds the
        /// last error or progress text, and any later error or progress call replaces it.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Each operation creates a fresh instance and sets it back to null in its finally block,
        /// so it is null between operations.
        /// </summary>
        public InsAtriumBL objInsAtriumBL;
        public InsAtriumList objInsAtriumList;
        public InsAtrium objInsAtrium;
        /// <summary>
        /// DoEditAtrium takes this row from objInsAtriumList. For an update, CreateNewInsAtrium
        /// changes and returns this same object, and Reset clears it.
        /// </summary>
        public InsAtrium objEditInsAtrium;
        #endregion

        #region ******** local Variable ********
        private string _InstanceDBName;
        private string _atriumLocation;
        private string _comments;
        private long _atriumID;
        #endregion

        #region ******** Public events ********
        public event BelriniaNotification evtLoadAtriumStarted;
        public event BelriniaNotification evtLoadAtriumFinished;
        public event BelriniaNotification evtAddAtriumStarted;
        public event BelriniaNotification evtAddAtriumFinished;
        public event BelriniaNotification evtAtriumError;
        #endregion

        #region ************ Constructor ********
        public AddAtriumViewModel()
        {
             // Resolves the navigation service from the MvvmCross container rather than receiving
             // it as a parameter, then copies the instance database name into the bound property.
             _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }
        #endregion

        #region ******* Remove Events ********
        /// <summary>
        /// Removes every subscriber from the five events and releases the list, the edit row and
        /// the business object, so no handler of the view stays attached to this view model. Until
        /// someone subscribes again, the notifications reach nobody.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                Debug("RemoveWSEvents method is calling...");
                evtLoadAtriumStarted = null;
                evtLoadAtriumFinished = null;
                evtAddAtriumStarted = null;
                evtAddAtriumFinished = null;
                evtAtriumError = null;
                ErrorMsg = null;
                objInsAtriumBL = null;
                objInsAtriumList = null;
                objInsAtrium = null;
                objEditInsAtrium = null;
                Debug("RemoveWSEvents method calling is completed...");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion


        #region ************ Binding Property ********
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }
        public string AtriumLocation
        {
            get { return _atriumLocation; }
            set
            {
                // A null value or one longer than 200 characters is ignored and the old text
                // stays, but the change is still raised, so a bound field is redrawn with the kept
                // text. For example, typing a 201st character leaves the stored text at 200
                // characters.
                if (value != null && value.Length <= 200)
                {
                    _atriumLocation = value;
                }

                RaisePropertyChanged(() => AtriumLocation);
            }
        }
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; RaisePropertyChanged(() => Comments); }
        }
        public long AtriumID
        {
            get { return _atriumID; }
            set
            {
                _atriumID = value;
            }
        }
        #endregion

        #region ******* Commands ********
        /// <summary>
        /// Each read of a command property builds a new MvxCommand around the method.
        /// </summary>
        public IMvxCommand cmdGetAtriumList
        {
            get { return new MvxCommand(new Action(GetAtriumList)); }
        }
        public IMvxCommand cmdXmitClicked
        {
            get { return new MvxCommand(new Action(DoXmit)); }
        }

        public IMvxCommand cmdEditAtrium
        {
            get { return new MvxCommand(new Action(DoEditAtrium)); }
        }
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(new Action(Back)); }
        }

        /// <summary>
        /// Any exception from navigation is caught here and not reported.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Only the location is required, and Comments may be empty. The load-started event is
        /// raised before FnDoxmit is handed to BeginAsync, so the view shows progress first;
        /// FnDoxmit raises the matching finished event. This catch only sees errors from starting
        /// the work, and it also leaves edit mode.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                if (!string.IsNullOrEmpty(AtriumLocation))
                {
                    NotifyAtriumLoadStart();
                    BeginAsync(new Action(FnDoxmit));
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }
        /// <summary>
        /// Saves the form as an insert or an update, then reloads the whole list so the view shows
        /// the stored row. A failed save is caught inside, so the finished event is still raised
        /// and the view can end its progress state.
        /// </summary>
        private async void FnDoxmit()
        {
            InsAtrium objIns = CreateNewInsAtrium();
            // This must come after CreateNewInsAtrium. For inserts, that call reaches
            // GetSquenceNbr, whose finally block sets this same field to null, so in the other
            // order the save would call through a null field.
            objInsAtriumBL = new InsAtriumBL();
            bool saved = false;
            try
            {
                Debug("DoXmit method is calling...");
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        objInsAtriumBL.DeviceUpdate(objIns);
                        saved = true;
                    }
                    catch (Exception ex)
                    {
                        // A failed update or insert is reported; the list is still refreshed, but
                        // the form and the edit flags are kept so the entry can be fixed.
                        NotifyErrorToUI(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        objInsAtriumBL.DeviceInsert(objIns);
                        saved = true;
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }
                // The edit flags are cleared after a successful save so the next save is an insert
                // unless editing is entered again.
                if (saved)
                {
                    AppGlobal.IsEditSystem = false;
                    AppGlobal.EditSystemID = long.MinValue;
                }
                objInsAtriumList = objInsAtriumBL.SelectAllAtriumByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                if (saved)
                    Reset();
                NotifyAtriumLoadFinished();
                Debug("DoXmit method calling is completed...");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objIns = null;
                objInsAtriumBL = null;
            }

        }

        /// <summary>
        /// For an edit, changes objEditInsAtrium in place, so the row inside objInsAtriumList
        /// changes before the update is stored. For a new entry, builds a record for the selected
        /// registration and jurisdiction with the next sequence number. If a step throws, the error
        /// is reported and whatever objIns holds is returned, which may be null.
        /// </summary>
        public InsAtrium CreateNewInsAtrium()
        {
            InsAtrium objIns = null;
            try
            {
                Debug("CreateNewInsAtrium method is calling...");
                if (AppGlobal.IsEditSystem)
                {
                    objIns = objEditInsAtrium;
                    objIns.AtriumLoction = AtriumLocation;
                    objIns.Comments = Comments; ;
                    objIns.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objIns.ModifiedDttm = DateTime.Now;
                    objIns.cMode = 'C';
                    // A record whose IsDeviceDB is 1 keeps 1, and any other value becomes 2. For
                    // example, 0 becomes 2.
                    objIns.IsDeviceDB = objIns.IsDeviceDB != Convert.ToInt16(1) ? Convert.ToInt16(2) : Convert.ToInt16(1);
                }
                else
                {
                    objIns = new InsAtrium();
                    objIns.RegID = AppGlobal.SelectedRegistration;
                    objIns.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 when its lookup fails. Convert.ToInt16 throws
                    // OverflowException for a number above 32767.
                    objIns.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objIns.AtriumLoction = AtriumLocation;
                    objIns.Comments = Comments; ;
                    objIns.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objIns.CreatedDttm = DateTime.Now;
                    objIns.cMode = 'A';
                    objIns.IsDeviceDB = Convert.ToInt16(1);
                }

                Debug("CreateNewInsAtrium method calling is completed...");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            return objIns;
        }

        /// <summary>
        /// Asks the business layer for the sequence number of the selected registration. On error
        /// it reports the error and returns 0.
        /// </summary>
        public int GetSquenceNbr()
        {
            int result = 0;
            objInsAtriumBL = new InsAtriumBL();
            try
            {
                result = objInsAtriumBL.GetSquenceNo(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsAtriumBL = null;
            }
            return result;
        }

        /// <summary>
        /// Copies the row at CurrentAtriumIndex into the form and keeps it for the next save. A
        /// null or empty list leaves the form unchanged. An index outside the list throws, and the
        /// error is reported through NotifyErrorToUI.
        /// </summary>
        public void DoEditAtrium()
        {
            try
            {
                Debug("DoEditAtrium method is calling...");
                if (objInsAtriumList != null && objInsAtriumList.Count > 0)
                {
                    objEditInsAtrium = objInsAtriumList[CurrentAtriumIndex];
                    // A null location is mapped to an empty string because the AtriumLocation
                    // setter ignores null and would otherwise keep the previous row's text.
                    AtriumLocation = objEditInsAtrium.AtriumLoctionIsNull ? "" : objEditInsAtrium.AtriumLoction;
                    Comments = objEditInsAtrium.Comments;
                }
                Debug("DoEditAtrium method calling is completed...");
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only schedules the work; FnGetAtrium raises both the started and finished events itself.
        /// </summary>
        public async void GetAtriumList()
        {
            try
            {
                BeginAsync(new Action(FnGetAtrium));
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

       /// <summary>
       /// Replaces objInsAtriumList with the rows for the selected registration and jurisdiction.
       /// On failure the old list stays and the error event fires, and the finished event is still
       /// raised afterwards, so the view receives both.
       /// </summary>
       private async void FnGetAtrium()
        {
            Debug("GetAtriumList method is calling...");
            NotifyAtriumLoadStart();
            objInsAtriumBL = new InsAtriumBL();
            try
            {
                objInsAtriumList = objInsAtriumBL.SelectAllAtriumByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsAtriumBL = null;
            }
            NotifyAtriumLoadFinished();
            Debug("GetAtriumList method calling is completed...");
        }
        #endregion

        #region **********  ProgressbarStatus ********
        /// <summary>
        /// Stores and logs the message, then raises evtAtriumError on the main thread. Unlike the
        /// other notifiers, an exception from a handler is dropped here rather than passed back
        /// into this method.
        /// </summary>
        public void NotifyErrorToUI(String Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);
            InvokeOnMainThread(() =>
            {
                try
                {
                    if (evtAtriumError != null)
                    {
                        evtAtriumError();
                    }
                }
                catch (Exception ex)
                {

                }
            }, true);
        }

        public void NotifyAtriumLoadStart()
        {
            try
            {
                // ErrorMsg also carries progress text, so a pending error message is replaced by
                // this text.
                ErrorMsg = "Loading AtriumList...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadAtriumStarted != null)
                    {
                        evtLoadAtriumStarted();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAtriumLoadFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadAtriumFinished != null)
                    {
                        evtLoadAtriumFinished();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddAtriumStart()
        {
            try
            {
                ErrorMsg = "Adding Atrium Inprogress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddAtriumStarted != null)
                    {
                        evtAddAtriumStarted();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddAtriumFinish()
        {
            try
            {
                ErrorMsg = "New Atrium added sucessfully.";
                InvokeOnMainThread(() =>
                {
                    if (evtAddAtriumFinished != null)
                    {
                        evtAddAtriumFinished();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region ******** Private Method *********
        /// <summary>
        /// Clears the form and the edit row. The empty location is accepted because the setter
        /// rejects only null and text over 200 characters.
        /// </summary>
        public void Reset()
        {
            try
            {
                AtriumLocation = "";
                Comments = "";
                objEditInsAtrium = null;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Logs under the "AddAtrium" tag. If logging throws, the exception is logged as an error
        /// instead of reaching the caller.
        /// </summary>
        public void Debug(String Info)
        {
            try
            {
                ZENDATROLog.Debug("AddAtrium", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }
}
