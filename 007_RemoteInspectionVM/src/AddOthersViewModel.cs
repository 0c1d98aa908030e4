/*
 * Backs a form that adds or edits an "other system" record for the selected registration. The form
 * lives in bound properties. DoXmit checks the required entries and then hands InsertingOthers to
 * BeginAsync; InsertingOthers builds an InsOther through CreateNewOther and stores it through
 * InsOtherBL. Edit mode is driven by the shared AppGlobal.IsEditSystem and AppGlobal.EditSystemID
 * values: DoChkIsEditOther loads the record through InsEditOthers2 and LoadOther, and both a
 * successful save and Back clear the edit flag. Progress, errors and coded-list results reach the
 * view through the parameterless events, with any message text left in ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    public class AddOthersViewModel : BaseViewModel
    {
        #region Notification Events

        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Each event is raised with no arguments and only after a null check, so a handler reads
        /// ErrorMsg, CodedList or the properties for details, and an event with no subscriber is
        /// skipped.
        /// </summary>
        public event BelriniaNotification evtLoadOtherStarted;
        public event BelriniaNotification evtLoadOtherFinished;
        public event BelriniaNotification evtAddOtherStarted;
        public event BelriniaNotification evtAddOtherFinished;
        public event BelriniaNotification evtOtherError;
        public event BelriniaNotification evtNotifyCodedList;

        #endregion Notification Events

        #region Variable Declaration

        /// <summary>
        /// Replaced by CodedOthers with the result of GetCodeList; it is ready to read when
        /// evtNotifyCodedList fires.
        /// </summary>
        public CodedList CodedList;
        /// <summary>
        /// One message slot shared by every notifier. It holds whichever progress, success or error
        /// text was set last before an event fired.
        /// </summary>
        public string ErrorMsg;
        public InsOtherBL objInsOtherBL;
        /// <summary>
        /// Set by InsEditOthers2 in edit mode. CreateNewOther changes this same instance in place,
        /// so it must be loaded before an edit is saved; if it is still null, the first assignment
        /// throws and CreateNewOther reports the error and returns null.
        /// </summary>
        public InsOther EditInsOther;
        /// <summary>
        /// Starts empty. It must be set before cmdGetCodedList runs, because CodedOthers passes it
        /// unchanged to GetCodeList.
        /// </summary>
        public string CodedValue = string.Empty;
        #endregion

        #region Properties

        private string _InstanceDBName;
        private string _OthersTypeCode;
        private string _OthersTypeDesc;
        private string _Location;
        private Int64 _CompanyID;
        private string _TestCompanyCode;
        private string _TestCompanyDesc;
        private string _InspectionTypeCode;
        private string _InspectionTypeDesc;
        private string _Comments;
        private DateTime _LastTestDate;
        private string _NextDueDate;
        private Int16 _IsInspectionReq;
        private string _InsCycleCode;
        private string _InsCycleDesc;
        private string _InsBaseMonthCode;
        private string _InsBaseMonthDesc;
        private Int16 _IsDeviceDB;
        private Int16 _IsCookingProtected;
        private Int16 _IsCookingProtectedTestRec;
        private Int16 _IsTestRecords;
        private string _Custom1;
        private string _Custom2;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Mvx.Resolve needs IMvxNavigationService to be registered with MvvmCross before this view
        /// model is built. InstanceDBName is copied once here and is not refreshed later.
        /// </summary>
        public AddOthersViewModel()
        {

            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        #endregion Constructors


        #region Properties
       
        public string InstanceDBName
        {
            get => _InstanceDBName;
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }

        }

        public string OthersTypeCode
        {
            get => _OthersTypeCode;
            set
            {
                _OthersTypeCode = value;
                RaisePropertyChanged(() => OthersTypeCode);
            }
        }
        public string OthersTypeDesc
        {
            get => _OthersTypeDesc;
            set
            {
                _OthersTypeDesc = value;
                RaisePropertyChanged(() => OthersTypeDesc);
            }
        }
        public string Location
        {
            get => _Location;
            set
            {
                // A null value, or one longer than 100 characters, is dropped and the old value
                // kept, but the change notification is still raised so a bound view can re-read
                // the kept value. For example, a 101-character entry leaves Location unchanged.
                if (value != null && value.Length <= 100)
                {
                    _Location = value;
                }
                RaisePropertyChanged(() => Location);
            }
        }
        public Int64 CompanyID
        {
            get => _CompanyID;
            // Passed straight into MaintCompanyID by CreateNewOther; this setter raises no change
            // notification.
            set { _CompanyID = value; }
        }
        public string TestCompanyCode
        {
            get => _TestCompanyCode;
            set
            {
                _TestCompanyCode = value;
                RaisePropertyChanged(() => TestCompanyCode);
            }
        }
        public string TestCompanyDesc
        {
            get => _TestCompanyDesc;
            set
            {
                _TestCompanyDesc = value;
                RaisePropertyChanged(() => TestCompanyDesc);
            }
        }
        /// <summary>
        /// DoXmit requires this only when IsInspectionReq is nonzero.
        /// </summary>
        public string InspectionTypeCode
        {
            get => _InspectionTypeCode;
            set
            {
                _InspectionTypeCode = value;

            }
        }
        public string InspectionTypeDesc
        {
            get => _InspectionTypeDesc;
            set
            {
                _InspectionTypeDesc = value;
                RaisePropertyChanged(() => InspectionTypeDesc);
            }
        }
        public string Comments
        {
            get => _Comments;
            set
            {
                // Same rule as Location: null, or anything over 100 characters, leaves the
                // previous text in place.
                if (value != null && value.Length <= 100)
                {
                    _Comments = value;
                }
                RaisePropertyChanged(() => Comments);
            }
        }
        /// <summary>
        /// DateTime.MinValue is treated as no date. DoXmit rejects it when the chosen cycle appears
        /// in AppGlobal.CycleReqLstInsDt.
        /// </summary>
        public DateTime LastTestDate
        {
            get => _LastTestDate;
            set
            {
                _LastTestDate = value;
                RaisePropertyChanged(() => LastTestDate);
            }
        }
        /// <summary>
        /// Display text only. LoadOther fills it, and CreateNewOther never writes it back to the
        /// record.
        /// </summary>
        public string NextDueDate
        {
            get => _NextDueDate;
            set
            {
                _NextDueDate = value;
                RaisePropertyChanged(() => NextDueDate);
            }
        }
        /// <summary>
        /// A nonzero value makes inspection type, base month and cycle mandatory in DoXmit.
        /// </summary>
        public Int16 IsInspectionReq
        {
            get => _IsInspectionReq;
            set
            {
                _IsInspectionReq = value;
                RaisePropertyChanged(() => IsInspectionReq);
            }
        }
        public string InsCycleCode
        {
            get => _InsCycleCode;
            set
            {
                _InsCycleCode = value;
                RaisePropertyChanged(() => InsCycleCode);
            }
        }
        public string InsCycleDesc
        {
            get => _InsCycleDesc;
            set
            {
                _InsCycleDesc = value;
                RaisePropertyChanged(() => InsCycleDesc);
            }
        }
        /// <summary>
        /// Held as text and converted to Int16 on save; an empty value means no base month.
        /// </summary>
        public string InsBaseMonthCode
        {
            get => _InsBaseMonthCode;
            set
            {
                _InsBaseMonthCode = value;
                RaisePropertyChanged(() => InsBaseMonthCode);
            }
        }
        public string InsBaseMonthDesc
        {
            get => _InsBaseMonthDesc;
            set
            {
                _InsBaseMonthDesc = value;
                RaisePropertyChanged(() => InsBaseMonthDesc);
            }
        }
        /// <summary>
        /// Copied from the loaded record. On an edit save, CreateNewOther reads the flag from
        /// EditInsOther itself, not from this property.
        /// </summary>
        public Int16 IsDeviceDB
        {
            get => _IsDeviceDB;
            set
            {
                _IsDeviceDB = value;
            }

        }
        public Int16 IsCookingProtected
        {
            get => _IsCookingProtected;
            set
            {
                _IsCookingProtected = value;
            }

        }
        public Int16 IsCookingProtectedTestRec
        {
            get => _IsCookingProtectedTestRec;
            set
            {
                _IsCookingProtectedTestRec = value;
            }

        }
        public Int16 IsTestRecords
        {
            get => _IsTestRecords;
            set
            {
                _IsTestRecords = value;
            }

        }
        public string Custom1
        {
            get => _Custom1;
            set
            {
                // Same keep-the-old-value rule as Location, with a 255-character limit.
                if (value != null && value.Length <= 255)
                {
                    _Custom1 = value;
                }
                RaisePropertyChanged(() => Custom1);
            }
        }
        public string Custom2
        {
            get => _Custom2;
            set
            {
                if (value != null && value.Length <= 255)
                {
                    _Custom2 = value;
                }
                RaisePropertyChanged(() => Custom2);
            }
        }
       
        #endregion Properties

        #region Commands

        /// <summary>
        /// Each getter builds a new MvxCommand every time it is read, so two reads return two
        /// separate command objects.
        /// </summary>
        public IMvxCommand cmdXmitClicked => new MvxCommand(DoXmit);
        public IMvxCommand cmdCancelClicked => new MvxCommand(DoCancel);
        public IMvxCommand cmdIsEditOther => new MvxCommand(DoChkIsEditOther);  
        public IMvxCommand cmdGetCodedList => new MvxCommand(GetCodedList);


       
         
        public async void DoXmit()
        {
            try
            {


                Int16 intIsSelected;
                // intIsSelected ends as 1 when no inspection is required, or when one is required
                // and inspection type, base month and cycle are all filled. For example,
                // IsInspectionReq 1 with an empty InsCycleCode gives 0.
                if (IsInspectionReq != 0)
                {
                    if (String.IsNullOrEmpty(InspectionTypeCode) || String.IsNullOrEmpty(InsBaseMonthCode) || String.IsNullOrEmpty(InsCycleCode))
                        intIsSelected = 0;
                    else
                        intIsSelected = 1;

                }
                else
                    intIsSelected = 1;
                // True when the chosen cycle is in AppGlobal.CycleReqLstInsDt, which means a last
                // test date is then required.
                Boolean blnFound; blnFound = AppGlobal.CycleReqLstInsDt.Contains(InsCycleCode);

                // A save needs a non-empty Location, the inspection fields when they are required,
                // and a test date other than DateTime.MinValue when the cycle demands one.
                // Example: Location "Roof", IsInspectionReq 0, a listed cycle and LastTestDate at
                // MinValue fails with the missing-entry error.
                if (!string.IsNullOrEmpty(Location) && intIsSelected == 1 && (blnFound == false || LastTestDate != DateTime.MinValue))
                {
                    // The start event and its progress text go out before the save is handed to
                    // BeginAsync.
                    NotifyAddOtherStart();
                    BeginAsync(InsertingOthers);
                }

                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                // An exception during validation also leaves edit mode: IsEditSystem is cleared
                // and EditSystemID is set to long.MinValue.
                NotifyErrorToUI(ex.Message);
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;

            }
        }

        /// <summary>
        /// Carries out the save that DoXmit started. Every exit path raises evtAddOtherFinished so
        /// the view can close its progress: a failed CreateNewOther, a store call that throws, and
        /// success through NotifyAddOtherFinish.
        /// </summary>
        private async void InsertingOthers()
        {


            InsOther objData = CreateNewOther();
            // A null object means CreateNewOther has already reported the error, so only the
            // finish event is raised here.
            if (objData == null)
            {
                InvokeOnMainThread(() => { if (evtAddOtherFinished != null) evtAddOtherFinished(); });
                return;
            }
            // A fresh instance is needed here because GetSquenceNbr, called inside CreateNewOther
            // in add mode, sets objInsOtherBL to null.
            objInsOtherBL = new InsOtherBL();
            // CreateNewOther has already folded the edit flag to 1 or 2, so 1 goes to Update and 2
            // goes to DeviceUpdate. New records always go to DeviceInsert.
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    if (objData.IsDeviceDB == 1)
                    {
                        objInsOtherBL.Update(objData);
                    }
                    else
                    {
                        objInsOtherBL.DeviceUpdate(objData);
                    }

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    InvokeOnMainThread(() => { if (evtAddOtherFinished != null) evtAddOtherFinished(); });
                    return;
                }
            }
            else
            {
                try
                {
                    objInsOtherBL.DeviceInsert(objData);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                    InvokeOnMainThread(() => { if (evtAddOtherFinished != null) evtAddOtherFinished(); });
                    return;
                }
            }

            // The edit flags are cleared and navigation happens only after the insert or update
            // succeeded; after an error the finish event above only closes the progress.
            objData = null;
            AppGlobal.IsEditSystem = false;
            AppGlobal.EditSystemID = long.MinValue;
            AppGlobal.DefaultTab = 3;
            NotifyAddOtherFinish();


        }

        /// <summary>
        /// Copies the form properties onto an InsOther. Edit mode changes the loaded EditInsOther
        /// in place, with cMode 'C' and the modified user and time. Add mode builds a new record
        /// with cMode 'A', the created user and time, the selected registration and its next
        /// sequence number. Any exception is reported through NotifyErrorToUI and turns the result
        /// into null.
        /// </summary>
        public InsOther CreateNewOther()
        {
            InsOther objInsOther = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    objInsOther = EditInsOther;

                    objInsOther.OtherType = OthersTypeCode;
                    objInsOther.TestDttm = LastTestDate;
                    objInsOther.OtherLocation = Location;
                    objInsOther.MaintCompanyID = CompanyID;
                    objInsOther.Comments = Comments;
                    objInsOther.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsOther.ModifiedDttm = DateTime.Now;
                    objInsOther.LastInsDttm = LastTestDate;
                    objInsOther.IsInsReq = IsInspectionReq;
                    objInsOther.InspectionType = InspectionTypeCode;
                    objInsOther.InsCycle = InsCycleCode;
                    objInsOther.InsCycleDesc = InsCycleDesc;
                    // An empty base month is stored as Int16.MinValue; a non-numeric code makes
                    // Convert.ToInt16 throw, and the catch below then reports it and returns null.
                    objInsOther.BaseMonth = String.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode);
                    objInsOther.cMode = 'C';
                    objInsOther.IsDeleted = 0;
                    objInsOther.IsCookingProtected = IsCookingProtected;
                    objInsOther.IsCookProtTestRec = IsCookingProtectedTestRec;
                    objInsOther.IsTestRecords = IsTestRecords;
                    objInsOther.Custom1 = Custom1;
                    objInsOther.Custom2 = Custom2;
                    // Keeps 1 as 1 and turns any other value, such as 0 or 3, into 2.
                    // InsertingOthers uses this value to choose between Update and DeviceUpdate.
                    objInsOther.IsDeviceDB = objInsOther.IsDeviceDB == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);
                }
                else
                {
                    objInsOther = new InsOther();
                    objInsOther.RegID = AppGlobal.SelectedRegistration;
                    objInsOther.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // The next sequence number for the registration; for example, a lookup result
                    // of 4 gives 5. If the lookup threw, GetSquenceNbr has already reported it and
                    // returns 0. A value above Int16.MaxValue makes Convert.ToInt16 throw, and the
                    // catch then returns null.
                    objInsOther.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsOther.OtherType = OthersTypeCode;
                    objInsOther.TestDttm = LastTestDate;
                    objInsOther.OtherLocation = Location;
                    objInsOther.MaintCompanyID = CompanyID;
                    objInsOther.Comments = Comments;
                    objInsOther.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsOther.CreatedDttm = DateTime.Now;
                    objInsOther.LastInsDttm = LastTestDate;
                    objInsOther.IsInsReq = IsInspectionReq;
                    objInsOther.InspectionType = InspectionTypeCode;
                    objInsOther.InsCycle = InsCycleCode;
                    objInsOther.InsCycleDesc = InsCycleDesc;
                    objInsOther.BaseMonth = String.IsNullOrEmpty(InsBaseMonthCode) ? Int16.MinValue : Convert.ToInt16(InsBaseMonthCode);
                    objInsOther.cMode = 'A';
                    objInsOther.IsDeleted =0;
                    objInsOther.IsCookingProtected = IsCookingProtected;
                    objInsOther.IsCookProtTestRec = IsCookingProtectedTestRec;
                    objInsOther.IsTestRecords = IsTestRecords;
                    objInsOther.Custom1 = Custom1;
                    objInsOther.Custom2 = Custom2;
                    // New records always start with IsDeviceDB set to 1.
                    objInsOther.IsDeviceDB = 1;
                }



            }

            catch (Exception e)
            {
                NotifyErrorToUI(e.Message);
                objInsOther = null;
            }
            return objInsOther;
        }
        /// <summary>
        /// Does the same as cmdBack: it clears edit mode and opens the systems list.
        /// </summary>
        public void DoCancel()
        {
            Back();
        }

        /// <summary>
        /// Loads only in edit mode. In add mode the form keeps its current values and no load
        /// events are raised.
        /// </summary>
        public async void DoChkIsEditOther()
        {
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    NotifyOtherLoadStart();
                    BeginAsync(InsEditOthers2);

                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion Commands
        #region Function

        /// <summary>
        /// Fetches AppGlobal.EditSystemID through InsOtherBL.Select and copies it into the form. A
        /// null result leaves the form unchanged and EditInsOther null. evtLoadOtherFinished is
        /// raised after the try block, so it fires whether the load worked, found nothing or threw.
        /// </summary>
        private async void InsEditOthers2()
        {

            try
            {
                objInsOtherBL = new InsOtherBL();
                EditInsOther = objInsOtherBL.Select(AppGlobal.EditSystemID);
                if (EditInsOther != null)
                {
                    LoadOther(EditInsOther);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }



            NotifyOtherLoadFinished();

        }
        /// <summary>
        /// Goes through the property setters, so each property raises its change notification and
        /// the length limits apply. For example, a stored Location over 100 characters, or a null
        /// Comments, leaves the previous form value in place.
        /// </summary>
        public void LoadOther(InsOther objInsOther)
        {

            try
            {
                OthersTypeCode = objInsOther.OtherType;
                OthersTypeDesc = objInsOther.TypeDescr;
                Location = objInsOther.OtherLocation;
                CompanyID = objInsOther.MaintCompanyID;
                TestCompanyCode = objInsOther.CompanyCode;
                TestCompanyDesc = objInsOther.CompanyDescr;
                Comments = objInsOther.Comments;
                LastTestDate = objInsOther.LastInsDttm ;
                IsInspectionReq = objInsOther.IsInsReq;
                InspectionTypeCode = objInsOther.InspectionType;
                InspectionTypeDesc = objInsOther.InspectionTypeDesc;
                InsCycleCode = objInsOther.InsCycle;
                InsCycleDesc = objInsOther.InsCycleDesc;
                // BaseMonth is compared against Int16.MinValue, which CreateNewOther stores when
                // no base month is chosen, so such records show an empty base month.
                InsBaseMonthCode = objInsOther.BaseMonth == Int16.MinValue ? "" : objInsOther.BaseMonth.ToString();
                InsBaseMonthDesc = objInsOther.BaseMonthDesc;
                IsDeviceDB = objInsOther.IsDeviceDB;
                // DateTime.MinValue means no next date and shows as empty text. Any other date
                // shows as two-digit month, day and year joined by hyphens.
                NextDueDate = objInsOther.NextInsDttm != DateTime.MinValue ? objInsOther.NextInsDttm.ToString("MM-dd-yy") : "";
                IsCookingProtected = objInsOther.IsCookingProtected;
                IsTestRecords = objInsOther.IsTestRecords;
                IsCookingProtectedTestRec = objInsOther.IsCookProtTestRec ;
                Custom1 = objInsOther.Custom1;
                Custom2 = objInsOther.Custom2;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

      
        #endregion Functions
        #region Coded List
        #region Commands
        /// <summary>
        /// Hands CodedOthers to BeginAsync; only an error thrown while starting it is reported
        /// here.
        /// </summary>
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(CodedOthers);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the coded list for CodedValue within the selected registration's JurisID through
        /// CodedVM, and then signals the view on the main thread.
        /// </summary>
        private async void CodedOthers()
        {

            CodedVM objCodedVM = new CodedVM();
            CodedList = new CodedList();
            CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
            NotifyCodeListToUI();
        }

        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null) evtNotifyCodedList();
                });
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Unlike the other notifiers, this raises evtOtherError directly rather than through
        /// InvokeOnMainThread, so the handler runs on whichever thread called it. Exceptions thrown
        /// by handlers are caught and discarded.
        /// </summary>
        public void NotifyErrorToUI(String Msg)
        {
            ErrorMsg = Msg;
            try
            {
                if (evtOtherError != null) evtOtherError();

            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// The progress text is set before evtLoadOtherStarted is raised on the main thread, so the
        /// handler can show it.
        /// </summary>
        public void NotifyOtherLoadStart()
        {
            try
            {
                ErrorMsg = "Loading other system in progress...";
                InvokeOnMainThread(() =>
                {

                    if (evtLoadOtherStarted != null) evtLoadOtherStarted();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyOtherLoadFinished()
        {
            try
            {

                InvokeOnMainThread(() =>
                {

                    if (evtLoadOtherFinished != null) evtLoadOtherFinished();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        public void NotifyAddOtherStart()
        {
            try
            {
                ErrorMsg = "Adding other system in progress..."; 
                InvokeOnMainThread(() =>
                {

                    if (evtAddOtherStarted != null) evtAddOtherStarted();

                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// On the main thread, the finish event is raised first and navigation to SystemsViewModel
        /// follows.
        /// </summary>
        public void NotifyAddOtherFinish()
        {
            try
            {
                // This success text is set only after a successful save, because InsertingOthers
                // returns before calling this method when the save fails.
                ErrorMsg = "Other system Added Successfully...";
                InvokeOnMainThread(() =>
                {

                    if (evtAddOtherFinished != null) evtAddOtherFinished();

                    _navigationService.Navigate<SystemsViewModel>(null);
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Returns one more than InsOtherBL.GetSquenceNo gives for AppGlobal.SelectedRegistration,
        /// or 0 if that call threw, after reporting the error. The finally block always sets
        /// objInsOtherBL to null, so callers must create a new instance before using that field
        /// again.
        /// </summary>
        public int GetSquenceNbr()
        {

            int intNbr = 0;
            try
            {
                objInsOtherBL = new InsOtherBL();
                intNbr = objInsOtherBL.GetSquenceNo(AppGlobal.SelectedRegistration) + 1;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsOtherBL = null;
            }


            return intNbr;
        }
        #endregion Commands
        #endregion
        #region Back Button

        public IMvxCommand cmdBack => new MvxCommand(Back);

        /// <summary>
        /// Clears only IsEditSystem, leaving EditSystemID unchanged, and opens the systems list.
        /// Errors from navigation are caught and dropped.
        /// </summary>
        private void Back()
        {
            try
            {
                AppGlobal.IsEditSystem = false;
                _navigationService.Navigate<SystemsViewModel>(null);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
