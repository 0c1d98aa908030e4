/*
 * Binds one registration record to its edit screen and moves edits between the device database and
 * the server. A load reads the record on a background task, copies its fields into bindable
 * properties and fills the lookup lists. A save copies the properties back onto the same record
 * object and writes it locally. Upload is a chain of callbacks, each opened by a session check:
 * registration changes or the completed inspection go first, then contacts, then attachments one
 * at a time, and last a fresh download that replaces the local copy. Many steps share instance
 * fields (the business-layer objects, the pending packets, the attachment counters), so the order
 * of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Linq;
using System.Globalization;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.VM
{
    /// <summary>
    /// View model for the registration screen. It loads a registration from the device database and
    /// shows its codes, parent link, notice recipient and photo. It saves edits locally and drives
    /// the upload chain to the central service. Work runs on background tasks; results reach the
    /// view only through the Belrinia events below, which are raised on the main thread.
    /// </summary>
    public class RegistrationViewModel : BaseViewModel
    {
        // IMvxNavigationService provide the Navigate method to navigate between the ViewModels
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Copies the current selection and login details from AppGlobal. No view can have
        /// subscribed to evtPageNavagationAlert yet, so an error here only leaves its message in
        /// NavagationErrorMsg and in the log.
        /// </summary>
        public RegistrationViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                // RegID is read once here. The LHU code methods use this copy, while most other
                // lookups read AppGlobal.SelectedRegistration again each time they run.
                RegID = AppGlobal.SelectedRegistration;
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public long RegID;
        /// <summary>
        /// The registration record the screen edits. FnRegistrationDetails loads it,
        /// GetNoticeToMailLists reads it again from the database, and UpdateRegObject writes the
        /// bound properties back onto it before InsertRegistrationinDB stores it. A save therefore
        /// needs a load to have run first on this view model.
        /// </summary>
        public InsMaster _objRegData;
        public ZENDATRO.Phoenix.Object.Inspection.InsMore _objLHURegData;
        private ZENDATROImageStore objZENDATROImageStore;
        /// <summary>
        /// Shared by many methods. Most create a fresh instance before use, and several set it back
        /// to null in a finally block. A method that uses it without creating it, such as
        /// DoGetSelectedRegistrationData or CallAllInsmasterDatas, depends on its caller having
        /// just created it.
        /// </summary>
        private InsMasterBL objInsMasterBL;
        private ZENDATROImageStoreBL objZENDATROImageStoreBL;
        private InspectionGCContactData objInspectionGCContactData;
        /// <summary>
        /// Holds the registration changes read in
        /// HandleClientSessionResponseForRegistrationDtlsUpload until a server call sends them.
        /// HandlefrwsUploadCompleted sends it after the inspection upload, and ResetRegistration
        /// clears it once the send has succeeded.
        /// </summary>
        private InsRegistrationPacket objInsRegistrationPacket;
        /// <summary>
        /// Set in the registration-upload session handler and read later in GetContactChanges to
        /// pick the final step, so it carries one decision across several callbacks.
        /// </summary>
        private bool IsRegchnaged;
        private TxtAttach objTxtAttach;
        private InspectionPacketBL objInspectionPacketBL;
        /// <summary>
        /// Progress text for the current upload stage. Each stage overwrites it, and
        /// UploadNotificationEnd clears it.
        /// </summary>
        private string UploadStatus;
        private GcContactsBL objGcContactsBL;
        private PhoneNumberBL objPhoneNumberBL;
        private GcContRelationBL objGcContRelationBL;
        private CodedVM objCodedVM;
        private string imgData;
        /// <summary>
        /// The packet returned by the server's registration-details call. InsDataToDB passes this
        /// field by ref to InsertDataToDB, which sets each list to null after inserting it and sets
        /// the field itself to null at the end.
        /// </summary>
        public InspectionPacket objDownloadedInsPacket;
        public InsMasterList objInsMasterList;
        public InsMaster objInsMaster;
        private GcContactsList objGcContactsList;
        /// <summary>
        /// Web-service client for the call in progress. Each request creates a new instance and
        /// subscribes one completion handler. Each handler unsubscribes through this field, so it
        /// relies on the field still pointing at the instance that raised the event.
        /// </summary>
        public FireRemoteService objFireRemoteService_WSInt;
        /// <summary>
        /// Filled by GetCodedList for the code type in CodedValue, or by GetInsMoredValueList
        /// during a load. The view reads it after evtNotifyCodedList.
        /// </summary>
        public CodedList UtilityCodedList;
        /// <summary>
        /// Attachments waiting for upload, read by GetContactChanges. They are sent in index order,
        /// and the list is set to null once the last one has been sent.
        /// </summary>
        private TxtAttachList objTxtAttachList;
        private TxtAttachBL objTxtAttachBL;
        /// <summary>
        /// TotalAttachmentCount and AttachmentUploadedCount drive the one-at-a-time attachment
        /// upload. The count doubles as the index into objTxtAttachList and is reset to 0 when a
        /// run starts and after the last attachment.
        /// </summary>
        private int TotalAttachmentCount;
        private int AttachmentUploadedCount;
        /// <summary>
        /// ID of the attachment being sent. It is taken before the call so that the completion
        /// handler can delete that local row and store the server's copy in its place.
        /// </summary>
        private long CurrentAttachID;
        /// <summary>
        /// ViewLinkedRegList is refreshed by DoViewLinkedRegistration after a load, a save or an
        /// unlink. LinkedRegList is filled by GetLinkedRegistration and AllParentRegList by
        /// ParentRegis.
        /// </summary>
        public InsMasterList ViewLinkedRegList;
        public InsMasterList AllParentRegList;
        public InsMasterList LinkedRegList;
        public GcContactsList BaseAddressList;
        public CodedBL objCodedBL;
        public Coded objSelfOccupancyName;
        public Coded objParentOccupancyName;
        /// <summary>
        /// Notice recipient choices for this registration. When a parent list is built, the entries
        /// after the first one are appended to it, so the parent list also offers this
        /// registration's recipients.
        /// </summary>
        public CodedList objSelfNoticeToMailList;
        public CodedList objParentNoticeToMailList;
        public InsMoreList objLHURegDatalist;
        public InsMoreList objLHURegDataLoadlist;
        /// <summary>
        /// Registrations to unlink, set by the view before cmdRemoveLinkedRegistration. A null or
        /// empty list skips the unlink step, but the lists are still refreshed and the view is
        /// still notified.
        /// </summary>
        public List<long> RegIDs;
        public List<string> SelectedLHU;

        /// <summary>
        /// Each Notify helper checks for a subscriber before raising its event. Raising an event
        /// while no view is attached only updates any message text the helper sets.
        /// </summary>
        public event BelriniaNotification evtUIToRefreshstarted;
        public event BelriniaNotification evtRegistrationDataReceived;
        public event BelriniaNotification evtRegistrationDataRtrvStart;
        public event BelriniaNotification evtLinkedRegistrationDataFinished;
        public event BelriniaNotification evtShowParentRegistration;
        public event BelriniaNotification evtAllParentRegistrationDataReceived;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtRegDataUpdateStarted;
        public event BelriniaNotification evtRegDataUpdateFinished;
        public event BelriniaNotification evtDisassociatedLinkedRegistration;
        public event BelriniaNotification evtNotifyCodedList;
        public event BelriniaNotification evtCheckCloseRegistration;
        public event BelriniaNotification evtRegImgDownloadStarted;
        public event BelriniaNotification evtRegImgDownloadFinished;
        public event BelriniaNotification evtUploadStart;
        public event BelriniaNotification evtUploadCompleted;
        public event BelriniaNotification evtLoadLinkedRegistrationFinished;
        public event BelriniaNotification evtParentRegLoadFinished;
        public event BelriniaNotification evtLoadNoticeMailtoFinished;

        /// <summary>
        /// int.MinValue marks a value that has not been set. MaxIndex receives the registration
        /// count during loads, and CurrentIndex is passed unchanged to
        /// SelectAllParentRegistrationList.
        /// </summary>
        public int MaxIndex = int.MinValue;
        public int CurrentIndex = int.MinValue;
        /// <summary>
        /// The code type that GetCodedList looks up. The view sets it before running the command,
        /// and GetInsMoredValueList replaces it with its own fixed type.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// The text the view reads when an event fires. Alerts, progress and success messages all
        /// go through this one field, so the most recent write is what the view shows.
        /// </summary>
        public string NavagationErrorMsg = "";
        /// <summary>
        /// Result of the close check. It stays short.MinValue until CheckCloseRegistration runs,
        /// and a value above zero means linked registrations block closing.
        /// </summary>
        public short CheckCloseReg = short.MinValue;
        /// <summary>
        /// long.MinValue means no linked registration was picked. Any other value makes the next
        /// load refresh AppGlobal.SelectedRegistrationData and then sets this back to
        /// long.MinValue.
        /// </summary>
        public long SelectedLinkedRegID = long.MinValue;
        /// <summary>
        /// Result of the last save started by the update command. It stays true until a save fails
        /// the closing-field check.
        /// </summary>
        public bool IsSaved = true;
        #region Private Property
        private string _Inspector;
        private string _InstanceDBName;
        private string _FireDeptName;
        private string _lblZoneCustomName;
        private string _lblInsGroup;
        private string _lblStateIDNbr;
        private string _lblLicensenbr;
        private string _lblMunicipality;
        private string _BuildingStatusCode;
        private string _BuildingStatusDesc;
        private string _landUseCode;
        private string _landUseCodeDesc;
        private string _lifeHazardUseCode;
        private string _lifeHazardUseCodeDesc;
        private string _licenseno;
        private string _stateRegNo;
        private string _MunicipalityCode;
        private string _MunicipalityDesc;
        private char _lblZoneCustomNameFieldUsage;
        private char _lblInsGroupFieldUsage;
        private char _lblStateIDNbrFieldUsage;
        private char _lblLicensenbrFieldUsage;
        private char _lblMunicipalityFieldUsage;
        private string _Block;
        private string _Lot;
        private string _OwnerShipTypeCode;
        private string _OwnerShipTypeDesc;
        private string _inspectionZone;
        private string _inspectionCycle;
        private string _inspectionCycleCode;
        private string _inspectionZoneCode;
        private string _InsDue;
        private string _InsGroup;
        private string _InsGroupDesc;
        private string _OrderNbr;
        private string _baseMonth;
        private string _baseMonthCode;
        private long _ParenRegistrationID;
        private string _ParenRegistrationName;

        private long _GcAddrID;
        private long _BaseStreetID;
        private string _BaseAptNo;
        private string _BasePremise;
        private long _BaseAddressID;
        private string _BaseAddressDesc;
        private short _IsShowBaseAddress;

        private long _NoticeMailToID;
        private short _IsParentBill;
        private string _NoticeMailToDesc;
        private string _district;
        private string _registrationFee;
        private long _RegImgID;
        private string _RegImgData;
        private short _IsRegClosed;
        private string _RegClosedReason;
        private string _RegClosedDttm;
        private bool _EnableChangeOccupancyButton;
        private string _ParentOccupancyName;
        private string _BaseStreetName;
        private string _ParentRegNo;
        private long _ParentRegNameID;
        private long _ParentStreetID;
        private string _ParentPremise;
        private string _ParentAptNo;
      
        private short _IsDeviceContact;

        #endregion

        #region Public Property

        /// <summary>
        /// Each bindable property below stores its value and raises a change notice so bound views
        /// refresh. Properties that limit length or raise no notice are noted where they differ.
        /// </summary>
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);

            }
        }

        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }
        /// <summary>
        /// These label texts come from DoGetCustomNames and name the custom fields on screen.
        /// </summary>
        public string lblZoneCustomName
        {
            get { return _lblZoneCustomName; }
            set
            {
                _lblZoneCustomName = value;
                RaisePropertyChanged(() => lblZoneCustomName);
            }
        }
        public string lblInsGroup
        {
            get { return _lblInsGroup; }
            set
            {
                _lblInsGroup = value;
                RaisePropertyChanged(() => lblInsGroup);
            }
        }
        public string lblStateIDNbr
        {
            get { return _lblStateIDNbr; }
            set
            {
                _lblStateIDNbr = value;
                RaisePropertyChanged(() => lblStateIDNbr);
            }
        }
        public string lblLicensenbr
        {
            get { return _lblLicensenbr; }
            set
            {
                _lblLicensenbr = value;
                RaisePropertyChanged(() => lblLicensenbr);
            }
        }
        public string lblMunicipality
        {
            get { return _lblMunicipality; }
            set
            {
                _lblMunicipality = value;
                RaisePropertyChanged(() => lblMunicipality);
            }
        }
        public string BuildingStatusCode
        {
            get { return _BuildingStatusCode; }
            set
            {
                _BuildingStatusCode = value;
                RaisePropertyChanged(() => BuildingStatusCode);
            }
        }
        public string BuildingStatusDesc
        {
            get { return _BuildingStatusDesc; }
            set
            {
                _BuildingStatusDesc = value;
                RaisePropertyChanged(() => BuildingStatusDesc);
            }
        }
        public string LandUseCode
        {
            get { return _landUseCode; }
            set
            {
                _landUseCode = value;
                RaisePropertyChanged(() => LandUseCode);
            }
        }

        public string LandUseCodeDesc
        {
            get { return _landUseCodeDesc; }
            set
            {
                _landUseCodeDesc = value;
                RaisePropertyChanged(() => LandUseCodeDesc);
            }
        }
        public string LifeHazardUseCode
        {
            get { return _lifeHazardUseCode; }
            set
            {
                _lifeHazardUseCode = value;
                RaisePropertyChanged(() => LifeHazardUseCode);
            }
        }

        public string LifeHazardUseCodeDesc
        {
            get { return _lifeHazardUseCodeDesc; }
            set
            {
                _lifeHazardUseCodeDesc = value;
                RaisePropertyChanged(() => LifeHazardUseCodeDesc);
            }
        }
        /// <summary>
        /// A null value, or one longer than 20 characters, is ignored and the old value is kept.
        /// The change notice is still raised, so a bound field shows the kept value again. A
        /// 21-character entry therefore leaves the previous number in place, and a load that reads
        /// a null number keeps whatever was shown before.
        /// </summary>
        public string LicenseNo
        {
            get { return _licenseno; }
            set
            {
                if (value != null && value.Length <= 20)
                { _licenseno = value; }
                RaisePropertyChanged(() => LicenseNo);
            }
        }
        /// <summary>
        /// Same rule as LicenseNo, with a limit of 40 characters: a 41-character value or null
        /// keeps the previous number.
        /// </summary>
        public string StateRegNo
        {
            get { return _stateRegNo; }
            set
            {
                if (value != null && value.Length <= 40)
                { _stateRegNo = value; }

                RaisePropertyChanged(() => StateRegNo);
            }
        }
        public string MunicipalityCode
        {
            get { return _MunicipalityCode; }
            set
            {
                _MunicipalityCode = value;
                RaisePropertyChanged(() => MunicipalityCode);
            }
        }
        public string MunicipalityDesc
        {
            get { return _MunicipalityDesc; }
            set
            {
                _MunicipalityDesc = value;
                RaisePropertyChanged(() => MunicipalityDesc);
            }
        }
        /// <summary>
        /// Usage flags read from the repository. 'M' makes the matching field required in the
        /// DoValidate methods, and any other character, including the default '\0' before
        /// DoGetCustomNames runs, leaves it optional.
        /// </summary>
        public char lblZoneCustomNameFieldUsage
        {
            get { return _lblZoneCustomNameFieldUsage; }
            set
            {
                _lblZoneCustomNameFieldUsage = value;
                RaisePropertyChanged(() => lblZoneCustomNameFieldUsage);
            }
        }

        public char lblInsGroupFieldUsage
        {
            get { return _lblInsGroupFieldUsage; }
            set
            {
                _lblInsGroupFieldUsage = value;
                RaisePropertyChanged(() => lblInsGroupFieldUsage);
            }
        }
        public char lblStateIDNbrFieldUsage
        {
            get { return _lblStateIDNbrFieldUsage; }
            set
            {
                _lblStateIDNbrFieldUsage = value;
                RaisePropertyChanged(() => lblStateIDNbrFieldUsage);
            }
        }
        public char lblLicensenbrFieldUsage
        {
            get { return _lblLicensenbrFieldUsage; }
            set
            {
                _lblLicensenbrFieldUsage = value;
                RaisePropertyChanged(() => lblLicensenbrFieldUsage);
            }
        }
        public char lblMunicipalityFieldUsage
        {
            get { return _lblMunicipalityFieldUsage; }
            set
            {
                _lblMunicipalityFieldUsage = value;
                RaisePropertyChanged(() => lblMunicipalityFieldUsage);
            }
        }


        /// <summary>
        /// Accepts up to 9 characters. A null or 10-character value keeps the old block, but the
        /// change notice is still raised.
        /// </summary>
        public string Block
        {
            get { return _Block; }
            set
            {
                if (value != null && value.Length <= 9)
                { _Block = value; }
                RaisePropertyChanged(() => Block);
            }
        }
        /// <summary>
        /// Same 9-character rule as Block: longer or null values are dropped and the old lot is
        /// kept.
        /// </summary>
        public string Lot
        {
            get { return _Lot; }
            set
            {
                if (value != null && value.Length <= 9)
                { _Lot = value; }

                RaisePropertyChanged(() => Lot);
            }
        }
        public string OwnerShipTypeCode
        {
            get { return _OwnerShipTypeCode; }
            set
            {
                _OwnerShipTypeCode =value;
                RaisePropertyChanged(() => OwnerShipTypeCode);
            }
        }

        public string OwnerShipTypeDesc
        {
            get { return _OwnerShipTypeDesc; }
            set
            {
                _OwnerShipTypeDesc = value;
                RaisePropertyChanged(() => OwnerShipTypeDesc);
            }
        }
        public string InspectionZone
        {
            get { return _inspectionZone; }
            set
            {
                _inspectionZone = value;
                RaisePropertyChanged(() => InspectionZone);
            }
        }
        public string InspectionCycle
        {
            get { return _inspectionCycle; }
            set
            {
                _inspectionCycle = value;
                RaisePropertyChanged(() => InspectionCycle);
            }
        }

        public string InspectionCycleCode
        {
            get { return _inspectionCycleCode; }
            set
            {
                _inspectionCycleCode = value;
                RaisePropertyChanged(() => InspectionCycleCode);
            }
        }
        /// <summary>
        /// Raises no change notice, so this code is used for saving and for the zone validator, not
        /// for display. InspectionZone holds the text that is shown.
        /// </summary>
        public string InspectionZoneCode
        {
            get { return _inspectionZoneCode; }
            set
            {
                _inspectionZoneCode = value;
            }
        }
        public string InsDue
        {
            get { return _InsDue; }
            set
            {
                _InsDue = value;
                RaisePropertyChanged(() => InsDue);
            }
        }

        public string InsGroup
        {
            get { return _InsGroup; }
            set
            {
                _InsGroup = value;
                RaisePropertyChanged(() => InsGroup);
            }
        }

        public string InsGroupDesc
        {
            get { return _InsGroupDesc; }
            set
            {
                _InsGroupDesc = value;
                RaisePropertyChanged(() => InsGroupDesc);
            }
        }

        public string OrderNbr
        {
            get { return _OrderNbr; }
            set
            {
                _OrderNbr = value;
                RaisePropertyChanged(() => OrderNbr);
            }
        }

        public string BaseMonth
        {
            get { return _baseMonth; }
            set
            {
                _baseMonth = value;
                RaisePropertyChanged(() => BaseMonth);
            }
        }

        public string BaseMonthCode
        {
            get { return _baseMonthCode; }
            set
            {
                _baseMonthCode = value;
                RaisePropertyChanged(() => BaseMonthCode);
            }
        }
        /// <summary>
        /// Raises no change notice. long.MinValue means no parent: unlinking this registration sets
        /// that value, and the load tests for it before building ParenRegistrationName.
        /// </summary>
        public long ParenRegistrationID
        {
            get { return _ParenRegistrationID; }
            set { _ParenRegistrationID = value; }
        }

        public string ParenRegistrationName
        {
            get { return _ParenRegistrationName; }
            set
            {
                _ParenRegistrationName = value;
                RaisePropertyChanged(() => ParenRegistrationName);
            }
        }

        public long GcAddrID
        {
            get { return _GcAddrID; }
            set { _GcAddrID = value; }
        }

        /// <summary>
        /// The base address parts raise no change notice. UpdateRegObject copies them onto the
        /// record when saving, and BaseStreetName is the part that is displayed.
        /// </summary>
        public long BaseStreetID
        {
            get { return _BaseStreetID; }
            set { _BaseStreetID = value; }
        }

        public string BaseAptNo
        {
            get { return _BaseAptNo; }
            set { _BaseAptNo = value; }
        }

        public string BasePremise
        {
            get { return _BasePremise; }
            set { _BasePremise = value; }
        }
        public long BaseAddressID
        {
            get { return _BaseAddressID; }
            set { _BaseAddressID = value; }
        }

        public string BaseAddressDesc
        {
            get { return _BaseAddressDesc; }
            set
            {
                _BaseAddressDesc = value;
                RaisePropertyChanged(() => BaseAddressDesc);
            }
        }

        public short IsShowBaseAddress
        {
            get { return _IsShowBaseAddress; }
            set { _IsShowBaseAddress = value; }
        }

        /// <summary>
        /// LHU entries chosen in the view. When AppGlobal.DBVersion is true, a save passes them to
        /// InsertLHCCodeFromUI once.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsMore[] objLHUData;
        public ZENDATRO.Phoenix.Object.Inspection.InspectionPacket objUploadInsPacket;
        /// <summary>
        /// Set after the first save has written objLHUData, so later saves on the same view model
        /// do not write the LHU codes again.
        /// </summary>
        public bool IsLHUSaved = false;

        /// <summary>
        /// The recipient ID written to the record's NoticeToID on save. When IsDeviceContact is 1,
        /// it is also written to the device contact.
        /// </summary>
        public long NoticeMailToID
        {
            get { return _NoticeMailToID; }
            set { _NoticeMailToID = value; }
        }
     
        public short IsParentBill
        {
            get { return _IsParentBill; }
            set { _IsParentBill = value; }
        }
        /// <summary>
        /// Must not be empty for DoUpdateRegDtls to save. GetToEmailID fills it during the load.
        /// </summary>
        public string NoticeMailToDesc
        {
            get { return _NoticeMailToDesc; }
            set
            {
                _NoticeMailToDesc = value;
                RaisePropertyChanged(() => NoticeMailToDesc);
            }
        }
      
        public string District
        {
            get { return _district; }
            set 
            {
                _district = value;
                RaisePropertyChanged(() => District);
            }
        }
        public string RegistrationFee
        {
            get { return _registrationFee; }
            set 
            { 
                _registrationFee = value;
                RaisePropertyChanged(() => RegistrationFee);
            }
        }
        /// <summary>
        /// A positive value means the registration has an image. RegisImageStore replaces it with
        /// the ID of a newly stored image.
        /// </summary>
        public long RegImgID
        {
            get { return _RegImgID; }
            set { _RegImgID = value; }
        }

        /// <summary>
        /// The image text as kept in the image store. It is set from the local store on load, from
        /// the server on download, or by the view before a new image is saved.
        /// </summary>
        public string RegImgData
        {
            get { return _RegImgData; }
            set
            {
                _RegImgData = value;
                RaisePropertyChanged(() => RegImgData);
            }
        }

        /// <summary>
        /// A value of 1 makes DoSaveRegDtls require a close reason and a close date. The load maps
        /// any negative stored value to short.MinValue.
        /// </summary>
        public short IsRegClosed
        {
            get { return _IsRegClosed; }
            set { _IsRegClosed = value; }
        }

        public string RegClosedReason
        {
            get { return _RegClosedReason; }
            set
            {
                _RegClosedReason = value;
                RaisePropertyChanged(() => RegClosedReason);
            }
        }

        /// <summary>
        /// Kept as text. UpdateRegObject parses it back into a date, and an empty value is stored
        /// as DateTime.MinValue.
        /// </summary>
        public string RegClosedDttm
        {
            get { return _RegClosedDttm; }
            set
            {
                _RegClosedDttm = value;
                RaisePropertyChanged(() => RegClosedDttm);
            }
        }

        /// <summary>
        /// Turned on by the load when the record is closed, and by a save that passes the closing
        /// check. GetContactChanges reads it to choose between the closed message and a fresh
        /// download.
        /// </summary>
        public bool EnableChangeOccupancyButton
        {
            get { return _EnableChangeOccupancyButton; }
            set { _EnableChangeOccupancyButton = value; }
        }
        public string ParentOccupancyName 
        { 
            get { return _ParentOccupancyName; } 
            set 
            { 
                _ParentOccupancyName = value;
                RaisePropertyChanged(() => ParentOccupancyName);
            }
        }
        public string BaseStreetName 
        { 
            get 
            { 
                return _BaseStreetName; 
            } 
            set
            {
                _BaseStreetName = value;
                RaisePropertyChanged(() => BaseStreetName);
            }
        }
       
        /// <summary>
        /// GetNoticeToMailLists and FnRegistration4 build a parent recipient list only when this is
        /// not empty.
        /// </summary>
        public string ParentRegNo 
        { 
            get { return _ParentRegNo; } 
            set
            {
                _ParentRegNo = value;
                RaisePropertyChanged(() => ParentRegNo);
            }
        }

        public long ParentRegNameID 
        { 
            get { return _ParentRegNameID; } 
            set { _ParentRegNameID = value; }
        }
        public long ParentStreetID
        {
            get { return _ParentStreetID; }
            set { _ParentStreetID = value; }
        }

        public string ParentPremise
        {
            get { return _ParentPremise; }
            set { _ParentPremise = value; }
        }
        public string ParentAptNo
        {
            get { return _ParentAptNo; }
            set { _ParentAptNo = value; }
        }


        /// <summary>
        /// When this is 1, a save also updates the notice-to ID on the device contact.
        /// </summary>
        public short IsDeviceContact
        {
            get { return _IsDeviceContact; }
            set { _IsDeviceContact = value; }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each command getter returns a new MvxCommand every time it is read. The wrapped method
        /// decides which work moves to a background task.
        /// </summary>
        public IMvxCommand cmdGetRegDtls
        {
            get { return new MvxCommand(() => GetRegDtls()); }
        }

        public IMvxCommand cmdGetCodedList
        {
            get { return new MvxCommand(() => GetCodedList()); }
        }

        public IMvxCommand cmdCallRegChangeUpload
        {
            get { return new MvxCommand(() => CallRegChangeUpload()); }
        }

        public IMvxCommand cmdGetRegistrationImg
        {
            get { return new MvxCommand(() => DoGetRegistrationImg()); }
        }

        public IMvxCommand cmdDoCheckIsLinkRegClosed
        {
            get { return new MvxCommand(() => DoCheckIsLinkRegClosed()); }
        }

        public IMvxCommand cmdDoViewLinkedRegistration
        {
            get { return new MvxCommand(() => DoViewLinkedRegistration()); }
        }

        public IMvxCommand cmdDoRegistrationDetails
        {
            get { return new MvxCommand(() => DoGetAllRegistrationList()); }
        }

        private void DoGetAllRegistrationList()
        {
           BeginAsync(() => ParentRegis());
        }

        /// <summary>
        /// Reads the parent candidates into AllParentRegList. The finish event is raised even after
        /// a failure, so the view may read a null or earlier list alongside the alert.
        /// </summary>
        private async void ParentRegis()
        {
            objInsMasterBL = new InsMasterBL();
            try
            {
                AllParentRegList = objInsMasterBL.SelectAllParentRegistrationList(CurrentIndex, ParenRegistrationID, AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
            }
            NotifyAllParentRegistrationFinished();
        }

        public IMvxCommand cmdDoLinkedRegistration
        {
            get { return new MvxCommand(() => GetLinkedRegistration()); }
        }

        public IMvxCommand cmdDoCheckCloseRegistration
        {
            get { return new MvxCommand(() => CheckCloseRegistration()); }
        }

        public IMvxCommand cmdDoShowParentRegistrations
        {

            get { return new MvxCommand(() => DoShowParentRegistrations()); }
        }

        async void DoShowParentRegistrations()
        {
            BeginAsync(() => FnRegistration2());
        }

        /// <summary>
        /// Reads the registration count into MaxIndex, then the parent candidates into
        /// objInsMasterList through CallAllInsmasterDatas, which uses the instance created here.
        /// The finally clears that instance only after both calls. If the count read throws, the
        /// finish event is skipped; a failure inside CallAllInsmasterDatas is caught there, so the
        /// event still fires.
        /// </summary>
        async void FnRegistration2()
        {
            try
            {
                 objInsMasterBL = new InsMasterBL();
                 MaxIndex = objInsMasterBL.GetAllInsMastrCount();
                 CallAllInsmasterDatas();
                 NotifyLoadParentRegFinish();
            }
            catch (Exception ex)
            {
                 PageNavagationAlert(ex.Message);
                 ZENDATROLog.Debug(ex.Message);
             }
            finally
            {
                 objInsMasterBL = null;
            }
        }

        void CallAllInsmasterDatas()
        {
            try
            {
                objInsMasterList = objInsMasterBL.SelectAllParentRegistrationList(CurrentIndex, ParenRegistrationID, AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public IMvxCommand cmdAddOccupancyName
        {
            get { return new MvxCommand(() => DoAddOccupancyName()); }
        }

        /// <summary>
        /// Passes the loaded record to AddOccupNameViewModel through its static field before
        /// navigating, because the navigation call passes no parameter. Any failure here is dropped
        /// without an alert.
        /// </summary>
        void DoAddOccupancyName()
        {
            try
            {
                AddOccupNameViewModel.objOldInsMaster = this._objRegData;
                _navigationService.Navigate<AddOccupNameViewModel>();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Code List

        public async void GetCodedList()
        {
            BeginAsync(()=>FnRegistration3());
        }

        /// <summary>
        /// Loads the code list for CodedValue within the selected registration's jurisdiction, then
        /// tells the view. On failure only the alert is raised, not evtNotifyCodedList.
        /// </summary>
        async void FnRegistration3()
        {
            try
            {
                objCodedVM = new CodedVM();
                UtilityCodedList = new CodedList();
                UtilityCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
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
        /// Runs on the caller's thread during a load and raises no event. The list it fills
        /// replaces any list that an earlier GetCodedList left in UtilityCodedList.
        /// </summary>
        public void GetInsMoredValueList()
        {
            try
            {
                CodedValue = "4504";
                objCodedVM = new CodedVM();
                UtilityCodedList = new CodedList();
                UtilityCodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);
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
        #endregion
        #region Public Function
        /// <summary>
        /// Raises the retrieval-start event before queuing the load, so the view can show progress
        /// before any database work begins.
        /// </summary>
        public async void GetRegDtls()
        {
            NotifyRegDataRtrvStart();
            BeginAsync(() => FnRegistrationDetails());
        }

        /// <summary>
        /// Loads in two phases. The first reads the record and the count and refreshes the linked
        /// registrations; its finally clears the shared BL object. The second copies record fields
        /// into the bound properties and then fills the dependent lookups. The refresh event is
        /// raised after both phases even when one fails, so the view always leaves its loading
        /// state.
        /// </summary>
        async void FnRegistrationDetails()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                _objRegData = objInsMasterBL.GetRegistrationDtls(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                MaxIndex = objInsMasterBL.GetAllInsMastrCount();
                if (SelectedLinkedRegID != long.MinValue)
                {
                    // Must run before DoViewLinkedRegistration, which replaces and then nulls the
                    // shared objInsMasterBL that this call reads.
                    DoGetSelectedRegistrationData();
                }
                DoViewLinkedRegistration();

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
            }

            try
            {
                // _objRegData stays null when the record read failed. In that case every property
                // keeps its previous value.
                if (_objRegData != null)
                {
                    LandUseCode = _objRegData.LandUse;
                    LandUseCodeDesc = _objRegData.LandUseDesc;
                    LifeHazardUseCode = _objRegData.LHUCode;
                    LifeHazardUseCodeDesc = _objRegData.LHUCodeDesc;                        
                    LicenseNo = _objRegData.LicenseNbr;
                    StateRegNo = _objRegData.StateRegNbr;
                    InspectionCycle = _objRegData.InsCycleDesc;
                    BaseMonth = _objRegData.BaseMonthDesc;
                    InspectionZoneCode = _objRegData.InsZone;
                    InspectionZone = _objRegData.InsZoneDesc;
                    District = _objRegData.DistrictDesc;
                    // A zero or negative amount leaves RegistrationFee as it was instead of
                    // showing 0. For example, 0.00 keeps the text from any earlier load.
                    if (_objRegData.RegAmt > decimal.Zero)
                    {
                        RegistrationFee = _objRegData.RegAmt.ToString();
                    }
                    BuildingStatusCode = _objRegData.BuildStatus;
                    BuildingStatusDesc = _objRegData.BuildingStatusDesc;
                    MunicipalityCode = _objRegData.Municipality;
                    MunicipalityDesc = _objRegData.MunicipalityDesc;
                    Block = _objRegData.KBlock;
                    Lot = _objRegData.Lot;
                    OwnerShipTypeCode = _objRegData.OwnerType;
                    OwnerShipTypeDesc = _objRegData.OwnerTypeDesc;
                    // DateTime.MinValue means no due date and shows as empty. Other dates are
                    // shown as two-digit month, day and year joined by hyphens.
                    InsDue = _objRegData.NextInsDttm != DateTime.MinValue ? _objRegData.NextInsDttm.ToString("MM-dd-yy") : "";
                    InsGroup = _objRegData.InsGroup;
                    InsGroupDesc = _objRegData.InsGroupDesc;
                    // short.MinValue means no order and shows as empty. Any other order shows as
                    // its plain number.
                    OrderNbr = (_objRegData.InsOrder != short.MinValue && _objRegData.InsOrder != null) ? _objRegData.InsOrder.ToString() : "";

                    IsParentBill = _objRegData.IsParentBill;
                    
                    IsShowBaseAddress = _objRegData.IsShowBaseAddr;
                    NoticeMailToID = _objRegData.NoticeToID;
                    ParenRegistrationID = _objRegData.ParentRegID;
                    // Only a set parent gets a display name, built from the record's Custom1 and
                    // Custom2. For example, Custom1 "North Wing" with Custom2 "512" gives "North
                    // Wing[Reg# 512]".
                    if (_objRegData.ParentRegID != long.MinValue)
                    {
                        ParenRegistrationName = _objRegData.Custom1 + "[Reg# " + _objRegData.Custom2 + "]";
                    }
                    RegImgID = _objRegData.ImgID;
                    // Only a positive image ID is looked up, and the image text comes from the
                    // local store. cmdGetRegistrationImg is the command that downloads the image
                    // from the server.
                    if (RegImgID > 0)
                    {
                        RegImgData = GetImageDataFromLocal(RegImgID);
                    }
                    // Labels and usage flags must be read before any save, because the validators
                    // compare those flags with 'M'.
                    DoGetCustomNames();
                    // Negative stored values become short.MinValue, and 0 or positive values pass
                    // through unchanged. For example, -1 becomes short.MinValue, while 1 stays 1
                    // and also turns on the change-occupancy button below.
                    IsRegClosed = _objRegData.IsRegClosed < 0 ? short.MinValue : _objRegData.IsRegClosed;
                    if (_objRegData.IsRegClosed > 0)
                    {
                        EnableChangeOccupancyButton = true;
                    }
                    RegClosedReason = _objRegData.RegCloseReason;
                    RegClosedDttm = _objRegData.RegClosedDttm != DateTime.MinValue ? System.Convert.ToString(_objRegData.RegClosedDttm.ToString("MM-dd-yy")) : "";

                    // The order matters. SelectRegNoBasedOnParentID fills the parent name, ID and
                    // address that GetToEmailID and GetNoticeToMailLists read.
                    // GetNoticeToMailLists then replaces _objRegData with a fresh read, which the
                    // lines after it use.
                    SelectRegNoBasedOnParentID();
                    GetToEmailID();
                    GetNoticeToMailLists();

                    // These replace the parent number and name that SelectRegNoBasedOnParentID
                    // just set with the values stored on the record.
                    ParentRegNo = _objRegData.ParentRegNbr;
                    ParentOccupancyName = _objRegData.ParentRegName;
                    ParentRegNameID = _objRegData.ParentNameID;

                    BaseStreetID = _objRegData.BaseStreetID;
                    BaseAptNo = _objRegData.BaseAptNo;
                    BasePremise = _objRegData.BasePremise;
                    
                    // The LHU lookups here and below run only when AppGlobal.DBVersion is true,
                    // the same flag under which the save path writes LHU codes.
                    if (AppGlobal.DBVersion)
                    {
                        GetInsMoredValueList();
                    }

                    // A stored location text takes priority. Otherwise the name is built from its
                    // parts: premise P, prefix R, street S, suffix T and apartment A give "P R  S
                    // T;A", with two spaces before the street, and an empty premise is dropped
                    // together with its space.
                    if (_objRegData.BaseStreetID > 0)
                    {
                        if (!string.IsNullOrEmpty(_objRegData.BaseLocation))
                        {
                            BaseStreetName = _objRegData.BaseLocation;
                        }
                        else
                        {
                            BaseStreetName = (!string.IsNullOrEmpty(_objRegData.BasePremise) ? _objRegData.BasePremise.Trim() + " " : "")
                                                  + (_objRegData.BasePrefix).ToString() + "  "+ _objRegData.BaseStreetName + " "
                                                  + (_objRegData.BaseSuffix) + ";"
                                                  + _objRegData.BaseAptNo;
                        }
                    }
                    
                    if (AppGlobal.DBVersion)
                    {
                        GetLHUCodeLists();
                    }
                }
                
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            NotifyUIToRefresh();
            
        }
        
        /// <summary>
        /// Reads the LHU rows for RegID into objLHURegDatalist. Errors are dropped without an
        /// alert, and the shared BL object is left set.
        /// </summary>
        public void GetLHUCodeLists()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                objLHURegDatalist = objInsMasterBL.SelectLHUcodeByRegID(RegID);

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Chooses the recipient lists by billing mode. Without parent billing, only this
        /// registration's list is built. With parent billing and a known parent, both lists are
        /// built and the parent list also receives this registration's entries after the first.
        /// Otherwise only this registration's list is built. Finally it reads the record again and
        /// takes NoticeToID from the fresh copy.
        /// </summary>
        public void GetNoticeToMailLists()
        {
            try
            {
                // An IsParentBill value below 1, such as 0 or short.MinValue, means this
                // registration is billed itself.
                if (_objRegData.IsParentBill < 1)
                {
                    objCodedBL = new CodedBL();
                    objSelfOccupancyName = new Coded();
                    objSelfOccupancyName.Description = AppGlobal.SelectedRegistrationData.BusinessName;
                    objSelfOccupancyName.CodeValue = AppGlobal.SelectedRegistrationData.NameID != long.MinValue ? System.Convert.ToString(AppGlobal.SelectedRegistrationData.NameID) : "";
                    objSelfNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, false, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, "2", AppGlobal.objCurLogOn.iJurisID);

                }
                else if(!string.IsNullOrEmpty(ParentRegNo) && _objRegData.ParentRegID>0)
                {
                    objCodedBL = new CodedBL();
                    objSelfOccupancyName = new Coded();
                    objSelfOccupancyName.Description = AppGlobal.SelectedRegistrationData.BusinessName;
                    objSelfOccupancyName.CodeValue = AppGlobal.SelectedRegistrationData.NameID != long.MinValue ? System.Convert.ToString(AppGlobal.SelectedRegistrationData.NameID) : "";
                    objSelfNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, false, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, "2", AppGlobal.objCurLogOn.iJurisID);
                    objParentOccupancyName = new Coded();
                    objParentOccupancyName.Description = ParentOccupancyName + "(Parent)";
                    objParentOccupancyName.CodeValue = ParentRegNameID != long.MinValue ? System.Convert.ToString(ParentRegNameID) : "";
                    // The parent list uses the parent's registration ID, street, premise and
                    // apartment, which SelectRegNoBasedOnParentID set just before.
                    objParentNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, true, ParenRegistrationID, ParentStreetID, ParentPremise, ParentAptNo, "2", AppGlobal.objCurLogOn.iJurisID);
                    // Index 0 is skipped. For example, this registration's entries [a, b, c] add b
                    // and c to the parent list.
                    for (int i = 1; i < objSelfNoticeToMailList.Count; i++)
                    {
                        objParentNoticeToMailList.Add(objSelfNoticeToMailList[i]);
                    }
                }
                else
                {
                    objCodedBL = new CodedBL();
                    objSelfOccupancyName = new Coded();
                    objSelfOccupancyName.Description = AppGlobal.SelectedRegistrationData.BusinessName;
                    objSelfOccupancyName.CodeValue = AppGlobal.SelectedRegistrationData.NameID != long.MinValue ? System.Convert.ToString(AppGlobal.SelectedRegistrationData.NameID) : "";
                    objSelfNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, false, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, "2", AppGlobal.objCurLogOn.iJurisID);

                }
                // Because of this second read, _objRegData after this call reflects the database,
                // not the copy that was in memory before.
                objInsMasterBL = new InsMasterBL();
                _objRegData = objInsMasterBL.GetRegistrationDtls(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                NoticeMailToID = _objRegData.NoticeToID;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdGetSelfNoticeToMail
        {
            get { return new MvxCommand(() => DoGetSelfNoticeToMail()); }
        }
       

        /// <summary>
        /// Builds only this registration's recipient list on a pool thread. The view learns it is
        /// ready through evtLoadNoticeMailtoFinished.
        /// </summary>
        public async void DoGetSelfNoticeToMail()
        {
            var TaskGetSelfNoticeToMail = Task.Run(() => RegistrationOcc());
            await TaskGetSelfNoticeToMail;
        }

        /// <summary>
        /// RegistrationOcc is async void, so the await in DoGetSelfNoticeToMail does not see its
        /// errors; they are caught here and reported as an alert.
        /// </summary>
        async void RegistrationOcc()
        {
            try
            {
                objCodedBL = new CodedBL();
                objSelfOccupancyName = new Coded();
                objSelfOccupancyName.Description = AppGlobal.SelectedRegistrationData.BusinessName;
                objSelfOccupancyName.CodeValue = AppGlobal.SelectedRegistrationData.NameID != long.MinValue ? System.Convert.ToString(AppGlobal.SelectedRegistrationData.NameID) : "";
                objSelfNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, false, AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, "2", AppGlobal.objCurLogOn.iJurisID);
                NotifyLoadNoticeMailtoFinished();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdGetParentNoticeToMail
        {
            get { return new MvxCommand(() => DoGetParentNoticeToMail()); }
        }

        public async void DoGetParentNoticeToMail()
        {
                var TaskGetParentNoticeToMail = Task.Run(() => FnRegistration4());
                await TaskGetParentNoticeToMail;           
        }

        /// <summary>
        /// Builds the parent's recipient list. It needs ParentRegNo and alerts when that is empty.
        /// It uses objSelfOccupancyName as left by an earlier build of this registration's list.
        /// </summary>
        async void FnRegistration4()
        {
            try
            {
                if (!string.IsNullOrEmpty(ParentRegNo))
                {
                    objCodedBL = new CodedBL();
                    objParentOccupancyName = new Coded();
                    objParentOccupancyName.Description = ParentOccupancyName + "(Parent)";
                    objParentOccupancyName.CodeValue = ParentRegNameID != long.MinValue ? System.Convert.ToString(ParentRegNameID) : "";
                    objParentNoticeToMailList = objCodedBL.GetNoticeMailToLists(objSelfOccupancyName, objParentOccupancyName, true, ParenRegistrationID, ParentStreetID, ParentPremise, ParentAptNo, "2", AppGlobal.objCurLogOn.iJurisID);
                    // This registration's list is appended only when it exists and has entries,
                    // and its first entry is skipped as in GetNoticeToMailLists.
                    if (objSelfNoticeToMailList != null && objSelfNoticeToMailList.Count > 0)
                    {
                        for (int i = 1; i < objSelfNoticeToMailList.Count; i++)
                        {
                            objParentNoticeToMailList.Add(objSelfNoticeToMailList[i]);
                        }
                    }
                    NotifyLoadNoticeMailtoFinished();
                }
                else
                {
                    PageNavagationAlert("Required entry missing!-Parent Registration");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedBL = null;
            }
        }

        /// <summary>
        /// Every error and status alert ends here. The text is stored in NavagationErrorMsg for the
        /// view to read, written to the log, and the alert event is raised on the main thread, so
        /// background tasks and service callbacks can all call this.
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

        void NotifyCodeListToUI()
        {
            try
            {
                if (evtNotifyCodedList != null)
                {
                    InvokeOnMainThread(() => evtNotifyCodedList());
                }
            }
            catch (Exception)
            {
            }
        }

        void NotifyCheckCloseRegistration()
        {
            try
            {
                if (evtCheckCloseRegistration != null)
                {
                    InvokeOnMainThread(() => evtCheckCloseRegistration());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the loading text before raising the event. With no subscriber, only the text
        /// changes.
        /// </summary>
        public void NotifyUIToRefreshstarted()
        {
            NavagationErrorMsg = "loading...";
            if (evtUIToRefreshstarted != null)
            {
                InvokeOnMainThread(() => evtUIToRefreshstarted());
            }
        }

        void NotifyRegDataRtrvStart()
        {
            try
            {
                NavagationErrorMsg = "loading...";
                if (evtRegistrationDataRtrvStart != null)
                {
                    InvokeOnMainThread(() => evtRegistrationDataRtrvStart());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Raises evtRegistrationDataReceived, which tells the view the load has ended, whether it
        /// succeeded or not.
        /// </summary>
        void NotifyUIToRefresh()
        {
            try
            {
                if (evtRegistrationDataReceived != null)
                {
                    InvokeOnMainThread(() => evtRegistrationDataReceived());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        public IMvxCommand cmdDoGetSelectedRegistrationData
        {
            get { return new MvxCommand(() => DoGetSelectedRegistrationData()); }
        }

        /// <summary>
        /// Refreshes AppGlobal.SelectedRegistrationData from the database and clears
        /// SelectedLinkedRegID, so the refresh happens only once. It reads objInsMasterBL without
        /// creating it, so it depends on a caller such as FnRegistrationDetails having just set
        /// that field.
        /// </summary>
        public void DoGetSelectedRegistrationData()
        {
            try
            {
                AppGlobal.SelectedRegistrationData = objInsMasterBL.GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                SelectedLinkedRegID = long.MinValue;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the parent registration by ParenRegistrationID and copies its number, name,
        /// name ID and address parts. When nothing is found, the previous parent values stay as
        /// they were. A RegNo of long.MinValue shows as empty.
        /// </summary>
        public void SelectRegNoBasedOnParentID()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                objInsMaster = objInsMasterBL.SelectByParentID(ParenRegistrationID);
                if (objInsMaster != null)
                {
                    ParentRegNo = (objInsMaster.RegNo != long.MinValue) ? System.Convert.ToString(objInsMaster.RegNo) : "";
                    ParentOccupancyName = objInsMaster.BusinessName;
                    ParentRegNameID = objInsMaster.NameID;
                    ParentStreetID = objInsMaster.StreetID;
                    ParentPremise = objInsMaster.Premise;
                    ParentAptNo = objInsMaster.AptNo;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the calling thread. A positive count of linked registrations blocks closing:
        /// IsRegClosed goes back to 0 and an alert asks for them to be disassociated first. The
        /// check event is raised in every case that reaches it, and the view reads CheckCloseReg to
        /// tell the outcomes apart.
        /// </summary>
        public void CheckCloseRegistration()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                CheckCloseReg = objInsMasterBL.CloseRegistrationCheck(AppGlobal.SelectedRegistration);
                if (CheckCloseReg > 0)
                {
                    IsRegClosed = 0;
                    PageNavagationAlert("Linked Registration - Disassociate them before closing");
                }
                NotifyCheckCloseRegistration();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Reads each field's display label and usage flag from the repository list under fixed
        /// keys. The usage flags feed the DoValidate methods, where 'M' makes a field required.
        /// </summary>
        public void DoGetCustomNames()
        {
            try
            {
                lblStateIDNbr = AppGlobal.AllRepositoryList.GetValue(7410004);
                lblLicensenbr = AppGlobal.AllRepositoryList.GetValue(7410003);
                lblMunicipality = AppGlobal.AllRepositoryList.GetValue(7410016);
                lblZoneCustomName = AppGlobal.AllRepositoryList.GetValue(7410014);
                lblInsGroup = AppGlobal.AllRepositoryList.GetValue(7410015);

                lblStateIDNbrFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410004);
                lblLicensenbrFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410003);
                lblMunicipalityFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410016);
                lblZoneCustomNameFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410014);
                lblInsGroupFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410015);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Returns the stored image text for the given image ID from the local image store.
        /// </summary>
        public string GetImageDataFromLocal(long RegImgID)
        {
            try
            {
                objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                imgData = objZENDATROImageStoreBL.SelectImg(RegImgID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objZENDATROImageStoreBL = null;
            }

            return imgData;
        }

        /// <summary>
        /// Picks the display text for the current recipient in three steps. This registration's own
        /// name ID gives the business name, the parent's name ID gives the parent name followed by
        /// "(Parent)", and any other ID is looked up. For example, a NoticeToID equal to NameID
        /// shows the business name. An empty result with a positive NoticeMailToID falls back to
        /// the business name.
        /// </summary>
        private void GetToEmailID()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                if (_objRegData.NoticeToID == _objRegData.NameID)
                {
                    NoticeMailToDesc = AppGlobal.SelectedRegistrationData.BusinessName;
                }
                else if (_objRegData.NoticeToID == ParentRegNameID)
                {
                    NoticeMailToDesc = ParentOccupancyName + "(Parent)";
                }
                else
                {
                    NoticeMailToDesc = objInsMasterBL.GetNoticeToID(_objRegData.NoticeToID);
                }

                if (string.IsNullOrEmpty(NoticeMailToDesc) && NoticeMailToID > 0)
                    NoticeMailToDesc = AppGlobal.SelectedRegistrationData.BusinessName;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
            }
        }

        /// <summary>
        /// Replaces BaseStreetName with the base address text stored for the given registration
        /// number.
        /// </summary>
        public void GetBaseAddress(long RegNo)
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                BaseStreetName = objInsMasterBL.GetBaseAddress(RegNo);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills LinkedRegList on the caller's thread for the selected registration and
        /// jurisdiction. No event follows.
        /// </summary>
        public void GetLinkedRegistration()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                LinkedRegList = objInsMasterBL.GetLinkedRegistration(AppGlobal.SelectedRegistrationData.RegID, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdDoGetRegistrationByID
        {
            get { return new MvxCommand(() => DoGetRegistrationByID()); }
        }

        /// <summary>
        /// Starts the download that refreshes the local copy from the server. It is the last step
        /// of a finished upload and is also available as a command. Without network it only alerts.
        /// </summary>
        public void DoGetRegistrationByID()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    // The handler is attached before the session check starts, and it detaches
                    // itself on its first call, so each subscription handles one response.
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForRegistrationDetails;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    PageNavagationAlert("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("DoGetRegistrationByID" + ex.Message);
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// With an active session, subscribes the completion handler and requests the selected
        /// registration's details by RegNo. An inactive session reports the message of objErr.
        /// </summary>
        void HandleClientSessionResponseForRegistrationDetails(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForRegistrationDetails;
            if (IsActive)
            {
                try
                {
                    objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    WriteLog("DoGetRegistrationByID methos is calling");
                    try
                    {
                        objFireRemoteService_WSInt.frwsCompletedDelegate += HandleGetRegistrationDetailsCompleted;
                        objFireRemoteService_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, AppGlobal.SelectedRegistrationData.RegNo, string.Empty, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP);
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        PageNavagationAlert(ex.Message + "!\n  Give a valid RegNo ");
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    PageNavagationAlert(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// A result counts only when the call succeeded and the packet holds at least one
        /// registration; the database work then moves to a background task. The client field is
        /// cleared in the finally, after the unsubscribe at the top has used it.
        /// </summary>
        void HandleGetRegistrationDetailsCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsCompletedDelegate -= HandleGetRegistrationDetailsCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                }
                else
                {
                    WriteLog("DoGetRegistrationByID is completed successfully...");
                    objDownloadedInsPacket = (InspectionPacket)args.Item3;
                    if (objDownloadedInsPacket != null && objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                    {
                        BeginAsync(() => InsDataToDB());
                    }
                    else
                    {
                        PageNavagationAlert("Registration uploading failed!");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Calls ManageDeleteRegistration for the downloaded registration's ID, then inserts the
        /// whole packet with the registration detail lists included. The insert runs even if the
        /// first call throws, because it sits outside that try.
        /// </summary>
        async void InsDataToDB()
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                // AppGlobal.DBVersion is passed as the short value 1 or 0.
                objInspectionPacketBL.ManageDeleteRegistration(objDownloadedInsPacket.ListInsMaster[0].RegID, true,true, AppGlobal.DBVersion == true ? System.Convert.ToInt16(1) : System.Convert.ToInt16(0));
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            InsertDataToDB(ref objDownloadedInsPacket,true,AppGlobal.IsHydrantInspection);
            PageNavagationAlert("Uploaded successfully.");

        }
        /// <summary>
        /// Writes a downloaded packet into the device database one list at a time. Registrations
        /// are always written; the other lists only when IncludeRegData is true. Each list has its
        /// own try blocks, so a failing list is logged or alerted and the next one still runs, and
        /// each list is set to null once handled. The packet parameter has the same name as the
        /// field and hides it here; because it comes by ref, the final null also clears the
        /// caller's variable.
        /// </summary>
        public void InsertDataToDB(ref InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            try
            {
                if (objDownloadedInsPacket != null)
                {
                        objInspectionPacketBL = new InspectionPacketBL();
                    CRInvoiceList objCRInvoiceList = new CRInvoiceList();
                    // These locals hide the fields with the same names, so the later assignments
                    // to objPhoneNumberBL and objGcContactsBL change only the locals.
                    PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                    GcContactsBL objGcContactsBL = new GcContactsBL();
                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                                InsMasterBL objInsMasterBL = new InsMasterBL();
                                try
                                {
                                    WriteLog("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());
                                    // Registrations are inserted one at a time, so a failed row is
                                    // logged and the rest are still inserted.
                                    for (int i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                                    {
                                        try
                                        {
                                            objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[i]);
                                        }
                                        catch (Exception ex)
                                        {
                                            ZENDATROLog.Debug("Menu Screen", ex);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsMasterBL = null;
                                    objDownloadedInsPacket.ListInsMaster = null;
                                }
                        }

                        // The detail lists below are written only when IncludeRegData is true.
                        // InsDataToDB always passes true.
                        if (IncludeRegData)
                        {
                            if (objDownloadedInsPacket.ListInsFloor != null && objDownloadedInsPacket.ListInsFloor.Count > 0)
                            {
                                InsFloorBL objInsFloorBL = new InsFloorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFloor & Count is:" + objDownloadedInsPacket.ListInsFloor.Count.ToString());
                                    try
                                    {
                                        objInsFloorBL.InsertFloorList(objDownloadedInsPacket.ListInsFloor);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsFloorBL = null;
                                    objDownloadedInsPacket.ListInsFloor = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOccupancy != null && objDownloadedInsPacket.ListInsOccupancy.Count > 0)
                            {
                                InsOccupancyBL objInsOccupancyBL = new InsOccupancyBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOccupancy & Count is:" + objDownloadedInsPacket.ListInsOccupancy.Count.ToString());
                                    try
                                    {
                                        objInsOccupancyBL.Insert(objDownloadedInsPacket.ListInsOccupancy);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsOccupancyBL = null;
                                    objDownloadedInsPacket.ListInsOccupancy = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElevRoom != null && objDownloadedInsPacket.ListInsElevRoom.Count > 0)
                            {
                                InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElevRoom & Count is:" + objDownloadedInsPacket.ListInsElevRoom.Count.ToString());
                                    try
                                    {
                                        objInsElevRoomBL.Insert(objDownloadedInsPacket.ListInsElevRoom);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsElevRoomBL = null;
                                    objDownloadedInsPacket.ListInsElevRoom = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsElev != null && objDownloadedInsPacket.ListInsElev.Count > 0)
                            {
                                InsElevatorBL objInsElevatorBL = new InsElevatorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsElev.Count.ToString());
                                    try
                                    {
                                        objInsElevatorBL.Insert(objDownloadedInsPacket.ListInsElev);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsElevatorBL = null;
                                    objDownloadedInsPacket.ListInsElev = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsEscape != null && objDownloadedInsPacket.ListInsEscape.Count > 0)
                            {
                                InsEscapeBL objInsEscapeBL = new InsEscapeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsEscape.Count.ToString());
                                    try
                                    {
                                        // Escape rows use InsertFor2020 only when AppGlobal.Is2018
                                        // equals the PartialNJ2020 value; every other setting uses
                                        // the plain Insert.
                                        if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                            objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);
                                        else
                                            objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape);
                                    }
                                    catch (Exception ex)
                                    {
                                        ZENDATROLog.Debug("Menu Screen", ex);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsEscapeBL = null;
                                    objDownloadedInsPacket.ListInsEscape = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsLockbox != null && objDownloadedInsPacket.ListInsLockbox.Count > 0)
                            {
                                InsLockboxBL objInsLockboxBL = new InsLockboxBL();
                                try
                                {
                                    // Lockbox rows, like sprinkler rows further down, receive the
                                    // DBVersion flag as the short value 1 or 0.
                                    short _is2018 = AppGlobal.DBVersion == true ? System.Convert.ToInt16(1) : System.Convert.ToInt16(0);
                                    WriteLog("Inserting ListInsLockbox & Count is:" + objDownloadedInsPacket.ListInsLockbox.Count.ToString());
                                    try
                                    {
                                        objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox, _is2018);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsLockboxBL = null;
                                    objDownloadedInsPacket.ListInsLockbox = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAtrium != null && objDownloadedInsPacket.ListInsAtrium.Count > 0)
                            {
                                InsAtriumBL objInsAtriumBL = new InsAtriumBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAtrium & Count is:" + objDownloadedInsPacket.ListInsAtrium.Count.ToString());
                                    try
                                    {
                                        objInsAtriumBL.Insert(objDownloadedInsPacket.ListInsAtrium);
                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsAtriumBL = null;
                                    objDownloadedInsPacket.ListInsAtrium = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsUtility != null && objDownloadedInsPacket.ListInsUtility.Count > 0)
                            {
                                InsUtilityBL objInsUtilityBL = new InsUtilityBL();
                                try
                                {
                                    WriteLog("Inserting ListInsUtility & Count is:" + objDownloadedInsPacket.ListInsUtility.Count.ToString());
                                    try
                                    {
                                        objInsUtilityBL.Insert(objDownloadedInsPacket.ListInsUtility);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsUtilityBL = null;
                                    objDownloadedInsPacket.ListInsUtility = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsAlarm != null && objDownloadedInsPacket.ListInsAlarm.Count > 0)
                            {
                                InsAlarmBL objInsAlarmBL = new InsAlarmBL();
                                try
                                {
                                    WriteLog("Inserting ListInsAlarm & Count is:" + objDownloadedInsPacket.ListInsAlarm.Count.ToString());
                                    try
                                    {
                                        objInsAlarmBL.Insert(objDownloadedInsPacket.ListInsAlarm);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsAlarmBL = null;
                                    objDownloadedInsPacket.ListInsAlarm = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsHood != null && objDownloadedInsPacket.ListInsHood.Count > 0)
                            {
                                InsHoodBL objInsHoodBL = new InsHoodBL();
                                try
                                {
                                    WriteLog("Inserting ListInsHood & Count is:" + objDownloadedInsPacket.ListInsHood.Count.ToString());
                                    try
                                    {
                                        objInsHoodBL.Insert(objDownloadedInsPacket.ListInsHood);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsHoodBL = null;
                                    objDownloadedInsPacket.ListInsHood = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsSprinkler != null && objDownloadedInsPacket.ListInsSprinkler.Count > 0)
                            {
                                InsSprinklerBL objInsSprinklerBL = new InsSprinklerBL();
                                try
                                {
                                    short _is2018 = AppGlobal.DBVersion == true ? System.Convert.ToInt16(1) : System.Convert.ToInt16(0);
                                    WriteLog("Inserting ListInsSprinkler & Count is:" + objDownloadedInsPacket.ListInsSprinkler.Count.ToString());
                                    try
                                    {
                                        objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler, _is2018);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsSprinklerBL = null;
                                    objDownloadedInsPacket.ListInsSprinkler = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsFirepump != null && objDownloadedInsPacket.ListInsFirepump.Count > 0)
                            {
                                InsFirepumpBL objInsFirepumpBL = new InsFirepumpBL();
                                try
                                {
                                    WriteLog("Inserting ListInsFirepump & Count is:" + objDownloadedInsPacket.ListInsFirepump.Count.ToString());
                                    try
                                    {
                                        objInsFirepumpBL.Insert(objDownloadedInsPacket.ListInsFirepump);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsFirepumpBL = null;
                                    objDownloadedInsPacket.ListInsFirepump = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsStandpipe != null && objDownloadedInsPacket.ListInsStandpipe.Count > 0)
                            {
                                InsStandpipeBL objInsStandpipeBL = new InsStandpipeBL();
                                try
                                {
                                    WriteLog("Inserting ListInsStandpipe & Count is:" + objDownloadedInsPacket.ListInsStandpipe.Count.ToString());
                                    try
                                    {
                                        objInsStandpipeBL.Insert(objDownloadedInsPacket.ListInsStandpipe);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsStandpipeBL = null;
                                    objDownloadedInsPacket.ListInsStandpipe = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsGenerator != null && objDownloadedInsPacket.ListInsGenerator.Count > 0)
                            {
                                InsGeneratorBL objInsGeneratorBL = new InsGeneratorBL();
                                try
                                {
                                    WriteLog("Inserting ListInsGenerator & Count is:" + objDownloadedInsPacket.ListInsGenerator.Count.ToString());
                                    try
                                    {
                                        objInsGeneratorBL.Insert(objDownloadedInsPacket.ListInsGenerator);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsGeneratorBL = null;
                                    objDownloadedInsPacket.ListInsGenerator = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListInsOther != null && objDownloadedInsPacket.ListInsOther.Count > 0)
                            {
                                InsOtherBL objInsOtherBL = new InsOtherBL();
                                try
                                {
                                    WriteLog("Inserting ListInsOther & Count is:" + objDownloadedInsPacket.ListInsOther.Count.ToString());
                                    try
                                    {
                                        objInsOtherBL.Insert(objDownloadedInsPacket.ListInsOther);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                                try
                                {
                                    WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    try
                                    {
                                        // Attachments without a FolderName are skipped. Every
                                        // other attachment is inserted on its own, so one failure
                                        // raises an alert and the loop continues.
                                        for (int i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                        {
                                            try
                                            {
                                                if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[i].FolderName))
                                                {
                                                    objTxtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                PageNavagationAlert(ex.Message);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objTxtAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                objGcContactsBL = new GcContactsBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    try
                                    {
                                        // Contacts receive AppGlobal.Is2018 unchanged, as
                                        // GetContactChanges and ResetContacts also pass it.
                                        objGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts,AppGlobal.Is2018);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                objPhoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    WriteLog("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    try
                                    {
                                        objPhoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objPhoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    WriteLog("Inserting ListGcContRelation & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    try
                                    {
                                        objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            }


                            if (objDownloadedInsPacket.ListGcAddrFlag != null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                GcAddrFlagBL objGcAddrFlagBL = new GcAddrFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    try
                                    {
                                        objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }

                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                GcHazMatFlagBL objGcHazMatFlagBL = new GcHazMatFlagBL();
                                try
                                {
                                    WriteLog("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    try
                                    {
                                        objGcHazMatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog(ex.Message);
                                }
                                finally
                                {
                                    objGcHazMatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Clearing the ref parameter here also clears the caller's packet variable,
                // whether or not the inserts succeeded.
                objDownloadedInsPacket = null;
                objInspectionPacketBL = null;
            }
        }

        public IMvxCommand cmdStartInsClicked
        {
            get { return new MvxCommand(() => DoStartInspection()); }
        }

        /// <summary>
        /// Moves to inspection selection. A navigation error is reported as an alert.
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
       
        public IMvxCommand cmdUpdateClicked
        {
            get { return new MvxCommand(() => DoUpdateRegDtls()); }
        }

        /// <summary>
        /// Validates on the calling thread and only then saves on a background task. A recipient
        /// description and every required custom field must be present. The &amp;&amp; chain stops
        /// at the first failure, and any failure shows one generic alert that does not name the
        /// field.
        /// </summary>
        public async void DoUpdateRegDtls()
        {
            try
            {
                NavagationErrorMsg = "Updation is in progress...";
                if (!string.IsNullOrEmpty(NoticeMailToDesc) && DoValidateZoneCustomNames() && DoValidateInsGroupCustomNames()
                    && DoValidateLicenseNbrCustomNames() && DoValidateStateIDNbrCustomNames() && DoValidateMunicipalityCustomNames())
                {
                    NotifyUpdateStartToUI();
                    BeginAsync(() => SaveRegisDetails());
                   
                }
                else
                {
                    PageNavagationAlert("Required entry missing!");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Stores the save result in IsSaved. Only a successful save raises the update-finished
        /// event; a failed save has already raised its alert.
        /// </summary>
        async void SaveRegisDetails()
        {
            IsSaved = DoSaveRegDtls();
            if (IsSaved)
            {
                NotifyUpdateFinishToUI();
            }
        }

        /// <summary>
        /// Copies the editable properties back onto _objRegData. This changes only the in-memory
        /// record; InsertRegistrationinDB stores it afterwards.
        /// </summary>
        public void UpdateRegObject()
        {
            try
            {
                _objRegData.BuildStatus = BuildingStatusCode;
                _objRegData.StateRegNbr = StateRegNo;
                _objRegData.LicenseNbr = LicenseNo;
                _objRegData.Municipality = MunicipalityCode;
                _objRegData.KBlock = Block;
                _objRegData.Lot = Lot;
                _objRegData.OwnerType = OwnerShipTypeCode;
                _objRegData.LandUse = LandUseCode;
                // When AppGlobal.DBVersion is true, the LHU code is not copied onto the record,
                // because those codes are written through InsertLHCCodeFromUI instead.
                if(!AppGlobal.DBVersion)
                _objRegData.LHUCode = LifeHazardUseCode;

                _objRegData.IsParentBill = IsParentBill;  

                _objRegData.NoticeToID = NoticeMailToID;

                _objRegData.BaseStreetID = BaseStreetID;  
                _objRegData.BaseStreetName = BaseStreetName;  
                _objRegData.BaseAptNo = BaseAptNo;
                _objRegData.BasePremise = BasePremise;
                
                _objRegData.IsShowBaseAddr = IsShowBaseAddress;                  

                _objRegData.InsZone = InspectionZoneCode;
                _objRegData.InsGroup = InsGroup;
                _objRegData.IsRegClosed = IsRegClosed;
                _objRegData.RegCloseReason = RegClosedReason;
                _objRegData.ParentRegID = ParenRegistrationID;
                // RegClosedDttm in the "MM-dd-yy" form written by the load, such as "07-03-24", or
                // the "MM-dd-yy HH:mm" form written by the date picker, is read the same way under
                // any culture; other text is parsed with the current culture.
                _objRegData.RegClosedDttm = !string.IsNullOrEmpty(RegClosedDttm) ? (DateTime.TryParseExact(RegClosedDttm, new[] { "MM-dd-yy", "MM-dd-yy HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime closedDttm) ? closedDttm : Convert.ToDateTime(RegClosedDttm)) : DateTime.MinValue;
                // Every save sets IsDeviceDB to 2, whatever value the record held before.
                _objRegData.IsDeviceDB = 2;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the stored LHU codes for RegID with the non-null entries given. The first loop
        /// deletes the old codes once, at the first non-null entry, and then stops. The second loop
        /// inserts each non-null entry with Custom1 set to its CodeValue and with the current
        /// login's jurisdiction and user. When every entry is null, nothing is deleted or inserted
        /// and the old codes remain.
        /// </summary>
        public void InsertLHCCodeFromUI(ZENDATRO.Phoenix.Object.Inspection.InsMore[] objInsMoreData)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.InsMoreList _objLHUDatalist = new ZENDATRO.Phoenix.Object.Inspection.InsMoreList();
                ZENDATRO.Phoenix.Object.Inspection.InsMore _objLHUDatas = null;
                for (int i = 0; i < objInsMoreData.Length; i++)
                {
                    try
                    {
                        if (objInsMoreData[i] != null)
                        {
                            objInsMasterBL = new InsMasterBL();
                            objInsMasterBL.DeleteLHUcode(RegID);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }

                for (int i = 0; i < objInsMoreData.Length; i++)
                {
                    try
                    {
                        if (objInsMoreData[i] != null)
                        {
                            _objLHUDatas = new ZENDATRO.Phoenix.Object.Inspection.InsMore();
                            _objLHUDatas.RefID = RegID;
                            _objLHUDatas.InsMoreID = objInsMoreData[i].InsMoreID;
                            _objLHUDatas.Custom1 = objInsMoreData[i].CodeValue;
                            _objLHUDatas.CodeID = objInsMoreData[i].CodeID;
                            _objLHUDatas.CodeValue = objInsMoreData[i].CodeValue;
                            _objLHUDatas.SeqNo = objInsMoreData[i].SeqNo;
                            _objLHUDatas.JurisID = AppGlobal.objCurLogOn.iJurisID;
                            _objLHUDatas.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                            _objLHUDatas.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                            objInsMasterBL = new InsMasterBL();
                            objInsMasterBL.DeviceInsertLHUCode(_objLHUDatas);
                        }

                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Stores _objRegData through UpdateRegistration. A failure raises an alert here and does
        /// not reach the caller.
        /// </summary>
        public void InsertRegistrationinDB()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                objInsMasterBL.UpdateRegistration(_objRegData);
            }

            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
            }
        }

        /// <summary>
        /// Downloads the registration image only when a positive image ID is known; with no image
        /// ID nothing happens. Without network it alerts. The start event is raised as soon as the
        /// session check has begun.
        /// </summary>
        private void DoGetRegistrationImg()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    if (RegImgID > 0)
                    {
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleevtIsSessionActiveForGetRegImg;
                        AppGlobal._appGlobal.IsClientSessionActive();
                        NotifyDownloadStartToUI();
                    }
                }
                else
                {
                    PageNavagationAlert("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// With an active session, asks the server for the image by RegImgID. The completion
        /// handler stores the result.
        /// </summary>
        private void HandleevtIsSessionActiveForGetRegImg(bool IsActive, Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleevtIsSessionActiveForGetRegImg;
                if (IsActive)
                {
                    objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    objFireRemoteService_WSInt.frwsGetZENDATROImageDataByImgIDCompleted += HandlefrwsGetZENDATROImageDataByImgIDCompleted;
                    objFireRemoteService_WSInt.GetZENDATROImageDataByImgID(AppGlobal.objCurLogOn.sSessionID, RegImgID, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID);
                }
                else
                {
                    PageNavagationAlert(objErr.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// A non-empty result goes into RegImgData at once, so the view can show it, and the local
        /// copy is written on a background task. An empty result raises an alert. After a failed
        /// call the finish event is raised as well, so the view can leave its download state.
        /// </summary>
        private void HandlefrwsGetZENDATROImageDataByImgIDCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsGetZENDATROImageDataByImgIDCompleted -= HandlefrwsGetZENDATROImageDataByImgIDCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                    NotifyDownloadFinishToUI();
                }
                else
                {
                    try
                    {
                        RegImgData = (string)args.Item3;
                        if (!string.IsNullOrEmpty(RegImgData))
                        {
                            try
                            {
                                BeginAsync(() => RegisImage());
                            }
                            catch (Exception ex)
                            {
                                PageNavagationAlert(ex.Message);
                            }

                        }
                        else
                        {
                            PageNavagationAlert("Unable to download image!");
                        }
                    }

                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
            }
        }

        /// <summary>
        /// Stores the downloaded image under its server image ID, then raises the download-finished
        /// event after the store attempt.
        /// </summary>
        async void RegisImage()
        {
            try
            {
                objZENDATROImageStore = CreateZENDATROImgStoreObject(true, RegImgData);
                if (objZENDATROImageStore != null)
                {
                    objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                    objZENDATROImageStoreBL.InsertRegImage(objZENDATROImageStore);
                }
                NotifyDownloadFinishToUI();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objZENDATROImageStoreBL = null;
                objZENDATROImageStore = null;
            }
        }

        /// <summary>
        /// Starts the completed-inspection upload. The session handler builds the packet and sends
        /// it.
        /// </summary>
        public void CallUploadService()
        {
            try
            {
                UploadStatus = "Uploading inspection...";

                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForUploadCompleted;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert("CallUploadService" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the upload packet from the local database for the selected registration and sends
        /// it. The completion handler then continues with the registration-details upload.
        /// </summary>
        private void HandleClientSessionResponseForUploadCompleted(bool IsActive, Exception objErr)
        {

            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForUploadCompleted;

            if (IsActive)
            {
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                try
                {
                    objUploadInsPacket = new InspectionPacket();
                    objUploadInsPacket = GetPacketsToUpLoad(AppGlobal.SelectedRegistration);
                    objFireRemoteService_WSInt.frwsUploadCompleted += HandlefrwsUploadCompleted;
                    objFireRemoteService_WSInt.UploadCompletedInspection(objUploadInsPacket, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);

                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    PageNavagationAlert("HandleClientSessionResponseForUploadCompleted" + ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Returns the completed inspection data for RegID from the local database, or null after a
        /// failure that has already raised an alert.
        /// </summary>
        public InspectionPacket GetPacketsToUpLoad(long RegID)
        {
            try
            {
                WriteLog("GetPacketsToUpLoad method is calling");
                objInspectionPacketBL = new InspectionPacketBL();
                // The DBVersion flag is passed as the short value 1 or 0, as in InsDataToDB.
                short _is2018 = AppGlobal.DBVersion == true ? System.Convert.ToInt16(1) : System.Convert.ToInt16(0);
                return objInspectionPacketBL.GetCompletedInspectionByRegID(RegID, _is2018);
            }
            catch (Exception ex)
            {
                PageNavagationAlert("GetPacketsToUpLoad" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// After a successful inspection upload, sends the registration changes held in
        /// objInsRegistrationPacket, which the registration-upload session handler read before
        /// calling CallUploadService. A failed upload ends the upload notice before raising the
        /// alert.
        /// </summary>
        void HandlefrwsUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsUploadCompleted -= HandlefrwsUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    WriteLog("Unsuccessful uploaded inspection");
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                }
                else
                {
                    InsResultPacket objInsResultPacket = (InsResultPacket)args.Item3;
                    WriteLog("successful uploaded inspection");
                    // This step makes no new session check before calling the service. It only
                    // tests that the network is reachable.
                    if (AppGlobal.IsNetworkReachable)
                    {
                        UploadStatus = "Uploading registration changes ...";
                        NotifyUpdateStartToUI();
                        objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFireRemoteService_WSInt.frwsRegistrationDtlsUploadCompleted += HandlefrwsRegistrationDtlsUploadCompleted;
                        objFireRemoteService_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                    }
                    else
                    {
                        PageNavagationAlert("Network not reachable !");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the image record for this registration. A downloaded image keeps RegImgID, has no
        /// file name and gets IsDeviceDB 0. An image taken on the device gets long.MinValue as its
        /// ID, a file name stamped with the yyyyMMddhhmm pattern, and IsDeviceDB 1. The hh in that
        /// pattern is the 12-hour hour, so a capture at 15:07 is stamped with 03 and then 07.
        /// RefType 40 and ImgType "1" are fixed for every registration image.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore CreateZENDATROImgStoreObject(bool isFromDownLoad, string ImgData)
        {
            try
            {
                objZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore();
                objZENDATROImageStore.ImgID = isFromDownLoad ? RegImgID : long.MinValue;
                objZENDATROImageStore.ImageFileName = isFromDownLoad ? null : "RegImage_" + System.DateTime.Now.ToString("yyyyMMddhhmm") + ".jpg";
                objZENDATROImageStore.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objZENDATROImageStore.ImageData = ImgData;
                objZENDATROImageStore.ImageDttm = System.DateTime.Now;
                objZENDATROImageStore.RefID = AppGlobal.SelectedRegistration;
                objZENDATROImageStore.IsActive = 1;
                objZENDATROImageStore.ImgType = "1";
                objZENDATROImageStore.RefType = 40;
                objZENDATROImageStore.IsDeviceDB = (isFromDownLoad == true) ? System.Convert.ToInt16(0) : System.Convert.ToInt16(1);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                ImgData = null;
            }
            return objZENDATROImageStore;
        }

        public IMvxCommand cmdSaveRegistrationImg
        {
            get { return new MvxCommand(() => DoSaveRegistrationImg()); }
        }

        /// <summary>
        /// Saves the image currently in RegImgData as a new local image on a background task.
        /// </summary>
        private void DoSaveRegistrationImg()
        {
            try
            {
                BeginAsync(()=>RegisImageStore());
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Stores the image, takes the new ID as RegImgID, then records that ID on the
        /// registration. A failure while recording the ID is dropped without an alert. The
        /// download-finished event also marks the end of this save.
        /// </summary>
        async void RegisImageStore()
        {
            try
            {
                objZENDATROImageStore = CreateZENDATROImgStoreObject(false, RegImgData);
                if (objZENDATROImageStore != null)
                {
                    try
                    {
                        objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
                        RegImgID = objZENDATROImageStoreBL.InsertRegImage(objZENDATROImageStore);
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                    finally
                    {
                        objZENDATROImageStoreBL = null;
                        objZENDATROImageStore = null;
                    }
                    try
                    {
                        objInsMasterBL = new InsMasterBL();
                        objInsMasterBL.UpdateImgID(AppGlobal.SelectedRegistration, RegImgID);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        objInsMasterBL = null;
                    }
                }
                NotifyDownloadFinishToUI();
            }

            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Each DoValidate method returns false only when the field's usage flag is 'M' and its
        /// value is empty. Any other flag accepts the field, empty or not.
        /// </summary>
        private bool DoValidateStateIDNbrCustomNames()
        {
            try
            {
                if (lblStateIDNbrFieldUsage == 'M' && string.IsNullOrEmpty(StateRegNo))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool DoValidateLicenseNbrCustomNames()
        {
            try
            {
                if (lblLicensenbrFieldUsage == 'M' && string.IsNullOrEmpty(LicenseNo))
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

        private bool DoValidateMunicipalityCustomNames()
        {
            try
            {
                if (lblMunicipalityFieldUsage == 'M' && string.IsNullOrEmpty(MunicipalityCode))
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

        private bool DoValidateZoneCustomNames()
        {
            try
            {
                if (lblZoneCustomNameFieldUsage == 'M' && string.IsNullOrEmpty(InspectionZoneCode))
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

        private bool DoValidateInsGroupCustomNames()
        {
            try
            {
                if (lblInsGroupFieldUsage == 'M' && string.IsNullOrEmpty(InsGroup))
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

        /// <summary>
        /// Refreshes ViewLinkedRegList using a BL instance of its own and nulls the shared
        /// objInsMasterBL field when done, so callers must finish any use of that field before
        /// calling this.
        /// </summary>
        private void DoViewLinkedRegistration()
        {
            objInsMasterBL = new InsMasterBL();
            try
            {
                ViewLinkedRegList = objInsMasterBL.GetViewLinkedRegistration(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                return;
            }
            finally
            {
                objInsMasterBL = null;
            }
        }

        public IMvxCommand cmdRemoveLinkedRegistration
        {
            get { return new MvxCommand(() => DoRemoveLinkedRegistration()); }
        }

        public async void DoRemoveLinkedRegistration()
        {
            BeginAsync(() => ParentRegistration());
           
        }

        /// <summary>
        /// Unlinks the registrations in RegIDs locally. If the current registration is among them,
        /// its parent fields are cleared in memory so the screen drops the parent right away. The
        /// lists are then refreshed and the view is told, even when RegIDs was empty.
        /// </summary>
        async void ParentRegistration()
        {
            try
            {
                objInsMasterBL = new InsMasterBL();
                if (RegIDs != null && RegIDs.Count > 0)
                {
                    objInsMasterBL.RemoveLinkedREgistration(RegIDs);
                    if (RegIDs.Contains(AppGlobal.SelectedRegistration))
                    {
                        ParentRegNo = null;
                        ParenRegistrationID = long.MinValue;
                        ParenRegistrationName = null;
                        ParentOccupancyName = null;

                        Console.WriteLine("Same registration link removed");
                    }
                }
                DoViewLinkedRegistration();
                // Runs with ParenRegistrationID as left above. When no parent is found, the
                // cleared values stay as they are.
                SelectRegNoBasedOnParentID();
                NotifyDisassociateLinkedRegToUI();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server whether the linked registrations are closed there, after showing
        /// progress. Without network nothing happens, and errors are dropped without an alert.
        /// </summary>
        private void DoCheckIsLinkRegClosed()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    NavagationErrorMsg = "Disassociating Linked registration in server ...";                   
                    NotifyUpdateStartToUI();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += AppGlobal__appGlobal_evtIsSessionActiveDelegate2;
                    AppGlobal._appGlobal.IsClientSessionActive();
                   
                }
            }
            catch (Exception)
            {

            }
        }

        void AppGlobal__appGlobal_evtIsSessionActiveDelegate2(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= AppGlobal__appGlobal_evtIsSessionActiveDelegate2;
            if (IsActive)
            {
                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                objFireRemoteService_WSInt.frwsIsLinkRegClosedCompleted += ObjFireRemoteService_WSInt_frwsIsLinkRegClosedCompleted;
                objFireRemoteService_WSInt.IsLinkRegClosed(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.SelectedRegistrationData.RegID);
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// A true result raises evtLoadLinkedRegistrationFinished with the disassociated message. A
        /// false result raises an alert instead.
        /// </summary>
        void ObjFireRemoteService_WSInt_frwsIsLinkRegClosedCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsIsLinkRegClosedCompleted -= ObjFireRemoteService_WSInt_frwsIsLinkRegClosedCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                }
                else
                {
                    bool objResult = (bool)args.Item3;
                    if (objResult == true)
                    {
                        LoadLinkedRegistrationFinished();
                    }
                    else
                    {
                        PageNavagationAlert("Error checking Linked Registration Closed");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Saves in a fixed order: check the closing fields, copy the properties onto the record,
        /// store it, refresh the linked registrations, write the LHU codes once, then update the
        /// device contact. The inner steps handle their own errors, so the return value reflects
        /// only the closing-field check. It is false only when IsRegClosed is 1 and the reason or
        /// the date is empty.
        /// </summary>
        public bool DoSaveRegDtls()
        {
            bool _return = true;
            try
            {
                if (IsRegClosed == 1)
                {
                    if (!string.IsNullOrEmpty(RegClosedReason) && !string.IsNullOrEmpty(RegClosedDttm))
                    {
                        _return = true;
                        NavagationErrorMsg = "Closing Registration...";
                        // A save that passes the closing check turns the change-occupancy button
                        // on. GetContactChanges later uses it to report the closing instead of
                        // downloading again.
                        EnableChangeOccupancyButton = true;
                    }
                    else
                    {
                        _return = false;
                        EnableChangeOccupancyButton = false;
                        PageNavagationAlert("Required entry missing!");
                    }
                }
                if (_return == true)
                {
                    UpdateRegObject();
                    InsertRegistrationinDB();
                    DoViewLinkedRegistration();
                    if (AppGlobal.DBVersion)
                    {
                        if (!IsLHUSaved && objLHUData != null)
                        {
                            InsertLHCCodeFromUI(objLHUData);
                            IsLHUSaved = true;
                        }
                    }

                    if (IsDeviceContact == 1)
                    {
                        UpdateGcContact();
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            return _return;
        }

        private void UpdateGcContact()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objGcContactsBL.UpdateNoticeToID(NoticeMailToID, AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Entry point of the upload chain. It saves on a background task, and only a save that
        /// passes the closing check goes on to start the upload on the main thread.
        /// </summary>
        private void CallRegChangeUpload()
        {
            try
            {
                BeginAsync(() => SaveRegis1());
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        async void SaveRegis1()
        {
            if (DoSaveRegDtls())
            {
                InvokeOnMainThread(() => UploadRegistrationDtls());
            }
        }

        /// <summary>
        /// Needs network. It opens the session check whose handler decides what to send first.
        /// </summary>
        public void UploadRegistrationDtls()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    UploadStatus = "Uploading registration changes ...";
                    NotifyUpdateStartToUI();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForRegistrationDtlsUpload;
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    PageNavagationAlert("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Reads the pending registration changes and chooses the first upload. With a packet and
        /// no change, the completed inspection goes first and the registration packet follows it.
        /// With a change, the registration packet is sent at once. With no packet at all, the chain
        /// goes straight to contacts and attachments.
        /// </summary>
        private void HandleClientSessionResponseForRegistrationDtlsUpload(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForRegistrationDtlsUpload;
            if (IsActive)
            {
                try
                {
                    short _is2018 = AppGlobal.DBVersion == true ? System.Convert.ToInt16(1) : System.Convert.ToInt16(0);
                    objInspectionPacketBL = new InspectionPacketBL();
                    objInsRegistrationPacket = objInspectionPacketBL.GetRegistrationChanges(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, _is2018);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objInspectionPacketBL = null;
                }

                IsRegchnaged = IsRegChanged();
                // Any detail row with Rectype 23 clears the changed flag. For example, two rows
                // with Rectype 5 and 23 make IsRegchnaged false even when IsRegChanged returned
                // true.
                if (objInsRegistrationPacket != null && objInsRegistrationPacket.ListTxtDtl.Count > 0)
                {
                    for (int i = 0; i < objInsRegistrationPacket.ListTxtDtl.Count; i++)
                    {
                        if (objInsRegistrationPacket.ListTxtDtl[i].Rectype == 23)
                        {
                            IsRegchnaged = false;
                        }
                    }
                }
                
                if (objInsRegistrationPacket != null && IsRegchnaged == false)
                {
                    CallUploadService();
                }
                else if (objInsRegistrationPacket != null && IsRegchnaged == true)
                {
                    try
                    {
                        objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFireRemoteService_WSInt.frwsRegistrationDtlsUploadCompleted += HandlefrwsRegistrationDtlsUploadCompleted;
                        objFireRemoteService_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }
                else
                {
                    objInsRegistrationPacket = null;
                    GetContactChanges();
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Returns true when any child list in the packet has rows, or when the packet carries a
        /// master record, an image record, detail rows or text master rows. Any exception, such as
        /// a null packet, returns false.
        /// </summary>
        bool IsRegChanged()
        {
            try
            {
                if ((objInsRegistrationPacket.ListInsAlarm != null && objInsRegistrationPacket.ListInsAlarm.Count > 0) || (objInsRegistrationPacket.ListInsUtility != null && objInsRegistrationPacket.ListInsUtility.Count > 0) || (objInsRegistrationPacket.ListInsHood != null && objInsRegistrationPacket.ListInsHood.Count > 0) || (objInsRegistrationPacket.ListInsSprinkler != null && objInsRegistrationPacket.ListInsSprinkler.Count > 0) || (objInsRegistrationPacket.ListInsFirepump != null && objInsRegistrationPacket.ListInsFirepump.Count > 0) || (objInsRegistrationPacket.ListInsStandpipe != null && objInsRegistrationPacket.ListInsStandpipe.Count > 0) || (objInsRegistrationPacket.ListInsGenerator != null && objInsRegistrationPacket.ListInsGenerator.Count > 0) || (objInsRegistrationPacket.ListInsOther != null && objInsRegistrationPacket.ListInsOther.Count > 0) || (objInsRegistrationPacket.ListInsOccupancy != null && objInsRegistrationPacket.ListInsOccupancy.Count > 0) || (objInsRegistrationPacket.ListInsElevRoom != null && objInsRegistrationPacket.ListInsElevRoom.Count > 0 || (objInsRegistrationPacket.ListInsElevator != null && objInsRegistrationPacket.ListInsElevator.Count > 0) || (objInsRegistrationPacket.ListInsEscape != null && objInsRegistrationPacket.ListInsEscape.Count > 0) || (objInsRegistrationPacket.ListInsLockbox != null && objInsRegistrationPacket.ListInsLockbox.Count > 0) || (objInsRegistrationPacket.ListInsAtrium != null && objInsRegistrationPacket.ListInsAtrium.Count > 0) || (objInsRegistrationPacket.ListInsFloor != null && objInsRegistrationPacket.ListInsFloor.Count > 0) || (objInsRegistrationPacket.objInsMaster != null) || objInsRegistrationPacket.objInsMaster.objInsMoreList.Count > 0 || (objInsRegistrationPacket.objZENDATROImageStore != null) || (objInsRegistrationPacket.ListTxtDtl != null && objInsRegistrationPacket.ListTxtDtl.Count > 0) || (objInsRegistrationPacket.ListTxtMaster != null && objInsRegistrationPacket.ListTxtMaster.Count > 0)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// A true result resets the registration locally and continues to contacts on a background
        /// task. A false result raises an alert and ends the chain.
        /// </summary>
        void HandlefrwsRegistrationDtlsUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsRegistrationDtlsUploadCompleted -= HandlefrwsRegistrationDtlsUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                }
                else
                {
                    bool objResult = (bool)args.Item3;
                    if (objResult == true)
                    {
                        BeginAsync(()=>ResetRegisCon());
                        
                    }
                    else
                    {
                        PageNavagationAlert("Uploaded failed");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Runs the local reset first and then the contact and attachment stage, in that order.
        /// </summary>
        async void ResetRegisCon()
        {
            ResetRegistration(AppGlobal.SelectedRegistration);
            GetContactChanges();
        }

        /// <summary>
        /// Calls ResetReg for the uploaded registration, then drops the sent packet whether or not
        /// the reset succeeded.
        /// </summary>
        private void ResetRegistration(long RegID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetReg(RegID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsRegistrationPacket = null;
            }
        }

        /// <summary>
        /// Reads the contacts and attachments waiting for upload, then chooses the next stage.
        /// Contacts come first, then attachments. For a changed registration it then shows either
        /// the closed message or starts a fresh download. If nothing changed and nothing is
        /// waiting, it only reports that the registration was not modified.
        /// </summary>
        public void GetContactChanges()
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objGcContactsList = objGcContactsBL.GetRegContactsToUpload(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo,AppGlobal.Is2018);
            }
            catch (Exception ex)
            {
                PageNavagationAlert("while selecting contacts to upload :" + ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
            }

            try
            {
                objTxtAttachBL = new TxtAttachBL();
                objTxtAttachList = objTxtAttachBL.GetAttachementList(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID, 1);
            }
            catch (Exception ex)
            {
                PageNavagationAlert("while selecting Attachments to upload :" + ex.Message);
            }
            finally
            {
                objTxtAttachBL = null;
            }

            try
            {
                if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    CallContactsUpload();
                }
                else if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    GetTxtAttachList();
                }
                else if (IsRegchnaged)
                {
                    if (EnableChangeOccupancyButton)
                    {
                        EnableChangeOccupancyButton = true;
                        PageNavagationAlert("Registration Closed sucessfully.");
                    }
                    else
                    {
                        DoGetRegistrationByID();
                    }
                }
                else
                {
                    PageNavagationAlert("Registration not modified");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("while selecting contacts to upload :" + ex.Message);
            }
        }

        private void CallContactsUpload()
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForUploadContact;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Sends the pending contact list. The server returns the stored contacts, phone numbers
        /// and relations as InspectionGCContactData.
        /// </summary>
        private void HandleClientSessionResponseForUploadContact(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForUploadContact;
            if (IsActive)
            {
                try
                {
                    objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    objFireRemoteService_WSInt.frwsContactUploadCompleted += HandlefrwsContactUploadCompleted;
                    objFireRemoteService_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objGcContactsList);
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// On success the returned contact data is kept in a field, and the local replacement runs
        /// on a background task.
        /// </summary>
        void HandlefrwsContactUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            objFireRemoteService_WSInt.frwsContactUploadCompleted -= HandlefrwsContactUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    ProcessUploadInpectionError(args.Item2.Message);
                }
                else
                {
                    objInspectionGCContactData =(InspectionGCContactData) args.Item3;
                    BeginAsync(() => RegisTextAtt());
                    
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the local contacts only when data came back, then moves on to attachments in
        /// either case.
        /// </summary>
        async void RegisTextAtt()
        {
            if (objInspectionGCContactData != null)
            {
                ResetContacts(objGcContactsList, objInspectionGCContactData);
            }
            GetTxtAttachList();
        }

        /// <summary>
        /// Deletes the contacts that were sent, then inserts the server's contacts, phone numbers
        /// and relations, in that order. The finally clears the shared contact fields, including
        /// objGcContactsList, so a later GetContactChanges has to read them again.
        /// </summary>
        public void ResetContacts(ZENDATRO.Phoenix.Object.Inspection.GcContactsList objGcContactsList, ZENDATRO.Phoenix.Object.Inspection.InspectionGCContactData objInspectionGCContactData)
        {
            try
            {
                objGcContactsBL = new GcContactsBL();
                objGcContactsBL.Delete(objGcContactsList);
                if (objInspectionGCContactData.ListGcContacts != null && objInspectionGCContactData.ListGcContacts.Count > 0)
                {
                    objGcContactsBL.InsertByList(objInspectionGCContactData.ListGcContacts, AppGlobal.Is2018);
                    objInspectionGCContactData.ListGcContacts = null;
                }

                if (objInspectionGCContactData.ListPhoneNumber != null && objInspectionGCContactData.ListPhoneNumber.Count > 0)
                {
                    objPhoneNumberBL = new PhoneNumberBL();
                    objPhoneNumberBL.InsertByList(objInspectionGCContactData.ListPhoneNumber);
                    objInspectionGCContactData.ListPhoneNumber = null;
                }

                if (objInspectionGCContactData.ListGcContRelation != null && objInspectionGCContactData.ListGcContRelation.Count > 0)
                {
                    objGcContRelationBL = new GcContRelationBL();
                    objGcContRelationBL.InsertByList(objInspectionGCContactData.ListGcContRelation);
                    objInspectionGCContactData.ListPhoneNumber = null;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
                objPhoneNumberBL = null;
                objGcContRelationBL = null;
                objGcContactsList = null;
                objInspectionGCContactData = null;
            }
        }

        /// <summary>
        /// Sets the counter to 0 and the total to the list size, then starts the attachment loop on
        /// the main thread. With no attachments it ends the chain with the all-uploaded message,
        /// and no fresh download follows.
        /// </summary>
        public void GetTxtAttachList()
        {
            try
            {
                if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    TotalAttachmentCount = objTxtAttachList.Count;
                    AttachmentUploadedCount = 0;
                }
                if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    InvokeOnMainThread(() => CallAttachmentUpload());
                }
                else
                {
                    PageNavagationAlert("All Data Uploaded to server");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("while selecting attachments to upload :" + ex.Message);
                TotalAttachmentCount = 0;
            }
        }

        /// <summary>
        /// Runs once for each attachment, so every step opens its own session check before the next
        /// item is sent.
        /// </summary>
        private void CallAttachmentUpload()
        {
            try
            {
                UploadStatus = "Uploading attachment images ...";

                AppGlobal._appGlobal.evtIsSessionActiveDelegate += HandleClientSessionResponseForUploadAttachment;
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// While AttachmentUploadedCount is below the total, sends the attachment at that index.
        /// When the count reaches the total, the list and the counter are reset, the upload notice
        /// ends and the registration is downloaded again. With three attachments, indexes 0, 1 and
        /// 2 are sent in turn, and the fourth call, at count 3, finishes the loop.
        /// </summary>
        private void HandleClientSessionResponseForUploadAttachment(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= HandleClientSessionResponseForUploadAttachment;
            if (IsActive)
            {
                try
                {
                    if (AttachmentUploadedCount < TotalAttachmentCount)
                    {
                        if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                        {
                            CurrentAttachID = objTxtAttachList[AttachmentUploadedCount].TxtAttachID;
                            try
                            {
                                objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                                objFireRemoteService_WSInt.frwsAttachmentUploadCompleted += HandlefrwsAttachmentUploadCompleted;
                                objFireRemoteService_WSInt.UploadAttachment(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objTxtAttachList[AttachmentUploadedCount]);
                            }
                            catch (Exception ex)
                            {
                                ZENDATROLog.Error(ex);
                                PageNavagationAlert("inside Calling attachment upload....." + ex.Message);
                            }
                        }
                    }
                    else if (AttachmentUploadedCount == TotalAttachmentCount)
                    {
                        objTxtAttachList = null;
                        AttachmentUploadedCount = 0;
                        UploadNotificationEnd();
                        DoGetRegistrationByID();
                    }
                }
                catch (Exception ex)
                {
                    // Errors at this stage go only to the log, with no alert.
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// On success, replaces the local attachment with the server's copy, advances the count and
        /// starts the next round. A null result or a failed call ends the upload notice and raises
        /// an alert, and the remaining attachments are not sent.
        /// </summary>
        void HandlefrwsAttachmentUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsAttachmentUploadCompleted -= HandlefrwsAttachmentUploadCompleted;
            try
            {
                if (args.Item1 == false || args.Item2 != null)
                {
                    UploadNotificationEnd();
                    ProcessUploadInpectionError(args.Item2.Message);
                }
                else
                {
                    objTxtAttach = (TxtAttach)args.Item3;
                    if (objTxtAttach != null)
                    {
                        ResetAttachment(objTxtAttach, CurrentAttachID);
                        AttachmentUploadedCount++;
                        CallAttachmentUpload();
                    }
                    else
                    {
                        UploadNotificationEnd();
                        ProcessUploadInpectionError("Uploading Attachment Failed");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFireRemoteService_WSInt = null;
                objTxtAttach = null;
            }
        }

        /// <summary>
        /// Deletes the local row by the ID recorded before sending, then inserts the attachment
        /// returned by the server.
        /// </summary>
        private void ResetAttachment(TxtAttach objTxtAttach, long AttachmentID)
        {
            try
            {
                objTxtAttachBL = new TxtAttachBL();
                objTxtAttachBL.DeleteByAttachID(AttachmentID);
                objTxtAttachBL.InsertServerAttachment(objTxtAttach);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objTxtAttachBL = null;
            }
        }
        public void ProcessUploadInpectionError(string error)
        {
            PageNavagationAlert(error);
        }
        #endregion

        #region Private Function

        /// <summary>
        /// Each Notify helper raises its event only when a view has subscribed. Several also set
        /// NavagationErrorMsg first, so the view reads the matching text.
        /// </summary>
        void NotifyUpdateStartToUI()
        {
            try
            {
                if (evtRegDataUpdateStarted != null)
                {
                    InvokeOnMainThread(() => evtRegDataUpdateStarted());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyUpdateFinishToUI()
        {
            try
            {
                NavagationErrorMsg = "Registration Updated sucessfully...";
                if (evtRegDataUpdateFinished != null)
                {
                    InvokeOnMainThread(() => evtRegDataUpdateFinished());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyDisassociateLinkedRegToUI()
        {
            try
            {
                NavagationErrorMsg = "Disassociated Linked registration successfully...";
                if (evtDisassociatedLinkedRegistration != null)
                {
                    InvokeOnMainThread(() => evtDisassociatedLinkedRegistration());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyAllParentRegistrationFinished()
        {
            try
            {
                NavagationErrorMsg = "";
                if (evtAllParentRegistrationDataReceived != null)
                {
                    InvokeOnMainThread(() => evtAllParentRegistrationDataReceived());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyDownloadStartToUI()
        {
            try
            {
                NavagationErrorMsg = "Downloading registration image...";
                if (evtRegImgDownloadStarted != null)
                {
                    InvokeOnMainThread(() => evtRegImgDownloadStarted());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Raised both after a downloaded image is stored and after a device image is saved, so the
        /// view handles the two cases the same way.
        /// </summary>
        void NotifyDownloadFinishToUI()
        {
            try
            {
                if (evtRegImgDownloadFinished != null)
                {
                    InvokeOnMainThread(() => evtRegImgDownloadFinished());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        void NotifyLinkedRegistrationReceived()
        {
            try
            {
                if (evtLinkedRegistrationDataFinished != null)
                {
                    InvokeOnMainThread(() => evtLinkedRegistrationDataFinished());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        public void UploadNotificationStart()
        {
            try
            {
                NavagationErrorMsg = "Uploading is in progress...";
                if (evtUploadStart != null)
                {
                    InvokeOnMainThread(() => evtUploadStart());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Clears UploadStatus and tells the view the upload phase has ended, on success or
        /// failure.
        /// </summary>
        public void UploadNotificationEnd()
        {
            UploadStatus = "";
            try
            {
                if (evtUploadCompleted != null)
                {
                    InvokeOnMainThread(() => evtUploadCompleted());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }
        public void LoadLinkedRegistrationFinished()
        {
            NavagationErrorMsg = "Linked registrations are disassociated in server";
            try
            {
                if (evtLoadLinkedRegistrationFinished != null)
                {
                    InvokeOnMainThread(() => evtLoadLinkedRegistrationFinished());
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }
        void NotifyLoadParentRegFinish()
        {
            try
            {
                if (evtParentRegLoadFinished != null)
                {
                    InvokeOnMainThread(() => evtParentRegLoadFinished());
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        void NotifyLoadNoticeMailtoFinished()
        {
            try
            {
                if (evtLoadNoticeMailtoFinished != null)
                {
                    InvokeOnMainThread(() => evtLoadNoticeMailtoFinished());
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(() => Back()); }
        }
        /// <summary>
        /// Resets the tab and square-foot globals, then navigates back to the inspections list.
        /// Navigation errors are dropped without an alert.
        /// </summary>
        void Back()
        {
            try
            {
                AppGlobal.DefaultTab = 3;
                AppGlobal.TotSqFeet = 0;
                AppGlobal.TotSqBool = false;
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region log
        /// <summary>
        /// Logs under the registration screen tag. A failure while logging is logged in turn and is
        /// not rethrown.
        /// </summary>
        public void WriteLog(string Message)
        {
            try
            {
                ZENDATROLog.Debug("Registration Screen", Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Registration Screen", ex);
            }
        }
        #endregion
    }
}
