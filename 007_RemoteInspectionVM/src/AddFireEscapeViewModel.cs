/*
 * Backs a form that adds or edits one fire escape record for the selected registration. Commands
 * bound by the view fill coded lists, copy a chosen row of objInsEscapeList into the form, and
 * save the form. Saves and list loads start through BeginAsync. Results reach the view only
 * through parameterless events, whose handlers then read state such as ErrorMsg, objInsEscapeList,
 * objTypeList or the two utility lists. The global AppGlobal.IsEditSystem flag decides whether a
 * save updates objEditInsEscape or inserts a new record, so when that flag is set,
 * DoEditFireEscape must already have loaded the row.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System;


namespace RemoteInspection.VM
{
    public class AddFireEscapeViewModel : BaseViewModel
    {
        private readonly MvvmCross.Navigation.IMvxNavigationService _navigationService;
        public AddFireEscapeViewModel()
        {
            // Resolved once from the MvvmCross container and used only by Back.
            _navigationService = MvvmCross.Mvx.Resolve<MvvmCross.Navigation.IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        /// <summary>
        /// Carries both error text and the status text set by the Notify methods. The events pass
        /// no arguments, so handlers read the message from here.
        /// </summary>
        public string ErrorMsg;
        public InsEscapeBL objInsEscapeBL;
        public ZENDATRO.Phoenix.Object.Inspection.InsEscapeList objInsEscapeList;
        public ZENDATRO.Phoenix.Object.Inspection.InsEscape objInsEscape;
        public ZENDATRO.Phoenix.Object.Inspection.InsEscape objEditInsEscape;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objTypeList;
        private CodedVM objCodedVM;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList UtilityCodedList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList UtilityCodedListCompany;
        /// <summary>
        /// Row of objInsEscapeList that DoEditFireEscape loads. The view must set it to a real row
        /// index after the list is loaded, because the starting value int.MinValue is not a row.
        /// </summary>
        public int CurrentFireEscapeIndex = int.MinValue;
        /// <summary>
        /// Set to the code-list key of the last cycle or company lookup. Handlers of
        /// evtFireEscapeCodedListReceived can check it to tell which utility list was just filled.
        /// </summary>
        public string CodedValue = string.Empty; 

        private string _InstanceDBName;

        private string _typeCode;
        private string _typeDescription;
        private string _location;
        private string _notes;

        private string _CycleDesc;
        private string _Cycle;
        private Int64 _CompanyID;
        private string _MaintananceCompanyDesc;
        private string _MaintananceCompany;
        private DateTime _lastInspectionDttm;

        public event BelriniaNotification evtLoadFireEscapeStarted;
        public event BelriniaNotification evtLoadFireEscapeFinished;
        public event BelriniaNotification evtAddFireEscapeStarted;
        public event BelriniaNotification evtAddFireEscapeFinished;
        public event BelriniaNotification evtFireEscapeError;
        public event BelriniaNotification evtFireEscapeCodedListReceived;

        #region Attribute
        /// <summary>
        /// Assigning null from inside the class drops every subscriber to each event. This also
        /// releases the BL object and the loaded records. UtilityCodedList, UtilityCodedListCompany
        /// and the form fields keep their values.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                evtLoadFireEscapeStarted = null;
                evtLoadFireEscapeFinished = null;
                evtAddFireEscapeStarted = null;
                evtAddFireEscapeFinished = null;
                evtFireEscapeError = null;
                evtFireEscapeCodedListReceived = null;

                ErrorMsg = null;
                objInsEscapeBL = null;
                objInsEscapeList = null;
                objInsEscape = null;
                objEditInsEscape = null;
                objTypeList = null;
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
            get
            {
                return _InstanceDBName;
            }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        public string TypeCode
        {
            get
            {
                return _typeCode;
            }
            set
            {
                _typeCode = value;
                RaisePropertyChanged(() => TypeCode);
            }
        }

        public string TypeDescription
        {
            get
            {
                return _typeDescription;
            }
            set
            {
                _typeDescription = value;
                RaisePropertyChanged(() => TypeDescription);
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                // A null value or one longer than 200 characters is dropped, and the previous text
                // stays. Change notification is still raised, so a bound view refreshes back to
                // the kept value.
                if (value != null && value.Length <= 200)
                {
                    _location = value;
                }

                RaisePropertyChanged(() => Location);
            }
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                // Same 200-character rule as Location: null or longer text leaves _notes unchanged
                // but still raises change notification.
                if (value != null && value.Length <= 200)
                {
                    _notes = value;
                }

                RaisePropertyChanged(() => Notes);
            }
        }

        public string CycleDesc
        {
            get
            {
                return _CycleDesc;
            }
            set
            {
                _CycleDesc = value;
                RaisePropertyChanged(() => CycleDesc);
            }
        }
        public string Cycle
        {
            get
            {
                return _Cycle;
            }
            set
            {
                _Cycle = value;
                RaisePropertyChanged(() => Cycle);
            }
        }

        public Int64 CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                // Unlike the other setters, this raises no change notification. It is filled from
                // the edited row and written back into the record on save.
                _CompanyID = value;
            }
        }
        public string MaintananceCompanyDesc
        {
            get
            {
                return _MaintananceCompanyDesc;
            }
            set
            {
                _MaintananceCompanyDesc = value;
                RaisePropertyChanged(() => MaintananceCompanyDesc);
            }
        }
        public string MaintananceCompany
        {
            get
            {
                return _MaintananceCompany;
            }
            set
            {
                _MaintananceCompany = value;
                RaisePropertyChanged(() => MaintananceCompany);
            }
        }
        public DateTime LastInspectionDttm
        {
            get
            {
                return _lastInspectionDttm;
            }
            set
            {
                _lastInspectionDttm = value;
                RaisePropertyChanged(() => LastInspectionDttm);
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Each read of a command property builds a new MvxCommand wrapping the handler method.
        /// </summary>
        public IMvxCommand cmdAddFireEscapeCodedList
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(GetAddFireEscapeCodedList);
            }
        }

        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return new MvxCommand(DoXmit);
            }
        }

        public IMvxCommand cmdEditFireEscape
        {
            get
            {
                return new MvxCommand(DoEditFireEscape);
            }
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }

        public IMvxCommand cmdCycle
        {
            get
            {
                return new MvxCommand(CodeLookupForCycle);
            }
        }

        public IMvxCommand cmdMtCompany
        {
            get
            {
                return new MvxCommand(CodeLookupForMtCompany);
            }
        }
        #endregion
        #region event Methods
        private void Back()
        {
            try
            {
                // Any navigation exception is swallowed, so a failed Back leaves the user on this
                // screen with no message.
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception)
            {

            }
        }

        public async void DoXmit()
        {
            try
            {
                // TypeCode is the only field checked. Location, Notes and the others may be empty,
                // and an empty TypeCode starts nothing.
                if (!string.IsNullOrEmpty(TypeCode))
                {
                    // Sets ErrorMsg to the loading text and raises evtLoadFireEscapeStarted before
                    // the save begins, because the save ends with a list reload.
                    NotifyFireEscapeLoadStart();
                    BeginAsync(() =>
                    {
                        FnFireEscape();
                    });
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // Edit mode is cleared only when starting the save fails; once it has started,
                // FnFireEscape clears it after a successful save.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Runs on the background task started by DoXmit. It saves the form as an update or an
        /// insert, clears edit mode and the form once saved, then reloads the list so the screen
        /// shows the saved row.
        /// </summary>
        private async void FnFireEscape()
        {
            // This must come before the BL is created on the next line. In insert mode,
            // CreateNewInsFireEscape calls GetSquenceNbr, which sets the shared objInsEscapeBL
            // field to null in its finally block.
            ZENDATRO.Phoenix.Object.Inspection.InsEscape objInsEscape = CreateNewInsFireEscape();
            objInsEscapeBL = new InsEscapeBL();
            bool saved = false;

            try
            {
                if (AppGlobal.IsEditSystem)
                {

                    try
                    {
                        // A version value equal to iOSVersion4 selects the For2020 save call; any
                        // other value uses the plain DeviceUpdate or DeviceInsert.
                        if (AppGlobal.Is2018 == (int)AppGlobal.iOSVersion.iOSVersion4)
                        {
                            objInsEscapeBL.DeviceUpdateFor2020(objInsEscape);
                        }
                        else
                        {
                            objInsEscapeBL.DeviceUpdate(objInsEscape);
                        }
                        saved = true;
                    }
                    catch (Exception ex)
                    {
                        // A failed save is reported; edit mode and the form are kept so the entry
                        // can be fixed, and the list is still reloaded.
                        NotifyErrorToUI(ex.Message);
                    }
                }
                else
                {

                    try
                    {
                        if (AppGlobal.Is2018 == (int)AppGlobal.iOSVersion.iOSVersion4)
                        {
                            objInsEscapeBL.DeviceInsertFor2020(objInsEscape);
                        }
                        else
                        {
                            objInsEscapeBL.DeviceInsert(objInsEscape);
                        }
                        saved = true;
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }

                // Edit mode is left and the form is cleared only after the update or insert call
                // returned without throwing.
                if (saved)
                {
                    AppGlobal.IsEditSystem = false;
                    AppGlobal.EditSystemID = Int64.MinValue;

                    Reset();
                }

                // Net effect: SelectAllEscapeByListFor2020 runs only when Is2018 equals
                // iOSVersion4, and every other value, below or at least iOSVersion2, uses
                // SelectAllEscapeByList. This matches FnFireEscape2.
                if (AppGlobal.Is2018 >= (int)AppGlobal.iOSVersion.iOSVersion2)
                {
                    if (AppGlobal.Is2018 == (int)AppGlobal.iOSVersion.iOSVersion4)
                    {
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByListFor2020(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                }
                else
                {
                    objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }

                // Raised after the reload whether or not the save succeeded, so the view redraws
                // from objInsEscapeList in both cases.
                NotifyFireEscapeLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // This clears the local record, which hides the field of the same name. The
                // objInsEscape field is not touched here.
                objInsEscape = null;
                objInsEscapeBL = null;
            }

        }

        public ZENDATRO.Phoenix.Object.Inspection.InsEscape CreateNewInsFireEscape()
        {
            ZENDATRO.Phoenix.Object.Inspection.InsEscape objInsEscape = null;
            try
            {

                if (AppGlobal.IsEditSystem)
                {
                    // The record changed in place is objEditInsEscape, the same object taken from
                    // objInsEscapeList by DoEditFireEscape. That list row therefore carries the
                    // new values even before the save call runs.
                    objInsEscape = objEditInsEscape;

                    objInsEscape.EscapeType = TypeCode;
                    objInsEscape.EscapeLoc = Location;
                    objInsEscape.Comments = Notes;
                    objInsEscape.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsEscape.ModifiedDttm = DateTime.Now;
                    objInsEscape.LastInsDttm = LastInspectionDttm;
                    objInsEscape.InsCycle = Cycle;
                    objInsEscape.InsCycleDesc = CycleDesc;
                    objInsEscape.CompanyID = CompanyID;
                    objInsEscape.cMode = 'C';
                    // A stored 1 stays 1, and any other value becomes 2. For example, 0 or 2 both
                    // become 2, while a new record always starts at 1.
                    objInsEscape.IsDeviceDB = (objInsEscape.IsDeviceDB == 1) ? Convert.ToInt16(1) : Convert.ToInt16(2);

                }
                else
                {
                    objInsEscape = new ZENDATRO.Phoenix.Object.Inspection.InsEscape();
                    objInsEscape.RegID = AppGlobal.SelectedRegistration;

                    objInsEscape.JurisID = AppGlobal.SelectedRegistrationData.JurisID;

                    // Convert.ToInt16 accepts only -32768 to 32767. A larger sequence throws
                    // OverflowException, which the surrounding catch swallows, returning a null
                    // record.
                    objInsEscape.SeqNo = Convert.ToInt16(GetSquenceNbr());

                    objInsEscape.EscapeType = TypeCode;
                    objInsEscape.EscapeLoc = Location;
                    objInsEscape.Comments = Notes;
                    objInsEscape.LastInsDttm = LastInspectionDttm;
                    objInsEscape.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsEscape.CreatedDttm = System.DateTime.Now;
                    objInsEscape.InsCycle = Cycle;
                    objInsEscape.InsCycleDesc = CycleDesc;
                    objInsEscape.CompanyID = CompanyID;
                    // 'A' marks the insert path and 'C' the edit path. These are the only two
                    // values this class sets.
                    objInsEscape.cMode = 'A';
                    objInsEscape.IsDeviceDB = Convert.ToInt16(1);

                }

            }
            catch (Exception)
            {

            }

            return objInsEscape;
        }


        public int GetSquenceNbr()
        {
            // Returns 0 when the lookup throws, after reporting the error, so an insert can still
            // go ahead with sequence 0.
            int sequenceno = 0;
            try
            {
                objInsEscapeBL = new InsEscapeBL();

                // Keyed by the registration only. JurisID is not passed here, unlike the list
                // queries.
                sequenceno = objInsEscapeBL.GetSquenceNo(AppGlobal.SelectedRegistration);

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsEscapeBL = null;
            }


            return sequenceno;

        }


        public void DoEditFireEscape()
        {
            try
            {
                // objInsEscapeList must already be loaded by GetFireEscapeList or a save, or this
                // line fails and only an error is reported.
                objEditInsEscape = objInsEscapeList[CurrentFireEscapeIndex];

                TypeCode = objEditInsEscape.EscapeType;
                TypeDescription = objEditInsEscape.TypeDesc;
                LastInspectionDttm = objEditInsEscape.LastInsDttm;
                // Null columns become "" because the Location and Notes setters ignore null.
                // Without this, text from the previously shown row would remain. Stored text over
                // 200 characters is likewise ignored, leaving the previous value.
                Location = (objEditInsEscape.EscapeLocIsNull) ? "" : objEditInsEscape.EscapeLoc;
                Notes = (objEditInsEscape.CommentsIsNull) ? "" : objEditInsEscape.Comments;

                CycleDesc = (objEditInsEscape.InsCycleDescIsNull) ? "" : objEditInsEscape.InsCycleDesc;
                // Cycle is copied without a null check, as its setter accepts null.
                Cycle = objEditInsEscape.InsCycle;
                CompanyID = objEditInsEscape.CompanyID;
                // Only the description is shown. The company key travels through CompanyID, whose
                // setter does not notify.
                MaintananceCompanyDesc = (objEditInsEscape.CompanyIDDescIsNull) ? "" : objEditInsEscape.CompanyIDDesc;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void GetAddFireEscapeCodedList()
        {
            try
            {
                // Unlike the cycle and company lookups, which run on the calling thread, this
                // fetch goes through BeginAsync.
                BeginAsync(() =>
                {
                    FnFireEscape1();
                });
            }
            catch (Exception)
            {
            }
        }

        private async void FnFireEscape1()
        {
            CodedVM codedvm = new CodedVM();
            try
            {
                objTypeList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                // Keyed by the selected registration's JurisID, while the cycle and company
                // lookups use the logged-on user's iJurisID. CodedValue is not changed, so it
                // still holds the key of any earlier lookup.
                objTypeList = codedvm.GetCodeList("4512", AppGlobal.SelectedRegistrationData.JurisID);

                // The same event is shared by all three code lists. Handlers must use CodedValue
                // or check which list changed.
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                codedvm = null;

            }
        }

        public IMvxCommand cmdGetFireEscapeList
        {
            get
            {
                return new MvxCommand(GetFireEscapeList);
            }
        }

        public async void GetFireEscapeList()
        {
            try
            {
                NotifyFireEscapeLoadStart();

                BeginAsync(() =>
                {
                    FnFireEscape2();
                });


            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private async void FnFireEscape2()
        {
            objInsEscapeBL = new InsEscapeBL();

            try
            {
                if (AppGlobal.Is2018 >= (int)AppGlobal.iOSVersion.iOSVersion2)
                {
                    if (AppGlobal.Is2018 == (int)AppGlobal.iOSVersion.iOSVersion4)
                    {
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByListFor2020(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                    else
                    {
                        objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                    }
                }
                else
                {
                    objInsEscapeList = objInsEscapeBL.SelectAllEscapeByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                }

                NotifyFireEscapeLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsEscapeBL = null;
            }
        }

        private async void CodeLookupForCycle()
        {
            try
            {
                CodedValue = "OTHER_INSCYCLE";
                objCodedVM = new CodedVM();

                UtilityCodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                // The empty list created just above is replaced by the result of GetCodeList.
                UtilityCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.objCurLogOn.iJurisID);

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

        private async void CodeLookupForMtCompany()
        {
            try
            {
                CodedValue = "SERVICECOMPANY";
                objCodedVM = new CodedVM();

                UtilityCodedListCompany = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                UtilityCodedListCompany = objCodedVM.GetCodeList(CodedValue, AppGlobal.objCurLogOn.iJurisID);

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

        #endregion

        #region NotifyUI
        private void NotifyCodeListToUI()
        {
            try
            {

                // Marshalled to the main thread, so handlers may touch UI even when the list was
                // fetched on a background task.
                InvokeOnMainThread(() =>
                {
                    if (evtFireEscapeCodedListReceived != null)
                    {
                        evtFireEscapeCodedListReceived();
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Not marshalled like the other notifications: evtFireEscapeError fires on the caller's
        /// thread, which is the background task when called from FnFireEscape or FnFireEscape2.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);
            try
            {
                if (evtFireEscapeError != null)
                {
                    evtFireEscapeError();
                }
            }

            catch (Exception)
            {

            }
        }

        public void NotifyFireEscapeLoadStart()
        {
            try
            {
                // Status text goes into ErrorMsg too. A handler reading ErrorMsg after this event
                // sees the loading text, not an error.
                ErrorMsg = "Loading FireEscape list...";

                InvokeOnMainThread(() =>
                {
                    if (evtLoadFireEscapeStarted != null)
                    {
                        evtLoadFireEscapeStarted();
                    }
                });
            }

            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void NotifyFireEscapeLoadFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadFireEscapeFinished != null)
                    {
                        evtLoadFireEscapeFinished();
                    }
                });
            }

            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void NotifyAddFireEscapeStart()
        {
            try
            {
                ErrorMsg = "Adding FireEscape Inprogress...";

                InvokeOnMainThread(() =>
                {
                    if (evtAddFireEscapeStarted != null)
                    {
                        evtAddFireEscapeStarted();
                    }
                });
            }

            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void NotifyAddFireEscapeFinish()
        {
            try
            {
                ErrorMsg = "New FireEscape added sucessfully.";

                InvokeOnMainThread(() =>
                {
                    if (evtAddFireEscapeFinished != null)
                    {
                        evtAddFireEscapeFinished();
                    }
                });
            }

            catch (Exception ex) { NotifyErrorToUI(ex.Message); }
        }

        public void Reset()
        {
            try
            {

                // Location and Notes accept "" because it is non-null and within 200 characters.
                // Cycle, CompanyID, LastInspectionDttm and MaintananceCompany are left with their
                // current values.
                TypeCode = "";
                TypeDescription = "";
                Location = "";
                Notes = "";

                // Dropping the edited record here means a later save in edit mode has no row to
                // update until DoEditFireEscape runs again.
                objEditInsEscape = null;
                CycleDesc = "";
                MaintananceCompanyDesc = "";
               
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region Debug
        public void Debug(string Info)
        {
            try
            {
                // Every message from this class is logged under the tag "AddFireEscape". A logging
                // failure is itself recorded as an error rather than thrown.
                ZENDATROLog.Debug("AddFireEscape", Info);
            }
            catch (Exception Ex)
            {
                ZENDATROLog.Error(Ex);
            }
        }

       #endregion
    }
}
