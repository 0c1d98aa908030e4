/*
 * Backs a form that adds, edits, deletes and lists hazmat flag records for the registration held
 * in AppGlobal.SelectedRegistrationData. Form fields are string properties. DoXmit turns them into
 * a GcHazMatFlag plus a TxtDtl comment record and writes both to the device store through the BL
 * classes. It then reloads the list, clears the form and raises the finish event.
 * DoCallHazmatFlagWS checks the session, uploads any pending device flags for the registration
 * and, once the upload succeeds (or if none were pending), fetches the server list, writes it into
 * the device store and reloads. The view only hears back through argument-less events raised via
 * InvokeOnMainThread, reading ErrorMsg and the list fields for data. The shared fields
 * objHazMatFlagList, EditGcHazMatFlag, HazmatFlagID and HazmatID carry state from list load to row
 * selection to save, so DoEditHazmatFalg must follow a list load with CurrentHazmatIndex set.
 */
using System;
using System.Linq;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace RemoteInspection.VM
{
    public class AddHazmatFlagViewModel : BaseViewModel
    {   
        #region Private Members

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used only by the back and
        /// start-inspection commands.
        /// </summary>
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// These events carry no arguments, so a handler must read ErrorMsg, objHazMatFlagList or
        /// objHazmatList from this view model to learn what happened; each is raised only through
        /// the Notify methods at the end of the class.
        /// </summary>
        public event BelriniaNotification evtAddHazmatFlagStarted;
        public event BelriniaNotification evtDeleteHazmatFlagStarted;
        public event BelriniaNotification evtAddHazmatFlagFinished;
        public event BelriniaNotification evtAddHazmatFlagLoadFinished;
        public event BelriniaNotification evtAddHazmatFlagError;
        public event BelriniaNotification evtHazmatSearchDataRecived;
        public event BelriniaNotification evtNotifyToUI;

        /// <summary>
        /// Holds the latest status text, not only errors: the start and finish notifications write
        /// progress or success text here, and NotifyErrorToUI writes whatever message it is given,
        /// so the value is overwritten by each notification.
        /// </summary>
        public string ErrorMsg;
        public RemoteInspection.BL.HazMatBL objHazMatBL;
        public ZENDATRO.Phoenix.Object.Inspection.HazMat objHazMat;
        public ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag objGcHazMatFlag;
        public RemoteInspection.BL.GcHazMatFlagBL objGcHazMatFlagBL;
        public ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl;
        public RemoteInspection.BL.TxtDtlBL objTxtDtlBL ;
        /// <summary>
        /// The row picked by DoEditHazmatFalg, taken by reference from objHazMatFlagList; the edit
        /// branch of CreateGcHazMatFlag writes the form values into this same object, and
        /// HazmatFlagDeletion sets it back to null when it finishes.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag EditGcHazMatFlag;
        /// <summary>
        /// Reused for three different lists: pending device rows (GetUploadHazmatFlagList), rows
        /// returned by the server search, and the device rows shown to the user (DeviceSelect);
        /// which one it holds depends on where the sync or save flow currently is.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.HazMatFlagList objHazMatFlagList;
        /// <summary>
        /// Set by FnHazmatFlag1 from HazMatBL.IsChemicalExist and read on the next line only.
        /// </summary>
        bool IsChemicalNameExists;
        string _Inspector;
        string _InstanceDBName;
        string _FireDeptName;
        string _DotID;
        string _RTECSNo;
        string _ChemicalGuide;
        string _DOTLinkString;
        string _NIOSHSLinktring;
        string _CASNo;
        string _CameoLink;

        /// <summary>
        /// Paired code and description fields for the form's picked values; DoXmit requires
        /// ChemicalNameCode to be non-empty, while the saved record takes ChemicalNameDesc as its
        /// chemical name and the codes for location, units and container type.
        /// </summary>
        string _ChemicalNameCode;
        string _ChemicalNameDesc;
        string _GeneralLocationCode;
        string _GeneralLocationDesc;
        string _CapacityUnitsCode;
        string _CapacityUnitsDesc;
        string _ContainerTypeCode;
        string _ContainerTypeDesc;
        /// <summary>
        /// Kept as text for binding and converted with Convert.ToInt32 when saving; an empty value
        /// becomes int.MinValue in the record.
        /// </summary>
        string _ContainerCapacity;
        string _Comments;
        /// <summary>
        /// Date text parsed by Convert.ToDateTime when saving; an empty value becomes
        /// DateTime.MinValue, and DoEditHazmatFalg maps DateTime.MinValue back to an empty string.
        /// </summary>
        string _ActiveDate;
        string _InActiveDate;
        string _DOTGuideLink;
        string _NIOSHGuideLink;
        
        //For add search view model list
        public ZENDATRO.Phoenix.Object.Inspection.HazmatList objHazmatList;
        /// <summary>
        /// Created fresh for each CodedList call and cleared again in that method's finally block.
        /// </summary>
        public CodedVM objCodedVM;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList;
        string searchtext;
        /// <summary>
        /// Copy of the argument given to HazmatChemicalSearch; FnHazmatFlag takes no parameters and
        /// reads the search text from here.
        /// </summary>
        string SearchTextCopy;

        /// <summary>
        /// Index into objHazMatFlagList used by DoEditHazmatFalg to pick the row to edit; it starts
        /// at int.MinValue until set from outside.
        /// </summary>
        public int CurrentHazmatIndex = int.MinValue;
        /// <summary>
        /// Int64.MinValue means no flag is selected; DoEditHazmatFalg sets it from the chosen row,
        /// an insert sets it from DeviceInsert's return value, and CreateTxtDtlObject() uses it as
        /// the default RefID.
        /// </summary>
        public Int64 HazmatFlagID = Int64.MinValue;
        /// <summary>
        /// Copied from the edited row in DoEditHazmatFalg and stamped onto the flag before both
        /// insert and update; DoClearClicked does not reset it.
        /// </summary>
        public Int64 HazmatID = Int64.MinValue;

        /// <summary>
        /// Web service wrapper; completion handlers are attached just before each call and detached
        /// inside the handler. The search handler sets this field to null in its finally block,
        /// which is why the session callback builds a new wrapper before syncing.
        /// </summary>
        RemoteInspection.WSInterface.FireRemoteService objFRS_WSInt;
        #endregion

        #region Public Properties

        /// <summary>
        /// Every setter stores the value and raises PropertyChanged for bound views, even when the
        /// new value equals the old one.
        /// </summary>
        public string Inspector { get { return _Inspector; } set { _Inspector = value; RaisePropertyChanged(() => Inspector); } }
        public string InstanceDBName { get { return _InstanceDBName; } set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); } }
        public string FireDeptName { get { return _FireDeptName; } set { _FireDeptName = value; RaisePropertyChanged(() => FireDeptName); } }
        public string DotID { get { return _DotID; } set { _DotID = value; RaisePropertyChanged(() => DotID); } }
        public string RTECSNo { get { return _RTECSNo; } set { _RTECSNo = value; RaisePropertyChanged(() => RTECSNo); } }
        public string ChemicalGuide { get { return _ChemicalGuide; } set { _ChemicalGuide = value; RaisePropertyChanged(() => ChemicalGuide); } }
        public string DOTLinkString { get { return _DOTLinkString; } set { _DOTLinkString = value; RaisePropertyChanged(() => DOTLinkString); } }
        public string NIOSHSLinktring { get { return _NIOSHSLinktring; } set { _NIOSHSLinktring = value; RaisePropertyChanged(() => NIOSHSLinktring); } }
        public string CASNo { get { return _CASNo; } set { _CASNo = value; RaisePropertyChanged(() => CASNo); } }
        public string CameoLink { get { return _CameoLink; } set { _CameoLink = value; RaisePropertyChanged(() => CameoLink); } }

        /// <summary>
        /// The form fields below are read by CreateGcHazMatFlag and CreateTxtDtlObject, filled by
        /// DoEditHazmatFalg, and blanked by DoClearClicked.
        /// </summary>
        public string ChemicalNameCode { get { return _ChemicalNameCode; } set { _ChemicalNameCode = value; RaisePropertyChanged(() => ChemicalNameCode); } }
        public string ChemicalNameDesc { get { return _ChemicalNameDesc; } set { _ChemicalNameDesc = value; RaisePropertyChanged(() => ChemicalNameDesc); } }
        public string GeneralLocationCode { get { return _GeneralLocationCode; } set { _GeneralLocationCode = value; RaisePropertyChanged(() => GeneralLocationCode); } }
        public string GeneralLocationDesc { get { return _GeneralLocationDesc; } set { _GeneralLocationDesc = value; RaisePropertyChanged(() => GeneralLocationDesc); } }
        public string CapacityUnitsCode { get { return _CapacityUnitsCode; } set { _CapacityUnitsCode = value; RaisePropertyChanged(() => CapacityUnitsCode); } }
        public string CapacityUnitsDesc { get { return _CapacityUnitsDesc; } set { _CapacityUnitsDesc = value; RaisePropertyChanged(() => CapacityUnitsDesc); } }
        public string ContainerTypeCode { get { return _ContainerTypeCode; } set { _ContainerTypeCode = value; RaisePropertyChanged(() => ContainerTypeCode); } }
        public string ContainerTypeDesc { get { return _ContainerTypeDesc; } set { _ContainerTypeDesc = value; RaisePropertyChanged(() => ContainerTypeDesc); } }
        public string ContainerCapacity { get { return _ContainerCapacity; } set { _ContainerCapacity = value; RaisePropertyChanged(() => ContainerCapacity); } }
        public string Comments { get { return _Comments; } set { _Comments = value; RaisePropertyChanged(() => Comments); } }
        public string ActiveDate { get { return _ActiveDate; } set { _ActiveDate = value; RaisePropertyChanged(() => ActiveDate); } }
        public string InActiveDate { get { return _InActiveDate; } set { _InActiveDate = value; RaisePropertyChanged(() => InActiveDate); } }
        public string DOTGuideLink { get { return _DOTGuideLink; } set { _DOTGuideLink = value; RaisePropertyChanged(() => DOTGuideLink); } }
        public string NIOSHGuideLink { get { return _NIOSHGuideLink;} set { _NIOSHGuideLink = value; RaisePropertyChanged(() => NIOSHGuideLink); } }
       
        #endregion

        #region MVX Commands

        /// <summary>
        /// Each getter builds a new MvxCommand over a method of this class; no command holds state
        /// or a CanExecute check.
        /// </summary>
        public IMvxCommand cmdXmitClicked { get { return new MvxCommand(DoXmit); } }

        public IMvxCommand cmdCancelClicked { get { return new MvxCommand(DoBackClicked); } }

        public IMvxCommand cmdClearClicked { get { return new MvxCommand(DoClearClicked); } }

        /// <summary>
        /// Starts the upload-then-download sync with the server for the selected registration.
        /// </summary>
        public IMvxCommand cmdGetHazmatFlagList { get { return new MvxCommand(DoCallHazmatFlagWS); } }

        public IMvxCommand cmdStartInsClicked { get { return new MvxCommand(DoStartInsClicked); } }

        /// <summary>
        /// Deletes the row previously chosen through DoEditHazmatFalg; nothing happens when no row
        /// was chosen.
        /// </summary>
        public IMvxCommand cmdDoDeleteClicked { get { return new MvxCommand(DoDeleteHazmatFlag); } }
        public IMvxCommand cmdGetChemicalCoded { get { return new MvxCommand(GetChemicalCoded); } }
        #endregion

        #region MVX Command Methods

        /// <summary>
        /// Returns to RegistrationViewModel; behaves the same as DoBack behind cmdBack.
        /// </summary>
        public void DoBackClicked()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Moves on to SelectInspectionsViewModel; a navigation exception is reported through the
        /// error event.
        /// </summary>
        public void DoStartInsClicked()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Loads page 1 of chemical names for the logged-on jurisdiction into objHazmatList. If at
        /// least one row comes back, evtNotifyToUI is raised; an empty or null list gives the "No
        /// Records Found" message through the error event instead.
        /// </summary>
        public void GetChemicalCoded()
        {
            try {

                objHazmatList = GetChemicalCoded(AppGlobal.objCurLogOn.iJurisID, 1);
                if (objHazmatList != null && objHazmatList.Count > 0)
                {

                    NotifyToUI();
                }
                else
                {
                    NotifyErrorToUI("No Records Found");
                }
            }catch(Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Queries HazMatBL with the searchtext field, the jurisdiction and the page index, storing
        /// the result in objHazmatList before returning it. If the query throws, the error is
        /// reported and the method returns whatever objHazmatList held before the call.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.HazmatList GetChemicalCoded( int JurisID, int Index)
        {
            try {
                objHazMatBL = new RemoteInspection.BL.HazMatBL();
                objHazmatList = objHazMatBL.GetChemicalName(searchtext, JurisID, Index);
            }catch(Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            return objHazmatList;
        }

        /// <summary>
        /// Stores the text in SearchTextCopy because the work passed to BeginAsync takes no
        /// arguments and reads it from that field.
        /// </summary>
        public async void HazmatChemicalSearch(string SearchText)
        {
            SearchTextCopy = SearchText;
            try
            {
                BeginAsync(() =>
                    {
                        FnHazmatFlag();
                    });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces objHazmatList with the search results for SearchTextCopy and raises
        /// evtHazmatSearchDataRecived for the view.
        /// </summary>
        private async void FnHazmatFlag()
        {
            try
            {
                // This local HazMatBL shadows the objHazMatBL field, so the field keeps whatever
                // instance DoXmit or GetChemicalCoded last put there.
                RemoteInspection.BL.HazMatBL objHazMatBL = new RemoteInspection.BL.HazMatBL();
                // Because the empty list is assigned first, a failing search leaves objHazmatList
                // empty rather than holding the previous results, and only the error event is
                // raised.
                objHazmatList = new ZENDATRO.Phoenix.Object.Inspection.HazmatList();
                objHazmatList = objHazMatBL.GetChemicalNameforSearch(SearchTextCopy);
                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the coded value list for a code and jurisdiction through a temporary CodedVM. If
        /// the fetch throws, the error is reported and the empty CodedList created just before is
        /// returned, so callers get an empty list rather than null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList CodedList(string CodeValue, int JurisID)
        {
            try {
                objCodedVM = new CodedVM();
                objCodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                try
                {
                    objCodedList = objCodedVM.GetCodeList(CodeValue, JurisID);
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
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                
            }
            return objCodedList;
        }

        /// <summary>
        /// Same navigation as cmdCancelClicked, kept as a separate command.
        /// </summary>
        public IMvxCommand cmdBack { get { return new MvxCommand(DoBack); } }
        private void DoBack()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Copies the logged-on inspector and department names from AppGlobal into bound
        /// properties, builds the web service wrapper from the service address in AppGlobal and
        /// resolves the navigation service; any failure is rethrown to whatever is creating the
        /// view model.
        /// </summary>
        public AddHazmatFlagViewModel()
        {
            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
                
                objFRS_WSInt = new RemoteInspection.WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Public Functions  

        /// <summary>
        /// Entry point of the sync. When the network is reachable, it raises the start event,
        /// attaches the session callback and asks AppGlobal whether the session is active. The
        /// callback is attached first, so a result delivered during IsClientSessionActive is still
        /// handled. Offline, it reports the problem and loads the device rows instead through
        /// GetHazmatFlagList, which ends with the finish event.
        /// </summary>
        private void DoCallHazmatFlagWS()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    NotifyAddHazmatFlagStart();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += AppGlobal__appGlobal_evtIsSessionActiveDelegate;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");
                    GetHazmatFlagList();
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Detaches itself first, so each session check runs this handler once and repeated sync
        /// requests do not stack handlers. An active session starts the device-side work through
        /// BeginAsync; an inactive one reports objErr's message.
        /// </summary>
        void AppGlobal__appGlobal_evtIsSessionActiveDelegate(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= AppGlobal__appGlobal_evtIsSessionActiveDelegate;
            {
                if (IsActive)
                {
                    try
                    {
                        // A new wrapper is needed here because the search-completed handler of an
                        // earlier sync sets objFRS_WSInt to null.
                        objFRS_WSInt = new RemoteInspection.WSInterface.FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        BeginAsync(() =>
                            {
                                FnGetHazmatFlagList();
                            }
                        );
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
        } 

        /// <summary>
        /// Loads the registration's pending device rows into objHazMatFlagList, then decides on the
        /// main thread. If rows exist, they are uploaded and the server search runs only after the
        /// upload handler sees success. With no pending rows, the server search runs straight away.
        /// Either way the search results are what get written into the device store.
        /// </summary>
        private async void FnGetHazmatFlagList()
        {
            GetUploadHazmatFlagList();
            {
                InvokeOnMainThread(() =>
                {
                    if (objHazMatFlagList != null && objHazMatFlagList.Count > 0)
                    {
                        if (AppGlobal.IsNetworkReachable)
                        {
                            // Attached per call and detached inside
                            // HandlefrwsUploadHazmatFlagAsyncCompleted, so each upload fires the
                            // handler once.
                            objFRS_WSInt.frwsUploadHazmatFlagCompleted += new RemoteInspection.WSInterface.frwsUploadHazmatFlagAsyncDelegate(HandlefrwsUploadHazmatFlagAsyncCompleted);
                            objFRS_WSInt.UploadHazmatFlag(objHazMatFlagList, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                        }
                        else
                        {
                            NotifyErrorToUI("Network not reachable !");
                        }
                    }
                    else
                    {
                        //UPDATE SERVER HAZ MAT FLAG
                        if (AppGlobal.IsNetworkReachable)
                        {
                            objFRS_WSInt.frwsHazmatFlagSearchCompleted += new RemoteInspection.WSInterface.frwsHazmatFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted);
                            // The search is scoped by session, instance database, jurisdiction and
                            // the selected registration's street, apartment, premise and
                            // registration ID.
                            objFRS_WSInt.HazmatFlagSearch(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.iJurisID,
                                AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.Premise, 
                                AppGlobal.SelectedRegistrationData.RegID);
                        }
                        else
                        {
                            NotifyErrorToUI("Network not reachable !");
                        }
                    }
                }, true);

            }
        }
        #region "Web Service Events"

        /// <summary>
        /// Handles the upload result, where Item1 is the call's success flag, Item2 its exception
        /// and Item3 a boxed bool telling whether the upload was accepted. For example, (true,
        /// null, true) chains into the server search. (true, null, false) raises the finish event
        /// and then " Upload failed ". (false, ex, …) raises the finish event and then ex.Message.
        /// </summary>
        void HandlefrwsUploadHazmatFlagAsyncCompleted(Tuple<bool, Exception, object> args)
        {
            objFRS_WSInt.frwsUploadHazmatFlagCompleted -= new RemoteInspection.WSInterface.frwsUploadHazmatFlagAsyncDelegate(HandlefrwsUploadHazmatFlagAsyncCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    // Successfully upload flag object
                    if ((bool)args.Item3)
                    {
                        objFRS_WSInt.frwsHazmatFlagSearchCompleted += new RemoteInspection.WSInterface.frwsHazmatFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted);
                        objFRS_WSInt.HazmatFlagSearch(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.iJurisID,
                            AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.Premise, 
                            AppGlobal.SelectedRegistrationData.RegID);
                    }
                    else
                    {
                        NotifyAddHazmatFlagFinish();
                        NotifyErrorToUI(" Upload failed ");
                    }
                }
                else
                {
                    NotifyAddHazmatFlagFinish();
                    NotifyErrorToUI(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Handles the server search. On success it casts Item3 into objHazMatFlagList. A non-empty
        /// list is stored on the device by FnGetHazmatFlagList1. An empty list just reloads the
        /// device rows through AllHazmatFlagList. Both paths end by clearing the form and raising
        /// the finish event.
        /// </summary>
        void Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted(Tuple<bool, Exception, object> args)
        {
            objFRS_WSInt.frwsHazmatFlagSearchCompleted -= new RemoteInspection.WSInterface.frwsHazmatFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsHazmatFlagSearchCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    objHazMatFlagList = (ZENDATRO.Phoenix.Object.Inspection.HazMatFlagList)args.Item3;
                    if (objHazMatFlagList != null && objHazMatFlagList.Count > 0)
                    {
                        BeginAsync(() =>
                        {
                            FnGetHazmatFlagList1();
                        }
                        );
                    }
                    else
                    {
                        BeginAsync(() =>
                        {
                            AllHazmatFlagList();
                        }
                        );
                    }
                }
                else
                {
                    NotifyErrorToUI(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // The wrapper is dropped after every search, which forces the next sync to create
                // a new one in the session callback.
                objFRS_WSInt = null;
            }
        }

        /// <summary>
        /// Lets GetAllHazmatFlagList be handed to BeginAsync as a parameterless action.
        /// </summary>
        private async void AllHazmatFlagList()
        {

            GetAllHazmatFlagList();

        }

        /// <summary>
        /// Writes the server rows into the device store, then reloads and clears the form through
        /// GetAllHazmatFlagList.
        /// </summary>
        private async void FnGetHazmatFlagList1()
        {
            {


                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                objTxtDtlBL = new RemoteInspection.BL.TxtDtlBL();
                objGcHazMatFlagBL.Delete(objHazMatFlagList[0]);
                for (int i = 0; i < objHazMatFlagList.Count; i++)
                {
                    // Each row is tied to the selected registration and marked IsDeviceDB 0.
                    // HazmatFlagDeletion treats any value other than 1 or 2 as a server row and
                    // asks for a server-side delete instead of a local one.
                    objHazMatFlagList[i].RegID = AppGlobal.SelectedRegistrationData.RegID;
                    objHazMatFlagList[i].IsDeviceDB = 0;
                    objGcHazMatFlagBL.Insert(objHazMatFlagList[i]);
                    // Only rows with comments get a text detail. The old detail for that flag ID
                    // is deleted before the new one is inserted. A failure here is reported and
                    // the loop moves on to the next row.
                    if (!string.IsNullOrEmpty(objHazMatFlagList[i].Comments))
                    {
                        try
                        {
                            objTxtDtlBL.Delete(objHazMatFlagList[i].HazMatFlagID);
                            objTxtDtl = CreateTxtDtlObject(objHazMatFlagList[i]);
                            objTxtDtl.RefID = objHazMatFlagList[i].HazMatFlagID;
                            objTxtDtlBL.Insert(objTxtDtl);
                        }
                        catch (Exception ex)
                        {
                            NotifyErrorToUI(ex.Message);
                        }
                    }
                }

                GetAllHazmatFlagList();
            }
        }

        #endregion

        /// <summary>
        /// Fills objHazMatFlagList with the device rows for the selected registration ID, which
        /// FnGetHazmatFlagList then uploads. If the query throws, the error is reported and the
        /// list keeps its previous contents.
        /// </summary>
        public void GetUploadHazmatFlagList()
        {
            try
            {
                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                try
                {
                    objHazMatFlagList = objGcHazMatFlagBL.GetAllHazmatlist(AppGlobal.SelectedRegistrationData.RegID);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objGcHazMatFlagBL = null;
            }
        }

        /// <summary>
        /// Save entry point. An empty ChemicalNameCode stops here with "Required entry missing!".
        /// Otherwise the start event is raised, and objHazMatBL is created in the field because
        /// FnHazmatFlag1 reads it for the duplicate check.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                if (!string.IsNullOrEmpty(ChemicalNameCode))
                {
                    NotifyAddHazmatFlagStart();
                    objHazMatBL = new RemoteInspection.BL.HazMatBL();                    
                    BeginAsync(() =>
                     {
                        FnHazmatFlag1();
                    });
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch(Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Checks ChemicalNameDesc against existing chemicals in the selected registration's
        /// jurisdiction. A match blocks only an add: in edit mode the check result is ignored, so
        /// re-saving an edited flag under its own chemical passes. When blocked, only the error
        /// event is raised and no finish event follows.
        /// </summary>
        private async void FnHazmatFlag1()
        {
            IsChemicalNameExists = objHazMatBL.IsChemicalExist(ChemicalNameDesc, AppGlobal.SelectedRegistrationData.JurisID);
            if (IsChemicalNameExists && !AppGlobal.IsEditSystem)
            {
                NotifyErrorToUI("Duplication of data found");
            }
            else
            {
                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                objTxtDtlBL = new RemoteInspection.BL.TxtDtlBL();
                objGcHazMatFlag = CreateGcHazMatFlag();
                // The error is already shown and closes the progress dialog.
                if (objGcHazMatFlag == null)
                {
                    return;
                }
                // Built from the form's Comments; its RefID starts as HazmatFlagID and is set
                // again below once the flag's ID is known.
                objTxtDtl = CreateTxtDtlObject();

                // Edit path: the flag and its text detail are updated in separate try blocks, so a
                // failed flag update still attempts the text update, and each failure is reported
                // on its own.
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        HazmatFlagID = EditGcHazMatFlag.HazMatFlagID;
                        // HazmatID was copied from the same row in DoEditHazmatFalg, so this
                        // matches the HazMatID that CreateGcHazMatFlag already set unless HazmatID
                        // changed since.
                        objGcHazMatFlag.HazMatID = HazmatID;
                        objGcHazMatFlagBL.Update(objGcHazMatFlag);
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                    try
                    {
                        objTxtDtl.RefID = EditGcHazMatFlag.HazMatFlagID;
                        objTxtDtlBL.Update(objTxtDtl);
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
                        try
                        {
                            objGcHazMatFlag.HazMatID = HazmatID;
                            // DeviceInsert returns the new flag's ID, which is kept in
                            // HazmatFlagID so the text detail below can point at it through RefID.
                            HazmatFlagID = objGcHazMatFlagBL.DeviceInsert(objGcHazMatFlag);
                        }
                        catch (Exception ex)
                        {
                            NotifyErrorToUI(ex.Message);
                        }
                        try
                        {
                            objTxtDtl.RefID = HazmatFlagID;
                            objTxtDtlBL.Insert(objTxtDtl);
                        }
                        catch(Exception ex)
                        {
                            NotifyErrorToUI(ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }
                // Reached after both add and edit, even when a step above reported an error; it
                // reloads the list, clears the form and raises the finish event.
                GetAllHazmatFlagList();
            }
            
        }

        /// <summary>
        /// Builds the flag record from the form and the selected registration. In edit mode it
        /// writes into EditGcHazMatFlag itself rather than a new object, keeping that row's ID and
        /// HazMatID. In add mode a new object is created and its ID is left to DeviceInsert. Any
        /// conversion failure is reported and null is returned.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag CreateGcHazMatFlag()
        {   
            ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag objGcHazMatFlag = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    objGcHazMatFlag = EditGcHazMatFlag;
                    objGcHazMatFlag.HazMatFlagID = EditGcHazMatFlag.HazMatFlagID;
                    objGcHazMatFlag.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                    // Parsed with Convert.ToDateTime under the current culture; empty text becomes
                    // DateTime.MinValue and unparseable text throws into the catch below, which
                    // returns null.
                    objGcHazMatFlag.BegDttm = !string.IsNullOrEmpty(ActiveDate) ? Convert.ToDateTime(ActiveDate) : DateTime.MinValue;
                    objGcHazMatFlag.ChemicalGuide = ChemicalGuide;
                    objGcHazMatFlag.ChemicalName = ChemicalNameDesc;
                    objGcHazMatFlag.DotID = DotID;

                    // An empty capacity is stored as int.MinValue. The edit form only shows values
                    // above 0, so this round-trips to an empty field. Text that is not a number
                    // throws here; the error is reported and the method returns null.
                    objGcHazMatFlag.ContCapacity = !string.IsNullOrEmpty(ContainerCapacity) ? Convert.ToInt32(ContainerCapacity) : int.MinValue;
                    objGcHazMatFlag.CapacityUnits = CapacityUnitsCode;
                    objGcHazMatFlag.ContType = ContainerTypeCode;
                    // Created time and creator are reset to now and the current user on every
                    // save, edits included.
                    objGcHazMatFlag.CreatedDttm = DateTime.Now;
                    objGcHazMatFlag.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objGcHazMatFlag.DelDttm = !string.IsNullOrEmpty(InActiveDate) ? Convert.ToDateTime(InActiveDate) : DateTime.MinValue;
                    
                    objGcHazMatFlag.GcType = "0";
                    objGcHazMatFlag.HazMatFlagID = EditGcHazMatFlag.HazMatFlagID;
                    objGcHazMatFlag.HazMatID = EditGcHazMatFlag.HazMatID;
                    objGcHazMatFlag.IntSeqNo = 0;
                    objGcHazMatFlag.IntStreetID = 0;
                    objGcHazMatFlag.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objGcHazMatFlag.Location = AppGlobal.SelectedRegistrationData.Location;
                    objGcHazMatFlag.LocationCode = GeneralLocationCode;
                    objGcHazMatFlag.Premise = AppGlobal.SelectedRegistrationData.Premise;
                    objGcHazMatFlag.StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                    objGcHazMatFlag.RegID = AppGlobal.SelectedRegistrationData.RegID;
                    // Keeps 1 for rows created on this device and turns every other value into 2.
                    // For example, a synced server row with IsDeviceDB 0 becomes 2 after an edit;
                    // 2 stays 2.
                    objGcHazMatFlag.IsDeviceDB = EditGcHazMatFlag.IsDeviceDB != 1 ? (short)2 : (short)1;
                    objGcHazMatFlag.Comments = Comments;
                }
                else
                {
                    // Add mode: a new record marked IsDeviceDB 1, with no flag ID set here because
                    // the ID comes back from DeviceInsert.
                    objGcHazMatFlag = new ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag();
                    objGcHazMatFlag.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                    objGcHazMatFlag.BegDttm = !string.IsNullOrEmpty(ActiveDate) ? Convert.ToDateTime(ActiveDate) : DateTime.MinValue;
                    objGcHazMatFlag.ChemicalGuide = ChemicalGuide;
                    objGcHazMatFlag.ChemicalName = ChemicalNameDesc;
                    objGcHazMatFlag.DotID = DotID;
                    objGcHazMatFlag.ContCapacity = !string.IsNullOrEmpty(ContainerCapacity) ? Convert.ToInt32(ContainerCapacity) : int.MinValue;
                    objGcHazMatFlag.CapacityUnits = CapacityUnitsCode;
                    objGcHazMatFlag.ContType = ContainerTypeCode;
                    objGcHazMatFlag.CreatedDttm = DateTime.Now;
                    objGcHazMatFlag.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objGcHazMatFlag.DelDttm = !string.IsNullOrEmpty(InActiveDate) ? Convert.ToDateTime(InActiveDate) : DateTime.MinValue;
                    objGcHazMatFlag.GcType = "0";
                    objGcHazMatFlag.IntSeqNo = 0;
                    objGcHazMatFlag.IntStreetID = 0;

                    objGcHazMatFlag.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objGcHazMatFlag.Location = AppGlobal.SelectedRegistrationData.Location;
                    objGcHazMatFlag.LocationCode = GeneralLocationCode;
                    objGcHazMatFlag.Premise = AppGlobal.SelectedRegistrationData.Premise;
                    objGcHazMatFlag.StreetID = AppGlobal.SelectedRegistrationData.StreetID;

                    objGcHazMatFlag.RegID = AppGlobal.SelectedRegistrationData.RegID;
                    objGcHazMatFlag.IsDeviceDB = 1;
                    objGcHazMatFlag.Comments = Comments;
                }
            }
            catch (Exception ex)
            {
                // Returning null is how FnHazmatFlag1 learns that building the record failed.
                objGcHazMatFlag = null;
                NotifyErrorToUI(ex.Message);
            }
            return objGcHazMatFlag;
        }

        /// <summary>
        /// Builds the comment record for the form's Comments with Rectype 165, SeqNo 0 and RefSeqNo
        /// -1. RefID defaults to HazmatFlagID, and both callers set it again before saving. TxtHtml
        /// wraps the HTML-encoded text in a paragraph, so "A&lt;B" becomes
        /// "&lt;p&gt;A&amp;lt;B&lt;/p&gt;".
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.TxtDtl CreateTxtDtlObject()
        {            
            ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl = null;
            try {
                objTxtDtl = new ZENDATRO.Phoenix.Object.Inspection.TxtDtl();             
                objTxtDtl.CreatedDttm = DateTime.Now;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = 1;
                objTxtDtl.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.Rectype = 165;
                objTxtDtl.RefID = HazmatFlagID;
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0;
                objTxtDtl.Txt = Comments;
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(Comments) + "</p>";
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            return objTxtDtl;
        }

        /// <summary>
        /// Creates the text detail object.
        /// </summary>
        /// <returns>The text detail object.</returns>
        public ZENDATRO.Phoenix.Object.Inspection.TxtDtl CreateTxtDtlObject(ZENDATRO.Phoenix.Object.Inspection.GcHazMatFlag objGcHazMatFlag)
        {         
           // Same fields as the parameterless overload, but the text and RefID come from the given
           // flag row instead of the form; the server sync uses it so each stored comment points
           // at its own row.
           ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl = null;
            try {
                objTxtDtl = new ZENDATRO.Phoenix.Object.Inspection.TxtDtl();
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
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(objGcHazMatFlag.Comments) + "</p>";
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            return objTxtDtl;
        }

        /// <summary>
        /// Blanks the picked codes, descriptions, capacity, comments and dates, and sets
        /// AppGlobal.IsEditSystem to false so the next save is an add. It leaves DotID,
        /// ChemicalGuide, the link fields, HazmatID, HazmatFlagID and EditGcHazMatFlag as they
        /// were, so an add after an edit stamps the old HazmatID onto the new flag.
        /// </summary>
        public void DoClearClicked()
        {
            try
            {
                ChemicalNameCode = "";
                ChemicalNameDesc = "";
                CapacityUnitsCode = "";
                CapacityUnitsDesc = "";
                ContainerCapacity = "";
                Comments = "";
                GeneralLocationCode = "";
                GeneralLocationDesc = "";
                ContainerTypeCode = "";
                ContainerTypeDesc = "";
                ActiveDate = "";
                InActiveDate = "";
                AppGlobal.IsEditSystem = false;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Common end point of save, sync and delete. It reloads the device rows for the selected
        /// street, premise, apartment and registration into objHazMatFlagList, clears the form and
        /// raises the finish event, which is the view's cue to read the list. A failed query is
        /// reported, and clearing and the finish event still follow.
        /// </summary>
        public void GetAllHazmatFlagList()
        {
            try
            {
                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                try
                {
                    objHazMatFlagList = objGcHazMatFlagBL.DeviceSelect(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise,
                        AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.RegID);
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
                finally
                {
                    objGcHazMatFlagBL = null;
                }

                DoClearClicked();
                NotifyAddHazmatFlagFinish();
            }
            catch(Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region "Private"

        /// <summary>
        /// Offline load of the device rows through HazmatFlagDev; unlike GetAllHazmatFlagList, it
        /// does not clear the form.
        /// </summary>
        public async void GetHazmatFlagList()
        {
            try
            {
                try
                {
                    BeginAsync(() =>
                        {
                            HazmatFlagDev();
                        });
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            finally
            {
                objGcHazMatFlagBL = null;
            }
        }

        /// <summary>
        /// Runs the same DeviceSelect query as GetAllHazmatFlagList. The finish event is raised
        /// even when the query failed, so the view's progress state always ends.
        /// </summary>
        private async void HazmatFlagDev()
        {
            try
            {
                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                objHazMatFlagList = objGcHazMatFlagBL.DeviceSelect(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise,
                    AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.RegID);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            NotifyAddHazmatFlagFinish();
        }

        /// <summary>
        /// Loads the row at CurrentHazmatIndex into the form and keeps it in EditGcHazMatFlag for a
        /// later save or delete. ChemicalNameCode is filled from the row's DotID, so DoXmit's
        /// required-field check passes for any row that has a DotID. HazmatFlagID and HazmatID are
        /// also taken from the row here.
        /// </summary>
        public void DoEditHazmatFalg()
        {
            try
            {
                EditGcHazMatFlag = objHazMatFlagList[CurrentHazmatIndex];
                ChemicalGuide = EditGcHazMatFlag.ChemicalGuide;
                ChemicalNameCode = EditGcHazMatFlag.DotID;
                DotID = EditGcHazMatFlag.DotID;
                DOTGuideLink = EditGcHazMatFlag.DotGuide;
                HazmatFlagID = EditGcHazMatFlag.HazMatFlagID;
                ChemicalNameDesc = EditGcHazMatFlag.ChemicalName;
                ChemicalGuide = EditGcHazMatFlag.ChemicalGuide;
                CameoLink = EditGcHazMatFlag.CameoLink;

                GeneralLocationCode = EditGcHazMatFlag.LocationCode;
                GeneralLocationDesc = EditGcHazMatFlag.LocationDesc;
                CapacityUnitsCode = EditGcHazMatFlag.CapacityUnits;
                CapacityUnitsDesc = EditGcHazMatFlag.CapacityUnitsDesc;
                ContainerTypeCode = EditGcHazMatFlag.ContType;
                ContainerTypeDesc = EditGcHazMatFlag.ContainerTypeDesc;
                // Only capacities above 0 are shown, which turns the int.MinValue stored for an
                // empty capacity back into an empty field.
                ContainerCapacity = EditGcHazMatFlag.ContCapacity > 0 ? EditGcHazMatFlag.ContCapacity.ToString() : "";
                Comments = EditGcHazMatFlag.Comments;
                // The current culture's short date format must stay parseable by Convert.ToDateTime
                // in CreateGcHazMatFlag, because the field is saved back as-is.
                ActiveDate = EditGcHazMatFlag.BegDttm != DateTime.MinValue ? Convert.ToString(EditGcHazMatFlag.BegDttm.ToString("d")) : "";
                InActiveDate = EditGcHazMatFlag.DelDttm != DateTime.MinValue ? Convert.ToString(EditGcHazMatFlag.DelDttm.ToString("d")) : "";
                DOTGuideLink = EditGcHazMatFlag.DotGuide;
                HazmatID = EditGcHazMatFlag.HazMatID;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Needs a row chosen by DoEditHazmatFalg. With EditGcHazMatFlag null, nothing happens and
        /// no message is shown. A chosen row whose ID is Int64.MinValue gets the "Please click any
        /// row" message instead.
        /// </summary>
        public async void DoDeleteHazmatFlag()
        {
            try
            {
                if (EditGcHazMatFlag != null)
                {
                    if (EditGcHazMatFlag.HazMatFlagID != Int64.MinValue)
                    {
                        NotifyDeleteHazmatFlagStart();
                        BeginAsync(()=>
                            {
                                HazmatFlagDeletion();
                            });
                    }
                    else
                    {
                        NotifyErrorToUI("Please click any row to perform Deletion");
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Rows marked 1 or 2 are deleted from the device store, while any other value (0 after a
        /// server sync) calls UpdateServerHazmatFlagForDelete with the flag ID and jurisdiction.
        /// The list is then reloaded, and the success text goes out through the error event.
        /// EditGcHazMatFlag is cleared in finally, so the next delete needs a new selection.
        /// </summary>
        private async void HazmatFlagDeletion()
        {
            try {
                objGcHazMatFlagBL = new RemoteInspection.BL.GcHazMatFlagBL();
                 if (EditGcHazMatFlag.IsDeviceDB == 1 || EditGcHazMatFlag.IsDeviceDB == 2)
                {
                   
                    objGcHazMatFlagBL.Delete(EditGcHazMatFlag.HazMatFlagID);
                }
                else
                {//If device data is false (record came from the server)

                    objGcHazMatFlagBL.UpdateServerHazmatFlagForDelete(EditGcHazMatFlag.HazMatFlagID, EditGcHazMatFlag.JurisID);
                }
                GetAllHazmatFlagList();
                // The success message travels on evtAddHazmatFlagError, since NotifyErrorToUI is
                // the only channel that carries free text.
                NotifyErrorToUI("Deleted Hazmat Flag Successfully");
                DoClearClicked();
            }
            catch(Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objGcHazMatFlagBL = null;
                EditGcHazMatFlag = null;
            }
                
        }

        #region Notifications

        /// <summary>
        /// ErrorMsg is assigned on the calling thread before InvokeOnMainThread is called, and the
        /// event is raised only if a handler is attached; a handler reads ErrorMsg as it stands
        /// when the handler runs.
        /// </summary>
        public void NotifyAddHazmatFlagStart()
        {
            try
            {
                ErrorMsg = "Adding/Updating Hazmat Flag in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagStarted != null)
                    {
                        evtAddHazmatFlagStarted();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the add start notification, with the delete progress text and
        /// evtDeleteHazmatFlagStarted.
        /// </summary>
        public void NotifyDeleteHazmatFlagStart()
        {
            try
            {
                ErrorMsg = "Deleting Hazmat Flag in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteHazmatFlagStarted != null)
                    {
                        evtDeleteHazmatFlagStarted();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Writes the success text into ErrorMsg even on failure paths. In the upload handler
        /// NotifyErrorToUI runs right after this, so for example ErrorMsg ends up as " Upload
        /// failed " once both calls have run.
        /// </summary>
        public void NotifyAddHazmatFlagFinish()
        {
            try
            {
                ErrorMsg = "New Hazmat Flag Added/Updated sucessfully.";
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagFinished != null)
                    {
                        evtAddHazmatFlagFinished();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Unlike the start, finish and error notifications, this one leaves ErrorMsg unchanged, as
        /// do NotifyUIToRefresh and NotifyToUI.
        /// </summary>
        public void NotifyLoadAddHazmatFlagFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagLoadFinished != null)
                    {
                        evtAddHazmatFlagLoadFinished();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The single path for free-text messages, used for errors and for notices such as "Network
        /// not reachable !" and the delete success text. If raising the event throws, the exception
        /// is logged instead of reported, so this method never calls itself.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            try
            {
                ErrorMsg = Msg;
                InvokeOnMainThread(() =>
                {
                    if (evtAddHazmatFlagError != null)
                    {
                        evtAddHazmatFlagError();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Tells the view that objHazmatList holds new search results; any exception here is
        /// swallowed without a message or log entry.
        /// </summary>
        private void NotifyUIToRefresh()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHazmatSearchDataRecived != null)
                    {
                        evtHazmatSearchDataRecived();
                    }
                }, true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Raised by GetChemicalCoded when the chemical name list came back with rows; the view
        /// reads objHazmatList.
        /// </summary>
        public void NotifyToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyToUI != null)
                    {
                        evtNotifyToUI();
                    }
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion
        #endregion

    }
}
