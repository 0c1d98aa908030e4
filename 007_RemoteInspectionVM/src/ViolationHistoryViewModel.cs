/*
 * Backs a screen for one past inspection and its violations. On construction it copies header
 * fields (start and end times, inspector, remarks) from the static InsHistory, which must be
 * assigned first, and records that record's ID in the static HistoryID. Commands fetch the
 * violation history, the penalty invoice details and a violation image from the remote service,
 * each through the same chain: a network check, a one-shot subscription to the global
 * session-active callback, then a FireRemoteService call whose completion handler detaches itself
 * and stores the result. Progress, results and errors are signalled to the view by parameterless
 * events raised on the main thread. When one fires, the view reads ErrorMessage or the stored
 * result fields.
 */
using System;

using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using static Belrinia.Global.Device.State;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.WSInterface;
using System.Diagnostics;
using ZENDATRO.Global.Helper;


namespace RemoteInspection.VM
{
    public class ViolationHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Static, so it survives across instances. DoGetHistoryObjects sets it, and both the
        /// violation-history request and GetRpt read it. long.MinValue is the "no history chosen"
        /// marker that DoGetViolationHistDtls checks for.
        /// </summary>
        public static long HistoryID = long.MinValue;
        /// <summary>
        /// Must be assigned before this view model is constructed, because the constructor passes
        /// it to DoGetHistoryObjects. If it is null, the field copy fails, and HistoryID keeps
        /// whatever an earlier instance stored.
        /// </summary>
        public static InsHistory objInsHistory = null;
        /// <summary>
        /// ViolationID and ViolationHistRegID are sent with the penalty request, and ViolationID
        /// also with the image request. Both stay long.MinValue unless a caller sets them before
        /// invoking those commands.
        /// </summary>
        public long ViolationID = long.MinValue;
        public long ViolationHistRegID = long.MinValue;
        #region Constructor

        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Holds the text for the most recent event, whether an error or a progress message, since
        /// the events carry no arguments. Each notifier writes it before marshalling the event, so
        /// a handler reads it during the callback.
        /// </summary>
        public string ErrorMessage;
        public InsHistoryList objInsHistoryList;
        public InsViolationHistList objInsViolationHistList;
        /// <summary>
        /// One slot shared by the history, penalty and image requests. Each request overwrites it
        /// with a new service instance, and the history completion clears it in its finally block.
        /// </summary>
        private FireRemoteService objFIREWSInt;
        public CRInvoiceDtlList objCRInvoiceDtlList;

        /// <summary>
        /// Field initializers such as _FireDeptName and _EndDttm run before this body. Any
        /// exception here is swallowed, leaving the header properties unset.
        /// </summary>
        public ViolationHistoryViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                // Runs during construction, before any view can subscribe, so an error it reports
                // is not seen by the view through evtNotesErrorReceived. The message is still left
                // in ErrorMessage.
                DoGetHistoryObjects(objInsHistory);
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region Properties
        
        private long _InsHistoryID;
        public long InsHistoryID
        {
            get { return _InsHistoryID; }
            set { _InsHistoryID = value; }
        }

        private string _Inspector = null;
        public string Inspector
        {
            get
            {
                return _Inspector;
            }

            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }

        }
        
        private string _floor;
        public string Floor
        {
            get
            {
                return _floor;
            }

            set
            {
                _floor = value;
                RaisePropertyChanged(() => Floor);
            }
        }

        private string _floorCode;
        /// <summary>
        /// FloorCode, FloorID, LocationCode, IncludeToPrint, CategoryCode, InspectionTypeCode,
        /// NatureOrActionID, ViolationCodeID, Status and Isrecurring raise no PropertyChanged. A
        /// binding therefore does not see changes made to them in code.
        /// </summary>
        public string FloorCode
        {
            get
            {
                return _floorCode;
            }

            set
            {
                _floorCode = value;
            }
        }

        private string _floorID;
        public string FloorID
        {
            get
            {
                return _floorID;
            }

            set
            {
                _floorID = value;
            }
        }

        private string _location;
        public string Location
        {
            get
            {
                return _location;
            }

            set
            {
                // A null value or one over 100 characters is dropped and the previous value kept.
                // PropertyChanged is still raised, so a bound field re-reads and shows the old
                // text; for example, a 101-character entry reverts on screen.
                if (value != null && value.Length <= 100)
                {
                    _location = value;
                }
                RaisePropertyChanged(() => Location);
            }
        }

        private string _locationCode;
        public string LocationCode
        {
            get
            {
                return _locationCode;
            }

            set
            {
                _locationCode = value;
            }
        }

        private short _includeToPrint;
        public short IncludeToPrint
        {
            get
            {
                return _includeToPrint;
            }

            set
            {
                _includeToPrint = value;
            }
        }

        private string _categoryCode;
        public string CategoryCode
        {
            get
            {
                return _categoryCode;
            }

            set
            {
                _categoryCode = value;
            }
        }

        private string _categoryDesc;
        public string CategoryDesc
        {
            get
            {
                return _categoryDesc;
            }

            set
            {
                _categoryDesc = value;
                RaisePropertyChanged(() => CategoryDesc);
            }
        }

        private string _inspectionType;
        public string InspectionType
        {
            get
            {
                return _inspectionType;
            }

            set
            {
                _inspectionType = value;
                RaisePropertyChanged(() => InspectionType);
            }
        }

        private string _inspectionTypeCode;
        public string InspectionTypeCode
        {
            get
            {
                return _inspectionTypeCode;
            }

            set
            {
                _inspectionTypeCode = value;
            }
        }

        /// <summary>
        /// Starts as the text of long.MinValue, the same "not selected" marker used by the numeric
        /// ID fields, rather than null or empty.
        /// </summary>
        private string _natureOrActionID = (long.MinValue).ToString();
        private string _natureOrAction;
        public string NatureOrAction
        {
            get
            {
                return _natureOrAction;
            }

            set
            {
                _natureOrAction = value;
                RaisePropertyChanged(() => NatureOrAction);
            }
        }

        public string NatureOrActionID
        {
            get
            {
                return _natureOrActionID;
            }

            set
            {
                _natureOrActionID = value;
            }
        }

        private string _violationCode;
        public string ViolationCode
        {
            get
            {
                return _violationCode;
            }

            set
            {
                _violationCode = value;
                RaisePropertyChanged(() => ViolationCode);
            }
        }

        private string _violCodeDesc;
        public string ViolCodeDesc
        {
            get
            {
                return _violCodeDesc;
            }

            set
            {
                _violCodeDesc = value;
                RaisePropertyChanged(() => ViolCodeDesc);
            }
        }

        private string _violationDesc;
        public string ViolationDesc
        {
            get
            {
                return _violationDesc;
            }

            set
            {
                // Same rule as Location, with a 255-character limit: null or longer input is
                // ignored, and the notification still fires so the view reverts to the stored
                // text.
                if (value != null && value.Length <= 255)
                {
                    _violationDesc = value;
                }
                RaisePropertyChanged(() => ViolationDesc);
            }
        }

        private string _violationCodeID;
        public string ViolationCodeID
        {
            get
            {
                return _violationCodeID;
            }

            set
            {
                _violationCodeID = value;
            }
        }

        private DateTime _ViolabateDate;
        public DateTime ViolAbateDate
        {
            get { return _ViolabateDate; }
            set
            {
                _ViolabateDate = value;
                RaisePropertyChanged(() => ViolAbateDate);
            }
        }

        /// <summary>
        /// Evaluated once, when the instance is created, giving a default of one day after that
        /// moment. It does not move forward later.
        /// </summary>
        DateTime _EndDttm = DateTime.Now.AddDays(1);
        public DateTime EndDttm
        {
            get { return _EndDttm; }
            set { _EndDttm = value; RaisePropertyChanged(() => EndDttm); }
        }

        private string _abateDate;
        public string AbateDate
        {
            get
            {
                return _abateDate;
            }

            set
            {
                _abateDate = value;
                RaisePropertyChanged(() => AbateDate);
            }
        }

        private short _status;
        public short Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
            }
        }

        private short _isrecurring;
        public short Isrecurring
        {
            get
            {
                return _isrecurring;
            }

            set
            {
                _isrecurring = value;
            }
        }

        private short _IsTimeExt;
        public short? IsTimeExt
        {
            get
            {
                return _IsTimeExt;
            }

            set
            {
                // The setter stores value.Value, so it needs a non-null argument; assigning null
                // throws InvalidOperationException. The getter always returns a value, never null.
                _IsTimeExt = value.Value;
            }
        }

        private string _TimeExtDttm;
        public string TimeExtDttm
        {
            get
            {
                return _TimeExtDttm;
            }

            set
            {
                _TimeExtDttm = value;
                RaisePropertyChanged(() => TimeExtDttm);
            }
        }

        private string _additionalPnltyAmt;
        public string AdditionalPnltyAmt
        {
            get
            {
                return _additionalPnltyAmt;
            }

            set
            {
                _additionalPnltyAmt = value;
                RaisePropertyChanged(() => AdditionalPnltyAmt);
            }
        }

        private string _initialPenaltyAmt;
        public string InitialPenaltyAmt
        {
            get
            {
                return _initialPenaltyAmt;
            }

            set
            {
                _initialPenaltyAmt = value;
                RaisePropertyChanged(() => InitialPenaltyAmt);
            }
        }

        /// <summary>
        /// Copied from AppGlobal when the instance is created. A later change to
        /// AppGlobal.FireDeptName is not reflected here unless the property is set again.
        /// </summary>
        private string _FireDeptName = AppGlobal.FireDeptName;
        public string FireDeptName
        {
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
            get { return _FireDeptName; }
        }

        private short _IsDeviceIniPenalty = 0;
        public short IsDeviceIniPenalty
        {
            get { return _IsDeviceIniPenalty; }
            set { _IsDeviceIniPenalty = value; }
        }

        private short _IsDeviceAddPenalty = 0;
        public short IsDeviceAddPenalty
        {
            get { return _IsDeviceAddPenalty; }
            set { _IsDeviceAddPenalty = value; }
        }

        private string _btnInitlPenaltyText;
        public string BtnInitlPenaltyText
        {
            get { return _btnInitlPenaltyText; }
            set
            {
                _btnInitlPenaltyText = value; RaisePropertyChanged(() => BtnInitlPenaltyText);
            }
        }

        private string _btnAddPenaltyText;
        public string BtnAddPenaltyText
        {
            get { return _btnAddPenaltyText; }
            set
            {
                _btnAddPenaltyText = value; RaisePropertyChanged(() => BtnAddPenaltyText);
            }
        }

        private int _isSaveAndReturn = 0;
        public int IsSaveAndReturn
        {
            get { return _isSaveAndReturn; }
            set { _isSaveAndReturn = value; }
        }

        
        private string _InstanceDBName;
        public string InstanceDBName
        {
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
            get { return _InstanceDBName; }
        }

        private long _ViolBookID;
        public long ViolBookID
        {
            set
            {
                _ViolBookID = value;
                RaisePropertyChanged(() => ViolBookID);
            }
            get { return _ViolBookID; }
        }

        private string _ViolationImage;
        public string ViolationImage
        {
            set
            {
                _ViolationImage = value;
                RaisePropertyChanged(() => ViolationImage);
            }
            get { return _ViolationImage; }
        }


        private bool _IsViolationImageExist;
        public bool IsViolationImageExist
        {
            get
            {
                return _IsViolationImageExist;
            }

            set
            {
                _IsViolationImageExist = value; RaisePropertyChanged(() => IsViolationImageExist);
            }
        }

        private short _IsImminentHazard;
        public short IsImminentHazard
        {
            set { _IsImminentHazard = value; RaisePropertyChanged(() => IsImminentHazard); }
            get { return _IsImminentHazard; }
        }

        private short _IsPremVacated;
        public short IsPremVacated
        {
            set { _IsPremVacated = value; RaisePropertyChanged(() => IsPremVacated); }
            get { return _IsPremVacated; }
        }

        private short _IsPremClosed;
        public short IsPremClosed
        {
            set { _IsPremClosed = value; RaisePropertyChanged(() => IsPremClosed); }
            get { return _IsPremClosed; }
        }

        private short _IsPremRemoved;
        public short IsPremRemoved
        {
            set { _IsPremRemoved = value; RaisePropertyChanged(() => IsPremRemoved); }
            get { return _IsPremRemoved; }
        }

        private string _IHRemoved;
        public string IHRemoved
        {
            set
            {
                // Accepts at most 100 characters; null or longer input keeps the previous value
                // but still raises the notification.
                if (value != null && value.Length <= 100)
                {
                    _IHRemoved = value;
                }
                RaisePropertyChanged(() => IHRemoved);
            }
            get { return _IHRemoved; }
        }

        private DateTime _IHDeadLineDate;
        public DateTime IHDeadLineDate
        {
            set { _IHDeadLineDate = value; RaisePropertyChanged(() => IHDeadLineDate); }
            get { return _IHDeadLineDate; }
        }

        private string _IHDeadLineTime;
        public string IHDeadLineTime
        {
            set
            {
                // Accepts at most 20 characters, with the same keep-old-value behaviour for null
                // or longer input.
                if (value != null && value.Length <= 20)
                {
                    _IHDeadLineTime = value;
                }
                RaisePropertyChanged(() => IHDeadLineTime);
            }
            get { return _IHDeadLineTime; }
        }

        private string _SeverityCode;
        public string SeverityCode
        {
            get
            {
                return _SeverityCode;
            }

            set
            {
                _SeverityCode = value;
                RaisePropertyChanged(() => SeverityCode);
            }
        }

        private string _SeverityDesc;
        public string SeverityDesc
        {
            get
            {
                return _SeverityDesc;
            }

            set
            {
                _SeverityDesc = value;
                RaisePropertyChanged(() => SeverityDesc);
            }
        }

        private string _StartInsDttm;
        public string StartInsDttm
        {
            get
            {
                return _StartInsDttm;
            }

            set
            {
                _StartInsDttm = value;
                RaisePropertyChanged(() => StartInsDttm);
            }
        }

        private string _EndInsDttm;
        public string EndInsDttm
        {
            get
            {
                return _EndInsDttm;
            }

            set
            {
                _EndInsDttm = value;
                RaisePropertyChanged(() => EndInsDttm);
            }
        }

        private string _InspectedBy;
        public string InspectedBy
        {
            get
            {
                return _InspectedBy;
            }

            set
            {
                _InspectedBy = value;
                RaisePropertyChanged(() => InspectedBy);
            }
        }

        private string _ViolationsCount;
        public string ViolationsCount
        {
            get
            {
                return _ViolationsCount;
            }

            set
            {
                _ViolationsCount = value;
                RaisePropertyChanged(() => ViolationsCount);
            }
        }

        private string _Remarks;
        public string Remarks
        {
            get
            {
                return _Remarks;
            }

            set
            {
                _Remarks = value;
                RaisePropertyChanged(() => Remarks);
            }
        }

        private long _RptHistoryID;
        public long RptHistoryID
        {
            get
            {
                return _RptHistoryID;
            }

            set
            {
                _RptHistoryID = value;
                RaisePropertyChanged(() => RptHistoryID);
            }
        }

        #region Commands

        /// <summary>
        /// Every getter access builds a new MvxCommand, so two reads of the property return
        /// different command objects for the same action.
        /// </summary>
        public IMvxCommand cmdGetViolationHistDtls
        {
            get
            {
                return new MvxCommand(DoGetViolationHistDtls);
            }

        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }

        }

        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(DoStartInspection);
            }

        }

        public IMvxCommand cmdGetViolationImageFrmServer
        {
            get
            {
                return new MvxCommand(GetViolationImageFrmServer);
            }

        }

        public IMvxCommand cmdGetPenaltyFromServer
        {
            get
            {
                return new MvxCommand(GetPenaltyDetailsfromServer);
            }

        }

        /// <summary>
        /// Starts the penalty fetch. It raises the "started" event, then waits for the session
        /// check. The actual service call happens in
        /// HandleClientSessionResponseForGetPenaltyDetails, and the outcome arrives in
        /// ObjFIREWSInt_FrwsRetrieveInsViolationPenaltyCompleted.
        /// </summary>
        public void GetPenaltyDetailsfromServer()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    DownloadPenaltyDtlsStarted();
                    // Subscribes before calling IsClientSessionActive, so a reply delivered during
                    // that call is still caught.
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetPenaltyDetails);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");
                }
            }
            catch (Exception ex1)
            {
                NotifyErrorToUI(ex1.Message);
            }
        }

        private void HandleClientSessionResponseForGetPenaltyDetails(bool IsActive, Exception objErr)
        {
            // Removal works by delegate equality (same target and method), so this new delegate
            // detaches the one added earlier. That keeps the handler from running again on a later
            // session check started by another command.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetPenaltyDetails);
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFIREWSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFIREWSInt.frwsRetrieveInsViolationPenaltyCompleted += new frwsRetrieveInsViolationPenaltyCompletedDelegate(ObjFIREWSInt_FrwsRetrieveInsViolationPenaltyCompleted);
                        // Identifies the violation by ViolationID and ViolationHistRegID. With
                        // both still at long.MinValue, the request goes out with those marker
                        // values.
                        objFIREWSInt.RetrieveInsViolationPenalty(AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, ViolationID, ViolationHistRegID);
 
                    }
                    else
                    {
                        NotifyErrorToUI("Network not reachable !");
                    }
                }
                catch (Exception ex1)
                {
                    NotifyErrorToUI(ex1.Message);
                }
            }
            else
            {
                NotifyErrorToUI(objErr.Message);
            }
        }

        private void ObjFIREWSInt_FrwsRetrieveInsViolationPenaltyCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                // The handler is detached before the reply is used, so a repeated completion from
                // the same service object is ignored. The field may already be null if the
                // violation history reply arrived first; the detach is then skipped.
                objFIREWSInt?.frwsRetrieveInsViolationPenaltyCompleted -= new frwsRetrieveInsViolationPenaltyCompletedDelegate(ObjFIREWSInt_FrwsRetrieveInsViolationPenaltyCompleted);

                // Success requires both the flag and the absence of an exception. Any other
                // combination goes to the error branch, which reports Item2's message.
                if ((args.Item1 == true) && (args.Item2 == null))
                {
                    // The payload is cast directly. If it is not a CRInvoiceDtlList, the cast
                    // throws and the catch reports the message instead of raising the finished
                    // event.
                    objCRInvoiceDtlList = (CRInvoiceDtlList)args.Item3;
                    DownloadPenaltyDtlsFinished();
                }
                else
                {
                    NotifyErrorToUI(args.Item2.Message);
                }
            }
            catch (Exception ex1)
            {
                NotifyErrorToUI(ex1.Message);
            }
        }

        public void DoStartInspection()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message); return;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies header fields from the given record and sets the static HistoryID first, so the
        /// history ID is updated even if a later field copy fails.
        /// </summary>
        public void DoGetHistoryObjects(InsHistory objInsHistory)
        {
            try
            {
                
                HistoryID = objInsHistory.InsHistoryID;
                    // A begin or end time equal to DateTime.MinValue counts as absent and shows as
                    // an empty string. Otherwise it is formatted as two-digit month, day and year
                    // followed by 24-hour time.
                    StartInsDttm = objInsHistory.InsBeginDttm != DateTime.MinValue ? objInsHistory.InsBeginDttm.ToString("MM-dd-yy HH:mm:ss") : "";
                    EndInsDttm = objInsHistory.InsEndDttm != DateTime.MinValue ? objInsHistory.InsEndDttm.ToString("MM-dd-yy HH:mm:ss") : "";
                    InspectedBy = objInsHistory.Inspector;
                    Remarks = objInsHistory.Remarks;

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public void DownloadViolationHistorystart()
        {
            try
            {

                // Progress text also goes into ErrorMessage, so the view reads the same field for
                // both status and errors.
                ErrorMessage = "ViolationHistory Downloading is in progress...";
                base.InvokeOnMainThread(delegate ()
                {

                    evtInsViolationHistoryDownloadStart?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }

        public void DownloadViolationHistoryCompleted()
        {
            try
            {

                ErrorMessage = "ViolationHistory Download Completed...";
                base.InvokeOnMainThread(delegate ()
                {

                    evtInsViolationHistoryDownloadCompleted?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// All failure paths end here. The message is stored first, then the event is raised on the
        /// main thread. If that marshalling itself fails, the exception is only logged, which
        /// avoids calling this method recursively.
        /// </summary>
        public void NotifyErrorToUI(string error)
        {
            try
            {
                ErrorMessage = error;
                base.InvokeOnMainThread(delegate ()
                {

                    evtNotesErrorReceived?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private void Back()
        {
            try
            {
                _navigationService.Navigate<InspectionHistoryViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        public event BelriniaNotification evtInsViolationHistoryDownloadStart;
        public event BelriniaNotification evtInsViolationHistoryDownloadCompleted;
        public event BelriniaNotification evtNotesErrorReceived;

        /// <summary>
        /// Shows the start event before checking HistoryID. With the long.MinValue marker, the
        /// error follows the start event and no completion event is raised.
        /// </summary>
        private void DoGetViolationHistDtls()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    DownloadViolationHistorystart();
                    if (HistoryID != Int64.MinValue)
                    {
                        AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionForViolationHistoryDtls);
                        AppGlobal._appGlobal.IsClientSessionActive();
                    }
                    else
                    {
                        NotifyErrorToUI("No HistoryID found");
                    }
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");

                }
            }
            catch (Exception ex1)
            {
                NotifyErrorToUI(ex1.Message);
            }
        }

        private void HandleClientSessionForViolationHistoryDtls(bool IsActive, Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionForViolationHistoryDtls);
                if (IsActive)
                {
                    try
                    {
                        // Unlike the penalty and image paths, the service instance is created
                        // before the network check, so objFIREWSInt is replaced even when no
                        // request is sent.
                        objFIREWSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        if (AppGlobal.IsNetworkReachable)
                        {
                            objFIREWSInt.frwsRetreiveViolationHistdtlsCompleted +=new frwsRetreiveViolationHistdtlsCompletedDelegate(HandlefrwsRetreiveViolationHistdtlsCompleted);
                            objFIREWSInt._RetreiveViolationHistdtls(AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, HistoryID);
                        }
                        else
                        {
                            NotifyErrorToUI("Network not reachable !");
                        }
                    }
                    catch (Exception ex1)
                    {
                        NotifyErrorToUI(ex1.Message);
                    }
                }
                else
                {
                    NotifyErrorToUI(objErr.Message);
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private void HandlefrwsRetreiveViolationHistdtlsCompleted(Tuple<bool, Exception, object> args)
        {
            try
            {
                objFIREWSInt.frwsRetreiveViolationHistdtlsCompleted -= new frwsRetreiveViolationHistdtlsCompletedDelegate(HandlefrwsRetreiveViolationHistdtlsCompleted);
                if ((args.Item1 == true) && (args.Item2 == null))
                {
                    objInsViolationHistList = ((InsViolationHistList)args.Item3);
                    // A null or empty list is treated alike: ViolationsCount becomes "0". The
                    // completed event is raised before the "none found" error, so the view
                    // finishes its progress state and then receives the message.
                    if(objInsViolationHistList!=null && objInsViolationHistList.Count>0)
                    {
                        // Stored as text because the property is a string. A list of 3 entries
                        // gives "3".
                        ViolationsCount = objInsViolationHistList.Count.ToString();
                        DownloadViolationHistoryCompleted();
                    }
                    else
                    {
                      ViolationsCount = "0";
                      DownloadViolationHistoryCompleted();
                      NotifyErrorToUI("No ViolationHistory found");
                    }
                }
                else
                {
                    NotifyErrorToUI(args.Item2.Message);
                    return;
                }

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);

            }
            finally
            {
                // The service reference is dropped after every outcome. A penalty or image request
                // creates its own instance, and the penalty handler tolerates a null field.
                objFIREWSInt = null;
            }


        }

        #region Download Violation Image

        public event BelriniaNotification evtViolationImageReceived;
        /// <summary>
        /// Marshals evtViolationImageReceived onto the main thread. The view then reads
        /// ViolationImage, which is already set when this is called.
        /// </summary>
        public void NotifyImageReceivedToUI()
        {
            try
            {
                base.InvokeOnMainThread(delegate ()
                {

                    evtViolationImageReceived?.Invoke();

                }, true);
            }
            catch(Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Starts the image fetch without raising a "started" event. The session reply continues in
        /// HandleClientSessionResponseForGetViolationImage.
        /// </summary>
        private void GetViolationImageFrmServer()
        {

            try
            {
              
                if (AppGlobal.IsNetworkReachable)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetViolationImage);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    NotifyErrorToUI("Network not reachable !");
                }

            }
            catch (Exception ex1)
            {
                NotifyErrorToUI(ex1.Message);
            }
        }

        private void HandleClientSessionResponseForGetViolationImage(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetViolationImage);
            if (IsActive)
            {
                try
                {

                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFIREWSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                        objFIREWSInt.frwsViolationImageDownloadCompleted += new frwsViolationImageDownLoadCompletedDelegate(HandlefrwsViolationImageDownloadCompleted);
                        // The request passes ViolationID together with the session, jurisdiction,
                        // database, terminal, client address and user ID taken from AppGlobal at
                        // the moment of the call.
                        objFIREWSInt.GetZENDATROImageStoreData(AppGlobal.objCurLogOn.sSessionID, ViolationID, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.InstanceDBName, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID);


                    }
                    else
                    {
                        NotifyErrorToUI("Network not reachable !");
                    }
                }
                catch (Exception ex1)
                {
                    NotifyErrorToUI(ex1.Message);
                }
            }
            else
            {
                NotifyErrorToUI(objErr.Message);
            }
        }


        public event BelriniaNotification evtDownLoadStarted;
        public event BelriniaNotification evtDownLoadFinished;

        /// <summary>
        /// DownloadStarted and DownloadFinished marshal their events to the main thread. If that
        /// fails, they log the exception and report its message.
        /// </summary>
        public void DownloadStarted()
        {
            try
            {
                base.InvokeOnMainThread(delegate ()
                {

                    evtDownLoadStarted?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        public void DownloadFinished()
        {
            try
            {
                base.InvokeOnMainThread(delegate ()
                {

                    evtDownLoadFinished?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
              
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message); }
        }

        private void HandlefrwsViolationImageDownloadCompleted(Tuple<bool, Exception, object> args)
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsViolationImageDownloadCompleted -= new frwsViolationImageDownLoadCompletedDelegate(HandlefrwsViolationImageDownloadCompleted);
            try
            {

                if ((args.Item1 == true) && (args.Item2 == null))
                {

                    // The payload is taken as a string. If it is null or empty, a "No attachment
                    // found" error is reported instead of the received event.
                    ViolationImage = (string)args.Item3;
                    if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        NotifyImageReceivedToUI();
                    }
                    else
                    {
                        Exception exNull = new Exception("No attachment found");
                        NotifyErrorToUI(exNull.Message);
                    }

                    // Raised after both the image and the empty outcome, so the view's finished
                    // signal does not depend on whether an attachment existed. It is not raised on
                    // the failure branch.
                    DownloadFinished();
                }
                else
                {
                    NotifyErrorToUI(args.Item2.Message);
                    return;
                }

            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Clears only the local parameter. It has no effect on the caller or on the stored
                // ViolationImage.
                args = null;

            }
        }
        #endregion

        public IMvxCommand cmdGetRpt
        {
            get
            {
                return new MvxCommand(GetRpt);
            }
        }

        /// <summary>
        /// Copies HistoryID into AppGlobal and marks the origin as violation history before
        /// navigating, so both values are set when the report screen is opened.
        /// </summary>
        public void GetRpt()
        {
            try
            {
                AppGlobal.CurrentRptHistoryID = HistoryID;
                AppGlobal.IsFromViolHist = true;
                _navigationService.Navigate<InspectionReportViewModel>();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
                ZENDATROLog.Debug(ex.Message);
            }
        }

        public event BelriniaNotification evtDownLoadPenaltyDtlsStarted;
        public event BelriniaNotification evtDownLoadPenaltyDtlsFinished;
        /// <summary>
        /// Stores the progress text in ErrorMessage, then raises the penalty "started" event on the
        /// main thread. The matching finished event fires only after a successful penalty reply.
        /// </summary>
        public void DownloadPenaltyDtlsStarted()
        {
            try
            {
                ErrorMessage = "Downloading...";
                base.InvokeOnMainThread(delegate ()
                {

                    evtDownLoadPenaltyDtlsStarted?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        public void DownloadPenaltyDtlsFinished()
        {
            try
            {
                base.InvokeOnMainThread(delegate ()
                {

                    evtDownLoadPenaltyDtlsFinished?.Invoke();

                }, true);
            }
            catch (Exception ex)
            {

                ZENDATROLog.Error(ex);
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #endregion

    }
}
