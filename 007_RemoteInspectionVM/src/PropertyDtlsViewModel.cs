/*
 * Loads one registration's property record through InsMasterBL into bindable properties, lets the
 * view edit them, and writes them back as a new InsMaster. Loading (cmdGetPropertyDtls) and saving
 * (cmdUpdatePropertyDtls) both pass their work to BeginAsync. They report back through
 * parameterless events raised via InvokeOnMainThread, and any message is left in
 * NavagationErrorMsg for the handler to read. Both directions use AppGlobal.SelectedRegistration
 * and the selected registration's JurisID, so those must be set before either command runs. Code
 * lists are fetched by setting CodedValue and running cmdGetCodedList, which fills CodedList, and
 * DestoryObject drops all handlers and references.
 */
using System;
using System.Globalization;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Linq.Expressions;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    public class PropertyDtlsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container; DoStartInspection and
        /// Back navigate through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
 
        /// <summary>
        /// Created fresh for each load or save and set back to null afterwards, so it holds a value
        /// only while a call is running.
        /// </summary>
        InsMasterBL objInsMasterBL;
        /// <summary>
        /// Last record returned by GetPropertyDtls. A failed fetch leaves the previous record here,
        /// and FnPropertyDetails copies fields out only when it is non-null.
        /// </summary>
        public InsMaster objPropertyData;
        /// <summary>
        /// Result of the most recent code list lookup, which evtNotifyCodedList handlers read once
        /// that event fires.
        /// </summary>
        public CodedList CodedList;
        CodedVM objCodedVM;
        /// <summary>
        /// Input to CodedPropertyDetails. The caller sets it to the list wanted before running
        /// cmdGetCodedList, and DestoryObject resets it to empty.
        /// </summary>
        public string CodedValue = string.Empty;

        #region Notificationevent

        /// <summary>
        /// Every event here is raised with no arguments. Where a message goes with it, the message
        /// is written to NavagationErrorMsg first, so handlers read it from that field.
        /// </summary>
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtPropertyDtlsReceived;
        public event BelriniaNotification evtPropertyDtlsUpdateStart;
        public event BelriniaNotification evtPropertyDtlsUpdateFinish;
        public event BelriniaNotification evtNotifyCodedList;
        /// <summary>
        /// Single shared message slot. The alert, update-start and update-finish notifiers each
        /// overwrite it before raising their event, so only the latest message is kept.
        /// </summary>
        public string NavagationErrorMsg = "";

        /// <summary>
        /// Built by FnPropertyDetails1 for one save and cleared in its finally block.
        /// </summary>
        InsMaster objInsMaster;

        #endregion //Notificationevent

        #region Raise Property Changed
      
        private String _Inspector;
        /// <summary>
        /// Filled once by the constructor from AppGlobal, along with InstanceDBName and
        /// FireDeptName.
        /// </summary>
        public String Inspector
        {
            get { return _Inspector; }
            set { _Inspector = value; RaisePropertyChanged(() => Inspector); }
        }

        private string _InstanceDBName;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        private string _FireDeptName;
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set { _FireDeptName = value; RaisePropertyChanged(() => FireDeptName); }
        }

        private string _PropertyTypeCode;
        public string PropertyTypeCode
        {
            get { return _PropertyTypeCode; }
            set { _PropertyTypeCode = value; RaisePropertyChanged(() => PropertyTypeCode); }
        }
        private string _PropertyTypeDesc;
        public string PropertyTypeDesc
        {
            get { return _PropertyTypeDesc; }
            set { _PropertyTypeDesc = value; RaisePropertyChanged(() => PropertyTypeDesc); }
        }

        /// <summary>
        /// Code properties such as this one, ComplexCode and ConstructionCode raise no change
        /// notification, so a bound view is not told when they change; the save copies them into
        /// the record unchanged.
        /// </summary>
        private string _MixUsedPropertyCode;
        public string MixUsedPropertyCode
        {
            get { return _MixUsedPropertyCode; }
            set { _MixUsedPropertyCode = value; }
        }

        private string _MixUsedPropertyDesc;
        public string MixUsedPropertyDesc
        {
            get { return _MixUsedPropertyDesc; }
            set { _MixUsedPropertyDesc = value; RaisePropertyChanged(() => MixUsedPropertyDesc); }
        }

        private string _ComplexCode;
        public string ComplexCode
        {
            get { return _ComplexCode; }
            set { _ComplexCode = value; }
        }

        private string _ComplexDesc;
        public string ComplexDesc
        {
            get { return _ComplexDesc; }
            set { _ComplexDesc = value; RaisePropertyChanged(() => ComplexDesc); }
        }

        private string _BOCAUseGroupCode;
        public string BOCAUseGroupCode
        {
            get { return _BOCAUseGroupCode; }
            set { _BOCAUseGroupCode = value; RaisePropertyChanged(() => BOCAUseGroupCode); }
        }

        private string _BOCAUseGroupDesc;
        public string BOCAUseGroupDesc
        {
            get { return _BOCAUseGroupDesc; }
            set { _BOCAUseGroupDesc = value; RaisePropertyChanged(() => BOCAUseGroupDesc); }
        }

        /// <summary>
        /// Flag values are held as short. FnPropertyDetails turns any stored value of zero or less
        /// into 0, so -1 loads as 0, and these flag setters raise no change notification.
        /// </summary>
        private short _IsTenantOccupied;
        public short IsTenantOccupied
        {
            get { return _IsTenantOccupied; }
            set { _IsTenantOccupied = value; }
        }

        private short _IsApts;
        public short IsApts
        {
            get { return _IsApts; }
            set { _IsApts = value; }
        }

        private short _IsSeasonal;
        public short IsSeasonal
        {
            get { return _IsSeasonal; }
            set { _IsSeasonal = value; }
        }

        /// <summary>
        /// A null value, or one longer than 80 characters, is ignored and the old text is kept. The
        /// change notification still fires, so bindings re-read the kept value; 81 characters typed
        /// over "Mon-Fri" leave "Mon-Fri".
        /// </summary>
        private string _HoursOfOperation;
        public string HoursOfOperation
        {
            get { return _HoursOfOperation; }
            set
            {
                if (value != null && value.Length <= 80)
                {
                    _HoursOfOperation = value;
                }
                RaisePropertyChanged(() => HoursOfOperation);
            }
        }

        /// <summary>
        /// Same guard as HoursOfOperation with a 100-character limit; load and save map it to the
        /// record's Comments field.
        /// </summary>
        private string _AdditionalUses;
        public string AdditionalUses
        {
            get { return _AdditionalUses; }
            set
            {
                if (value != null && value.Length <= 100)
                {
                    _AdditionalUses = value;
                }
                RaisePropertyChanged(() => AdditionalUses);
            }
        }

        private string _ConstructionCode;
        public string ConstructionCode
        {
            get { return _ConstructionCode; }
            set { _ConstructionCode = value; }
        }

        private string _ConstructionDesc;
        public string ConstructionDesc
        {
            get { return _ConstructionDesc; }
            set { _ConstructionDesc = value; RaisePropertyChanged(() => ConstructionDesc); }
        }

        /// <summary>
        /// Held as text so an empty box can mean no year. Null or anything over 4 characters is
        /// dropped, so "20245" leaves the earlier year in place; the save converts it with
        /// Convert.ToInt16.
        /// </summary>
        private string _ConstructionYear;
        public string ConstructionYear
        {
            get { return _ConstructionYear; }
            set
            {
                if (value != null && value.Length <= 4)
                {
                    _ConstructionYear = value;
                }
                RaisePropertyChanged(() => ConstructionYear);
            }
        }

        private string _BearingWallsCode;
        public string BearingWallsCode
        {
            get { return _BearingWallsCode; }
            set { _BearingWallsCode = value; }
        }
        /// <summary>
        /// BearingWallsDesc, CeilingDesc and FloorConstnDesc are loaded as stored, without the
        /// "code - " prefix some other descriptions get.
        /// </summary>
        private string _BearingWallsDesc;
        public string BearingWallsDesc
        {
            get { return _BearingWallsDesc; }
            set { _BearingWallsDesc = value; RaisePropertyChanged(() => BearingWallsDesc); }
        }

        private string _CeilingCode;
        public string CeilingCode
        {
            get { return _CeilingCode; }
            set { _CeilingCode = value; }
        }
        private string _CeilingDesc;
        public string CeilingDesc
        {
            get { return _CeilingDesc; }
            set { _CeilingDesc = value; RaisePropertyChanged(() => CeilingDesc); }
        }

        private string _TrussessCode;
        public string TrussessCode
        {
            get { return _TrussessCode; }
            set { _TrussessCode = value; }
        }

        private string _TrussessDesc;
        public string TrussessDesc
        {
            get { return _TrussessDesc; }
            set { _TrussessDesc = value; RaisePropertyChanged(() => TrussessDesc); }
        }

        private string _TrussFloorCode;
        public string TrussFloorCode
        {
            get { return _TrussFloorCode; }
            set { _TrussFloorCode = value; }
        }

        private string _TrussFloorDesc;
        public string TrussFloorDesc
        {
            get { return _TrussFloorDesc; }
            set { _TrussFloorDesc = value; RaisePropertyChanged(() => TrussFloorDesc); }
        }

        private string _RoofCoveringCode;
        public string RoofCoveringCode
        {
            get { return _RoofCoveringCode; }
            set { _RoofCoveringCode = value; }
        }

        private string _RoofCoveringDesc;
        public string RoofCoveringDesc
        {
            get { return _RoofCoveringDesc; }
            set { _RoofCoveringDesc = value; RaisePropertyChanged(() => RoofCoveringDesc); }
        }

        private string _TrussRoofCode;
        public string TrussRoofCode
        {
            get { return _TrussRoofCode; }
            set { _TrussRoofCode = value; }
        }

        private string _TrussRoofDesc;
        public string TrussRoofDesc
        {
            get { return _TrussRoofDesc; }
            set { _TrussRoofDesc = value; RaisePropertyChanged(() => TrussRoofDesc); }
        }

        private string _FloorConstnCode;
        public string FloorConstnCode
        {
            get { return _FloorConstnCode; }
            set { _FloorConstnCode = value; }
        }

        private string _FloorConstnDesc;
        public string FloorConstnDesc
        {
            get { return _FloorConstnDesc; }
            set { _FloorConstnDesc = value; RaisePropertyChanged(() => FloorConstnDesc); }
        }

        /// <summary>
        /// Text form of a count. Load shows an empty string for zero or less, and save turns an
        /// empty string back into short.MinValue.
        /// </summary>
        private string _NbrOfstairwells;
        public string NbrOfstairwells
        {
            get { return _NbrOfstairwells; }
            set { _NbrOfstairwells = value; RaisePropertyChanged(() => NbrOfstairwells); }
        }

        private string _NbrEnclosed;
        public string NbrEnclosed
        {
            get { return _NbrEnclosed; }
            set { _NbrEnclosed = value; RaisePropertyChanged(() => NbrEnclosed); }
        }

        /// <summary>
        /// 255-character guard, behaving like HoursOfOperation. On save this one value goes into
        /// both ExitDoors and Exits on the record.
        /// </summary>
        private string _ExitDoors;
        public string ExitDoors
        {
            get { return _ExitDoors; }
            set
            {
                if (value != null && value.Length <= 255)
                {
                    _ExitDoors = value;
                }
                RaisePropertyChanged(() => ExitDoors);
            }
        }

        private short _IsSkylights;
        public short IsSkylights
        {
            get { return _IsSkylights; }
            set { _IsSkylights = value; }
        }

        private short _IsAttic;
        public short IsAttic
        {
            get { return _IsAttic; }
            set { _IsAttic = value; }
        }

        private short _IsExistsSigns;
        public short IsExistsSigns
        {
            get { return _IsExistsSigns; }
            set { _IsExistsSigns = value; }
        }

        private short _IsBasement;
        public short IsBasement
        {
            get { return _IsBasement; }
            set { _IsBasement = value; }
        }

        private short _IsEmerLight;
        public short IsEmerLight
        {
            get { return _IsEmerLight; }
            set { _IsEmerLight = value; }
        }

        private short _IsRoofHatches;
        public short IsRoofHatches
        {
            get { return _IsRoofHatches; }
            set { _IsRoofHatches = value; }
        }

        private short _IsExtinguishers;
        public short IsExtinguishers
        {
            get { return _IsExtinguishers; }
            set { _IsExtinguishers = value; }
        }

        /// <summary>
        /// Same 255-character guard; a null value from the loaded record leaves the previous text
        /// in place.
        /// </summary>
        private string _FireWalls;
        public string FireWalls
        {
            get { return _FireWalls; }
            set
            {
                if (value != null && value.Length <= 255)
                {
                    _FireWalls = value;
                }
                RaisePropertyChanged(() => FireWalls);
            }
        }

        private string _ElectricalWiringCode;
        public string ElectricalWiringCode
        {
            get { return _ElectricalWiringCode; }
            set { _ElectricalWiringCode = value; }
        }

        private string _ElectricalWiringDesc;
        /// <summary>
        /// The public name differs from its backing field; bindings and RaisePropertyChanged use
        /// ElectricalWiringCodeDesc.
        /// </summary>
        public string ElectricalWiringCodeDesc
        {
            get { return _ElectricalWiringDesc; }
            set { _ElectricalWiringDesc = value; RaisePropertyChanged(() => ElectricalWiringCodeDesc); }
        }

        private string _EgressLighting;
        public string EgressLighting
        {
            get { return _EgressLighting; }
            set
            {
                if (value != null && value.Length <= 255)
                {
                    _EgressLighting = value;
                }
                RaisePropertyChanged(() => EgressLighting);
            }
        }

        private string _EntryPoints;
        public string EntryPoints
        {
            get { return _EntryPoints; }
            set { _EntryPoints = value; RaisePropertyChanged(() => EntryPoints); }
        }

        private string _cmnts;
        public string Cmnts
        {
            get { return _cmnts; }
            set { _cmnts = value; RaisePropertyChanged(() => Cmnts); }
        }

        /// <summary>
        /// A load assigns this only when the stored floor count is positive. A record with 0 floors
        /// leaves whatever value was here before, which is 0 for a new instance.
        /// </summary>
        private short _NoofFloors;
        public short NoofFloors
        {
            get { return _NoofFloors; }
            set { _NoofFloors = value; RaisePropertyChanged(() => NoofFloors); }
        }

        private string _Electric;
        public string Electric
        {
            get { return _Electric; }
            set { _Electric = value; RaisePropertyChanged(() => Electric); }
        }

        private string _ElectricDesc;
        public string ElectricDesc
        {
            get { return _ElectricDesc; }
            set { _ElectricDesc = value; RaisePropertyChanged(() => ElectricDesc); }
        }

        private string _Heating;
        public string Heating
        {
            get { return _Heating; }
            set { _Heating = value; RaisePropertyChanged(() => Heating); }
        }

        private string _HeatingDesc;
        public string HeatingDesc
        {
            get { return _HeatingDesc; }
            set { _HeatingDesc = value; RaisePropertyChanged(() => HeatingDesc); }
        }

        /// <summary>
        /// Load writes "0", not an empty string, for an area of zero or less. Save parses with
        /// Convert.ToInt32, so "0" goes back as 0 while an empty box goes back as int.MinValue.
        /// </summary>
        private string _TotSqFeet;
        public string TotSqFeet
        {
            get { return _TotSqFeet; }
            set { _TotSqFeet = value; RaisePropertyChanged(() => TotSqFeet); }
        }

        private string _ValidCO;
        public string ValidCO
        {
            get { return _ValidCO; }
            set { _ValidCO = value; RaisePropertyChanged(() => ValidCO); }
        }

        private string _ValidCODesc;
        public string ValidCODesc
        {
            get { return _ValidCODesc; }
            set { _ValidCODesc = value; RaisePropertyChanged(() => ValidCODesc); }
        }

        /// <summary>
        /// Caption for the use group field, read from the repository by FnPropertyDetails, with
        /// "Use Group" used when the lookup returns null.
        /// </summary>
        private String _lblUseGroup;
        public string lblUseGroup
        {
            get { return _lblUseGroup; }
            set { _lblUseGroup = value; RaisePropertyChanged(() => lblUseGroup); }
        }

        /// <summary>
        /// Usage flag for the use group field, from the same repository entry. Only 'M' makes
        /// DoValidateUseGroupCustomNames require BOCAUseGroupCode; before any load it holds the
        /// default char '\0'.
        /// </summary>
        private char _lblUseGroupFieldUsage;
        public char lblUseGroupFieldUsage
        {
            get { return _lblUseGroupFieldUsage; }
            set { _lblUseGroupFieldUsage = value; RaisePropertyChanged(() => lblUseGroupFieldUsage); }
        }

        /// <summary>
        /// Valid CO date as two-digit month, day and year joined by hyphens. It is empty when the
        /// record holds DateTime.MinValue.
        /// </summary>
        private String _ValidCODtmm;
        public string ValidCODtmm
        {
            get { return _ValidCODtmm; }
            set { _ValidCODtmm = value; RaisePropertyChanged(() => ValidCODtmm); }
        }
        #endregion //Raise Property changed

        #region Commands

        /// <summary>
        /// Each access builds a new MvxCommand around GetPropertydtls; the other command properties
        /// below work the same way.
        /// </summary>
        public IMvxCommand cmdGetPropertyDtls
        {
            get
            {
                return new MvxCommand(GetPropertydtls);
            }
        }

        /// <summary>
        /// Hands FnPropertyDetails to BeginAsync. The catch here reports exceptions thrown while
        /// handing the work over.
        /// </summary>
        public async void GetPropertydtls()
        {
            try
            {
                BeginAsync(() =>
                {
                    this.FnPropertyDetails();
                }
                );
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Reads the caption and usage flag first, then fetches the record, copies each field into
        /// the bindable properties and raises evtPropertyDtlsReceived. The refresh event fires even
        /// after a failed fetch or a null record, following the alert, so the view is told to
        /// redraw in every case.
        /// </summary>
        private async void FnPropertyDetails()
        {
            objInsMasterBL = new InsMasterBL();
            // Both lookups use the same repository key, so the caption and its usage flag come
            // from one entry.
            lblUseGroup = AppGlobal.AllRepositoryList.GetValue(7410012);
            lblUseGroupFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410012);
            if (lblUseGroup == null)
            {
                lblUseGroup = "Use Group";
            }
            try
            {
                // A failure becomes an alert instead of ending the method, so the code below still
                // runs with whatever objPropertyData held before.
                objPropertyData = objInsMasterBL.GetPropertyDtls(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
            }
            if (objPropertyData != null)
            {
                PropertyTypeCode = objPropertyData.PropUse;
                PropertyTypeDesc = objPropertyData.PropUseDesc;
                MixUsedPropertyCode = objPropertyData.MixedUse;
                // Code and text are joined with " - " only when the text is present. MixedUse "M2"
                // with MixedUseDesc "Retail" shows "M2 - Retail", while an empty description shows
                // "". PropertyTypeDesc and BOCAUseGroupDesc are copied as stored.
                MixUsedPropertyDesc = !string.IsNullOrEmpty(objPropertyData.MixedUseDesc) ? objPropertyData.MixedUse + " - " + objPropertyData.MixedUseDesc : "";
                ComplexCode = objPropertyData.Complex;
                ComplexDesc = !string.IsNullOrEmpty(objPropertyData.ComplexDesc) ? objPropertyData.Complex + " - " + objPropertyData.ComplexDesc : "";
                BOCAUseGroupCode = objPropertyData.BOCAGroup;
                BOCAUseGroupDesc = objPropertyData.BOCAGroupDesc;
                // Zero or negative flags become 0; the same pattern repeats for each short flag
                // below.
                IsTenantOccupied = (objPropertyData.IsTenantOccupied > 0 ? objPropertyData.IsTenantOccupied : Convert.ToInt16(0));
                IsApts = (objPropertyData.IsApt > 0 ? objPropertyData.IsApt : Convert.ToInt16(0));
                IsSeasonal = (objPropertyData.IsSeasonal > 0 ? objPropertyData.IsSeasonal : Convert.ToInt16(0));
                HoursOfOperation = objPropertyData.HoursOfOperation;
                AdditionalUses = objPropertyData.Comments;
                ConstructionCode = objPropertyData.Const;
                ConstructionDesc = !string.IsNullOrEmpty(objPropertyData.ConstDesc) ? objPropertyData.Const + " - " + objPropertyData.ConstDesc : "";
                // A year of zero or less, including the short.MinValue a save writes for an empty
                // box, comes back as an empty string.
                ConstructionYear = (objPropertyData.ConstYear > 0 ? objPropertyData.ConstYear.ToString() : "");
                BearingWallsCode = objPropertyData.BearingWalls;
                BearingWallsDesc = objPropertyData.BearingWallsDesc;
                CeilingCode = objPropertyData.Ceiling;
                CeilingDesc = objPropertyData.CeilingDesc;
                TrussessCode = objPropertyData.TrussType;
                TrussessDesc = objPropertyData.TrusessTypeDesc;
                TrussFloorCode = objPropertyData.Truss;
                TrussFloorDesc = !string.IsNullOrEmpty(objPropertyData.TrussFloorDesc) ? objPropertyData.Truss + " - " + objPropertyData.TrussFloorDesc : "";
                RoofCoveringCode = objPropertyData.RoofCover;
                RoofCoveringDesc = !string.IsNullOrEmpty(objPropertyData.RoofCoverDesc) ? objPropertyData.RoofCover + " - " + objPropertyData.RoofCoverDesc : "";
                TrussRoofCode = objPropertyData.TrussRoof;
                TrussRoofDesc = !string.IsNullOrEmpty(objPropertyData.TrussRoofDesc) ? objPropertyData.TrussRoof + " - " + objPropertyData.TrussRoofDesc : "";
                FloorConstnCode = objPropertyData.FloorConstruction;
                FloorConstnDesc = objPropertyData.FloorConstructionDesc;
                NbrOfstairwells = (objPropertyData.Stairwells > 0 ? objPropertyData.Stairwells.ToString() : "");
                NbrEnclosed = (objPropertyData.Enclosed > 0 ? objPropertyData.Enclosed.ToString() : "");
                ExitDoors = objPropertyData.Exits;
                FireWalls = objPropertyData.FireWalls;
                IsSkylights = (objPropertyData.IsSkylights > 0 ? objPropertyData.IsSkylights : Convert.ToInt16(0));
                IsAttic = (objPropertyData.IsAttic > 0 ? objPropertyData.IsAttic : Convert.ToInt16(0));
                ElectricalWiringCode = objPropertyData.ElectricalWiring;
                ElectricalWiringCodeDesc = objPropertyData.ElectWiringDesc;
                EgressLighting = objPropertyData.EgressLighting;
                EntryPoints = objPropertyData.EntryPoints;
                Cmnts = objPropertyData.AdditionalDetails;
                // The conditional yields the stored count only when it is positive, so the block
                // runs for 1 or more floors. For 3 floors NoofFloors becomes 3; for 0 it is left
                // alone.
                if ((objPropertyData.NoOfFloors > 0 ? objPropertyData.NoOfFloors : Convert.ToInt16(0)) != 0)
                {
                    NoofFloors = (objPropertyData.NoOfFloors > 0 ? objPropertyData.NoOfFloors : Convert.ToInt16(0));
                }
                Electric = objPropertyData.Electric;
                Heating = objPropertyData.Heating;
                IsExistsSigns = (objPropertyData.IsExitSigns > 0 ? objPropertyData.IsExitSigns : Convert.ToInt16(0));
                IsEmerLight = (objPropertyData.IsEmergencyLights > 0 ? objPropertyData.IsEmergencyLights : Convert.ToInt16(0));
                IsBasement = (objPropertyData.IsBasement > 0 ? objPropertyData.IsBasement : Convert.ToInt16(0));
                IsRoofHatches = (objPropertyData.IsRoofHatches > 0 ? objPropertyData.IsRoofHatches : Convert.ToInt16(0));
                IsExtinguishers = (objPropertyData.IsExtinguishers > 0 ? objPropertyData.IsExtinguishers : Convert.ToInt16(0));
                // An area of zero or less shows as "0" rather than empty.
                TotSqFeet = (objPropertyData.TotalSqFeet > 0 ? Convert.ToString(objPropertyData.TotalSqFeet) : "0");
                ValidCO = objPropertyData.ValidCO;
                ElectricDesc = objPropertyData.ElectricDesc;
                HeatingDesc = objPropertyData.HeatingDesc;
                ValidCODesc = objPropertyData.ValidCODesc;
                // DateTime.MinValue marks no date and shows as empty; the save side reverses this
                // mapping.
                ValidCODtmm = objPropertyData.ValidCODttm == DateTime.MinValue ? "" : Convert.ToString(objPropertyData.ValidCODttm.ToString("MM-dd-yy"));
            }
            // Reached on every call, including after a failed fetch.
            NotifyUIToRefresh();
        }

        public IMvxCommand cmdUpdatePropertyDtls
        {
            get
            {
                return new MvxCommand(DoUpdatePropertydtls);
            }
        }
        /// <summary>
        /// Fires the update-start event before validating. A failed validation therefore shows the
        /// start event followed by the "Required entry missing!" alert, and nothing is saved.
        /// </summary>
        public async void DoUpdatePropertydtls()
        {
            NotifyUIUpdateStart();
            if (DoValidateUseGroupCustomNames())
            {
                BeginAsync(() => {
                    this.FnPropertyDetails1();
                }
                );
            }
            else
            {
                PageNavagationAlert("Required entry missing!");
            }
        }

        /// <summary>
        /// Copies the bindable properties into a fresh InsMaster keyed by the selected registration
        /// and jurisdiction, converting text boxes back to numbers, then passes it to
        /// InsMasterBL.UpdateProperty. Only an update that returns fires
        /// evtPropertyDtlsUpdateFinish; any exception becomes an alert instead.
        /// </summary>
        private async void FnPropertyDetails1()
        {
            try
            {
                objInsMaster = new InsMaster();
                objInsMaster.RegID = AppGlobal.SelectedRegistration;
                objInsMaster.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objInsMaster.PropUse = PropertyTypeCode;
                objInsMaster.MixedUse = MixUsedPropertyCode;
                objInsMaster.Complex = ComplexCode;
                objInsMaster.BOCAGroup = BOCAUseGroupCode;
                objInsMaster.IsTenantOccupied = IsTenantOccupied;
                objInsMaster.IsApt = IsApts;
                objInsMaster.IsSeasonal = IsSeasonal;
                objInsMaster.HoursOfOperation = HoursOfOperation;
                objInsMaster.Comments = AdditionalUses;
                objInsMaster.Const = ConstructionCode;
                try
                {
                    // Empty year text is sent as short.MinValue, which the load side shows as
                    // empty again. Text Convert.ToInt16 cannot parse, such as "19a5", is dropped
                    // by the empty catch; the field keeps the new InsMaster's value and the save
                    // still goes ahead.
                    objInsMaster.ConstYear = !string.IsNullOrEmpty(ConstructionYear) ? Convert.ToInt16(ConstructionYear) : short.MinValue;
                }
                catch (Exception)
                {
                    
                }
                objInsMaster.BearingWalls = BearingWallsCode;
                objInsMaster.Ceiling = CeilingCode;
                objInsMaster.TrussType = TrussessCode;
                objInsMaster.Truss = TrussFloorCode;
                objInsMaster.RoofCover = RoofCoveringCode;
                objInsMaster.TrussRoof = TrussRoofCode;
                objInsMaster.FloorConstruction = FloorConstnCode;
                try
                {
                    // Uses the same empty-to-short.MinValue rule and dropped conversion errors as
                    // the year, both here for the stairwell count and below for the enclosed
                    // count.
                    objInsMaster.Stairwells = !string.IsNullOrEmpty(NbrOfstairwells) ? Convert.ToInt16(NbrOfstairwells) : short.MinValue;
                }
                catch (Exception)
                {
                    
                }
                try
                {
                    objInsMaster.Enclosed = !string.IsNullOrEmpty(NbrEnclosed) ? Convert.ToInt16(NbrEnclosed) : short.MinValue;
                }
                catch (Exception)
                {
                    
                }
                // The exit text is written to both ExitDoors and Exits; the load side reads it
                // back from Exits.
                objInsMaster.ExitDoors = ExitDoors;
                objInsMaster.Exits = ExitDoors;
                objInsMaster.FireWalls = FireWalls;
                objInsMaster.IsSkylights = IsSkylights;
                objInsMaster.IsAttic = IsAttic;
                objInsMaster.ElectricalWiring = ElectricalWiringCode;
                objInsMaster.IsAttic = IsAttic;
                objInsMaster.EgressLighting = EgressLighting;
                objInsMaster.EntryPoints = EntryPoints;
                // NoofFloors goes out as held, so 0 is saved when no positive count was loaded or
                // entered.
                objInsMaster.NoOfFloors = NoofFloors;
                objInsMaster.Electric = Electric;
                objInsMaster.Heating = Heating;
                objInsMaster.IsExitSigns = IsExistsSigns;
                objInsMaster.IsEmergencyLights = IsEmerLight;
                objInsMaster.IsBasement = IsBasement;
                objInsMaster.IsRoofHatches = IsRoofHatches;
                objInsMaster.IsExtinguishers = IsExtinguishers;
                // This conversion has no inner try, unlike the counts above. Text such as "12a"
                // throws, and the outer catch turns it into an alert with no update sent.
                objInsMaster.TotalSqFeet = string.IsNullOrEmpty(TotSqFeet) ? int.MinValue : Convert.ToInt32(TotSqFeet);
                objInsMaster.ValidCO = ValidCO;
                // The "MM-dd-yy" text written on load and by the date picker is read the same way
                // under any culture; other text is parsed with the current culture. An empty box is
                // stored as DateTime.MinValue, which the load side turns back into an empty string.
                objInsMaster.ValidCODttm = !string.IsNullOrEmpty(ValidCODtmm) ? (DateTime.TryParseExact(ValidCODtmm, "MM-dd-yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime validCODttm) ? validCODttm : Convert.ToDateTime(ValidCODtmm)) : DateTime.MinValue;
                objInsMaster.IsDeviceDB = 2;
                try
                {
                    objInsMasterBL = new InsMasterBL();
                    // NotifyUIUpdateFinish runs only if UpdateProperty returns without throwing.
                    objInsMasterBL.UpdateProperty(objInsMaster);
                    NotifyUIUpdateFinish();
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    // Both references are cleared whether the update succeeded or not.
                    objInsMaster = null;
                    objInsMasterBL = null;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Returns false only when the usage flag is 'M' and no use group code is set. Any other
        /// flag, including the default before a load, lets the save through.
        /// </summary>
        private bool DoValidateUseGroupCustomNames()
        {
            try
            {
                //Check Usegroup
                if ((lblUseGroupFieldUsage == 'M' && string.IsNullOrEmpty(BOCAUseGroupCode)))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                return false;
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }

        /// <summary>
        /// Hands CodedPropertyDetails to BeginAsync, which reads CodedValue when that work runs.
        /// </summary>
        public async void GetCodedList()
        {
            try
            {
                BeginAsync(() =>
                {
                    this.CodedPropertyDetails();
                }
                  );
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Sets CodedList to an empty list first, then to the lookup for CodedValue in the selected
        /// jurisdiction. If the lookup throws, the empty list remains, an alert is raised and
        /// evtNotifyCodedList is not fired.
        /// </summary>
        private async void CodedPropertyDetails()
        {
            objCodedVM = new CodedVM();
            CodedList = new CodedList();
            try
            {
                CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        /// <summary>
        /// Raises evtNotifyCodedList through InvokeOnMainThread, skipping it when no handler is
        /// attached. Any exception from dispatching is dropped.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                    {
                        evtNotifyCodedList();
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        #endregion //Commands

        #region Help Methods

        /// <summary>
        /// Stores the message for handlers, logs it through ZENDATROLog.Debug and raises
        /// evtPageNavagationAlert through InvokeOnMainThread. With no handler attached, only the
        /// log entry and the stored message remain.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            NavagationErrorMsg = ShowMsg;
            ZENDATROLog.Debug(ShowMsg);
            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }

        /// <summary>
        /// Copies PFName, InstanceDBName and FireDeptName from AppGlobal once, at construction.
        /// Later changes to those globals do not reach this instance.
        /// </summary>
        public PropertyDtlsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Detaches every event handler and drops held data, so nothing further reaches the view.
        /// Calls made afterwards still run but notify no one, and CodedValue goes back to empty
        /// rather than null.
        /// </summary>
        public void DestoryObject()
        {
            try
            {
                objPropertyData = null;
                evtPageNavagationAlert = null;
                evtPropertyDtlsReceived = null;
                evtPropertyDtlsUpdateStart = null;
                evtPropertyDtlsUpdateFinish = null;
                evtNotifyCodedList = null;
                CodedList = null;
                CodedValue = string.Empty;
                objInsMasterBL = null;
                NavagationErrorMsg = null;
                objCodedVM = null;
                objInsMaster = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets the progress text, then raises evtPropertyDtlsUpdateStart through
        /// InvokeOnMainThread.
        /// </summary>
        public void NotifyUIUpdateStart()
        {
            NavagationErrorMsg = "Updating property details in progress...";
            InvokeOnMainThread(() =>
            {
                if (evtPropertyDtlsUpdateStart != null)
                {
                    evtPropertyDtlsUpdateStart();
                }
            });
        }

        /// <summary>
        /// Sets the success text, then raises evtPropertyDtlsUpdateFinish; FnPropertyDetails1 calls
        /// it only after UpdateProperty returns.
        /// </summary>
        public void NotifyUIUpdateFinish()
        {
            NavagationErrorMsg = "Property details updated successfully.";
            InvokeOnMainThread(() =>
            {
                if (evtPropertyDtlsUpdateFinish != null)
                {
                    evtPropertyDtlsUpdateFinish();
                }
            });
        }

        /// <summary>
        /// Raised after each load attempt. Handlers read the bindable properties, which hold fresh
        /// values only if the fetch succeeded.
        /// </summary>
        public void NotifyUIToRefresh()
        {
            InvokeOnMainThread(() =>
            {
                if (evtPropertyDtlsReceived != null)
                {
                    evtPropertyDtlsReceived();
                }
            });
        }


        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }
        }

        /// <summary>
        /// Navigates to SelectInspectionsViewModel, reporting navigation failures through the alert
        /// event.
        /// </summary>
        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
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
        /// Sets AppGlobal.DefaultTab to 3 before navigating to RegistrationViewModel. Any exception
        /// from either step is dropped without an alert.
        /// </summary>
        private void Back()
        {
            try
            {
                AppGlobal.DefaultTab = 3;
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception)
            {
            }
        }

        #endregion //Help Methods


    }
}
