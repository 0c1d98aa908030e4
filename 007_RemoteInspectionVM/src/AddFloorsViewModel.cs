/*
 * Backs a floor entry form for the selected registration: it loads the registration's floors,
 * fills the form from a chosen row, derives square feet and GPM figures, and saves each floor as
 * an insert or an update through InsFloorBL. A list load runs through GetFloorsList and
 * InsertFloors. Picking a row runs DoEditFloors, and cmdXmitClicked runs DoXmit, then FnFloor,
 * then CreateNewInsFloor, then DeviceInsert or DeviceUpdate, then a list reload and Reset. Insert
 * versus update is decided by AppGlobal.IsEditSystem together with objEditInsFloor. Results reach
 * the view through parameterless events, whose handlers read the public fields and ErrorMsg. The
 * four exposure flags are one set shared by every floor.
 */
using System;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.WSInterface;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    #region "AddFloorsViewModel"

    /// <summary>
    /// Form input lives in change-notifying properties, while the business objects are public
    /// fields that event handlers read after the matching event fires.
    /// </summary>
    public class AddFloorsViewModel : BaseViewModel
    {
        readonly IMvxNavigationService _navigationService;
       
        #region "WS Event decleratioion"

        /// <summary>
        /// None of these events carries data: handlers read objInsFloorList, objFloorsCodedList or
        /// ErrorMsg, which are always assigned before the event is raised.
        /// </summary>
        public event BelriniaNotification evtLoadFloorStarted;
        public event BelriniaNotification evtLoadFloorFinished;
        public event BelriniaNotification evtAddFloorStarted;
        public event BelriniaNotification evtAddFloorFinished;
        public event BelriniaNotification evtFloorError;
        public event BelriniaNotification evtFloorsCodedListReceived;

        #endregion
        
        #region "Velue Members"

        //
        //error msg
        //
        public string ErrorMsg;

        /// <summary>
        /// int.MinValue marks "no row selected"; DoEditFloors reads the row at this position, and
        /// RemoveWSEvents puts the sentinel back.
        /// </summary>
        public int CurrentFloorsIndex = int.MinValue;

        //
        //BL
        //
        public InsFloorBL objInsFloorBL;

        //
        //Floors list
        //
        public InsFloorList objInsFloorList;
        /// <summary>
        /// UpdateExposure uses this field as its loop cursor; FnFloor and CreateNewInsFloor declare
        /// locals of the same name and leave this field alone.
        /// </summary>
        public InsFloor objInsFloor;
        /// <summary>
        /// Holds a reference to the list item chosen in DoEditFloors, so the edit path of
        /// CreateNewInsFloor changes that list object in place before saving it.
        /// </summary>
        public InsFloor objEditInsFloor;
        /// <summary>
        /// Filled by FnFloors1 before evtFloorsCodedListReceived is raised.
        /// </summary>
        public CodedList objFloorsCodedList;

        //
        //Instance Stamp text
        //
        private string _InstanceDBName;

        //
        //Data Members
        //
        private string _floorCode;
        private string _floorDescr;
        /// <summary>
        /// Dimensions are kept as typed text and become integers only in CreateNewInsFloor and
        /// CalculateSqFeet.
        /// </summary>
        private string _lenght;
        private string _width;
        private string _height;
        private string _sqFeet;
        private string _totalSqFeet;
        private string _storiesAbove;
        private string _storiesBelow;
        /// <summary>
        /// GPM and exposure values are written by CalculateExposure, so they reflect whichever
        /// floor was processed last.
        /// </summary>
        private int _totalGPM;
        private int _fireFlowGPM;
        /// <summary>
        /// DoEditFloors stores 1 here for any positive stored value and 0 otherwise.
        /// </summary>
        private short _isIncludeTotal;
        private int _ExpA;
        private int _ExpB;
        private int _ExpC;
        private int _ExpD;
        /// <summary>
        /// The flags are loaded from the first floor of the list by setExposures and applied to
        /// every floor by UpdateExposure.
        /// </summary>
        private bool _isExpA;
        private bool _isExpB;
        private bool _isExpC;
        private bool _isExpD;

        #endregion

        #region "Constructor"

        public AddFloorsViewModel()
        {
            // Back and NotifyAddFloorFinish need the navigation service, which is resolved from
            // the MvvmCross container.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            // The value is copied only once, so a later change to AppGlobal.InstanceDBName doesn't
            // reach this property.
            InstanceDBName = AppGlobal.InstanceDBName;
        }


        /// <summary>
        /// Detaches every event handler and returns all the shared fields to their starting values,
        /// including the int.MinValue selection sentinel; DoEditFloors then needs a reloaded list
        /// and a new selection.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                evtLoadFloorStarted = null;
                evtLoadFloorFinished = null;
                evtAddFloorStarted = null;
                evtAddFloorFinished = null;
                evtFloorError = null;
                evtFloorsCodedListReceived = null;

                ErrorMsg = null;
                CurrentFloorsIndex = int.MinValue;
                objInsFloorBL = null;
                objInsFloorList = null;
                objInsFloor = null;
                objEditInsFloor = null;
                objFloorsCodedList = null;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        #endregion

        #region "Interface members"

        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        public string FloorCode
        {
            get { return _floorCode; }
            set { _floorCode = value; RaisePropertyChanged(() => FloorCode); }
        }

        public string FloorDescr
        {
            get { return _floorDescr; }
            set { _floorDescr = value; RaisePropertyChanged(() => FloorDescr); }
        }

        public string Lenght
        {
            get { return _lenght; }
            // A null value or text longer than 4 characters is ignored and the old text kept, yet
            // SqFeet is recomputed and the change still raised, so a bound control shows the kept
            // value again. The 4-character limit keeps the product in CalculateSqFeet within int
            // range.
            set { if (value != null && value.Length <= 4){ _lenght = value; }  CalculateSqFeet(); RaisePropertyChanged(() => Lenght); }
        }

        public string Width
        {
            get { return _width; }
            // The same rule applies as for Lenght; both setters call CalculateSqFeet, so SqFeet
            // follows whichever dimension changed last.
            set { if (value != null &&  value.Length <= 4) { _width = value; } CalculateSqFeet(); RaisePropertyChanged(() => Width); }
        }
      
        public string Height
        {
            get { return _height; }
            // Height allows up to 100 characters and plays no part in SqFeet; it is converted only
            // at save time, where text outside int range makes CreateNewInsFloor return null.
            set { if (value != null && value.Length <= 100) { _height = value; } RaisePropertyChanged(() => Height); }
        }

        public string SqFeet
        {
            get { return _sqFeet; }
            // CreateNewInsFloor saves this text as it stands, so a value set here directly is kept
            // until Lenght or Width changes again.
            set { _sqFeet = value; RaisePropertyChanged(() => SqFeet); }
        }

        public string TotalSqFeet
        {
            get { return _totalSqFeet; }
            set { _totalSqFeet = value; RaisePropertyChanged(() => TotalSqFeet); }
        }
        public string StoriesAbove
        {
            get { return _storiesAbove; }
            set { _storiesAbove = value; RaisePropertyChanged(() => StoriesAbove); }
        }
        public string StoriesBelow
        {
            get { return _storiesBelow; }
            set { _storiesBelow = value; RaisePropertyChanged(() => StoriesBelow); }
        }
        public int TotalGPM
        {
            get { return _totalGPM; }
            set { _totalGPM = value; RaisePropertyChanged(() => TotalGPM); }
        }
        public int FireFlowGPM
        {
            get { return _fireFlowGPM; }
            set { _fireFlowGPM = value; RaisePropertyChanged(() => FireFlowGPM); }
        }
        public short IsIncludeTotal
        {
            get { return _isIncludeTotal; }
            set { _isIncludeTotal = value; RaisePropertyChanged(() => IsIncludeTotal); }
        }
        public int ExpA
        {
            get { return _ExpA; }
            set { _ExpA = value; RaisePropertyChanged(() => ExpA); }
        }
        public int ExpB
        {
            get { return _ExpB; }
            set { _ExpB = value; RaisePropertyChanged(() => ExpB); }
        }
        public int ExpC
        {
            get { return _ExpC; }
            set { _ExpC = value; RaisePropertyChanged(() => ExpC); }
        }
        public int ExpD
        {
            get { return _ExpD; }
            set { _ExpD = value; RaisePropertyChanged(() => ExpD); }
        }
        public bool IsExpA
        {
            get { return _isExpA; }
            set { _isExpA = value; RaisePropertyChanged(() => IsExpA); }
        }
        public bool IsExpB
        {
            get { return _isExpB; }
            set { _isExpB = value; RaisePropertyChanged(() => IsExpB); }
        }
        public bool IsExpC
        {
            get { return _isExpC; }
            set { _isExpC = value; RaisePropertyChanged(() => IsExpC); }
        }
        public bool IsExpD
        {
            get { return _isExpD; }
            set { _isExpD = value; RaisePropertyChanged(() => IsExpD); }
        }

        /// <summary>
        /// Each read builds a new MvxCommand with no CanExecute, so the command can always run.
        /// </summary>
        public IMvxCommand cmdFloorsList
        {
            get
            {
                return new MvxCommand(new Action(GetFloorsList));
            }
        }

        public IMvxCommand cmdFloorCodedList
        {
            get
            {
                return new MvxCommand(new Action(GetFloorsCodedList));
            }
        }
       

        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return new MvxCommand(new Action(DoXmit));
            }
        }

        public IMvxCommand cmdEditFloors
        {
            get
            {
                return new MvxCommand(new Action(DoEditFloors));
            }
        }

        public IMvxCommand cmdUpdateExposure
        {
            get
            {
                return new MvxCommand(new Action(UpdateExposure));
            }
        }

        public IMvxCommand cmdCalculateSqFeet
        {
            get
            {
                return new MvxCommand(new Action(CalculateSqFeet));
            }
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(new Action(Back));
            }
        }
        

        /// <summary>
        /// Any navigation exception is swallowed, and the form fields are left as they are.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The load-started event comes before the save, and FnFloor answers it with
        /// NotifyFloorLoadFinished on each path through its try block.
        /// </summary>
        public void DoXmit()
        {
            try
            {
                // FloorCode is the only field checked here. Blank numeric fields count as 0 in
                // CreateNewInsFloor.
                if (!string.IsNullOrEmpty(FloorCode))
                {
                    NotifyFloorLoadStart();
                    BeginAsync(new Action(this.FnFloor));
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                // This catch sees only exceptions thrown here in DoXmit; failures inside FnFloor
                // are reported there and don't clear the edit mode.
                NotifyErrorToUI(ex.Message);

                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }


        /// <summary>
        /// This runs through BeginAsync. Insert or update errors are reported; the edit flag and
        /// the form are then kept so the entry can be fixed, and the list is still reloaded.
        /// </summary>
        private async void FnFloor()
        {
            // CreateNewInsFloor must run before the BL is created below, because its insert path
            // calls GetSquenceNbr, which sets the shared objInsFloorBL to null in its finally.
            InsFloor objInsFloor = CreateNewInsFloor();
            objInsFloorBL = new InsFloorBL();
            bool saved = false;

            try
            {
                if (objInsFloor == null)
                {
                    NotifyFloorLoadFinished();
                    return;
                }

                // This reads the same flag that CreateNewInsFloor used, so an object built from
                // objEditInsFloor always goes to DeviceUpdate.
                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        objInsFloorBL.DeviceUpdate(objInsFloor);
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
                        objInsFloorBL.DeviceInsert(objInsFloor);
                        saved = true;
                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }

                    
                }


                // The edit mode is cleared after a successful save, so the next save inserts
                // unless DoEditFloors is triggered again.
                if (saved)
                {
                    AppGlobal.IsEditSystem = false;
                    AppGlobal.EditSystemID = long.MinValue;
                }

                // The list is reloaded with the same registration and JurisID pair as
                // InsertFloors, but setExposures isn't called, so the exposure flags stay as set
                // on the form.
                objInsFloorList = objInsFloorBL.SelectRegInsFloorList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);

                if (saved)
                    Reset();
                // Raised on every normal exit, whether or not the save worked, so the view can
                // rebind objInsFloorList.
                NotifyFloorLoadFinished();

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                NotifyFloorLoadFinished();
            }
            finally
            {
                // This nulls the local floor and the shared BL field, so a later call has to
                // create its own BL.
                objInsFloor = null;
                objInsFloorBL = null;
            }
        }




        /// <summary>
        /// Turns the form text into an InsFloor. The edit path changes objEditInsFloor in place;
        /// the insert path builds a new row with registration, sequence, creator and timestamp. Any
        /// exception gives null.
        /// </summary>
        public InsFloor CreateNewInsFloor()
        {
            InsFloor objInsFloor = null;
            try
            {
                if (AppGlobal.IsEditSystem == true)
                {
                    objInsFloor = objEditInsFloor;

                    objInsFloor.FloorCode = FloorCode;
                    // Empty text is saved as 0, and DoEditFloors shows a stored 0 as empty text,
                    // so a blank field round-trips.
                    objInsFloor.Length = string.IsNullOrEmpty(Lenght) ? 0 : Convert.ToInt32(Lenght);
                    objInsFloor.Width = string.IsNullOrEmpty(Width) ? 0 : Convert.ToInt32(Width);
                    objInsFloor.Height = string.IsNullOrEmpty(Height) ? 0 : Convert.ToInt32(Height);
                    objInsFloor.SqFeet = string.IsNullOrEmpty(SqFeet) ? 0 : Convert.ToInt32(SqFeet);
                    objInsFloor.IsIncludeTotal = IsIncludeTotal;

                    // For Length 30 and Width 40: 30 × 40 = 1200, divided by 3 gives 400, and
                    // times 0.5 gives FireFlowGPM 200.
                    objInsFloor.FireFlowGPM = Convert.ToInt32((objInsFloor.Length * objInsFloor.Width / 3) * 0.5);

                    // FireFlowGPM must already be set, because CalculateExposure adds it into
                    // TotalGPM; the method also sets the ExpA–ExpD properties copied below.
                    CalculateExposure(objInsFloor);

                    objInsFloor.ExpA = ExpA;
                    objInsFloor.ExpB = ExpB;
                    objInsFloor.ExpC = ExpC;
                    objInsFloor.ExpD = ExpD;

                    // With sides A and C checked on a 30 × 40 floor, the total is 200 + 100 + 100
                    // = 400.
                    objInsFloor.TotalGPM = Convert.ToInt32(objInsFloor.FireFlowGPM + ExpA + ExpB + ExpC + ExpD);
                    
                    // The edit path reuses the object picked in DoEditFloors. If no row was
                    // chosen, objEditInsFloor is null, and the resulting exception is reported
                    // below, so null is returned.
                    objInsFloor.cMode = 'C';
                    // A stored IsDeviceDB of 1 stays 1 and any other value becomes 2; the insert
                    // branch always sets 1.
                    objInsFloor.IsDeviceDB = objInsFloor.IsDeviceDB == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);


                }
                else
                {
                    objInsFloor = new InsFloor();

                    // A new row is keyed by the selected registration and its JurisID, the same
                    // pair used when the list is reloaded.
                    objInsFloor.RegID = AppGlobal.SelectedRegistration;
                    objInsFloor.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 when the lookup fails, so the row then gets
                    // SortSeqNo 0; a number above 32767 makes Convert.ToInt16 throw
                    // OverflowException, and null is returned.
                    objInsFloor.SortSeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsFloor.FloorCode = FloorCode;
                    objInsFloor.Length = string.IsNullOrEmpty(Lenght) ? 0 : Convert.ToInt32(Lenght);
                    objInsFloor.Width = string.IsNullOrEmpty(Width) ? 0 : Convert.ToInt32(Width);
                    objInsFloor.Height = string.IsNullOrEmpty(Height) ? 0 : Convert.ToInt32(Height);
                    objInsFloor.SqFeet = string.IsNullOrEmpty(SqFeet) ? 0 : Convert.ToInt32(SqFeet);
                    objInsFloor.IsIncludeTotal = IsIncludeTotal;

                    objInsFloor.FireFlowGPM = Convert.ToInt32((objInsFloor.Length * objInsFloor.Width / 3) * 0.5);

                    CalculateExposure(objInsFloor);
                    objInsFloor.ExpA = ExpA;
                    objInsFloor.ExpB = ExpB;
                    objInsFloor.ExpC = ExpC;
                    objInsFloor.ExpD = ExpD;

                    objInsFloor.TotalGPM = Convert.ToInt32(objInsFloor.FireFlowGPM + ExpA + ExpB + ExpC + ExpD);


                    // DateTime.Now records local time; if AppGlobal.objCurLogOn is null, the
                    // exception is caught below and null is returned.
                    objInsFloor.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsFloor.CreatedDttm = DateTime.Now;
                    objInsFloor.IsDeviceDB = 1;

                }
            }
            catch (Exception ex)
            {
                objInsFloor = null;
                NotifyErrorToUI(ex.Message);
            }

            // The return value is null if conversion of the entered text fails (for example,
            // Height "1a" throws a FormatException in Convert.ToInt32). The exception is reported
            // above.
            return objInsFloor;
        }


        /// <summary>
        /// Applies the current four exposure flags to every loaded floor, recomputes each floor's
        /// exposures from its own Length, Width and FireFlowGPM, saves them with UpdateExp, and
        /// then reloads the list.
        /// </summary>
        public void UpdateExposure()
        {
            try
            {
                if (objInsFloorList != null && objInsFloorList.Count > 0)
                {
                    for (int i = 0; i < objInsFloorList.Count; i++)
                    {

                        try
                        {
                            // When the loop ends, this field and the ExpA–ExpD and TotalGPM
                            // properties hold the last floor's values.
                            objInsFloor = objInsFloorList[i];
                            CalculateExposure(objInsFloor);
                            objInsFloorBL = new InsFloorBL();
                            objInsFloor.ExpA = ExpA;
                            objInsFloor.ExpB = ExpB;
                            objInsFloor.ExpC = ExpC;
                            objInsFloor.ExpD = ExpD;
                            // This is the TotalGPM property that CalculateExposure has just set
                            // for this floor, so it matches the exposures copied above.
                            objInsFloor.TotalGPM = TotalGPM;
                            try
                            {
                                // A failed save for one floor is dropped without an error event,
                                // and the loop goes on with the next floor.
                                objInsFloorBL.UpdateExp(objInsFloor);
                            }
                            catch (Exception ex)
                            {
                            }
                            finally
                            {
                                objInsFloorBL = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            
                        }
                      
                    }
                }

                try
                {
                    // The reload reads the flags back from the first row through setExposures.
                    GetFloorsList();
                }
                catch (Exception ex)
                {
                    
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Each checked side adds a quarter of Length × Width / 3, and each unchecked side adds 0;
        /// a 30 × 40 floor gives 1200 / 3 × 0.25 = 100 per side. Results go through the properties,
        /// so the form updates and callers read them back. A null floor throws
        /// NullReferenceException.
        /// </summary>
        public void CalculateExposure(InsFloor objInsFloor)
        {
            if (IsExpA == true)
            {
                ExpA = Convert.ToInt32(((objInsFloor.Length * objInsFloor.Width / 3) * 0.25));
            }
            else
            {
                ExpA = 0;
            }

            if (IsExpB == true)
            {
                ExpB = Convert.ToInt32(((objInsFloor.Length * objInsFloor.Width / 3) * 0.25));
            }
            else
            {
                ExpB = 0;
            }

            if (IsExpC == true)
            {
                ExpC = Convert.ToInt32(((objInsFloor.Length * objInsFloor.Width / 3) * 0.25));
            }
            else
            {
                ExpC = 0;
            }

            if (IsExpD == true)
            {
                ExpD = Convert.ToInt32(((objInsFloor.Length * objInsFloor.Width / 3) * 0.25));
            }
            else
            {
                ExpD = 0;
            }

            // FireFlowGPM is read from the floor object, so it must be set before this call.
            TotalGPM = Convert.ToInt32(objInsFloor.FireFlowGPM + ExpA + ExpB + ExpC + ExpD);
        }

        /// <summary>
        /// Requires a loaded objInsFloorList and a valid CurrentFloorsIndex. A failed lookup throws
        /// before any property is changed and is reported through NotifyErrorToUI.
        /// AppGlobal.IsEditSystem isn't set here.
        /// </summary>
        public void DoEditFloors()
        {
            try
            {
                objEditInsFloor = objInsFloorList[CurrentFloorsIndex];
                FloorCode = objEditInsFloor.FloorCode;
                FloorDescr = objEditInsFloor.FloorDescr;
                // Setting Lenght and Width recomputes SqFeet from a half-loaded form, and the
                // SqFeet line below then replaces that result with the stored value. A stored
                // Length of 5 or more digits, such as 12345, is rejected by the setter, so the old
                // text stays.
                Lenght = objEditInsFloor.Length > 0 ? Convert.ToString(objEditInsFloor.Length) : "";
                Width = objEditInsFloor.Width > 0 ? Convert.ToString(objEditInsFloor.Width) : "";
                Height = objEditInsFloor.Height > 0 ? Convert.ToString(objEditInsFloor.Height) : "";
                SqFeet = objEditInsFloor.SqFeet > 0 ? Convert.ToString(objEditInsFloor.SqFeet) : "";
                // Negative stored exposures are shown as 0, so their side is left unchecked.
                ExpA = objEditInsFloor.ExpA > 0 ? objEditInsFloor.ExpA : 0;
                ExpB = objEditInsFloor.ExpB > 0 ? objEditInsFloor.ExpB : 0;
                ExpC = objEditInsFloor.ExpC > 0 ? objEditInsFloor.ExpC : 0;
                ExpD = objEditInsFloor.ExpD > 0 ? objEditInsFloor.ExpD : 0;
                IsExpA = ExpA > 0 ? true : false;
                IsExpB = ExpB > 0 ? true : false;
                IsExpC = ExpC > 0 ? true : false;
                IsExpD = ExpD > 0 ? true : false;
                IsIncludeTotal = objEditInsFloor.IsIncludeTotal > 0 ? Convert.ToInt16(1) : Convert.ToInt16(0);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// "12" and "10" give "120", and an empty field counts as 0. Text that isn't an integer
        /// makes Convert.ToInt32 throw FormatException out of the calling setter.
        /// </summary>
        public void CalculateSqFeet()
        {
            SqFeet = (((string.IsNullOrEmpty(Lenght) ? 0 : Convert.ToInt32(Lenght)) *
                    (string.IsNullOrEmpty(Width) ? 0 : Convert.ToInt32(Width)))).ToString();
                }

        /// <summary>
        /// Takes JurisID from the logged-on user, while list loading uses the registration's
        /// JurisID. It returns 0 after reporting a failure and leaves the shared objInsFloorBL
        /// null.
        /// </summary>
        public int GetSquenceNbr()
        {
            int retValue = 0;
            objInsFloorBL = new InsFloorBL();
            try
            {
                retValue = objInsFloorBL.GetSeqNo(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsFloorBL = null;
            }
            return retValue;
        }

        public void GetFloorsCodedList()
        {
            BeginAsync(new Action(this.FnFloors1));
        }

        private async void FnFloors1()
        {
            CodedVM objCVM = new CodedVM();
            try
            {
                objFloorsCodedList = new CodedList();
                // Handlers of evtFloorsCodedListReceived read objFloorsCodedList, which is
                // assigned before they are raised.
                objFloorsCodedList = objCVM.GetCodeList("5712", AppGlobal.SelectedRegistrationData.JurisID);
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objCVM = null;
            }
        }



        /// <summary>
        /// If BeginAsync throws, the exception is swallowed after the load-started event has
        /// already been raised, so no finished event follows.
        /// </summary>
        public void GetFloorsList()
        {
            try
            {
                NotifyFloorLoadStart();

                BeginAsync(new Action(this.InsertFloors));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Loads the registration's floors, takes the exposure flags from the first row, and raises
        /// the finished event. On failure only the error event fires, and no finished event.
        /// </summary>
        private async void InsertFloors()
        {
            objInsFloorBL = new InsFloorBL();
            try
            {
                objInsFloorList = objInsFloorBL.SelectRegInsFloorList((AppGlobal.SelectedRegistration), AppGlobal.SelectedRegistrationData.JurisID);
                setExposures();
                NotifyFloorLoadFinished();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsFloorBL = null;
            }
        }

        /// <summary>
        /// The flags come from the first floor only, and an empty or null list leaves them
        /// unchanged.
        /// </summary>
        public void setExposures()
        {
            try
            {
                if (objInsFloorList != null && objInsFloorList.Count > 0)
                {
                    IsExpA = objInsFloorList[0].ExpA > 0 ? true : false;
                    IsExpB = objInsFloorList[0].ExpB > 0 ? true : false;
                    IsExpC = objInsFloorList[0].ExpC > 0 ? true : false;
                    IsExpD = objInsFloorList[0].ExpD > 0 ? true : false;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only text and IsIncludeTotal are cleared; the exposure flags, ExpA–ExpD and TotalGPM
        /// stay for the next floor. Clearing Lenght and then Width sets SqFeet to "0", and the
        /// SqFeet line then sets it to empty.
        /// </summary>
        public void Reset()
        {
            FloorCode = "";
            FloorDescr = "";
            Lenght = "";
            Width = "";
            Height = "";
            SqFeet = "";
            IsIncludeTotal = 0;
        }

        #endregion

        #region "Notifications"

        /// <summary>
        /// Raised on the calling thread, with no switch to the main thread.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                if (evtFloorsCodedListReceived != null)
                {
                    evtFloorsCodedListReceived();
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// ErrorMsg is set before the event, so handlers read the new message. The event is raised
        /// on the calling thread, unlike the load events. Handler exceptions are swallowed rather
        /// than reported again, so this method doesn't call itself.
        /// </summary>
        public void NotifyErrorToUI(string Msg)
        {
            ErrorMsg = Msg;
            Debug(Msg);

            try
            {
                if (evtFloorError != null)
                {
                    evtFloorError();
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void NotifyFloorLoadStart()
        {
            try
            {
                // Clears any message left from a previous run before the new load starts.
                ErrorMsg = "";
                
                // InvokeOnMainThread runs the handlers on the main thread even when the call comes
                // from an async worker.
                this.InvokeOnMainThread(() =>
                {
                    if (evtLoadFloorStarted != null)
                    {
                        evtLoadFloorStarted();
                    }
                });
                
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyFloorLoadFinished()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtLoadFloorFinished != null)
                    {
                        evtLoadFloorFinished();
                    }
                });
                
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddFloorStart()
        {
            try
            {
                // ErrorMsg also serves as the status text that handlers of these events read.
                ErrorMsg = "Adding Floors Inprogress...";
                if (evtAddFloorStarted != null)
                {
                    evtAddFloorStarted();
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void NotifyAddFloorFinish()
        {
            try
            {
                ErrorMsg = "New Floors added sucessfully.";

                if (evtAddFloorFinished != null)
                {
                    evtAddFloorFinished();
                }

                // Navigation happens only after the finished handlers have run.
                _navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Logs under the "AddFloors" tag; a logging failure is logged as an error instead of being
        /// thrown to callers such as NotifyErrorToUI.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("AddFloors", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

    }

    #endregion
}
