/*
 * Backs a checklist screen where violations are recorded against the registration selected in
 * AppGlobal. Commands and public methods start background work through BeginAsync. The workers
 * either load categories, actions, floors and coded values into public fields, or build violation
 * records and save them. When a worker finishes, it raises an event through InvokeOnMainThread so
 * the view can read those fields. GetCheckListCategory should run before InsertViolationFromUI:
 * its worker sets objDefaultIncPrintParameter and the InspectionType/InspectionTypeCode pair, and
 * the save path reads both when it fills each record. Most failures are caught and passed to
 * PageNavagationAlert, which also carries the success messages.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class ViolationCheckListViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the MvvmCross container in the constructor. It drives every navigation
        /// here: Back, DoNavagateToRegDtls, and the return to PerformInspectionsViewModel after a
        /// save when IntimateCount is 1.
        /// </summary>
        IMvxNavigationService _navigationService;
        /// <summary>
        /// Copied once from AppGlobal.SelectedRegistration at construction. Floor lookups use this
        /// copy, while new violation records read AppGlobal.SelectedRegistration directly at save
        /// time, so the two differ if the global changes while this view model lives.
        /// </summary>
        public long RegID;
        /// <summary>
        /// Filled by FnViolationList3. FnViolationList4 reads its ParamValue to set
        /// IsPrintViolDescr on each record; while it is still null, every record gets 0.
        /// </summary>
        public InsParameter objDefaultIncPrintParameter;
        /// <summary>
        /// Created fresh for each use in FnViolationList3 and for each record in FnViolationList4,
        /// and set back to null in the latter's finally block.
        /// </summary>
        private InsViolationBL objInsVioltnBL;
        /// <summary>
        /// Category mapping for AppGlobal.CurrentChecklistID, loaded by FnViolationList2 before
        /// evtRemoteCheckListCategory is raised.
        /// </summary>
        public InsCheckListMappingList objInsCheckListMappingList;
        /// <summary>
        /// Categories of the current checklist for the selected registration's jurisdiction.
        /// FnViolationList3 replaces this on every load.
        /// </summary>
        public InsCheckListCatList objInsCheckListCatList;
        public InsFloorBL objInsFloorBL;
        public InsFloorList objInsFloorList;
        /// <summary>
        /// Actions gathered across all categories by FnViolationList3, one lookup per category,
        /// appended in category order.
        /// </summary>
        public List<InsAction> objInsActionList;
        /// <summary>
        /// Coded values loaded by FnViolationList2. If that lookup throws, the previous list is
        /// kept.
        /// </summary>
        public CodedList objCodedList;
        /// <summary>
        /// Inspection type codes loaded by CodedViolation and announced through
        /// evtChecklistCodedList.
        /// </summary>
        public CodedList objInspectionCodedList;
        /// <summary>
        /// The list that AddViolation saves. This class only reads it and clears it in
        /// DestroyObjects, so the view has to assign it before calling cmdAddViolation.
        /// </summary>
        public InsViolationList objInsViolationList;
        /// <summary>
        /// Working result of the due-ID lookups inside FnViolationList4. It is reset to null after
        /// each record.
        /// </summary>
        public InsViolationList objInsViolationSeqList;
        private InsCheckList objCheckList;
        /// <summary>
        /// Never assigned in this class; the two save loops declare locals with the same name that
        /// hide it.
        /// </summary>
        public InsViolationBL objInsViolationBL;
        private InsCheckListBL objCheckListBL;
        private InsFloor objInsFloor;
        /// <summary>
        /// Set by InsertViolationFromUI and read by FnViolationList4, which BeginAsync starts
        /// without arguments.
        /// </summary>
        private CheckListData[] objCheckListData;

        /// <summary>
        /// Raised through NotifyUIToRefresh when FnViolationList2 or FnViolationList3 reaches its
        /// end without an escaping exception.
        /// </summary>
        public event BelriniaNotification evtRemoteCheckListCategory;
        /// <summary>
        /// Raised on the main thread just before GetCheckListCategory starts its background load.
        /// </summary>
        public event BelriniaNotification evtRemoteCheckListCategoryStart;
        /// <summary>
        /// Raised by PageNavagationAlert; handlers read the text from NavagationErrorMsg.
        /// </summary>
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Raised by NotifyDataChange after violations are saved and the screen stays open.
        /// </summary>
        public event BelriniaNotification evtViolationDataInsert;
        /// <summary>
        /// Raised after CodedViolation has replaced objInspectionCodedList.
        /// </summary>
        public event BelriniaNotification evtChecklistCodedList;

        /// <summary>
        /// Last text passed to PageNavagationAlert, which may be an error, a success message or an
        /// empty string when FnViolationList4 built no records.
        /// </summary>
        public string NavagationErrorMsg = "";

        /// <summary>
        /// Takes the inspector name, registration and database name from AppGlobal. A failure while
        /// reading them is reported through the alert rather than thrown to the caller.
        /// </summary>
        public ViolationCheckListViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                RegID = AppGlobal.SelectedRegistration;
                InstanceDBName = AppGlobal.InstanceDBName;
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Drops the loaded lists and detaches three event handlers so the view model stops calling
        /// back into a view that is going away. evtRemoteCheckListCategoryStart and
        /// evtChecklistCodedList stay attached, and objInspectionCodedList and
        /// objInsViolationSeqList are not cleared.
        /// </summary>
        public void DestroyObjects()
        {
            try
            {
                objInsCheckListMappingList = null;
                objInsCheckListCatList = null;
                objInsFloorBL = null;
                objInsFloorList = null;
                objInsActionList = null;
                objCodedList = null;
                objInsViolationList = null;
                evtPageNavagationAlert = null;
                evtViolationDataInsert = null;
                evtRemoteCheckListCategory = null;
            }
            catch (Exception ex){ }
        }
        string _Inspector;
        /// <summary>
        /// The field initializer runs before the constructor body, so the department name is read
        /// from AppGlobal at construction.
        /// </summary>
        string _FireDeptName = AppGlobal.FireDeptName;
        string _floorNo;
        string _selectCategory;
        string _InstanceDBName;
        int _IntimateCount;
        string _InspectionViolSeqTypeCode;
        string _InspectionTypeCodeOriginalDue;
        string _inspectionType, _inspectionTypeCode, _ManinspectionTypeCode,_ManList;
        string _SelectedCheckList;

        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                base.RaisePropertyChanged(() => Inspector);
            }
        }
        public string FloorNo
        {
            get { return _floorNo; }
            set
            {
                _floorNo = value;
                base.RaisePropertyChanged(() => FloorNo);
            }
        }
        public string SelectCategory
        {
            get { return _selectCategory; }
            set
            {
                _selectCategory = value;
                base.RaisePropertyChanged(() => SelectCategory);
            }
        }
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                base.RaisePropertyChanged(() => InstanceDBName);
            }
        }
        public int IntimateCount
        {
            get { return _IntimateCount; }
            set
            {
                _IntimateCount = value;
                base.RaisePropertyChanged(() => IntimateCount);
            }
        }
        /// <summary>
        /// Scratch value for FnViolationList4's due matching. It has no change notification and is
        /// cleared after each record.
        /// </summary>
        public string InspectionViolSeqTypeCode
        {
            get { return _InspectionViolSeqTypeCode; }
            set { _InspectionViolSeqTypeCode = value; }
        }
        /// <summary>
        /// Type of the last due in the scan that matched "10" or a user type. FnViolationList4
        /// falls back to it when InspectionTypeCode is empty.
        /// </summary>
        public string InspectionTypeCodeOriginalDue
        {
            get { return _InspectionTypeCodeOriginalDue; }
            set { _InspectionTypeCodeOriginalDue = value; }
        }

        public string InspectionType
        {
            get { return _inspectionType; }
            set
            {
                _inspectionType = value;
                base.RaisePropertyChanged(() => InspectionType);
            }
        }
        /// <summary>
        /// Set together with InspectionType by DoSetInspectionType, but without change
        /// notification, so bound views only see the description update.
        /// </summary>
        public string InspectionTypeCode
        {
            get { return _inspectionTypeCode; }
            set { _inspectionTypeCode = value; }
        }
        public string ManInspectionTypeCode
        {
            get { return _ManinspectionTypeCode; }
            set { _ManinspectionTypeCode = value; }
        }
        public string ManList
        {
            get { return _ManList; }
            set{ _ManList = value; }
        }
        /// <summary>
        /// Each read builds a new command bound to Back.
        /// </summary>
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }
        void Back()
        {
            try
            {
                _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                base.RaisePropertyChanged(() => FireDeptName);
            }
        }

        /// <summary>
        /// Holds the latest two-element result of GetViolCodeDesc for both save loops: element 0 is
        /// the code, element 1 the description.
        /// </summary>
        string[] violDesc;
        
        public string SelectedCheckList
        {
            get { return _SelectedCheckList; }
            set
            {
                _SelectedCheckList = value;
                base.RaisePropertyChanged(() => SelectedCheckList);
            }
        }
        
        /// <summary>
        /// Each read of these three properties builds a new command: cmdAddViolation saves
        /// objInsViolationList, cmdGetCheckListCategory loads categories, actions and floors, and
        /// cmdGetCategory loads the category mapping, floors and coded values.
        /// </summary>
        public IMvxCommand cmdAddViolation { get { return new MvxCommand(AddViolation); } }
        public IMvxCommand cmdGetCheckListCategory { get { return new MvxCommand(GetCheckListCategory); } }
        public IMvxCommand cmdGetCategory { get { return new MvxCommand(GetCategory); }}

        /// <summary>
        /// Used for both failures and success messages. It stores the text first, so an
        /// evtPageNavagationAlert handler running later on the main thread finds it in
        /// NavagationErrorMsg, then logs it and raises the event.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            NavagationErrorMsg = ShowMsg;
            Debug(ShowMsg);
            InvokeOnMainThread(() => { if (evtPageNavagationAlert != null) { evtPageNavagationAlert(); } });
        }

        /// <summary>
        /// Does nothing when objInsViolationList is null or empty; otherwise the save runs in the
        /// background through FnViolationList1.
        /// </summary>
        private async void AddViolation()
        {
            try
            {
                if (objInsViolationList != null && objInsViolationList.Count > 0)
                {
                    try
                    {
                        BeginAsync(() => FnViolationList1());
                    }
                    catch (Exception ex)
                    {
                        this.PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        private async void FnViolationList1()
        {
            // Saves the already built violation list one record at a time; a failing record alerts
            // and the loop goes on, and the success alert is shown only when every record saved.
            bool insertFailed = false;
            for (int x = 0; x < objInsViolationList.Count; x++)
            {
                // A new business object is created for each record, so a failure on one record
                // does not reuse the object that failed.
                RemoteInspection.BL.InsViolationBL objInsViolationBL = new RemoteInspection.BL.InsViolationBL();
                try
                {
                    // long.MinValue marks a record without a violation code. Only coded records
                    // get ViolCode and ViolCodeDescr refreshed from the code table before saving.
                    if (objInsViolationList[x].ViolCodeID != long.MinValue)
                    {
                        violDesc = GetViolCodeDesc(objInsViolationList[x].ViolCodeID.ToString());
                        objInsViolationList[x].ViolCode = violDesc[0];
                        objInsViolationList[x].ViolCodeDescr = violDesc[1];
                        objInsViolationList[x].ViolCodeDescr = violDesc[1];
                    }
                    // AppGlobal.DBVersion chooses the save path: true inserts and then updates the
                    // temporary sequence number, while false uses InsertDeviceViolations16 alone.
                    if (AppGlobal.DBVersion)
                    {
                        objInsViolationBL.InsertDeviceViolations(objInsViolationList[x]);
                        objInsViolationBL.UpdateViolationTempSeqNo(objInsViolationList[x]);
                    }
                    else
                    {
                        objInsViolationBL.InsertDeviceViolations16(objInsViolationList[x]);
                    }
                }
                catch (Exception ex)
                {
                    insertFailed = true;
                    this.PageNavagationAlert(ex.Message);
                }
            }
            if (!insertFailed)
                this.PageNavagationAlert("Violation Inserted Successfully...");

            // When IntimateCount is 1 the screen goes back to PerformInspectionsViewModel. Unlike
            // FnViolationList4, NotifyDataChange is then still raised.
            if (IntimateCount == 1)
            {
                await _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            NotifyDataChange();
        }
        /// <summary>
        /// Always returns a two-element array, never null: the code at index 0 and a description at
        /// index 1. Descr is preferred over CodeDescription. For example, an empty Descr and a
        /// CodeDescription of "Blocked exit" give [ViolCode, "Blocked exit"]. An ID of "0" or below
        /// gives [null, null], and a non-numeric ID throws in Convert.ToInt64, is alerted, and also
        /// returns [null, null].
        /// </summary>
        public string[] GetViolCodeDesc(string ViolCodeID)
        {
            string[] stringarray = new string[2];
            InsViolCode objViolCode= new InsViolCode ();
            InsViolCodeBL objInsViolCodeBL= null;
            try
            {
                if (Convert.ToInt64(ViolCodeID) > 0)
                {
                    objInsViolCodeBL = new InsViolCodeBL();
                    try
                    {
                        // If Select throws, the error is swallowed and the blank InsViolCode
                        // created above is used instead, so its empty fields fill the array.
                        objViolCode = objInsViolCodeBL.Select(Convert.ToInt64(ViolCodeID));
                    }
                    catch(Exception ex)
                    { }
                    if (objViolCode != null)
                    {
                        stringarray[0] = objViolCode.ViolCode;
                        if (!String.IsNullOrEmpty(objViolCode.Descr))
                        {
                            stringarray[1] = objViolCode.Descr;
                        }
                        else if (!String.IsNullOrEmpty(objViolCode.CodeDescription))
                        {
                            stringarray[1] = objViolCode.CodeDescription;
                        }
                        else
                        {
                            stringarray[1] = null;
                        }

                    }
                    else
                    {
                        stringarray[0] = null;
                        stringarray[1] = null;
                    }
                }
                else
                {
                    stringarray[0] = null;
                    stringarray[1] = null;
                }

            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsViolCodeBL = null;
                objViolCode = null;
            }
            return stringarray;
        }
        /// <summary>
        /// Marshals evtViolationDataInsert to the main thread because the save loops run in the
        /// background.
        /// </summary>
        public void NotifyDataChange()
        {
            InvokeOnMainThread(() => { if (evtViolationDataInsert != null) { evtViolationDataInsert(); } });
        }

        public async void GetCategory()
        {
            try
            {
                // Background load through FnViolationList2; its completion is signalled by
                // evtRemoteCheckListCategory, not by this method returning.
                BeginAsync(() => FnViolationList2());
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        private async void FnViolationList2()
        {
            try
            {
                InsCheckListCatBL objInsCheckListCatMappingBL = new InsCheckListCatBL();
                // If this lookup throws, control jumps to the outer catch: the alert is shown and
                // no refresh event is raised.
                objInsCheckListMappingList = objInsCheckListCatMappingBL.SelectCategoriesDesByRegID(AppGlobal.CurrentChecklistID);

                objInsFloorList = new InsFloorList();
                objInsFloorBL = new InsFloorBL();
                try
                {
                    // If this throws, objInsFloorList keeps the empty list created above, so the
                    // "Genaral" fallback below is still added. If the call returns null, no
                    // fallback is added and the list stays null.
                    objInsFloorList = objInsFloorBL.SelectFloorList(RegID);
                }
                catch (Exception ex)
                {
                    this.PageNavagationAlert(ex.Message);
                }
                // An empty floor list gets a single placeholder floor with ID 0, so the floor
                // picker always has at least one entry.
                if (objInsFloorList != null && objInsFloorList.Count == 0)
                {
                    objInsFloor = new InsFloor();
                    objInsFloor.FloorCode = "Genaral";
                    objInsFloor.FloorDescr = "Genaral";
                    objInsFloor.FloorID = 0;
                    objInsFloorList.Add(objInsFloor);
                }

                CodedBL objCodedBL = new CodedBL();
                try
                {
                    {
                        // The coded lookup takes the jurisdiction of the current logon and the
                        // fixed code "4522". A failure is swallowed and objCodedList keeps its
                        // earlier value.
                        objCodedList = objCodedBL.SelectCodedValue(AppGlobal.objCurLogOn.iJurisID, "4522", "", "", "", "");
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    objCodedBL = null;
                }

                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Only the helper objects are dropped; objInsFloorList and the other loaded lists
                // stay for the view to read.
                objInsFloor = null;
                objInsFloorBL = null;
            }
        }
            private void NotifyUIToRefresh()
            {
                try
                {
                    // Runs on the main thread so handlers can touch UI controls; a missing handler
                    // is skipped.
                    InvokeOnMainThread(() => { if (evtRemoteCheckListCategory != null) { evtRemoteCheckListCategory(); } }); 
                }
                catch (Exception ex)
                { }
            }
            private void NotifyUIToRefreshStart()
            {
                try
                {
                    InvokeOnMainThread(() => { if (evtRemoteCheckListCategoryStart != null) { evtRemoteCheckListCategoryStart(); } }); 
                }
                catch (Exception ex)
                { }
            }
        public async void GetCheckListCategory()
        {
            try
            {
                // The start event is raised before the worker is queued, so the view can show a
                // busy state before data changes.
                NotifyUIToRefreshStart();
                BeginAsync(new Action(() => { FnViolationList3(); })); 
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        private async void FnViolationList3()
        {
            try
            {
                List<InsAction> objActionList = null;
                InsCheckListCatBL objInsCheckListCatBL = new InsCheckListCatBL();
                objInsCheckListCatList = new InsCheckListCatList();
                objInsFloorBL = new InsFloorBL();
                objInsFloorList = new InsFloorList();
                InsActionBL objInsActionBL = new InsActionBL();
                try
                {
                    // Also runs DoSetInspectionType, which sets the InspectionTypeCode that
                    // FnViolationList4 later reads for every record.
                    GetSelectedCheckListName();
                    objInsCheckListCatList = objInsCheckListCatBL.SelectCategoriesByCheckListID(AppGlobal.CurrentChecklistID, AppGlobal.SelectedRegistrationData.JurisID);
                    if (objInsCheckListCatList != null && objInsCheckListCatList.Count > 0)
                    {
                        objInsActionList = new List<InsAction>();
                        // One action lookup per category, keyed by the category's coded CodeValue
                        // together with the jurisdiction and the checklist.
                        for (int i = 0; i < objInsCheckListCatList.Count; i++)
                        {
                            try
                            {
                                objActionList = objInsActionBL.SelectNatureAndActionByGList(objInsCheckListCatList[i].objCoded.CodeValue, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.CurrentChecklistID);
                            }
                            catch (Exception ex)
                            {
                                this.PageNavagationAlert(ex.Message);
                            }
                            objInsActionList.AddRange(objActionList);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    objInsActionBL = null;
                    objInsCheckListCatBL = null;
                }

                try
                {
                    // Unlike FnViolationList2, the "General" fallback here also covers a null
                    // result. If the lookup throws, the alert is shown and objInsFloorList stays
                    // the empty list created above.
                    objInsFloorList = objInsFloorBL.SelectFloorList(RegID);
                    if (objInsFloorList == null || objInsFloorList.Count == 0)
                    {
                        objInsFloorList = new InsFloorList();
                        InsFloor objFloor = new InsFloor();
                        objFloor.FloorCode = "General";
                        objFloor.FloorDescr = "General";
                        objFloor.FloorID = 0;
                        objInsFloorList.Add(objFloor);
                    }
                }
                catch (Exception ex)
                {
                    this.PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objInsFloorBL = null;
                }

                objInsVioltnBL = new InsViolationBL();
                // Reads parameter 3137. AppGlobal.IsPrintInclude becomes short.MinValue when the
                // value is empty, otherwise the parsed Int16. A non-numeric value or a null result
                // throws into the outer catch and skips NotifyUIToRefresh.
                objDefaultIncPrintParameter = objInsVioltnBL.GetParamValue(3137);
                AppGlobal.IsPrintInclude = string.IsNullOrEmpty(objDefaultIncPrintParameter.ParamValue) ? short.MinValue : Convert.ToInt16(objDefaultIncPrintParameter.ParamValue);

                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdNavagateToRegDtls
        {
            get { return new MvxCommand(DoNavagateToRegDtls); }
        }


        void DoNavagateToRegDtls()
        {
            try
            {
                // Navigates to RegistrationViewModel; failures raised by the navigation call are
                // reported through the alert.
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        #region Insert Violation from UI
        public async void InsertViolationFromUI(CheckListData[] objCheckListData1)
        {
            try
            {
                this.objCheckListData = objCheckListData1;
                // The array is stored first because the background worker reads it from the field.
                BeginAsync(() => FnViolationList4()); 
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }
        //For Traversing ObjCheckListData Insert Into objInsertViolationFromUI
        private async void FnViolationList4()
        {
            // The first pass builds one record per non-null checklist row; the second pass looks
            // up code text and saves each record.
            InsViolationList objInsertViolationFromUI = new InsViolationList();
            InsViolation objInsertViolationFromUI1 = null;
            for (int x = 0; x < objCheckListData.Length; x++)
            {
                try
                {
                if (objCheckListData[x] != null)
                {
                    objInsertViolationFromUI1 = new InsViolation();
                    // Registration, jurisdiction, city and checklist come from AppGlobal at save
                    // time, while floor, location, category, action, code and description come
                    // from the row.
                    objInsertViolationFromUI1.RegID = AppGlobal.SelectedRegistration;
                    objInsertViolationFromUI1.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objInsertViolationFromUI1.Floor = objCheckListData[x].sFloor;
                    objInsertViolationFromUI1.IsAbated = (short)5;
                    objInsertViolationFromUI1.ViolLocation = objCheckListData[x].sLocationDesc;
                    objInsertViolationFromUI1.ViolLocationDescr = objCheckListData[x].sLocation;
                    objInsertViolationFromUI1.Category = objCheckListData[x].sCategory;
                    objInsertViolationFromUI1.ActionID = objCheckListData[x].iActionID;
                    objInsertViolationFromUI1.ViolCodeID = objCheckListData[x].iViolCodeID;
                    objInsertViolationFromUI1.ViolDescr = objCheckListData[x].sDescription;
                    objInsertViolationFromUI1.ActionPrint = objCheckListData[x].sNatureNAction;
                    objInsertViolationFromUI1.AbateDttm = AppGlobal.InsReInsDttm;
                    objInsertViolationFromUI1.InsPFID = AppGlobal.objCurLogOn.PFID;
                    objInsertViolationFromUI1.City = AppGlobal.SelectedRegistrationData.City;
                    objInsertViolationFromUI1.InsDttm = DateTime.Now;
                    objInsertViolationFromUI1.CheckListID = AppGlobal.CurrentChecklistID;
                    // Descriptions print when the parameter parses above zero: "2" gives 1, while
                    // "0", an empty value or a missing parameter gives 0. A non-numeric value
                    // throws into the per-row catch, and that row is never added.
                    if (objDefaultIncPrintParameter != null && !string.IsNullOrEmpty(objDefaultIncPrintParameter.ParamValue) && Convert.ToInt16(objDefaultIncPrintParameter.ParamValue) > 0)
                    {
                        objInsertViolationFromUI1.IsPrintViolDescr = 1;
                    }
                    else
                        objInsertViolationFromUI1.IsPrintViolDescr = 0;
                    // InsType uses InspectionTypeCode when it is set. Otherwise it uses the manual
                    // type when IsMannualInspection is 1, and if neither applies it stays null.
                    if (InspectionTypeCode != null)
                    {
                        objInsertViolationFromUI1.InsType = InspectionTypeCode;
                    }
                    else
                    {
                        if (AppGlobal.IsMannualInspection == 1)
                        {
                            objInsertViolationFromUI1.InsType = AppGlobal.ManualInspectionType;
                        }
                        else
                        {
                            objInsertViolationFromUI1.InsType = InspectionTypeCode;
                        }
                    }
                    objInsertViolationFromUI1.IsInspected = 0;
                    objInsertViolationFromUI1.IsDeviceDB = 1;
                    // Due resolution only runs on the DBVersion path; on the other path the record
                    // is added without an InsDueID being set here.
                    if (AppGlobal.DBVersion)
                    {
                        try
                        {
                            objInsVioltnBL = new InsViolationBL();
                            // A manual inspection with no due type selected is saved with InsDueID
                            // -1 and IsManual 1, and AppGlobal.InspectionType is set to -1 for
                            // everything else that reads it.
                            if (string.IsNullOrEmpty(InspectionTypeCode) && !string.IsNullOrEmpty(AppGlobal.ManualInspectionType))
                            {
                                AppGlobal.InspectionType = -1;
                                objInsertViolationFromUI1.InsDueID = AppGlobal.InspectionType;
                                objInsertViolationFromUI1.IsManual = 1;
                            }

                            else if (!string.IsNullOrEmpty(InspectionTypeCode) && InspectionTypeCode == AppGlobal.ManualInspectionType)
                            {
                                AppGlobal.InspectionType = -1;
                                objInsertViolationFromUI1.InsDueID = AppGlobal.InspectionType;
                                objInsertViolationFromUI1.IsManual = 1;
                            }

                            else
                            {
                                // Each matching due overwrites AppGlobal.InspectionType, so the
                                // last match decides the branch below. For example, dues ["10",
                                // "11" with system type "11"] end at 11, while the reverse order
                                // ends at -5. If no due matches, the value left from an earlier
                                // call stays.
                                for (int j = 0; j < AppGlobal.CurrentDueList.Count; j++)
                                {
                                    if (AppGlobal.CurrentDueList[j].InsType == "11")
                                    {
                                        // A type "11" due whose system type is also "11" selects
                                        // the reinspection branch. Otherwise -2 is chosen, and the
                                        // sequence type is taken from InspectionTypeCode, then the
                                        // value already held, and then the due's system type.
                                        if (AppGlobal.CurrentDueList[j].InsType == "11" && AppGlobal.CurrentDueList[j].InsSysType == "11")
                                            AppGlobal.InspectionType = 11;//ReInspection
                                        else if (AppGlobal.CurrentDueList[j].InsType == "11")
                                        {
                                            AppGlobal.InspectionType = -2;
                                            if (!string.IsNullOrEmpty(InspectionTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = InspectionTypeCode;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(InspectionViolSeqTypeCode))
                                                    InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                                else
                                                    InspectionViolSeqTypeCode = AppGlobal.CurrentDueList[j].InsSysType;
                                            }
                                        }
                                        else
                                        {
                                            AppGlobal.InspectionType = -2;
                                            if (!string.IsNullOrEmpty(InspectionTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = InspectionTypeCode;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(InspectionViolSeqTypeCode))
                                                    InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                                else
                                                    InspectionViolSeqTypeCode = AppGlobal.CurrentDueList[j].InsSysType;
                                            }
                                        }
                                        // Skips the "10"/user-type test for this due, so a type
                                        // "11" due can never set -5.
                                        continue;
                                    }
                                    // -5 links the violation to a due of the same type further
                                    // down.
                                    if (AppGlobal.CurrentDueList[j].InsType == "10" || AppGlobal.UserInsTypes.Contains(AppGlobal.CurrentDueList[j].InsType))
                                    {
                                        // The -5 branch falls back to this type when no inspection
                                        // type code is set.
                                        InspectionTypeCodeOriginalDue = AppGlobal.CurrentDueList[j].InsType;
                                        AppGlobal.InspectionType = -5;
                                    }
                                }

                                // Takes the due ID from the reinspection lookup for this
                                // registration. With several rows the last one wins, and with no
                                // rows InsDueID is left as it was.
                                if (AppGlobal.InspectionType == 11)
                                {
                                    objInsViolationSeqList = new InsViolationList();
                                    objInsViolationSeqList = objInsVioltnBL.GetReinspectionDueID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration);
                                    if (objInsViolationSeqList != null)
                                    {
                                        for (int i1 = 0; i1 < objInsViolationSeqList.Count; i1++)
                                        {
                                            objInsertViolationFromUI1.InsDueID = objInsViolationSeqList[i1].InsDueID;
                                            objInsertViolationFromUI1.IsManual = 0;
                                        }
                                    }
                                }
                                else if (AppGlobal.InspectionType == -2)
                                {
                                    // The sequence type is chosen in this order:
                                    // InspectionTypeCode, then the remembered original due type,
                                    // then whatever the due scan left in it.
                                    if (!string.IsNullOrEmpty(InspectionTypeCode))
                                        InspectionViolSeqTypeCode = InspectionTypeCode;
                                    else if (!string.IsNullOrEmpty(InspectionTypeCodeOriginalDue))
                                        InspectionViolSeqTypeCode = InspectionTypeCodeOriginalDue;
                                    else
                                        InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                    try
                                    {
                                        // A sequence type listed in AppGlobal.ManualInsTypesList
                                        // is saved as manual with due -1, without asking for the
                                        // latest due.
                                        if (AppGlobal.ManualInsTypesList != null && AppGlobal.ManualInsTypesList.Count() > 0
                                            && AppGlobal.ManualInsTypesList.Contains(InspectionViolSeqTypeCode))
                                        {
                                            objInsertViolationFromUI1.IsManual = 1;
                                            objInsertViolationFromUI1.InsDueID = -1;
                                        }
                                        else
                                        {
                                            objInsViolationSeqList = new InsViolationList();
                                            objInsViolationSeqList = objInsVioltnBL.GetLatestDueID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration, InspectionViolSeqTypeCode);
                                            // For each returned row, a real ID (neither
                                            // long.MinValue nor -1) is saved as non-manual, and -1
                                            // is saved as manual. A long.MinValue row is ignored,
                                            // and the last qualifying row wins.
                                            if (objInsViolationSeqList != null)
                                            {
                                                for (int k = 0; k < objInsViolationSeqList.Count; k++)
                                                {
                                                    if (objInsViolationSeqList[k].InsDueID != long.MinValue && objInsViolationSeqList[k].InsDueID != -1)
                                                    {
                                                        objInsertViolationFromUI1.InsDueID = objInsViolationSeqList[k].InsDueID;
                                                        objInsertViolationFromUI1.IsManual = 0;
                                                    }
                                                    else if (objInsViolationSeqList[k].InsDueID == -1)
                                                    {
                                                        objInsertViolationFromUI1.InsDueID = objInsViolationSeqList[k].InsDueID;
                                                        objInsertViolationFromUI1.IsManual = 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.PageNavagationAlert(ex.Message);
                                    }
                                }
                                else if (AppGlobal.InspectionType == -5)
                                {
                                    // The code is chosen in the same order as the -2 branch, then
                                    // matched against the current dues by InsType.
                                    if (!string.IsNullOrEmpty(InspectionTypeCode))
                                        InspectionViolSeqTypeCode = InspectionTypeCode;
                                    else if (!string.IsNullOrEmpty(InspectionTypeCodeOriginalDue))
                                        InspectionViolSeqTypeCode = InspectionTypeCodeOriginalDue;
                                    else
                                        InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                    try
                                    {
                                        for (int idue = 0; idue < AppGlobal.CurrentDueList.Count; idue++)
                                        {
                                            // The first due whose type equals the sequence type
                                            // supplies the ID. For example, code "10" with dues
                                            // [id 40 of type "12", id 41 of type "10"] gives 41.
                                            if (InspectionViolSeqTypeCode == AppGlobal.CurrentDueList[idue].InsType)
                                            {
                                                objInsertViolationFromUI1.InsDueID = AppGlobal.CurrentDueList[idue].InsDueID;
                                                objInsertViolationFromUI1.IsManual = 0;
                                                break;
                                            }
                                        }
                                        // When no due matched and InsDueID is still zero or below,
                                        // the first current due is used: in the example above,
                                        // code "13" gives 40.
                                        if (objInsertViolationFromUI1.InsDueID <= 0 && AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                                        {
                                            objInsertViolationFromUI1.InsDueID = AppGlobal.CurrentDueList[0].InsDueID;
                                            objInsertViolationFromUI1.IsManual = 0;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            this.PageNavagationAlert(ex.Message);
                        }
                        finally
                        {
                            // Resetting the working values here makes every row start its due
                            // matching from InspectionTypeCode again, rather than from the
                            // previous row's result.
                            objInsVioltnBL = null;
                            objInsViolationSeqList = null;
                            InspectionViolSeqTypeCode = null;
                            InspectionTypeCodeOriginalDue = null;
                        }
                        // The record is added even if due resolution threw and was alerted, so it
                        // is saved with whatever due fields were set before the failure.
                        objInsertViolationFromUI.Add(objInsertViolationFromUI1);
                    }
                    else
                        objInsertViolationFromUI.Add(objInsertViolationFromUI1);
                }
                        }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }

            // Saves each record the same way FnViolationList1 does; a failure on one record is
            // alerted with a prefix and the loop moves on.
            if (objInsertViolationFromUI != null && objInsertViolationFromUI.Count > 0)
            {
                for (int x = 0; x < objInsertViolationFromUI.Count; x++)
                {
                    RemoteInspection.BL.InsViolationBL objInsViolationBL = new RemoteInspection.BL.InsViolationBL();
                    try
                    {
                        // Code text is only looked up for records that carry a violation code;
                        // long.MinValue marks none.
                        if (objInsertViolationFromUI[x].ViolCodeID != long.MinValue)
                        {
                            try
                            {
                                violDesc = GetViolCodeDesc(objInsertViolationFromUI[x].ViolCodeID.ToString());
                            }
                            catch (Exception ex)
                            { }
                            objInsertViolationFromUI[x].ViolCode = violDesc[0];
                            objInsertViolationFromUI[x].ViolCodeDescr = violDesc[1];
                        }

                        try
                        {
                            if (AppGlobal.DBVersion)
                            {
                                objInsViolationBL.InsertDeviceViolations(objInsertViolationFromUI[x]);
                                objInsViolationBL.UpdateViolationTempSeqNo(objInsertViolationFromUI[x]);
                            }
                            else
                            {
                                objInsViolationBL.InsertDeviceViolations16(objInsertViolationFromUI[x]);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.PageNavagationAlert("Error while inserting violation " + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.PageNavagationAlert(ex.Message);
                    }
                }
                this.PageNavagationAlert("Violation Inserted Successfully...");
            }
            else
            {
                // With no records built, the alert event is still raised but with an empty
                // message.
                this.PageNavagationAlert("");
            }

            // Exactly one of these happens: when IntimateCount is 1 the screen navigates away,
            // otherwise the view is told the data changed.
            if (IntimateCount == 1)
            {
                await _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            else
            {
                NotifyDataChange();
            }
        }
        #endregion
        
        #region Validation
        /// <summary>
        /// When the current checklist ID is set, SelectedCheckList becomes the stored name, an
        /// empty string if the name is blank, or "Default Check List" if no checklist is found.
        /// When the ID is long.MinValue, the label is left unchanged. A failure before
        /// DoSetInspectionType is logged, and the inspection type is then not refreshed.
        /// </summary>
        public void GetSelectedCheckListName()
        {
            try
            {
                if (AppGlobal.CurrentChecklistID != long.MinValue)
                {
                    objCheckListBL = new InsCheckListBL();
                    objCheckList = objCheckListBL.GetCheckListName(AppGlobal.CurrentChecklistID);

                    if (objCheckList != null && objCheckList.CheckListID != long.MinValue)
                    {
                        SelectedCheckList = (!string.IsNullOrEmpty(objCheckList.CheckListName) ? objCheckList.CheckListName : "");
                    }
                    else
                    {
                        SelectedCheckList = "Default Check List";
                    }
                }
                DoSetInspectionType();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objCheckListBL = null;
            }

        }
        //Set Inspection type Label according to Dues 
        public void DoSetInspectionType()
        {
            CodedBL objCoded = null;
            try
            {
                if (AppGlobal.IsMannualInspection == 1 && AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    InspectionType = null;
                    InspectionTypeCode = null;
                }
                else if (AppGlobal.IsMannualInspection == 1)
                {
                    InspectionType = AppGlobal.ManualInspectionDesc;
                    InspectionTypeCode = AppGlobal.ManualInspectionType;
                }
                else if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    if (AppGlobal.CurrentDueList[0].InsType == "11")
                    {
                        InspectionTypeCode = AppGlobal.CurrentDueList[0].InsSysType;
                        objCoded = new CodedBL();
                        InspectionType = objCoded.GetDescription(AppGlobal.SelectedRegistrationData.JurisID, "2911", InspectionTypeCode);
                    }
                    else
                    {
                        InspectionType = AppGlobal.CurrentDueList[0].Description;
                        InspectionTypeCode = AppGlobal.CurrentDueList[0].InsType;
                    }
                }
                else
                {
                    InspectionType = null;
                    InspectionTypeCode = null;
                }


            }
            catch (Exception e)
            {
            }
            finally
            {

            }
        }
        #endregion
        //For Refreshing ComboBox and Category Combo According to Coded and Coded Table From Db
        public async void GetCodedList()
        {
            try
            {
                // Loads in the background; evtChecklistCodedList signals the result.
                BeginAsync(() => CodedViolation());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        //For Refreshing ComboBox and Category Combo According to Coded and Coded Table From Db

        private async void CodedViolation()
        {
            CodedVM objMyVM = new CodedVM();
            try
            {
                objInspectionCodedList = new CodedList();
                // The list is keyed by "SELECTEDINSPECTIONTYPE" and the selected registration's
                // jurisdiction. The event below is raised only if this call succeeds.
                objInspectionCodedList = objMyVM.GetCodeList("SELECTEDINSPECTIONTYPE", AppGlobal.SelectedRegistrationData.JurisID);
                NotifyCodeListToUI();
            }
            catch (Exception e)
            {
                ZENDATROLog.Error(e);
            }
            finally
            {
                objMyVM = null;
            }

        }
        private void NotifyCodeListToUI()
        {
            try
            {
                // Raised on the main thread so the combo boxes can be refilled from
                // objInspectionCodedList.
                InvokeOnMainThread(() => { if (evtChecklistCodedList != null) { evtChecklistCodedList(); } });
            }
            catch (Exception ex)
            {
                this.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Writes the text to the log under the "Checklist" tag; if that write throws, the
        /// exception is logged as an error instead.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("Checklist",Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }

        }
    }
}
