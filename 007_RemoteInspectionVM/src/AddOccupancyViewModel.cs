/*
 * Backs an occupancy entry screen: the UI binds to string properties for a space code, a room
 * description and up to three occupant type and count pairs, and runs commands to load, edit,
 * save, clear and look up code lists. Loading and saving first raise the load-start event and then
 * hand work to BeginAsync. That work fills objAddInsOccupancyList from InsOccupancyBL, recomputes
 * TotalOccupants and raises the load-finished event on the main thread. Saving checks required
 * fields, a unique space and distinct occupant types, then inserts or updates depending on
 * AppGlobal.IsEditSystem. Errors reach the UI as text in ErrorMsg plus evtOccupancyError.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using MvvmCross.Navigation;
using MvvmCross.Commands;
namespace RemoteInspection.VM
{
    /// <summary>
    /// State shared between calls lives in public fields: the loaded list, the selected row index
    /// and the edit target, which DoEditOccupancy, the duplicate checks and the save path all read.
    /// AppGlobal supplies the registration, the jurisdiction, the logged-on user and the edit flag
    /// and ID.
    /// </summary>
    public class AddOccupancyViewModel : BaseViewModel
    {
        #region Private encapsulation

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used only by Back.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// These are parameterless notifications, so handlers read ErrorMsg,
        /// objAddInsOccupancyList, TotalOccupants or objCodedList for the data. The load, add and
        /// code-list events go through InvokeOnMainThread, while evtOccupancyError is raised on
        /// whichever thread calls NotifyErrorToUI.
        /// </summary>
        public event BelriniaNotification evtLoadOccupancyStarted;
        public event BelriniaNotification evtLoadOccupancyFinished;
        public event BelriniaNotification evtAddOccupancyStarted;
        public event BelriniaNotification evtAddOccupancyFinished;
        public event BelriniaNotification evtOccupancyError;
        public event BelriniaNotification evtCodedListReceived;
        #endregion

        #region Public Encapsulation

        /// <summary>
        /// Holds error texts and also progress texts such as the loading message, so its value when
        /// an event fires depends on which notifier ran last.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Index into objAddInsOccupancyList of the row being edited, set from outside this class.
        /// int.MinValue means none; no loop index can equal it, so the space check then compares
        /// against every row. DoEditOccupancy cannot use that default.
        /// </summary>
        public int CurrentOccupancyIndex = int.MinValue;
        public InsOccupancyBL objInsOccupancyBL;
        public InsOccupancyList objAddInsOccupancyList;
        public InsOccupancy objInsOccupancy;
        public InsOccupancy objEditInsOccupancy;

        /// <summary>
        /// Filled by CodedOcc using CodeValue, so CodeValue has to be set before cmdCodedList runs.
        /// </summary>
        public CodedList objCodedList = null;
        public string CodeValue = string.Empty;

        /// <summary>
        /// Counts are kept as the text the user typed. They are parsed with Convert.ToInt32 only in
        /// Validate and CreateNewInsOccupancy, so non-numeric text is rejected at save time, not at
        /// input.
        /// </summary>
        private string _InstanceDBName, _room, _maxnoNoOccupants, _OccupanySpaceNameCode, _OccupanySpaceNameDesc, _OccupanyDesc, _OccupantsType1Code, _OccupantsType1Desc, _Occupants1, _OccupantsType2Code, _OccupantsType2Desc, _Occupants2, _OccupantsType3Code, _OccupantsType3Desc, _Occupants3;

        /// <summary>
        /// Sum of all three counts over every loaded row, recomputed after each load or save.
        /// </summary>
        private int _TotalOccupants;
        /// <summary>
        /// 2 - From Webservice
        /// 1 - From Device
        /// </summary>
        private short _IsDeviceDB;

        #endregion

        #region VM Lifecycle

        public AddOccupancyViewModel()
        {
            // The navigation service is resolved here and the instance name copied from AppGlobal;
            // assigning through the property raises PropertyChanged.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();


            InstanceDBName = AppGlobal.InstanceDBName;
        }

        #endregion

        #region Events UIto VM

        public void RemoveWSEvents()
        {
            try
            {
                // Nulling the events detaches every UI handler, so later notifications raise
                // nothing until handlers are attached again. Loaded data, the edit target and the
                // index are dropped too, but AppGlobal edit state is left as it is.
                evtLoadOccupancyStarted = null;
                evtLoadOccupancyFinished = null;

                evtAddOccupancyStarted = null;
                evtAddOccupancyFinished = null;

                evtOccupancyError = null;
                evtCodedListReceived = null;
                ErrorMsg = null;
                CurrentOccupancyIndex = int.MinValue;

                objInsOccupancyBL = null;
                objAddInsOccupancyList = null;
                objInsOccupancy = null;
                objEditInsOccupancy = null;
                objCodedList = null;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Properties UI to VM

        /// <summary>
        /// To display the instant DBname and webname based on DBprefix
        /// </summary>
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        /// <summary>
        /// Poperty Room
        /// </summary>
        public string Room
        {
            get { return _room; }
            set
            {
                _room = value;
                RaisePropertyChanged(() => Room);
            }
        }

        /// <summary>
        /// Poperty MaxNoOccupants
        /// </summary>
        public string MaxNoOccupants
        {
            get { return _maxnoNoOccupants; }
            set
            {
                _maxnoNoOccupants = value;
                RaisePropertyChanged(() => MaxNoOccupants);
            }
        }

        /// <summary>
        /// Occupany space code
        /// </summary>
        public string OccupanySpaceNameCode
        {
            get { return _OccupanySpaceNameCode; }
            set
            {
                // Unlike the other setters this raises no PropertyChanged, so assignments from
                // LoadOccupancy or Reset do not notify bound views. OccupanySpaceNameDesc, which
                // does notify, is set alongside it in both.
                _OccupanySpaceNameCode = value;
            }
        }

        /// <summary>
        /// Occupany space desc.
        /// </summary>
        public string OccupanySpaceNameDesc
        {
            get { return _OccupanySpaceNameDesc; }
            set
            {
                _OccupanySpaceNameDesc = value;
                RaisePropertyChanged(() => OccupanySpaceNameDesc);
            }
        }

        /// <summary>
        /// Occupanty Desc.
        /// </summary>
        public string OccupanyDesc
        {
            get { return _OccupanyDesc; }
            set
            {
                // Null or text over 255 characters is dropped and the old value kept, yet
                // PropertyChanged is still raised, so a bound view re-reads and shows the kept
                // value. Example: a 300-character entry leaves the previous description; a
                // 255-character one is accepted.
                if (value != null && value.Length <= 255)
                {
                    _OccupanyDesc = value;
                }
                RaisePropertyChanged(() => OccupanyDesc);
            }
        }

        /// <summary>
        /// Occupants type 1 code
        /// </summary>
        public string OccupantsType1Code
        {
            get { return _OccupantsType1Code; }
            set
            {
                _OccupantsType1Code = value;
                RaisePropertyChanged(() => OccupantsType1Code);
            }
        }

        /// <summary>
        /// Occupants type 1 desc.
        /// </summary>
        public string OccupantsType1Desc
        {
            get { return _OccupantsType1Desc; }
            set
            {
                _OccupantsType1Desc = value;
                RaisePropertyChanged(() => OccupantsType1Desc);

            }
        }

        /// <summary>
        /// Occupants1 num
        /// </summary>
        public string Occupants1
        {
            get { return _Occupants1; }
            set
            {
                _Occupants1 = value;
                RaisePropertyChanged(() => Occupants1);
            }
        }

        /// <summary>
        /// Occupants 2 type code
        /// </summary>
        public string OccupantsType2Code
        {
            get { return _OccupantsType2Code; }
            set
            {
                _OccupantsType2Code = value;
                RaisePropertyChanged(() => OccupantsType2Code);
            }
        }

        /// <summary>
        /// Occupants 2 type desc.
        /// </summary>
        public string OccupantsType2Desc
        {
            get { return _OccupantsType2Desc; }
            set
            {
                _OccupantsType2Desc = value;
                RaisePropertyChanged(() => OccupantsType2Desc);
            }
        }

        /// <summary>
        /// Occupants2 num
        /// </summary>
        public string Occupants2
        {
            get { return _Occupants2; }
            set
            {
                _Occupants2 = value;
                RaisePropertyChanged(() => Occupants2);
            }
        }

        /// <summary>
        /// Occupants type 3 code
        /// </summary>
        public string OccupantsType3Code
        {
            get { return _OccupantsType3Code; }
            set
            {
                _OccupantsType3Code = value;
                RaisePropertyChanged(() => OccupantsType3Code);
            }
        }

        /// <summary>
        ///Occupants type 3 desc.
        /// </summary>
        public string OccupantsType3Desc
        {
            get { return _OccupantsType3Desc; }
            set
            {
                _OccupantsType3Desc = value;
                RaisePropertyChanged(() => OccupantsType3Desc);
            }
        }

        /// <summary>
        /// Occupants3 num
        /// </summary>
        public string Occupants3
        {
            get { return _Occupants3; }
            set
            {
                _Occupants3 = value;
                RaisePropertyChanged(() => Occupants3);
            }
        }

        /// <summary>
        /// Total Occupanct.
        /// </summary>
        public int TotalOccupants
        {
            get { return _TotalOccupants; }
            set
            {
                _TotalOccupants = value;
                RaisePropertyChanged(() => TotalOccupants);
            }
        }
        /// <summary>
        /// Plain wrapper with no change notification. CreateNewInsOccupancy sets the model's own
        /// IsDeviceDB and does not read this property.
        /// </summary>
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set
            {
                _IsDeviceDB = value;
            }
        }
        #endregion

        #region Command UI to VM

        public IMvxCommand cmdBack
        {
            get
            {
                // Each read of a command property returns a new MvxCommand wrapping the method.
                return new MvxCommand(Back);
            }
        }

        private void Back()
        {
            try
            {
                // Tab index 2 is stored globally before navigating. A navigation failure is
                // swallowed and no error is shown.
                AppGlobal.DefaultTab = 2;
                this._navigationService.Navigate<MorePropertyDtlsViewModel>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// To save occupancy
        /// </summary>
        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return new MvxCommand(DoXmit);
            }
        }

        /// <summary>
        /// Reset property
        /// </summary>
        public IMvxCommand cmdClearOccupancy
        {
            get
            {
                return new MvxCommand(Reset);
            }
        }

        /// <summary>
        /// To edit occupancy from the list view
        /// </summary>
        public IMvxCommand cmdEditOccupancy
        {
            get
            {
                return new MvxCommand(DoEditOccupancy);
            }
        }

        /// <summary>
        /// To get code list by code value
        /// </summary>
        public IMvxCommand cmdCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }

        #endregion

        #region Methods VM to UI

        /// <summary>
        /// To save occupancy in device DB
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                // Checks run in order: required fields, then the space against the list as last
                // loaded, then distinct types. Only when all pass is the start event raised and
                // AlterOcc handed to BeginAsync, so DoXmit can return before the save finishes.
                if (Validate())
                {
                    if (IsOccupancSpaceNotExist(OccupanySpaceNameCode) && IsOccupantTypeNotDuplicated())
                    {
                        /// Start UI event handler
                        NotifyOccupancyLoadStart();

                        BeginAsync(() =>
                        {
                            AlterOcc();
                        });
                    }
                    else
                    {
                        // A reused space and repeated occupant types both give this one message.
                        NotifyErrorToUI("Duplication of data found!");
                    }
                }
                else
                {
                    NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                // Clearing the flag and ID here means a later save takes the insert path in
                // CreateNewInsOccupancy.
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }
        }

        /// <summary>
        /// To save and reload occupancy
        /// </summary>
        async void AlterOcc()
        {
            /// Create new instance of model
            InsOccupancy objInsOccupancy = CreateNewInsOccupancy();
            // The BL object is created after CreateNewInsOccupancy because GetSquenceNbr, called
            // on the insert path, replaces objInsOccupancyBL and nulls it in its finally block.
            // Created earlier, it would be null by this point.
            objInsOccupancyBL = new InsOccupancyBL();
            bool saved = false;

            /// Save occupacy based on new or if edit occupancy
            if (AppGlobal.IsEditSystem)
            {
                try
                {
                    // The update path is chosen by AppGlobal.IsEditSystem, not by whether
                    // objEditInsOccupancy is set. On failure the error is reported and saved stays
                    // false.
                    objInsOccupancyBL.DeviceUpdate(objInsOccupancy);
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
                    objInsOccupancyBL.DeviceInsert(objInsOccupancy);
                    saved = true;
                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }

            // This clears the local variable, which hides the field of the same name; the field
            // objInsOccupancy is not changed.
            objInsOccupancy = null;

            /// Reset Edit state only after a successful save; a failed one stays to be fixed.
            if (saved)
            {
                AppGlobal.IsEditSystem = false;
                AppGlobal.EditSystemID = long.MinValue;
            }

            /// Reload Occupancy to update views.
            try
            {
                // The reload runs whether or not the save succeeded. If it throws,
                // objAddInsOccupancyList keeps its previous rows and the total is computed from
                // them.
                objAddInsOccupancyList = objInsOccupancyBL.SelectAllOccupancyByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

            if (objAddInsOccupancyList != null && objAddInsOccupancyList.Count > 0)
            {
                /// Get the occupants summation
                TotalOccupants = GetOccupantsCount();
            }
            else
            {
                TotalOccupants = 0;
            }

            /// Reset all views.
            if (saved)
                Reset();

            // Raised after both successful and failed saves, matching the start event that DoXmit
            // raised before queuing this work.
            NotifyOccupancyLoadFinished();
        }

        /// <summary>
        /// To validate all required fields
        /// </summary>
        /// <returns>boolean</returns>
        public bool Validate()
        {
            bool bValid = false;
            try
            {
                // Type 1 is mandatory: a space code, a type code and a count above zero. Types 2
                // and 3 are optional, but once a code is given its count must be above zero. A
                // count typed without a code is not checked. Example: Type2Code "B" with
                // Occupants2 "0" fails.
                if (!string.IsNullOrEmpty(OccupanySpaceNameCode) && (!string.IsNullOrEmpty(OccupantsType1Code) && !string.IsNullOrEmpty(Occupants1) && Convert.ToInt32(Occupants1) > 0))
                {
                    bValid = true;
                }
                else
                {
                    return bValid;
                }

                if (bValid)
                {
                    if (string.IsNullOrEmpty(OccupantsType2Code) || (!string.IsNullOrEmpty(OccupantsType2Code) && !string.IsNullOrEmpty(Occupants2) && Convert.ToInt32(Occupants2) > 0))
                    {
                        bValid = true;
                    }
                    else
                    {
                        bValid = false;
                    }
                }
                else
                {
                    return bValid;
                }


                if (bValid)
                {
                    if (string.IsNullOrEmpty(OccupantsType3Code) || (!string.IsNullOrEmpty(OccupantsType3Code) && !string.IsNullOrEmpty(Occupants3) && Convert.ToInt32(Occupants3) > 0))
                    {
                        bValid = true;
                    }
                    else
                    {
                        bValid = false;
                    }
                }
                else
                {
                    return bValid;
                }
            }
            catch (Exception)
            {
                // Count text that Convert.ToInt32 cannot parse, such as "abc" (FormatException) or
                // a value beyond the int range (OverflowException), ends here as a failed
                // validation and does not throw to DoXmit.
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// To check for duplicate occupancy types
        /// </summary>
        /// <returns></returns>
        public bool IsOccupantTypeNotDuplicated()
        {
            bool valid = false;
            try
            {
                // Type 1 must be present and differ from types 2 and 3; each later type, when
                // present, must differ from the other two. Empty slots are skipped, so two blank
                // slots never count as a duplicate. Examples: A, B, empty passes; A, B, B fails at
                // the type 2 step. The == comparison is ordinal and case-sensitive.
                if (!string.IsNullOrEmpty(OccupantsType1Code) && OccupantsType1Code != OccupantsType2Code && OccupantsType1Code != OccupantsType3Code)
                    valid = true;

                if (valid)
                {
                    if (string.IsNullOrEmpty(OccupantsType2Code) || (!string.IsNullOrEmpty(OccupantsType2Code) && OccupantsType1Code != OccupantsType2Code && OccupantsType2Code != OccupantsType3Code))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                else
                {
                    return valid;
                }


                if (valid)
                {
                    if (string.IsNullOrEmpty(OccupantsType3Code) || (!string.IsNullOrEmpty(OccupantsType3Code) && OccupantsType2Code != OccupantsType3Code && OccupantsType1Code != OccupantsType3Code))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                else
                {
                    return valid;
                }
            }
            catch (Exception)
            {

            }
            return valid;
        }

        /// <summary>
        /// To check occupancy description.
        /// </summary>
        /// <param name="OccupancySpace"></param>
        /// <returns></returns>
        public bool IsOccupancSpaceNotExist(string OccupancySpace)
        {
            // Returns false when any loaded row other than the one at CurrentOccupancyIndex has
            // the same space code, so an edited row does not clash with itself. A null or empty
            // list passes. Example: editing row 2 with its space unchanged passes, but a match on
            // row 0 fails.
            if (objAddInsOccupancyList != null)
            {
                if (objAddInsOccupancyList.Count > 0)
                {
                    for (int i = 0; i < objAddInsOccupancyList.Count; i++)
                    {
                        if (OccupancySpace == objAddInsOccupancyList[i].OccupancySpace && i != CurrentOccupancyIndex)
                            return false;
                    }
                    return true;
                }
                else
                    return true;
            }
            return true;
        }

        /// <summary>
        /// To create new Occupancy model
        /// </summary>
        /// <returns></returns>
        public InsOccupancy CreateNewInsOccupancy()
        {
            InsOccupancy objInsOccupancy = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    // The edit path overwrites fields on objEditInsOccupancy itself, which
                    // DoEditOccupancy sets. If it is null, the next line throws, the catch
                    // swallows it, and null is returned to AlterOcc.
                    objInsOccupancy = objEditInsOccupancy;
                    objInsOccupancy.OccupancySpace = this.OccupanySpaceNameCode;
                    objInsOccupancy.Room = OccupanyDesc;
                    objInsOccupancy.OccupancyType = OccupantsType1Code;
                    // Empty count text becomes 0. Text that Convert.ToInt32 cannot parse throws
                    // into the catch below, which returns the object holding only the fields
                    // assigned before the failure.
                    objInsOccupancy.Occupants = !string.IsNullOrEmpty(Occupants1) ? Convert.ToInt32(Occupants1) : 0;
                    objInsOccupancy.OccupancyType2 = OccupantsType2Code;
                    objInsOccupancy.Occupants2 = !string.IsNullOrEmpty(Occupants2) ? Convert.ToInt32(Occupants2) : 0;
                    objInsOccupancy.OccupancyType3 = OccupantsType3Code;
                    objInsOccupancy.Occupants3 = !string.IsNullOrEmpty(Occupants3) ? Convert.ToInt32(Occupants3) : 0;

                    objInsOccupancy.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsOccupancy.ModifiedDttm = System.DateTime.Now;

                    objInsOccupancy.cMode = 'C';
                    // IsDeviceDB keeps 1 when the row already had 1 and becomes 2 for any other
                    // value. Example: a row loaded with 0 or 2 is saved with 2, while new rows
                    // always get 1. cMode is 'C' here and 'A' for new rows.
                    objInsOccupancy.IsDeviceDB= objInsOccupancy.IsDeviceDB != (short)1 ? Convert.ToInt16(2) : Convert.ToInt16(1);
                }
                else
                {
                    objInsOccupancy = new InsOccupancy();
                    objInsOccupancy.RegID = AppGlobal.SelectedRegistration;
                    objInsOccupancy.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // GetSquenceNbr returns 0 on error. Convert.ToInt16 throws OverflowException
                    // above 32767; the catch then returns this object with only RegID and JurisID
                    // filled.
                    objInsOccupancy.SeqNo = Convert.ToInt16(GetSquenceNbr());
                    objInsOccupancy.Room = OccupanyDesc;
                    objInsOccupancy.OccupancySpace = this.OccupanySpaceNameCode;
                    objInsOccupancy.OccupancyType = this.OccupantsType1Code;
                    objInsOccupancy.Occupants = !string.IsNullOrEmpty(Occupants1) ? Convert.ToInt32(Occupants1) : 0;
                    objInsOccupancy.OccupancyType2 = OccupantsType2Code;
                    objInsOccupancy.Occupants2 = !string.IsNullOrEmpty(Occupants2) ? Convert.ToInt32(Occupants2) : 0;
                    objInsOccupancy.OccupancyType3 = OccupantsType3Code;
                    objInsOccupancy.Occupants3 = !string.IsNullOrEmpty(Occupants3) ? Convert.ToInt32(Occupants3) : 0;

                    // Created fields are set only on this path and Modified fields only on the
                    // edit path, each stamped with the logged-on user's PFID and local
                    // DateTime.Now.
                    objInsOccupancy.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objInsOccupancy.CreatedDttm = System.DateTime.Now;
                    objInsOccupancy.cMode = 'A';
                    objInsOccupancy.IsDeviceDB = 1;
                }
            }
            catch (Exception)
            {

            }
            return objInsOccupancy;
        }

        /// <summary>
        /// Get occupany sequence number
        /// </summary>
        /// <returns></returns>
        public int GetSquenceNbr()
        {
            int count = 0;
            try
            {
                // Uses the shared objInsOccupancyBL field and nulls it afterwards, so a caller
                // that needs a BL has to create it after this returns, as AlterOcc does. Returns
                // whatever GetSquenceNo gives for the selected registration, or 0 after reporting
                // an error.
                objInsOccupancyBL = new InsOccupancyBL();

                count = objInsOccupancyBL.GetSquenceNo(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            finally
            {
                objInsOccupancyBL = null;
            }
            return count;
        }

        /// <summary>
        /// To prepare occupancy model for editing
        /// </summary>
        public void DoEditOccupancy()
        {
            try
            {
                // Reads the row at CurrentOccupancyIndex, so that index has to be set first; with
                // the int.MinValue default or no list loaded, the lookup throws and the error is
                // reported. AppGlobal.IsEditSystem is not set here, and the update path is taken
                // only when it is true.
                objEditInsOccupancy = objAddInsOccupancyList[CurrentOccupancyIndex];

                LoadOccupancy(objEditInsOccupancy);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// To load occupancy as per user click.
        /// </summary>
        /// <param name="objEditInsOccupancy"></param>
        private void LoadOccupancy(InsOccupancy objEditInsOccupancy)
        {
            try
            {
                // The parameter hides the field of the same name. Counts of 0 or less appear as
                // empty text, which CreateNewInsOccupancy turns back into 0. An exception stops
                // copying partway with no notice, leaving the earlier fields filled.
                OccupanySpaceNameDesc = objEditInsOccupancy.OccupancySpaceDesc;
                OccupanySpaceNameCode = objEditInsOccupancy.OccupancySpace;
                OccupanyDesc = objEditInsOccupancy.Room ?? string.Empty;
                OccupantsType1Code = objEditInsOccupancy.OccupancyType;
                OccupantsType1Desc = objEditInsOccupancy.OccupancyTypeDesc;
                Occupants1 = objEditInsOccupancy.Occupants > 0 ? objEditInsOccupancy.Occupants.ToString() : "";

                OccupantsType2Code = objEditInsOccupancy.OccupancyType2;
                OccupantsType2Desc = objEditInsOccupancy.OccupancyType2Desc;
                Occupants2 = objEditInsOccupancy.Occupants2 > 0 ? objEditInsOccupancy.Occupants2.ToString() : "";

                OccupantsType3Code = objEditInsOccupancy.OccupancyType3;
                OccupantsType3Desc = objEditInsOccupancy.OccupancyType3Desc;
                Occupants3 = objEditInsOccupancy.Occupants3 > 0 ? objEditInsOccupancy.Occupants3.ToString() : "";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// UI event to bind list view.
        /// </summary>
        public IMvxCommand cmdGetOccupancyList
        {
            get
            {
                return new MvxCommand(GetOccupancyList);
            }
        }

        /// <summary>
        /// Async method to populate occupancy list view.
        /// </summary>
        public async void GetOccupancyList()
        {
            try
            {
                /// Start UI event handler.
                NotifyOccupancyLoadStart();

                // Raises the start event, then hands FnOcc1 to BeginAsync and returns; results
                // arrive with evtLoadOccupancyFinished.
                BeginAsync(() =>
                {
                    FnOcc1();
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// To get occupancy list and total occupants
        /// </summary>
        async void FnOcc1()
        {
            objInsOccupancyBL = new InsOccupancyBL();

            // Unlike AlterOcc, this method has no try block. If the BL call throws, the rest of
            // it, including the finished event, does not run.
            objAddInsOccupancyList = objInsOccupancyBL.SelectAllOccupancyByList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);

            if (objAddInsOccupancyList != null && objAddInsOccupancyList.Count > 0)
            {
                /// Get the occupants summation
                TotalOccupants = GetOccupantsCount();
            }
            else
            {
                TotalOccupants = 0;
            }

            /// Notify UI with success.
            NotifyOccupancyLoadFinished();
        }

        /// <summary>
        /// To get the occupany count
        /// </summary>
        /// <returns></returns>
        public int GetOccupantsCount()
        {
            int totalOccupants = 0;
            try
            {
                // Adds all three counts of every row. Example: rows with counts 3, 2, 0 and 5, 0,
                // 0 give 10. On an exception, the sum gathered so far is returned after the error
                // is reported.
                for (int i = 0; i < objAddInsOccupancyList.Count; i++)
                {
                    totalOccupants = totalOccupants + objAddInsOccupancyList[i].Occupants + objAddInsOccupancyList[i].Occupants2 + objAddInsOccupancyList[i].Occupants3;
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            return totalOccupants;
        }

        /// <summary>
        /// To notify error to UI
        /// </summary>
        /// <param name="Msg"></param>
        public void NotifyErrorToUI(string Msg)
        {
            // ErrorMsg is written before the event so handlers can read it. The event is raised
            // directly on the calling thread, not through InvokeOnMainThread like the other
            // notifiers. Exceptions thrown by handlers are swallowed.
            ErrorMsg = Msg;
            try
            {
                if (evtOccupancyError != null)
                    evtOccupancyError();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Command to get code list by code value
        /// </summary>
        public async void GetCodedList()
        {
            // Hands CodedOcc to BeginAsync; no start event is raised for code lookups.
            BeginAsync(() =>
            {
                CodedOcc();
            });
        }
        async void CodedOcc()
        {
            CodedVM objCodedVM = new CodedVM();

            // The CodedList created here is replaced by the GetCodeList result. The lookup uses
            // CodeValue and the logged-on user's iJurisID, not the selected registration's JurisID
            // used for occupancy rows.
            objCodedList = new CodedList();

            objCodedList = objCodedVM.GetCodeList(CodeValue, AppGlobal.objCurLogOn.iJurisID);

            NotifyCodeListToUI();
        }
        private void NotifyCodeListToUI()
        {
            try
            {
                // Marshals evtCodedListReceived to the main thread. An exception while dispatching
                // is passed to NotifyErrorToUI.
                InvokeOnMainThread(() =>
                {
                    if (evtCodedListReceived != null)
                        evtCodedListReceived();

                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// method to notify UI about start of OccupancyLoad
        /// </summary>
        public void NotifyOccupancyLoadStart()
        {
            try
            {
                // A progress text goes into ErrorMsg before the start event. DoXmit also uses this
                // notifier, so the same loading text appears while saving.
                ErrorMsg = "Loading Occupanct list...";

                InvokeOnMainThread(() =>
                {
                    if (evtLoadOccupancyStarted != null)
                        evtLoadOccupancyStarted();

                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// method to notify ui about OccupancyLoadFinish.
        /// </summary>
        public void NotifyOccupancyLoadFinished()
        {
            try
            {
                // Unlike the start notifier, this leaves ErrorMsg unchanged, so afterwards it
                // still holds the loading text or the last error reported during the work.
                InvokeOnMainThread(() =>
                {
                    if (evtLoadOccupancyFinished != null)
                        evtLoadOccupancyFinished();

                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// method to notify UI about start of AddOccupanyc
        /// </summary>
        public void NotifyAddOccupancyStart()
        {
            try
            {
                // Same pattern as the load notifiers, but for the add events, with its own status
                // text in ErrorMsg.
                ErrorMsg = "saving Occupancy Inprogress...";

                InvokeOnMainThread(() =>
                {
                    if (evtAddOccupancyStarted != null)
                        evtAddOccupancyStarted();

                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// method to notify ui about AddOccupancyFinish .
        /// </summary>
        public void NotifyAddOccupancyFinish()
        {
            try
            {
                // Puts the success text in ErrorMsg, then raises evtAddOccupancyFinished on the
                // main thread.
                ErrorMsg = "Occupancy saved sucessfully.";

                InvokeOnMainThread(() =>
                {
                    if (evtAddOccupancyFinished != null)
                        evtAddOccupancyFinished();
                }, true);
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// To reset all property in occupancy view
        /// </summary>
        public void Reset()
        {
            // Clears the form, the edit target and CurrentOccupancyIndex, so the space check then
            // compares against every row.
            try
            {
                OccupanySpaceNameDesc = string.Empty;
                OccupanySpaceNameCode = string.Empty;
                OccupanyDesc = string.Empty;
                OccupantsType1Code = string.Empty;
                OccupantsType1Desc = string.Empty;
                Occupants1 = string.Empty;
                OccupantsType2Code = string.Empty;
                OccupantsType2Desc = string.Empty;
                Occupants2 = string.Empty;
                OccupantsType3Code = string.Empty;
                OccupantsType3Desc = string.Empty;
                Occupants3 = string.Empty;
                // TotalOccupants and the loaded list are left as they are, so the summary stays
                // after the form is cleared.
                objEditInsOccupancy = null;
                CurrentOccupancyIndex = int.MinValue;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion
    }
}
