/*
 * Backs a hydrant specification screen. It loads one hydrant record into bindable string
 * properties, keeps derived values current through chained property setters, and writes the fields
 * back as a Hydrant for insert or update. The derived values are the class from the rated flow,
 * the coefficient from the orifice type, and the calculated and available flow. Load, save, delete
 * and upload each raise a start event, hand their work to BeginAsync, and report every message,
 * success text included, through events raised on the main thread; the text is left in ErrorMsg,
 * UploadStatus or NavagationErrorMsg for the subscriber to read. Upload saves first, then checks
 * the client session and sends a packet built for AppGlobal.SelectedRegistration; the server
 * reply's RefID then replaces the local ID. AppGlobal holds the state shared across calls: the
 * selected registration, the add and edit flags, and the logon.
 */
using System;
using System.Collections.Generic;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;

namespace RemoteInspection.VM
{
    /// <summary>
    /// The constructor and most methods read AppGlobal.objCurLogOn, so creating or using this view
    /// model with no logon set would throw a NullReferenceException in the constructor.
    /// </summary>
    public class HydrantSpecificationViewModel : BaseViewModel
    {
        /// <summary>
        /// Static, so it is shared by every instance, and each construction overwrites it with the
        /// current logon's jurisdiction. The code-list loaders and CreateHydrantObject read
        /// AppGlobal.objCurLogOn.iJurisID directly instead of this field.
        /// </summary>
        public static int iJurisID;
        /// <summary>
        /// UploadNotificationStart sets this to the progress text just before evtUploadStart is
        /// raised, so a subscriber reads the text here.
        /// </summary>
        public string NavagationErrorMsg = "";
        /// <summary>
        /// HydrantInsErrorAlert raises this for failures and also for success notices such as a
        /// completed save or delete. The handler takes no arguments, so the text must be read from
        /// ErrorMsg.
        /// </summary>
        public event BelriniaNotification evtHydrantInsError;
        /// <summary>
        /// NotifyHydrantClassToUI raises this after each SetHydrantClassValue run that does not
        /// throw, so the view can reselect the class picker.
        /// </summary>
        public event BelriniaNotification evtLoadHydrantClasstoUI;
        public CodedList objHydrantClasslist;
        public event BelriniaNotification evtViolationCodedList;
        public CodedList objOrificeTypelist;
        public CodedList objColorList;
        public CodedList objAlternateWaterList;
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used for every
        /// navigation in this class.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Each code-list loader creates a fresh CodedVM and nulls this field in its finally block,
        /// so the field holds nothing between calls.
        /// </summary>
        private CodedVM objCodedVM;
        /// <summary>
        /// Holds the record loaded by FnHydrantCheck. CreateHydrantObject replaces it with a new
        /// object built only from the properties, so after a save it no longer carries loaded-only
        /// values such as the description fields.
        /// </summary>
        private Hydrant objHydrant;
        /// <summary>
        /// Recreated by every load and save; no state is kept in it between operations.
        /// </summary>
        private HydrantBL objHydrantBL;
        /// <summary>
        /// Receives the text passed to HydrantInsErrorAlert before evtHydrantInsError fires.
        /// Because the text travels in this shared field and not in the event, a later alert can
        /// replace it before the handler reads it.
        /// </summary>
        public string ErrorMsg;
        public bool IsAvailable = false;
        /// <summary>
        /// These flags are plain public fields, so assigning them raises no PropertyChanged.
        /// FnHydrantCheck fills them from 0/1 columns and CreateHydrantObject turns them back into
        /// 0/1 values.
        /// </summary>
        public bool IsMarker = false;
        public bool IsOutOfService = false;
        public bool IsDryHydrant = false;
        public bool IsPrivate = false;
        public bool IsRestricted = false;
        /// <summary>
        /// Set to a progress text in CallAddorEditHydrantUpload and to the final text in
        /// UploadNotificationEnd, just before evtUploadCompleted is raised.
        /// </summary>
        public string UploadStatus;
        /// <summary>
        /// Recreated by each packet operation (reset and build), so no packet state survives
        /// between calls.
        /// </summary>
        private InspectionPacketBL objInspectionPacketBL;
        private List<long> HydrantIDsToUpload;
        private int TotalHydrantToUploadCount;
        private int UploadedHydrantCount;
        /// <summary>
        /// Copies the inspector name, jurisdiction and instance database name from AppGlobal, and
        /// picks the save button caption from the edit flag as it stands at construction time.
        /// </summary>
        public HydrantSpecificationViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            Inspector = AppGlobal.PFName;
            iJurisID = AppGlobal.objCurLogOn.iJurisID;
            InstanceDBName = AppGlobal.InstanceDBName;
            // The caption is chosen only here. DoSaveHydrant sets AppGlobal.IsEditHydrant after a
            // first insert, but that does not change the caption on this instance.
            if (AppGlobal.IsEditHydrant == true)
            {
                BtnSaveText = "Update";
            }
            else
            {
                BtnSaveText = "Save";
            }
        }
        #region Fields

        private string _InstanceDBName;
        private string _Inspector;
        private string _WaterGridNbr;
        /// <summary>
        /// Starts at the construction time. The load and save paths use sDateInstalledDttm instead,
        /// so this value is not written to the record.
        /// </summary>
        private DateTime _DateInstalledDttm = System.DateTime.Now;
        private string _sDateInstalledDttm;
        private string _Model;
        private string _ModelDesc;
        private string _HydrandID;
        private string _Location;
        private string _CrossStreet;
        private string _Longitude;
        private string _Latitude;
        private string _DistanceFrmAddr;
        private string _RatedFlow;
        private string _HydrantClass;
        private string _HydrantClassDesc;
        private string _OrificeType;
        private string _OrificeTypeDesc;
        private string _Coefficient;
        private string _MainSize;
        private string _OutletSize;
        private string _OutletSize1;
        private string _OutletSize2;
        private string _ThreadSize;
        private DateTime _TestDttm;
        private string _sTestDttm;
        private string _StaticPressure;
        private string _ResidualPressure;
        private string _PitotPressure;
        private string _MeasureFlow;
        private string _CalculatedFlow;
        private string _AvailableFlow;
        private string _Comments;
        private string _CompanyID;
        private string _Company;
        private string _CompanyDesc;
        private DateTime _PermitFrmDttm;
        private DateTime _PermitToDttm;
        private string _sPermitFrmDttm;
        private string _sPermitToDttm;
        private string _Color;
        private string _ColorDesc;
        private DateTime _PaintDttm;
        private string _sPaintDttm;
        private string _AltWater;
        private string _AltWaterDesc;
        private string _ValveLocation;
        private string _Custom1;
        private string _Custom2;
        private string _Reason;
        private Int16 _DeviceDB;
        private string _BtnSaveText;

        private string _CustomLabel1;
        private string _CustomLabel2;
        private char _CustomLabel1FieldUsage;
        private char _CustomLabel2FieldUsage;
        private string _InspectZone;
        #endregion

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

        public string Inspector
        {
            get => _Inspector;
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        public string WaterGridNbr
        {
            get => _WaterGridNbr;
            set
            {
                _WaterGridNbr = value;
                RaisePropertyChanged(() => WaterGridNbr);
            }
        }

        /// <summary>
        /// CreateHydrantObject reads only the string form sDateInstalledDttm; this DateTime is not
        /// used when building the saved record.
        /// </summary>
        public DateTime DateInstalledDttm
        {
            get => _DateInstalledDttm;
            set
            {
                _DateInstalledDttm = value;
                RaisePropertyChanged(() => DateInstalledDttm);
            }
        }

        /// <summary>
        /// FnHydrantCheck fills this as "MM-dd-yy" text, and CreateHydrantObject parses it back
        /// with Convert.ToDateTime under the current culture. An empty value saves as
        /// DateTime.MinValue, and unparsable text makes the whole save return null.
        /// </summary>
        public string sDateInstalledDttm
        {
            get => _sDateInstalledDttm;
            set
            {
                _sDateInstalledDttm = value;
                RaisePropertyChanged(() => sDateInstalledDttm);
            }
        }

        public string Model
        {
            get => _Model;
            set
            {
                _Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        public string ModelDesc
        {
            get => _ModelDesc;
            set
            {
                _ModelDesc = value;
                RaisePropertyChanged(() => ModelDesc);
            }
        }

        public string HydrandID
        {
            get => _HydrandID;
            set
            {
                _HydrandID = value;
                RaisePropertyChanged(() => HydrandID);
            }
        }

        public string Location
        {
            get => _Location;
            set
            {
                _Location = value;
                RaisePropertyChanged(() => Location);
            }
        }

        public string CrossStreet
        {
            get => _CrossStreet;
            set
            {
                _CrossStreet = value;
                RaisePropertyChanged(() => CrossStreet);
            }
        }

        public string Longitude
        {
            get => _Longitude;
            set
            {
                _Longitude = value;
                RaisePropertyChanged(() => Longitude);
            }
        }

        public string Latitude
        {
            get => _Latitude;
            set
            {
                _Latitude = value;
                RaisePropertyChanged(() => Latitude);
            }
        }

        public string DistanceFrmAddr
        {
            get => _DistanceFrmAddr;
            set
            {
                _DistanceFrmAddr = value;
                RaisePropertyChanged(() => DistanceFrmAddr);
            }
        }

        /// <summary>
        /// Setting this reclassifies the hydrant right away, so any caller that wants to keep a
        /// stored class must assign HydrantClass and HydrantClassDesc after RatedFlow, as
        /// FnHydrantCheck does.
        /// </summary>
        public string RatedFlow
        {
            get => _RatedFlow;
            set
            {
                _RatedFlow = value;
                RaisePropertyChanged(() => RatedFlow);
                // Runs on every assignment, including the empty string, which clears both class
                // fields.
                SetHydrantClassValue();
            }
        }

        public string HydrantClass
        {
            get => _HydrantClass;
            set
            {
                _HydrantClass = value;
                RaisePropertyChanged(() => HydrantClass);
            }
        }

        public string HydrantClassDesc
        {
            get => _HydrantClassDesc;
            set
            {
                _HydrantClassDesc = value;
                RaisePropertyChanged(() => HydrantClassDesc);
            }
        }

        /// <summary>
        /// Assigning an orifice type always overwrites Coefficient, even for an unknown or empty
        /// type, which falls back to "0.90". That in turn recomputes CalculatedFlow and then
        /// AvailableFlow.
        /// </summary>
        public string OrificeType
        {
            get => _OrificeType;
            set
            {
                _OrificeType = value;
                RaisePropertyChanged(() => OrificeType);
                // Chain: SetHydramtCoeffient sets Coefficient, whose setter runs CalculatedFlw,
                // whose result setter runs AvailableFlw.
                SetHydramtCoeffient();
            }
        }

        public string OrificeTypeDesc
        {
            get => _OrificeTypeDesc;
            set
            {
                _OrificeTypeDesc = value;
                RaisePropertyChanged(() => OrificeTypeDesc);
            }
        }

        /// <summary>
        /// Coefficient is one of the three inputs of CalculatedFlw, so each change recomputes the
        /// calculated flow and, through it, the available flow.
        /// </summary>
        public string Coefficient
        {
            get => _Coefficient;
            set
            {
                _Coefficient = value;
                RaisePropertyChanged(() => Coefficient);
                CalculatedFlw();
            }
        }

        public string MainSize
        {
            get => _MainSize;
            set
            {
                _MainSize = value;
                RaisePropertyChanged(() => MainSize);
            }
        }

        /// <summary>
        /// OutletSize is the diameter term that CalculatedFlw squares. OutletSize1 and OutletSize2
        /// take no part in the calculation.
        /// </summary>
        public string OutletSize
        {
            get => _OutletSize;
            set
            {
                _OutletSize = value;
                RaisePropertyChanged(() => OutletSize);
                CalculatedFlw();
            }
        }

        public string OutletSize1
        {
            get => _OutletSize1;
            set
            {
                _OutletSize1 = value;
                RaisePropertyChanged(() => OutletSize1);
            }
        }

        public string OutletSize2
        {
            get => _OutletSize2;
            set
            {
                _OutletSize2 = value;
                RaisePropertyChanged(() => OutletSize2);
            }
        }

        public string ThreadSize
        {
            get => _ThreadSize;
            set
            {
                _ThreadSize = value;
                RaisePropertyChanged(() => ThreadSize);
            }
        }

        public DateTime TestDttm
        {
            get => _TestDttm;
            set
            {
                _TestDttm = value;
                RaisePropertyChanged(() => TestDttm);
            }
        }

        public string sTestDttm
        {
            get => _sTestDttm;
            set
            {
                _sTestDttm = value;
                RaisePropertyChanged(() => sTestDttm);
            }
        }

        /// <summary>
        /// The static pressure decides which AvailableFlw formula is used (40 or below, or above
        /// 40), so changing it can switch the branch.
        /// </summary>
        public string StaticPressure
        {
            get => _StaticPressure;
            set
            {
                _StaticPressure = value;
                RaisePropertyChanged(() => StaticPressure);
                AvailableFlw();
            }
        }

        /// <summary>
        /// The residual pressure is subtracted from the static pressure in the AvailableFlw
        /// divisor, so each change reruns that calculation.
        /// </summary>
        public string ResidualPressure
        {
            get => _ResidualPressure;
            set
            {
                _ResidualPressure = value;
                RaisePropertyChanged(() => ResidualPressure);
                AvailableFlw();
            }
        }

        /// <summary>
        /// The pitot pressure goes under a square root in CalculatedFlw. A negative value yields
        /// NaN, which leaves the calculated flow blank.
        /// </summary>
        public string PitotPressure
        {
            get => _PitotPressure;
            set
            {
                _PitotPressure = value;
                RaisePropertyChanged(() => PitotPressure);
                CalculatedFlw();
            }
        }

        public string MeasureFlow
        {
            get => _MeasureFlow;
            set
            {
                _MeasureFlow = value;
                RaisePropertyChanged(() => MeasureFlow);
                AvailableFlw();
            }
        }

        /// <summary>
        /// Every assignment, including one made by CalculatedFlw itself, reruns AvailableFlw, so
        /// the available flow always follows the latest calculated flow.
        /// </summary>
        public string CalculatedFlow
        {
            get => _CalculatedFlow;
            set
            {
                _CalculatedFlow = value;
                RaisePropertyChanged(() => CalculatedFlow);

                AvailableFlw();
            }
        }

        /// <summary>
        /// Has no chained recalculation; it is the end of the flow chain and is written only by
        /// AvailableFlw and by FnHydrantCheck.
        /// </summary>
        public string AvailableFlow
        {
            get => _AvailableFlow;
            set
            {
                _AvailableFlow = value;
                RaisePropertyChanged(() => AvailableFlow);
            }
        }

        public string Comments
        {
            get => _Comments;
            set
            {
                _Comments = value;
                RaisePropertyChanged(() => Comments);
            }
        }

        public string CompanyID
        {
            get => _CompanyID;
            set
            {
                _CompanyID = value;
                RaisePropertyChanged(() => CompanyID);
            }
        }

        public string Company
        {
            get => _Company;
            set
            {
                _Company = value;
                RaisePropertyChanged(() => Company);
            }
        }

        public string CompanyDesc
        {
            get => _CompanyDesc;
            set
            {
                _CompanyDesc = value;
                RaisePropertyChanged(() => CompanyDesc);
            }
        }

        public DateTime PermitFrmDttm
        {
            get => _PermitFrmDttm;
            set
            {
                _PermitFrmDttm = value;
                RaisePropertyChanged(() => PermitFrmDttm);
            }
        }

        public DateTime PermitToDttm
        {
            get => _PermitToDttm;
            set
            {
                _PermitToDttm = value;
                RaisePropertyChanged(() => PermitToDttm);
            }
        }

        public string sPermitFrmDttm
        {
            get => _sPermitFrmDttm;
            set
            {
                _sPermitFrmDttm = value;
                RaisePropertyChanged(() => sPermitFrmDttm);
            }
        }

        public string sPermitToDttm
        {
            get => _sPermitToDttm;
            set
            {
                _sPermitToDttm = value;
                RaisePropertyChanged(() => sPermitToDttm);
            }
        }

        public string Color
        {
            get => _Color;
            set
            {
                _Color = value;
                RaisePropertyChanged(() => Color);
            }
        }

        public string ColorDesc
        {
            get => _ColorDesc;
            set
            {
                _ColorDesc = value;
                RaisePropertyChanged(() => ColorDesc);
            }
        }

        public DateTime PaintDttm
        {
            get => _PaintDttm;
            set
            {
                _PaintDttm = value;
                RaisePropertyChanged(() => PaintDttm);
            }
        }

        public string sPaintDttm
        {
            get => _sPaintDttm;
            set
            {
                _sPaintDttm = value;
                RaisePropertyChanged(() => sPaintDttm);
            }
        }

        public string AltWater
        {
            get => _AltWater;
            set
            {
                _AltWater = value;
                RaisePropertyChanged(() => AltWater);
            }
        }

        public string AltWaterDesc
        {
            get => _AltWaterDesc;
            set
            {
                _AltWaterDesc = value;
                RaisePropertyChanged(() => AltWaterDesc);
            }
        }

        public string ValveLocation
        {
            get => _ValveLocation;
            set
            {
                _ValveLocation = value;
                RaisePropertyChanged(() => ValveLocation);
            }
        }

        public string Custom1
        {
            get => _Custom1;
            set
            {
                _Custom1 = value;
                RaisePropertyChanged(() => Custom1);
            }
        }

        public string Custom2
        {
            get => _Custom2;
            set
            {
                _Custom2 = value;
                RaisePropertyChanged(() => Custom2);
            }
        }

        public string Reason
        {
            get => _Reason;
            set
            {
                _Reason = value;
                RaisePropertyChanged(() => Reason);
            }
        }

        /// <summary>
        /// Loaded from the record's IsDeviceDB column. When editing, CreateHydrantObject saves 1 if
        /// this is 1 and 2 for any other value.
        /// </summary>
        public Int16 DeviceDB
        {
            get => _DeviceDB;
            set
            {
                _DeviceDB = value;
                RaisePropertyChanged(() => DeviceDB);
            }
        }

        public string BtnSaveText
        {
            get => _BtnSaveText;
            set
            {
                _BtnSaveText = value;
                RaisePropertyChanged(() => BtnSaveText);
            }
        }

        public string CustomLabel1
        {
            get => _CustomLabel1;
            set
            {
                _CustomLabel1 = value;
                RaisePropertyChanged(() => CustomLabel1);
            }
        }

        public string CustomLabel2
        {
            get => _CustomLabel2;
            set
            {
                _CustomLabel2 = value;
                RaisePropertyChanged(() => CustomLabel2);
            }
        }

        /// <summary>
        /// A usage of 'M' makes Custom1 required: DoValidateCustomName1CustomNames then rejects the
        /// save while Custom1 is null or empty.
        /// </summary>
        public char CustomLabel1FieldUsage
        {
            get => _CustomLabel1FieldUsage;
            set
            {
                _CustomLabel1FieldUsage = value;
                RaisePropertyChanged(() => CustomLabel1FieldUsage);
            }
        }

        public char CustomLabel2FieldUsage
        {
            get => _CustomLabel2FieldUsage;
            set
            {
                _CustomLabel2FieldUsage = value;
                RaisePropertyChanged(() => CustomLabel2FieldUsage);
            }
        }
        /// <summary>
        /// Unlike the other properties, this setter raises no PropertyChanged. The value is only
        /// carried from the loaded record to the saved one.
        /// </summary>
        public string InspectZone
        {
            get => _InspectZone;
            set
            {
                _InspectZone = value;
            }
        }

        #endregion

        /// <summary>
        /// Each of these properties builds a new MvxCommand on every read, so a view that reads one
        /// twice gets two separate command objects.
        /// </summary>
        public IMvxCommand cmdHydrantUpload => new MvxCommand(DoHydrantUpload);
        /// <summary>
        /// The save button goes through DoSaveHydrantInt, which validates the custom fields before
        /// DoSaveHydrant runs.
        /// </summary>
        public IMvxCommand cmdHydrandSaveClicked => new MvxCommand(DoSaveHydrantInt);
        public IMvxCommand cmdLoadHydrantValues => new MvxCommand(DoLoadHydrantValues);
        public IMvxCommand cmdBack => new MvxCommand(Back);
        public IMvxCommand cmdDeleteDeviceHydrant => new MvxCommand(DoDeleteDeviceHydrant);
        public IMvxCommand cmdDoHydrantInsClicked => new MvxCommand(DoHydrantInspection);
        /// <summary>
        /// Start and finish event pairs for the long operations. The delete command reports through
        /// the save pair, not through evtDeleteStarted and evtDeleteFinshed.
        /// </summary>
        public event BelriniaNotification evtHydratLoadStart;
        public event BelriniaNotification evtHydratLoadFinish;

        public event BelriniaNotification evtHydratUpdateStart;
        public event BelriniaNotification evtHydratUpdateFinish;

        public event BelriniaNotification evtHydratSaveStart;
        public event BelriniaNotification evtHydratSaveFinish;

        public event BelriniaNotification evtUploadStart;
        public event BelriniaNotification evtUploadCompleted;

        public event BelriniaNotification evtDeleteStarted;
        public event BelriniaNotification evtDeleteFinshed;
        /// <summary>
        /// The navigation is queued on the main thread and awaited inside that lambda, so this
        /// method returns before the navigation completes.
        /// </summary>
        public void Vm_gotoHydrantMap()
        {
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantMapViewModel>();
            });
        }
        public void Vm_gotoHydrantGraph()
        {
            InvokeOnMainThread(async () =>
            {
                await _navigationService.Navigate<HydrantGraphViewModel>();
            });
        }
        /// <summary>
        /// Navigate returns a Task that is not awaited here, so the catch only sees exceptions
        /// thrown before the call returns, and those are dropped without an alert.
        /// </summary>
        private void DoHydrantInspection()
        {
            try
            {
                _navigationService.Navigate<HydrantInspectionViewModel>();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Fills the two custom field captions and their usage flags from the shared repository
        /// list. When that list is null or empty, the labels and flags keep their previous values,
        /// which for the flags is the default char '\0'.
        /// </summary>
        public void DoLoadCustomLabel()
        {
            try
            {
                if (AppGlobal.AllRepositoryList != null && AppGlobal.AllRepositoryList.Count > 0)
                {
                    {
                        // GetValue and GetFieldUsage are called with the same pair of repository
                        // keys, one key for each custom field.
                        CustomLabel1 = AppGlobal.AllRepositoryList.GetValue(214000);
                        CustomLabel2 = AppGlobal.AllRepositoryList.GetValue(214001);
                        CustomLabel1FieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(214000);
                        CustomLabel2FieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(214001);

                    }
                }
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Raises the load-start event, then hands FnHydrantCheck to BeginAsync. The catch here
        /// covers only these two calls, not the work that BeginAsync runs.
        /// </summary>
        private void DoLoadHydrantValues()
        {
            try
            {
                HydrantLoadStart();
                BeginAsync(() =>
                {
                    FnHydrantCheck();
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Declared async void but contains no await, so it runs straight through inside the
        /// BeginAsync callback. It catches its own exceptions and, on an exception, raises only the
        /// error event; evtHydratLoadFinish is not raised in that case.
        /// </summary>
        private async void FnHydrantCheck()
        {
            try
            {
                objHydrantBL = new HydrantBL();
                // AppGlobal.SelectedRegistration is used as the hydrant ID. When no record comes
                // back, only the custom labels are loaded before the finish event.
                objHydrant = objHydrantBL.GetHydrantValuesByHydrantID(AppGlobal.SelectedRegistration);
                // The custom labels load before the record's fields are copied, so the usage flags
                // are in place before Custom1 and Custom2 are assigned.
                DoLoadCustomLabel();
                if (objHydrant != null)
                {

                    // Each ...IsNull check guards the Trim call. A null column becomes "" so the
                    // bound text fields never receive null from these lines.
                    HydrandID = !objHydrant.HydrantNbrIsNull ? objHydrant.HydrantNbr.Trim() : "";
                    WaterGridNbr = !objHydrant.GridNbrIsNull ? objHydrant.GridNbr.Trim() : "";
                    Model = !objHydrant.ModelIsNull ? objHydrant.Model.Trim() : "";
                    ModelDesc = !objHydrant.ModelDescIsNull ? objHydrant.ModelDesc.Trim() : "";
                    // Only 0 counts as out of service; any other stored value leaves the hydrant
                    // in service.
                    IsOutOfService = objHydrant.IsAvailable == 0 ? true : false;
                    // Dates are shown with a two-digit year and are parsed back from this text on
                    // save, so the displayed form is also the saved form.
                    sDateInstalledDttm = !objHydrant.InstallDttmIsNull ? objHydrant.InstallDttm.ToString("MM-dd-yy") : "";
                    IsDryHydrant = objHydrant.ISDryHydrant == 1 ? true : false;
                    IsPrivate = objHydrant.IsPrivate == 1 ? true : false;
                    IsRestricted = objHydrant.IsRestrict == 1 ? true : false;
                    Location = objHydrant.Location;
                    // Only a positive distance is shown; zero or less shows blank, and
                    // CreateHydrantObject saves a blank distance as -1.
                    DistanceFrmAddr = objHydrant.Distance > 0 ? Convert.ToString(objHydrant.Distance) : "";
                    Longitude = !objHydrant.LongitudeIsNull ? Convert.ToString(objHydrant.Longitude) : "";
                    Latitude = !objHydrant.LatitudeIsNull ? Convert.ToString(objHydrant.Latitude) : "";
                    IsMarker = objHydrant.IsMarker == 1 ? true : false;
                    sPermitFrmDttm = !objHydrant.PermitFrmDttmIsNull ? objHydrant.PermitFrmDttm.ToString("MM-dd-yy") : "";
                    sPermitToDttm = !objHydrant.PermitToDttmIsNull ? objHydrant.PermitToDttm.ToString("MM-dd-yy") : "";
                    sPaintDttm = !objHydrant.PaintDttmIsNull ? objHydrant.PaintDttm.ToString("MM-dd-yy") : "";
                    sTestDttm = !objHydrant.TestDttmIsNull ? objHydrant.TestDttm.ToString("MM-dd-yy") : "";
                    Company = !objHydrant.UtilityCompIsNull ? objHydrant.UtilityComp : "";
                    CompanyDesc = !objHydrant.UtilityCompDescIsNull ? objHydrant.UtilityCompDesc.Trim() : "";
                    AltWater = !objHydrant.AltWaterIsNull ? objHydrant.AltWater.Trim() : "";
                    AltWaterDesc = !objHydrant.AltWaterDescIsNull ? objHydrant.AltWaterDesc.Trim() : "";
                    ThreadSize = !objHydrant.ThreadSizeIsNull ? objHydrant.ThreadSize.Trim() : "";
                    // This assignment runs SetHydrantClassValue and overwrites both class fields
                    // from the flow bands; the next lines then put back the stored class and
                    // description.
                    RatedFlow = objHydrant.Flow > 0 ? Convert.ToString(objHydrant.Flow) : "";
                    InspectZone = objHydrant.InspectZone;
                    HydrantClass = objHydrant.Class;
                    HydrantClassDesc = !objHydrant.ClassDescIsNull ? objHydrant.ClassDesc.Trim() : "";
                    // The pressure and outlet-size assignments each rerun CalculatedFlw and
                    // AvailableFlw with whatever coefficient is current. Those intermediate
                    // results are replaced by the stored values restored further down.
                    StaticPressure = !objHydrant.StaticPresIsNull ? objHydrant.StaticPres.Trim() : "";
                    ResidualPressure = !objHydrant.ResidPresIsNull ? objHydrant.ResidPres.Trim() : "";
                    PitotPressure = !objHydrant.PitotPresIsNull ? objHydrant.PitotPres.Trim() : "";
                    MainSize = !objHydrant.MainSizeIsNull ? objHydrant.MainSize.Trim() : "";
                    OutletSize = !objHydrant.OutletSizeIsNull ? objHydrant.OutletSize.Trim() : "";
                    OutletSize1 = objHydrant.OutletSize1 > 0 ? Convert.ToString(objHydrant.OutletSize1) : "";
                    OutletSize2 = objHydrant.OutletSize2 > 0 ? Convert.ToString(objHydrant.OutletSize2) : "";
                    Color = objHydrant.Color;
                    ColorDesc = !objHydrant.ColorDescIsNull ? objHydrant.ColorDesc.Trim() : "";
                    Custom1 = objHydrant.Custom1;
                    Custom2 = objHydrant.Custom2;
                    // The stored reason is shown only for an out-of-service hydrant; otherwise the
                    // field is blanked and later saved as "".
                    Reason = IsOutOfService == true ? objHydrant.Reason : "";
                    ValveLocation = objHydrant.ValveLoc;
                    CompanyID = objHydrant.UtilityCompanyID > 0 ? Convert.ToString(objHydrant.UtilityCompanyID) : "";
                    CrossStreet = objHydrant.CrossStreet;
                    // Assigning OrificeType resets Coefficient to the mapped default, so the
                    // stored coefficient must be restored after this line and not before it.
                    OrificeType = objHydrant.OrificeType;
                    OrificeTypeDesc = objHydrant.OrificeTypeDesc;
                    // A stored coefficient of zero or less becomes "", which makes CalculatedFlw
                    // blank the calculated flow and AvailableFlw set "0".
                    Coefficient = objHydrant.Coefficient > 0 ? Convert.ToString(objHydrant.Coefficient) : "";
                    // Restores the stored calculated flow over the value computed above. Its
                    // setter reruns AvailableFlw, which is why the stored available flow is
                    // assigned only afterwards.
                    CalculatedFlow = objHydrant.CalculatedFlow > 0 ? Convert.ToString(objHydrant.CalculatedFlow) : "";
                    MeasureFlow = objHydrant.MeasureFlow > 0 ? Convert.ToString(objHydrant.MeasureFlow) : "";
                    // Uses >= 0, unlike the > 0 checks above, so a stored available flow of 0
                    // shows as "0" while the -1 blank marker shows as "".
                    AvailableFlow = objHydrant.AvailFlow >= 0 ? Convert.ToString(objHydrant.AvailFlow) : "";
                    Comments = objHydrant.Comments;
                    DeviceDB = objHydrant.IsDeviceDB;
                }
                // Reached only if every assignment above succeeded.
                HydrantLoadFinish();            
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds a Hydrant from the properties and either inserts or updates it, depending on the
        /// AppGlobal add and edit flags and on whether a registration is already selected.
        /// </summary>
        private void DoSaveHydrant()
        {
            try
            {
                objHydrantBL = new HydrantBL();
                // Built before the branch is chosen, so its validation alert and null result apply
                // to both the insert and the update path.
                Hydrant ObjHydrant = CreateHydrantObject();
                // The insert path applies only while no registration exists yet, which is marked
                // by a negative SelectedRegistration.
                if (AppGlobal.IsAddHydrant == true && AppGlobal.SelectedRegistration < 0)
                {
                    if (ObjHydrant != null)
                    {
                        // The ID returned by the insert becomes the selected registration, and
                        // setting IsEditHydrant sends the next save down the update path for the
                        // same record.
                        AppGlobal.SelectedRegistration = objHydrantBL.DeviceInsert(ObjHydrant);
                        AppGlobal.IsEditHydrant = true;
                        // Success is reported through the error event, with the text left in
                        // ErrorMsg.
                        HydrantInsErrorAlert("Hydrant saved successfully");
                    }
                }
                else if (AppGlobal.IsEditHydrant == true && ObjHydrant != null)
                {
                    // CreateHydrantObject does not set HydrantID, so the update must take the key
                    // from the current selection.
                    ObjHydrant.HydrantID = AppGlobal.SelectedRegistration;
                    objHydrantBL.DeviceUpdate(ObjHydrant);
                    HydrantInsErrorAlert("Hydrant updated successfully");
                }
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Returns to the inquiry screen. The navigation task is not awaited, so only errors thrown
        /// synchronously reach the alert.
        /// </summary>
        private void Back()
        {
            try
            {
                _navigationService.Navigate<HydrantInquiryViewModel>();
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Returns null and raises an alert when neither a full coordinate pair nor a location is
        /// present, or when any numeric or date text fails to convert.
        /// </summary>
        private Hydrant CreateHydrantObject()
        {
            try
            {
                // A location alone is enough, and so are both coordinates. For example, latitude
                // "40.1" with an empty longitude and an empty location fails the check.
                if ((!string.IsNullOrEmpty(Latitude) &&
                     !string.IsNullOrEmpty(Longitude)) || !string.IsNullOrEmpty(Location))
                {
                    // Recomputes both flows from the current inputs before copying.
                    // CalculatedFlw's setter reruns AvailableFlw, so the saved available flow
                    // matches the fresh calculated flow. A loaded calculated flow is discarded if
                    // the coefficient, outlet size or pitot pressure is blank.
                    AvailableFlw();
                    CalculatedFlw();
                    // Replaces the loaded record held in objHydrant. On an exception null is
                    // returned instead of the partly built object.
                    objHydrant = new Hydrant();
                    objHydrant.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objHydrant.HydrantNbr = HydrandID;
                    objHydrant.GridNbr = WaterGridNbr;
                    objHydrant.Model = Model;
                    objHydrant.InspectZone = InspectZone;
                    // Availability and service are written as opposite 0/1 values from the single
                    // out-of-service flag.
                    if (IsOutOfService == true)
                    {
                        objHydrant.IsAvailable = 0;
                        objHydrant.IsService = 1;
                    }
                    else
                    {
                        objHydrant.IsAvailable = 1;
                        objHydrant.IsService = 0;
                    }
                    // Convert.ToDateTime throws on unparsable text; the catch below then returns
                    // null and nothing is saved.
                    objHydrant.InstallDttm = !string.IsNullOrEmpty(sDateInstalledDttm)
                        ? Convert.ToDateTime(sDateInstalledDttm)
                        : DateTime.MinValue;
                    if (IsDryHydrant == true)
                    {
                        objHydrant.ISDryHydrant = 1;
                    }
                    else
                    {
                        objHydrant.ISDryHydrant = 0;
                    }
                    if (IsPrivate == true)
                    {
                        objHydrant.IsPrivate = 1;
                    }
                    else
                    {
                        objHydrant.IsPrivate = 0;
                    }
                    if (IsRestricted)
                    {
                        objHydrant.IsRestrict = 1;
                    }
                    else
                    {
                        objHydrant.IsRestrict = 0;
                    }
                    objHydrant.Location = Location;

                    // Empty numeric text is saved as -1 here and for the coordinates, outlet
                    // sizes, coefficient and flows below. FnHydrantCheck shows such values as
                    // blank again.
                    if (!string.IsNullOrEmpty(DistanceFrmAddr))
                    {
                        objHydrant.Distance = Convert.ToDecimal(DistanceFrmAddr);
                    }
                    else
                    {
                        objHydrant.Distance = -1;
                    }
                    if (!string.IsNullOrEmpty(Longitude))
                    {
                        objHydrant.Longitude = Convert.ToDecimal(Longitude);
                    }
                    else
                    {
                        objHydrant.Longitude = -1;
                    }
                    if (!string.IsNullOrEmpty(Latitude))
                    {
                        objHydrant.Latitude = Convert.ToDecimal(Latitude);
                    }
                    else
                    {
                        objHydrant.Latitude = -1;
                    }

                    // Stores 1 for a marker and 0 otherwise.
                    objHydrant.IsMarker = IsMarker == true ? Convert.ToInt16("1") : Convert.ToInt16(0);

                    objHydrant.PermitFrmDttm = !string.IsNullOrEmpty(sPermitFrmDttm)
                        ? Convert.ToDateTime(sPermitFrmDttm)
                        : DateTime.MinValue;
                    objHydrant.PermitToDttm = !string.IsNullOrEmpty(sPermitToDttm)
                        ? Convert.ToDateTime(sPermitToDttm)
                        : DateTime.MinValue;
                    objHydrant.PaintDttm = !string.IsNullOrEmpty(sPaintDttm)
                        ? Convert.ToDateTime(sPaintDttm)
                        : DateTime.MinValue;
                    // Unlike the other dates, a blank test date defaults to the current time, not
                    // DateTime.MinValue.
                    objHydrant.TestDttm = !string.IsNullOrEmpty(sTestDttm) ? Convert.ToDateTime(sTestDttm) : DateTime.Now;
                    objHydrant.AltWater = AltWater;
                    objHydrant.Reason = Reason;
                    objHydrant.ThreadSize = ThreadSize;
                    // A blank rated flow is saved as int.MinValue. Convert.ToInt32 rejects decimal
                    // text such as "1200.5", which sends the build to the catch.
                    objHydrant.Flow = !string.IsNullOrEmpty(RatedFlow) ? Convert.ToInt32(RatedFlow) : int.MinValue;
                    objHydrant.Class = HydrantClass;
                    objHydrant.StaticPres = StaticPressure;
                    objHydrant.ResidPres = ResidualPressure;
                    objHydrant.PitotPres = PitotPressure;
                    objHydrant.MainSize = MainSize;
                    objHydrant.OutletSize = OutletSize;
                    if (!string.IsNullOrEmpty(OutletSize1))
                    {
                        objHydrant.OutletSize1 = Convert.ToDecimal(OutletSize1);
                    }
                    else
                    {
                        objHydrant.OutletSize1 = -1;
                    }
                    if (!string.IsNullOrEmpty(OutletSize2))
                    {
                        objHydrant.OutletSize2 = Convert.ToDecimal(OutletSize2);
                    }
                    else
                    {
                        objHydrant.OutletSize2 = -1;
                    }
                    objHydrant.Color = Color;
                    objHydrant.ValveLoc = ValveLocation;
                    // Both creator and modifier are set to the current user on every build,
                    // including updates.
                    objHydrant.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objHydrant.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                    // A blank company ID is saved as long.MinValue; non-numeric text throws and
                    // returns null.
                    objHydrant.UtilityCompanyID = !string.IsNullOrEmpty(CompanyID) ? Convert.ToInt64(CompanyID) : long.MinValue;
                    // Text longer than four characters keeps its first three, so "WATER" becomes
                    // "WAT"; text of four characters or fewer is kept whole.
                    if (!string.IsNullOrEmpty(Company) && Company.Length > 4)
                    {
                        objHydrant.UtilityComp = Company.Substring(0, 3);
                    }
                    else
                    {
                        objHydrant.UtilityComp = Company;
                    }
                    objHydrant.CrossStreet = CrossStreet;
                    objHydrant.OrificeType = OrificeType;
                    objHydrant.Custom1 = !string.IsNullOrEmpty(Custom1) ? Custom1 : "";
                    objHydrant.Custom2 = !string.IsNullOrEmpty(Custom2) ? Custom2 : "";
                    objHydrant.Coefficient = !string.IsNullOrEmpty(Coefficient)
                        ? Convert.ToDecimal(Coefficient)
                        : -1;
                    objHydrant.CalculatedFlow = !string.IsNullOrEmpty(CalculatedFlow) ? Convert.ToDecimal(CalculatedFlow) : -1;
                    objHydrant.MeasureFlow = !string.IsNullOrEmpty(MeasureFlow) ? Convert.ToDecimal(MeasureFlow) : -1;
                    // AvailableFlw always leaves a non-empty value ("0" at least), so after the
                    // recomputation above this branch stores a number, not -1.
                    objHydrant.AvailFlow = !string.IsNullOrEmpty(AvailableFlow) ? Convert.ToDecimal(AvailableFlow) : -1;
                    objHydrant.Reason = !string.IsNullOrEmpty(Reason) ? Reason : "";

                    // When editing, an existing device record keeps 1 and every other value is
                    // stored as 2. A new record is always marked 1, both here and in the bound
                    // DeviceDB property.
                    if (AppGlobal.IsEditHydrant)
                    {
                        if (DeviceDB == 1)
                        {
                            objHydrant.IsDeviceDB = 1;
                        }
                        else
                        {
                            objHydrant.IsDeviceDB = 2;
                        }
                    }
                    else
                    {
                        DeviceDB = 1;
                        objHydrant.IsDeviceDB = 1;
                    }
                    objHydrant.Comments = Comments;
                }
                else
                {
                    HydrantInsErrorAlert("Required Field Missing");
                    return null;
                }
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            // Returns the objHydrant field itself, so the caller and this view model share the
            // same instance.
            return objHydrant;
        }

        /// <summary>
        /// Computes calculated flow as 29.83 × coefficient × outlet size² × √pitot, rounded to
        /// whole units. Example: 0.90 × 2.5² × √16 gives 29.83 × 0.90 × 6.25 × 4 = 671.175, which
        /// is shown as "671".
        /// </summary>
        private void CalculatedFlw()
        {
            try
            {
                // All three inputs must be non-empty; otherwise the calculated flow is blanked and
                // AvailableFlw sets the available flow to "0".
                if (!string.IsNullOrEmpty(Coefficient) && !string.IsNullOrEmpty(OutletSize) &&
                    !string.IsNullOrEmpty(PitotPressure))
                {
                    string A = Convert.ToString(Math.Round(29.83 * Convert.ToDouble(Coefficient) *
                                                           (Math.Pow(Convert.ToDouble(OutletSize), 2.0)) *
                                                           Math.Sqrt(Convert.ToDouble(PitotPressure)), 0));
                    // A negative pitot pressure makes Math.Sqrt return NaN, whose text form is
                    // replaced by "".
                    CalculatedFlow = A != "NaN" ? A : "";
                }
                else
                {
                    CalculatedFlow = "";
                }
            }
            catch (Exception objErr)
            {
                CalculatedFlow = "";
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Scales the calculated flow by (static − target)^0.54 / (static − residual)^0.54. The
        /// target residual is half the static pressure when the static is 40 or less, and 20 above
        /// that.
        /// </summary>
        public void AvailableFlw()
        {
            try
            {
                // The static pressure is read as a decimal, so a value such as "45.5" is accepted.
                if (!string.IsNullOrEmpty(CalculatedFlow) && !string.IsNullOrEmpty(StaticPressure) &&
                    !string.IsNullOrEmpty(ResidualPressure) && Convert.ToDouble(StaticPressure) <= 40)
                {
                    // Example: calculated 671, static 40, residual 30 gives 671 × (20^0.54 /
                    // 10^0.54) = 671 × 2^0.54 ≈ 671 × 1.454, which rounds to 976.
                    string A = Convert.ToString(Math.Round(Convert.ToDouble(CalculatedFlow) *
                                                           (Math.Pow(
                                                               Convert.ToDouble(StaticPressure) -
                                                               Convert.ToDouble(
                                                                   Convert.ToDouble(StaticPressure) / 2), 0.54) /
                                                            Math.Pow(
                                                                Convert.ToDouble(StaticPressure) -
                                                                Convert.ToDouble(ResidualPressure), 0.54)), 0));
                    // A result whose text is "NaN" or "Infinity" is replaced by "0". A residual
                    // above the static pressure puts a negative number under the fractional power,
                    // which gives NaN.
                    AvailableFlow = A != "NaN" && A != "Infinity" ? A : "0";
                }
                else if (!string.IsNullOrEmpty(CalculatedFlow) && !string.IsNullOrEmpty(StaticPressure) &&
                         !string.IsNullOrEmpty(ResidualPressure))
                {
                    // Example: calculated 671, static 60, residual 50 gives 671 × (40^0.54 /
                    // 10^0.54) = 671 × 4^0.54 ≈ 671 × 2.114, which rounds to 1419.
                    var A = Convert.ToString(Math.Round(Convert.ToDouble(CalculatedFlow) *
                                                        (Math.Pow(
                                                            Convert.ToDouble(StaticPressure) -
                                                            20,
                                                            0.54) /
                                                         Math.Pow(
                                                             Convert.ToDouble(StaticPressure) -
                                                             Convert.ToDouble(ResidualPressure), 0.54)), 0));
                    AvailableFlow = A != "NaN" && A != "Infinity" ? A : "0";
                }
                else
                {
                    // Any missing input gives "0", not blank, so AvailableFlow is never left empty
                    // by this method.
                    AvailableFlow = "0";
                }
            }
            catch (Exception)
            {
                // Conversion errors give "0" silently; unlike CalculatedFlw, no alert is raised
                // here.
                AvailableFlow = "0";
            }
        }

        /// <summary>
        /// Delete reports progress through the save start and finish events; HydrantDeletion raises
        /// the finish event in its finally block.
        /// </summary>
        private void DoDeleteDeviceHydrant()
        {
            try
            {
                HydrantSaveStart();
                BeginAsync(() =>
                {
                    HydrantDeletion();
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected local hydrant, announces it, and returns to the inquiry screen. The
        /// finish event fires whether or not anything was deleted.
        /// </summary>
        private async void HydrantDeletion()
        {
            try
            {
                // Only a positive ID is deleted; zero or negative skips straight to the finish
                // event with no message.
                if (AppGlobal.SelectedRegistration > 0)
                {
                    new HydrantBL().DeleteDeviceHydrant(AppGlobal.SelectedRegistration);
                    HydrantInsErrorAlert("Hydrant Specification Data deleted sucessfully");
                    // Navigation comes after the success alert, so the message is queued before
                    // the screen changes.
                    await _navigationService.Navigate<HydrantInquiryViewModel>();
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
            finally
            {
                HydrantSaveFinish();
            }
        }

        /// <summary>
        /// The code-list loaders share one pattern: a fresh CodedVM, a lookup by list code and the
        /// logon's jurisdiction, null plus an alert on failure, and the CodedVM released in
        /// finally.
        /// </summary>
        public CodedList LoadModelCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("4015", AppGlobal.objCurLogOn.iJurisID); //4015 modeltype object
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Maps the rated flow to a class code and description by bands: 1–499 is "4", 500–999 is
        /// "3", 1000–1499 is "2", and 1500 or more is "1". Example: 750 gives "3", Class B.
        /// </summary>
        private void SetHydrantClassValue()
        {
            try
            {
                // int.Parse throws on decimal or non-numeric text, so the catch leaves the
                // previous class in place and no class notice reaches the UI.
                var RatedFlowTemp = !string.IsNullOrEmpty(RatedFlow) ? int.Parse(RatedFlow) : int.MinValue;
                // A blank value becomes int.MinValue, and it, zero and negatives all fall through
                // to the final branch, which clears both class fields.
                if (RatedFlowTemp < 500 && RatedFlowTemp > 0)
                {
                    HydrantClass = "4";
                    HydrantClassDesc = "Class C - Less than 500 GPM";
                }
                else if (RatedFlowTemp >= 500 && RatedFlowTemp < 1000)
                {
                    HydrantClass = "3";
                    HydrantClassDesc = "Class B - 500 - 999 GPM";
                }
                else if (RatedFlowTemp >= 1000 && RatedFlowTemp < 1500)
                {
                    HydrantClass = "2";
                    HydrantClassDesc = "Class A - 1000 - 1499 GPM";
                }
                else if (RatedFlowTemp >= 1500)
                {
                    HydrantClass = "1";
                    HydrantClassDesc = "Class AA - 1500 GPM or Greater";
                }
                else
                {
                    HydrantClass = "";
                    HydrantClassDesc = "";
                }
                // Runs after every band, including the clearing one, so the view always hears
                // about a reclassification.
                NotifyHydrantClassToUI();
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Maps the trimmed orifice type code to a coefficient. Assigning Coefficient starts the
        /// flow recalculation chain.
        /// </summary>
        private void SetHydramtCoeffient()
        {
            string sTemp = "";
            try
            {
                sTemp = !string.IsNullOrEmpty(OrificeType) ? OrificeType.Trim() : "";
                if (sTemp == "1")
                {
                    Coefficient = "0.90";
                }
                else if (sTemp == "2" || sTemp == "1.2")
                {
                    Coefficient = "0.80";
                }
                else if (sTemp == "3")
                {
                    Coefficient = "0.70";
                }
                else
                {
                    // Any other code, including an empty type, falls back to 0.90, the same value
                    // as "1".
                    Coefficient = "0.90";
                }
            }
            catch (Exception objerr)
            {
                HydrantInsErrorAlert(objerr.Message);
            }
        }

        private List<long> RetrieveAddorEditHydrantID()
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.RetrieveAddorEditHydrantID();
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Raises the save-start event, checks both custom fields, and only then hands the save to
        /// BeginAsync. A failed check raises its own finish event, since no background work will
        /// raise it.
        /// </summary>
        private void DoSaveHydrantInt()
        {
            try
            {
                HydrantSaveStart();
                // Both checks must pass; each one fails only when its usage flag is 'M' and its
                // value is empty.
                if (DoValidateCustomName1CustomNames() && DoValidateCustomName2CustomNames())
                {
                    BeginAsync(() =>
                    {
                        HydrantsaveFinishFunctions();
                    });
                }
                else
                {
                    HydrantInsErrorAlert("Required entry missing!");
                    HydrantSaveFinish();
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// DoSaveHydrant catches its own exceptions, so the finish event after it is always raised.
        /// </summary>
        private async void HydrantsaveFinishFunctions()
        {
            DoSaveHydrant();
            HydrantSaveFinish();
        }

        /// <summary>
        /// Returns false only when custom field 1 is marked 'M' and its value is null or empty;
        /// every other usage flag passes.
        /// </summary>
        private bool DoValidateCustomName1CustomNames()
        {
            try
            {
                if (CustomLabel1FieldUsage == 'M' && string.IsNullOrEmpty(Custom1))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return false;
            }
        }
        /// <summary>
        /// Same rule as the first check, applied to the second label's usage flag and Custom2.
        /// </summary>
        private bool DoValidateCustomName2CustomNames()
        {
            try
            {
                if (CustomLabel2FieldUsage == 'M' && string.IsNullOrEmpty(Custom2))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return false;
            }
        }



        #region Hydrant Upload

        /// <summary>
        /// Raises the upload-start event, then hands the save-and-upload sequence to BeginAsync.
        /// </summary>
        private void DoHydrantUpload()
        {
            try
            {
                UploadNotificationStart();
                BeginAsync(() =>
                {
                    HydrantSaveAndEdit();
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Saves first, so a new hydrant gets its ID, then continues only when the selected
        /// registration is positive. The upload itself starts on the main thread.
        /// </summary>
        private async void HydrantSaveAndEdit()
        {
            DoSaveHydrant();
            var tempval = AppGlobal.SelectedRegistration;
            if (AppGlobal.SelectedRegistration > 0)
            {
                InvokeOnMainThread(() =>
                {
                    CallAddorEditHydrantUpload();
                });
            }
            else
            {
                // In this case no upload-completed event is raised; the alert is the only response
                // to the earlier start event.
                HydrantInsErrorAlert(" Completed Hydrant Inspection not available");
            }
        }

        /// <summary>
        /// Sets the progress text before queuing the event, so the handler finds it in
        /// NavagationErrorMsg.
        /// </summary>
        public void UploadNotificationStart()
        {
            try
            {
                NavagationErrorMsg = "Uploading is in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtUploadStart != null)
                    {
                        evtUploadStart();
                    }
                });
            }
            catch (Exception objErr)
            {
                ZENDATROLog.Error(objErr);
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// UploadStatus is set before the event is queued, so the completed handler reads the final
        /// text.
        /// </summary>
        public void UploadNotificationEnd(string Message)
        {
            UploadStatus = Message;
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtUploadCompleted != null)
                    {
                        evtUploadCompleted();
                    }
                });

            }
            catch (Exception objErr)
            {
                ZENDATROLog.Error(objErr);
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// The handler is subscribed before IsClientSessionActive is called, so a reply is not
        /// missed even if it arrives at once.
        /// </summary>
        private void CallAddorEditHydrantUpload()
        {
            try
            {
                UploadStatus = "Uploading Newly Added Hydrant ...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForHydrantUpload;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                ZENDATROLog.Error(objErr);
            }
        }


        /// <summary>
        /// Unsubscribes first, which makes the handler one-shot, so repeated uploads do not stack
        /// handlers on the shared AppGlobal instance.
        /// </summary>
        private void HandleClientSessionResponseForHydrantUpload(Boolean IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForHydrantUpload;
            if (IsActive)
            {
                try
                {
                    // Subscribed before the service call for the same reason as the session
                    // handler, and removed again inside
                    // HandlefrwsHydrantUploadAndDownloadDueCompleted.
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsHydrantUploadAndDownloadDueCompleted +=
                        HandlefrwsHydrantUploadAndDownloadDueCompleted;
                    // GetAddHydrantPacket returns null on failure, and that null is passed to the
                    // service unchanged.
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.UploadHydrantandDownloadDue(
                        GetAddHydrantPacket(AppGlobal.SelectedRegistration), AppGlobal.InstanceDBName,
                        AppGlobal.objCurLogOn.sSessionID);
                }
                catch (Exception objErr1)
                {
                    HydrantInsErrorAlert(objErr1.Message);
                    ZENDATROLog.Error(objErr1);
                }
            }
            else
            {
                // An inactive session ends the upload with only this alert, using the exception
                // the session check supplied.
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the InsDue reply. The handler
        /// detaches itself before reading them.
        /// </summary>
        private void HandlefrwsHydrantUploadAndDownloadDueCompleted(Tuple<bool, Exception, object> args)
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsHydrantUploadAndDownloadDueCompleted -=
                HandlefrwsHydrantUploadAndDownloadDueCompleted;
            try
            {
                if (!args.Item1 || args.Item2 != null)
                {
                    HydrantInsErrorAlert(args.Item2.Message);
                }
                else
                {
                    // A null reply ends the upload with no status text and no completed event.
                    var objInsDue = (InsDue)args.Item3;
                    BeginAsync(() =>
                    {
                        if (objInsDue != null)
                        {
                            try
                            {
                                // Reset runs with the old local ID before the selection is
                                // switched to the server's RefID, so this order must be kept.
                                ResetHydrant(AppGlobal.SelectedRegistration, objInsDue);
                                AppGlobal.SelectedRegistration = objInsDue.RefID;
                                // After upload the record is treated as an existing one, so a
                                // later save takes the update path.
                                AppGlobal.IsEditHydrant = true;
                                AppGlobal.IsAddHydrant = false;
                                UploadNotificationEnd("All Data Uploaded to server");
                            }
                            catch (Exception objErr2)
                            {
                                HydrantInsErrorAlert(objErr2.Message);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        private async void ResetHydrantCheck()
        {
        }
        
        /// <summary>
        /// Passes the local ID and the server reply to InspectionPacketBL.ResetHydrant; failures
        /// only raise an alert.
        /// </summary>
        private void ResetHydrant(long HydrantID, InsDue objInsDue)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetHydrant(HydrantID, objInsDue);
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Builds the upload packet for the given local ID, returning null without any alert if
        /// that fails.
        /// </summary>
        public InspectionPacket GetAddHydrantPacket(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.GetAddHydrantPacket(RefID);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Marshals evtLoadHydrantClasstoUI to the main thread; it is skipped when no handler is
        /// attached.
        /// </summary>
        private void NotifyHydrantClassToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantClasstoUI != null)
                    {
                        evtLoadHydrantClasstoUI();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationCodedList != null)
                    {
                        evtViolationCodedList();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Same loader pattern as LoadModelCoded, for the orifice-type list that feeds OrificeType.
        /// </summary>
        public CodedList LoadOrificeTypeCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("3079", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Same loader pattern, for the hydrant class list matched against the codes
        /// SetHydrantClassValue assigns.
        /// </summary>
        public CodedList LoadHydrantClassCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("2106", AppGlobal.objCurLogOn.iJurisID); //hydrant class
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        public CodedList LoadPaintColorCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("3077", AppGlobal.objCurLogOn.iJurisID); //Paint Color
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        public CodedList LoadAlwaterCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("4503", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Same loader pattern with a named list code in place of a numeric one; it supplies
        /// Company and CompanyID.
        /// </summary>
        public CodedList GetCompanyCodedList()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("SERVICECOMPANY", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// The start and finish raisers share one pattern: queue the event on the main thread and
        /// fire it only if a handler is attached. Any failure is passed to HydrantInsErrorAlert.
        /// </summary>
        public void HydrantLoadStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratLoadStart != null)
                    {
                        evtHydratLoadStart();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantLoadFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratLoadFinish != null)
                    {
                        evtHydratLoadFinish();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantSaveStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratSaveStart != null)
                    {
                        evtHydratSaveStart();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantSaveFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratSaveFinish != null)
                    {
                        evtHydratSaveFinish();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantUpdateStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratUpdateStart != null)
                    {
                        evtHydratUpdateStart();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantUpdateFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtHydratUpdateFinish != null)
                    {
                        evtHydratUpdateFinish();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantDeleteStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteStarted != null)
                    {
                        evtDeleteStarted();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        public void HydrantDeleteFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteFinshed != null)
                    {
                        evtDeleteFinshed();
                    }
                });
            }
            catch (Exception objErr)
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Stores the text in ErrorMsg and then raises the event on the main thread. Its own
        /// failures are only logged, so it never calls itself again.
        /// </summary>
        public void HydrantInsErrorAlert(string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtHydrantInsError != null)
                    {
                        evtHydrantInsError();
                    }
                });
            }
            catch (Exception objErr)
            {
                ZENDATROLog.Error(objErr);
            }
        }
    }
}
