/*
 * Lists, adds, edits and deletes the flags of the selected registration, keeping them in the
 * device store and syncing them with the remote service. A sync runs DoCallAddressFlagWS, then a
 * session check, then FnAddAddressFlag, which uploads any pending device flags first and searches
 * the server only once that upload succeeds; found flags are written into the device store and the
 * list is reloaded. Saving runs DoXmit, then FnAddAddressFlag2, which updates or inserts depending
 * on AppGlobal.IsEditSystem. objGcAddrFlagList, EditGcAddrFlag and the BL fields are shared
 * working state that each operation overwrites or nulls. The view learns every outcome through the
 * four events, raised on the main thread, and reads the text from ErrorMsg.
 */
using System;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using RemoteInspection.WSInterface;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class AddAddressFlagViewModel : BaseViewModel
    {
        /// <summary>
        /// Start, finish and error notifications overwrite this before raising their event, so a
        /// handler reads the text that belongs to the event it just received.
        /// </summary>
        public string ErrorMsg = null;

        /// <summary>
        /// Each event is raised with no arguments, inside InvokeOnMainThread, and only when it has
        /// a subscriber.
        /// </summary>
        public event BelriniaNotification evtAddAddressFlagStarted;
        public event BelriniaNotification evtAddAddressFlagFinished;
        public event BelriniaNotification evtAddAddressFlagError;
        public event BelriniaNotification evtAddAddressFlagLoadFinished;

        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Set by the view to the chosen row before DoEditAddrFalg runs. While it is still
        /// int.MinValue, indexing the list throws, and the error is reported to the UI.
        /// </summary>
        public int CurrentAddrFlagIndex = int.MinValue;
        /// <summary>
        /// Created for each sync after the session check passes. The search handler sets it back to
        /// null, so the next sync builds a new one.
        /// </summary>
        FireRemoteService objFIREWSInt = null;
        public GcAddrFlag objGcAddrFlag = null;
        public GcAddrFlagBL objGcAddrFlagBL = null;
        public TxtDtl objTxtDtl = null;
        public TxtDtlBL objTxtDtlBL = null;
        /// <summary>
        /// The row picked for editing. Delete and edit-mode save both read it, and DeletionOfFlag
        /// clears it, so each deletion needs a fresh pick.
        /// </summary>
        public GcAddrFlag EditGcAddrFlag = null;
        /// <summary>
        /// Holds, in turn, the pending uploads, the server search result and the displayed list.
        /// Each step replaces the previous contents.
        /// </summary>
        public GcAddrFlagList objGcAddrFlagList = null;
        /// <summary>
        /// Id returned by DeviceInsert for a new flag. long.MinValue marks a failed insert, and in
        /// that case no text detail is written.
        /// </summary>
        public long AddrFlagID = long.MinValue;

        #region Properties

        /// <summary>
        /// Each setter raises a change notification even when the value is unchanged, so bound
        /// views always refresh.
        /// </summary>
        private string _Inspector = null;
        public string Inspector
        {
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
            get { return _Inspector; }
        }

        private string _InstanceDBName = null;
        public string InstanceDBName
        {
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
            get { return _InstanceDBName; }
        }

        private string _FireDeptName = null;
        public string FireDeptName
        {
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
            get { return _FireDeptName; }
        }

        /// <summary>
        /// Kept as text. DoEditAddrFalg writes it as "MM-dd-yy", and CreateGcAddrFlag parses it
        /// back with Convert.ToDateTime, which reads it under the current culture.
        /// </summary>
        private string _ActiveAsofDate = null;
        public string ActiveAsofDate
        {
            set
            {
                _ActiveAsofDate = value;
                RaisePropertyChanged(() => ActiveAsofDate);
            }
            get { return _ActiveAsofDate; }
        }

        private string _Remarks = null;
        public string Remarks
        {
            set
            {
                _Remarks = value;
                RaisePropertyChanged(() => Remarks);
            }
            get { return _Remarks; }
        }

        /// <summary>
        /// The code itself, saved as DisplayCond. DisplayConditionDesc below is only loaded for
        /// display and is never written back.
        /// </summary>
        private string _DisplayCondition = null;
        public string DisplayCondition
        {
            set
            {
                _DisplayCondition = value;
                RaisePropertyChanged(() => DisplayCondition);
            }
            get { return _DisplayCondition; }
        }

        private string _DisplayConditionDesc = null;
        public string DisplayConditionDesc
        {
            set
            {
                _DisplayConditionDesc = value;
                RaisePropertyChanged(() => DisplayConditionDesc);
            }
            get { return _DisplayConditionDesc; }
        }

        /// <summary>
        /// Copied straight into the flag. Clearing the form resets it to 0, and DoXmit does not
        /// check it.
        /// </summary>
        private short _IsCritical = 0;
        public short IsCritical
        {
            set
            {
                _IsCritical = value;
                RaisePropertyChanged(() => IsCritical);
            }
            get { return _IsCritical; }
        }

        #endregion

        /// <summary>
        /// Resolves navigation from the MvvmCross container and copies the logon details shown on
        /// the screen. A failure is rethrown, so construction fails instead of leaving an empty
        /// header.
        /// </summary>
        public AddAddressFlagViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                this.Inspector = AppGlobal.PFName;
                this.InstanceDBName = AppGlobal.InstanceDBName;
                this.FireDeptName = AppGlobal.FireDeptName;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Working objects for CodedList; they are replaced on each call.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList = null;
        public CodedVM objCodedVM = null;

        #region Commands

        /// <summary>
        /// Each read of a command property builds a new MvxCommand with no can-execute check, so
        /// the button is always enabled and the work is guarded inside the target method.
        /// </summary>
        public IMvxCommand cmdXmitClicked
        {
            get
            {
                return new MvxCommand(this.DoXmit);
            }
        }

        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(this.DoBackClicked);
            }
        }

        public IMvxCommand cmdClearClicked
        {
            get
            {
                return new MvxCommand(this.DoClearClicked);
            }
        }

        /// <summary>
        /// Starts the full upload-then-download sync.
        /// </summary>
        public IMvxCommand cmdGetAddressFlagList
        {
            get
            {
                return new MvxCommand(this.DoCallAddressFlagWS);
            }
        }
        public IMvxCommand cmdStartInsClicked
        {
            get
            {
                return new MvxCommand(this.DoStartInsClicked);
            }
        }

        public IMvxCommand cmdDoDeleteClicked
        {
            get
            {
                return new MvxCommand(this.DoDeleteAddrFlag);
            }
        }

        #endregion

        #region Delete
        /// <summary>
        /// Does nothing when no row has been picked. When the picked row has no id yet, it asks the
        /// user to click a row instead. Otherwise the deletion runs through BeginAsync.
        /// </summary>
        public void DoDeleteAddrFlag()
        {
            try
            {
                if (EditGcAddrFlag != null)
                {
                    if (EditGcAddrFlag.AddrFlagID != long.MinValue)
                    {
                        this.BeginAsync(() => this.DeletionOfFlag());
                    }
                    else
                    {
                        this.NotifyErrorToUI("Please click any row to perform Deletion");
                    }
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Records marked 1 or 2 live in the device store and are removed there. Anything else is
        /// handed to the BL with its jurisdiction as a server deletion. The list is then reloaded,
        /// the success text goes out through the error event, and the form is cleared, which also
        /// ends edit mode.
        /// </summary>
        private async void DeletionOfFlag()
        {
            try
            {
                objGcAddrFlagBL = new GcAddrFlagBL();
                if (EditGcAddrFlag.IsDeviceDB == 1 || EditGcAddrFlag.IsDeviceDB == 2)//Device offline deletion
                {
                    objGcAddrFlagBL.Delete(EditGcAddrFlag.AddrFlagID);
                }
                else//Server deletion
                {
                    objGcAddrFlagBL.UpdateServerForDelete(EditGcAddrFlag.AddrFlagID, EditGcAddrFlag.JurisID);
                }
                this.GetAllAddressFlagList();
                this.NotifyErrorToUI("Deleted Address Flag Successfully");
                this.DoClearClicked();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally
            {
                // Clearing EditGcAddrFlag here, even after a failure, means a second delete click
                // needs a new row pick.
                objGcAddrFlagBL = null;
                EditGcAddrFlag = null;
            }
        }
        #endregion

        #region Web Service Call
        /// <summary>
        /// Offline, the screen falls back to the device-store list. Online, the handler is
        /// subscribed before IsClientSessionActive runs, so a reply is not missed even if it
        /// arrives during that call.
        /// </summary>
        private void DoCallAddressFlagWS()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    this.NotifyAddAddressFlagStart();
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    this.NotifyErrorToUI("Network not reachable !");
                    GetAddressFlagList();
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes first, so one session check triggers exactly one sync. A new delegate built
        /// on the same method removes the earlier one, because delegate equality compares target
        /// and method.
        /// </summary>
        private void _appGlobal_evtIsSessionActiveDelegate(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(_appGlobal_evtIsSessionActiveDelegate);
            if (IsActive)
            {
                try
                {
                    objFIREWSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                    this.BeginAsync(() => FnAddAddressFlag());
                }
                catch (Exception Ex)
                {
                    this.NotifyErrorToUI(Ex.Message);
                }
            }
            else
            {
                // On an inactive session, the error passed with the reply is shown.
                this.NotifyErrorToUI(objErr.Message);
            }
        }

        /// <summary>
        /// Reads the pending uploads on the worker, then branches on the main thread. Pending flags
        /// are uploaded, and the search follows only from the upload handler. With none pending,
        /// the server is searched directly for the selected street, premise and apartment in the
        /// logon's jurisdiction. The network is checked again because it may have dropped since the
        /// sync began.
        /// </summary>
        private async void FnAddAddressFlag()
        {
            this.GetUploadAddressFlagList();
            this.InvokeOnMainThread(() =>
            {
                if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        // The handler is attached before UploadGCAddressFlag is called, and it
                        // detaches itself when it runs.
                        objFIREWSInt.frwsUploadGCAddressFlagCompleted += new frwsUploadGCAddressFlagCompletedDelegate(HandlefrwsAddressFlagUploadCompleted);
                        objFIREWSInt.UploadGCAddressFlag(objGcAddrFlagList, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                    }
                    else
                    {
                        this.NotifyErrorToUI("Network not reachable !");
                    }
                }
                else
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFIREWSInt.frwsAddressFlagSearchCompleted += new frwsAddressFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsAddressFlagSearchCompleted);
                        objFIREWSInt.AddressFlagSearch(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.objCurLogOn.iJurisID, 0);
                    }
                    else
                    {
                        this.NotifyErrorToUI("Network not reachable !");
                    }
                }
            }, true);
        }

        /// <summary>
        /// Item1 is the call's success flag, Item2 its exception and Item3 the result, which for an
        /// upload is cast to bool. A true result chains into the same server search
        /// FnAddAddressFlag would have made. A false result ends with finish followed by the "
        /// Upload failed " message.
        /// </summary>
        private void HandlefrwsAddressFlagUploadCompleted(Tuple<bool, Exception, object> args)
        {
            objFIREWSInt.frwsUploadGCAddressFlagCompleted -= new frwsUploadGCAddressFlagCompletedDelegate(HandlefrwsAddressFlagUploadCompleted);
            try
            {
                if (!args.Item1 || args.Item2 != null)
                {
                    this.NotifyAddAddressFlagFinish();
                    this.NotifyErrorToUI(args.Item2.Message);
                }
                else
                {
                    if ((bool)(args.Item3))
                    {
                        objFIREWSInt.frwsAddressFlagSearchCompleted += new frwsAddressFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsAddressFlagSearchCompleted);
                        objFIREWSInt.AddressFlagSearch(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.objCurLogOn.iJurisID, 0);
                    }
                    else
                    {
                        this.NotifyAddAddressFlagFinish();
                        this.NotifyErrorToUI(" Upload failed ");
                    }
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Item3 holds the server's flags for the address. A non-empty result is written into the
        /// device store. An empty result just reloads the local list, so the screen always gets a
        /// finish event on success.
        /// </summary>
        private void Handle_objFireRemoteService_WSInt_frwsAddressFlagSearchCompleted(Tuple<bool, Exception, object> args)
        {
            if (objFIREWSInt != null)
                objFIREWSInt.frwsAddressFlagSearchCompleted -= new frwsAddressFlagSearchCompletedDelegate(Handle_objFireRemoteService_WSInt_frwsAddressFlagSearchCompleted);
            try
            {
                if (!args.Item1 || args.Item2 != null)
                {
                    this.NotifyAddAddressFlagFinish();
                    this.NotifyErrorToUI(args.Item2.Message);
                }
                else
                {
                    // Replacing the shared list here means the next steps work on server data, not
                    // on the upload list.
                    objGcAddrFlagList = (GcAddrFlagList)args.Item3;
                    if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                    {
                        this.BeginAsync(() => FnAddAddressFlag1());
                    }
                    else
                    {
                        this.BeginAsync(()=>CallingFlagList());
                    }
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally { objFIREWSInt = null; }
        }

        /// <summary>
        /// Rewrites the device store with the server's flags. The list's first element is passed to
        /// the object overload of Delete before the loop. Each flag is then stamped with the
        /// selected RegID, deleted by id and inserted again, so repeating a sync does not duplicate
        /// rows. Text detail is rewritten only for flags whose Txt is non-empty, keyed by the same
        /// AddrFlagID.
        /// </summary>
        private async void FnAddAddressFlag1()
        {
            this.objGcAddrFlagBL = new GcAddrFlagBL();
            this.objTxtDtlBL = new TxtDtlBL();
            try
            {
                this.objGcAddrFlagBL.Delete(objGcAddrFlagList[0]);

                for (int i = 0; i < objGcAddrFlagList.Count; i++)
                {
                    objGcAddrFlagList[i].RegID = AppGlobal.SelectedRegistrationData.RegID;
                    this.objGcAddrFlagBL.Delete(objGcAddrFlagList[i].AddrFlagID);
                    this.objGcAddrFlagBL.Insert(objGcAddrFlagList[i]);
                    if (!string.IsNullOrEmpty(objGcAddrFlagList[i].Txt))
                    {
                        this.objTxtDtlBL.Delete(objGcAddrFlagList[i].AddrFlagID);
                        this.objTxtDtl = this.CreateTxtDtlObject(objGcAddrFlagList[i]);
                        this.objTxtDtl.RefID = objGcAddrFlagList[i].AddrFlagID;
                        this.objTxtDtlBL.Insert(objTxtDtl);
                    }
                }
                // The reload replaces objGcAddrFlagList with the store's view of the address and
                // raises finish.
                this.GetAllAddressFlagList();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Lets the reload be passed to BeginAsync as a lambda from the search handler.
        /// </summary>
        private async void CallingFlagList()
        {
            this.GetAllAddressFlagList();
        }
        #endregion

        /// <summary>
        /// Loads into objGcAddrFlagList the flags the store returns for upload for the selected
        /// RegID. FnAddAddressFlag decides between upload and search by whether that list is empty.
        /// </summary>
        public void GetUploadAddressFlagList()
        {
            try
            {
                objGcAddrFlagBL = new GcAddrFlagBL();
                try
                {
                    objGcAddrFlagList = objGcAddrFlagBL.SelectAlluploadgcAddrFlag(AppGlobal.SelectedRegistrationData.RegID);
                }
                catch (Exception Ex)
                {
                    this.NotifyErrorToUI(Ex.Message);
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally { objGcAddrFlagBL = null; }
        }

        #region DoXmit
        /// <summary>
        /// Remarks, display condition and the active-as-of date are all required. Missing any of
        /// them shows "Required entry missing!" and nothing is stored.
        /// </summary>
        public async void DoXmit()
        {
            try
            {
                if (!string.IsNullOrEmpty(ActiveAsofDate) && !string.IsNullOrEmpty(Remarks) && !string.IsNullOrEmpty(DisplayCondition))
                {
                    this.NotifyAddAddressFlagStart();
                    this.BeginAsync(() => this.FnAddAddressFlag2());
                }
                else
                {
                    this.NotifyErrorToUI("Required entry missing!");
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Builds the flag and its text detail, then updates both in edit mode or inserts both
        /// otherwise. Each store call has its own try, so a failed flag update still attempts the
        /// text update, and each failure is reported separately. Afterward the list is reloaded and
        /// the form cleared, which switches off edit mode for the next save.
        /// </summary>
        private async void FnAddAddressFlag2()
        {
            try
            {
                this.objGcAddrFlag = this.CreateGcAddrFlag();
                this.objTxtDtl = this.CreateTxtDtlObject();

                this.objGcAddrFlagBL = new GcAddrFlagBL();
                this.objTxtDtlBL = new TxtDtlBL();

                if (AppGlobal.IsEditSystem)
                {
                    try
                    {
                        this.objGcAddrFlagBL.Update(this.objGcAddrFlag);
                    }
                    catch (Exception Ex)
                    {
                        this.NotifyErrorToUI(Ex.Message);
                    }
                    try
                    {
                        // In edit mode the text detail is tied to the edited row's id, not to
                        // AddrFlagID, which may still hold an earlier insert's id.
                        this.objTxtDtl.RefID = this.EditGcAddrFlag.AddrFlagID;
                        this.objTxtDtlBL.Update(this.objTxtDtl);
                    }
                    catch (Exception Ex)
                    {
                        this.NotifyErrorToUI(Ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // DeviceInsert returns the new row's id, and the text detail must
                        // reference it.
                        this.AddrFlagID = this.objGcAddrFlagBL.DeviceInsert(this.objGcAddrFlag);
                    }
                    catch (Exception Ex)
                    {
                        this.AddrFlagID = long.MinValue;
                        this.NotifyErrorToUI(Ex.Message);
                    }
                    try
                    {
                        if (this.AddrFlagID != long.MinValue)
                        {
                            // CreateTxtDtlObject filled RefID from AddrFlagID before this insert
                            // ran, so it is set again to the id just returned.
                            this.objTxtDtl.RefID = this.AddrFlagID;
                            this.objTxtDtlBL.Insert(this.objTxtDtl);
                        }
                    }
                    catch (Exception Ex)
                    {
                        this.NotifyErrorToUI(Ex.Message);
                    }
                }
                this.GetAllAddressFlagList();
                this.DoClearClicked();
               
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally
            {
                // Dropping the working objects means the next save builds fresh ones instead of
                // reusing a flag that, in edit mode, is the edited row itself.
                objGcAddrFlagBL = null;
                objTxtDtlBL = null;
                objGcAddrFlag = null;
                objTxtDtl = null;
            }
        }

        #endregion

        #region Create Object
        /// <summary>
        /// Fetches the coded list for a code value and jurisdiction through CodedVM. When
        /// GetCodeList throws, the empty CodedList created first is returned instead of null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList CodedList(string CodeValue, int JurisID)
        {
            try
            {
                this.objCodedVM = new CodedVM();
                this.objCodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();

                try
                {
                    this.objCodedList = this.objCodedVM.GetCodeList(CodeValue, JurisID);
                }
                catch (Exception Ex)
                {
                    this.NotifyErrorToUI(Ex.Message);
                }
                finally
                {
                    objCodedVM = null;
                }

            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }

            return this.objCodedList;
        }

        /// <summary>
        /// In edit mode the edited row itself is changed in place and returned, not copied, so the
        /// list entry carries the new values before the store is updated. New flags start with
        /// IsDeviceDB 1. Location fields come from the selected registration and the creator from
        /// the logon. An empty date becomes DateTime.MinValue. Any exception, including edit mode
        /// with no picked row, is reported, and the result may then be null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcAddrFlag CreateGcAddrFlag()
        {
            ZENDATRO.Phoenix.Object.Inspection.GcAddrFlag objGcAddrFlag = null;
            try
            {
                if (AppGlobal.IsEditSystem)
                {
                    objGcAddrFlag = this.EditGcAddrFlag;
                    objGcAddrFlag.AddrFlagID = this.EditGcAddrFlag.AddrFlagID;
                    objGcAddrFlag.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                    // DoXmit has already rejected an empty date, so the DateTime.MinValue branch
                    // is reached only through direct calls.
                    objGcAddrFlag.BegDttm = !string.IsNullOrEmpty(this.ActiveAsofDate) ? Convert.ToDateTime(this.ActiveAsofDate) : DateTime.MinValue;
                    objGcAddrFlag.CreatedDttm = DateTime.Now;
                    objGcAddrFlag.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objGcAddrFlag.DisplayCond = this.DisplayCondition;
                    objGcAddrFlag.GcType = "0";
                    objGcAddrFlag.IntSeqNo = 0;
                    objGcAddrFlag.IntStreetID = 0;
                    objGcAddrFlag.IsCritical = this.IsCritical;
                    objGcAddrFlag.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objGcAddrFlag.ModifiedDttm = this.EditGcAddrFlag.ModifiedDttm;
                    objGcAddrFlag.ModifiedPFID = this.EditGcAddrFlag.CreatedPFID;
                    objGcAddrFlag.Premise = AppGlobal.SelectedRegistrationData.Premise;
                    objGcAddrFlag.ProductID = 2;
                    objGcAddrFlag.StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                    // A row already marked 1 stays 1. Any other value becomes 2, so a server row
                    // marked 0 is saved as 2.
                    objGcAddrFlag.IsDeviceDB = this.EditGcAddrFlag.IsDeviceDB != 1 ? Convert.ToInt16(2) : Convert.ToInt16(1); //0 - Server 1 . Device 2 . Device for update
                    objGcAddrFlag.RegID = AppGlobal.SelectedRegistrationData.RegID;
                }
                else
                {
                    objGcAddrFlag = new GcAddrFlag();
                    objGcAddrFlag.AptNo = AppGlobal.SelectedRegistrationData.AptNo;
                    objGcAddrFlag.BegDttm = !string.IsNullOrEmpty(this.ActiveAsofDate) ? Convert.ToDateTime(this.ActiveAsofDate) : DateTime.MinValue;
                    objGcAddrFlag.CreatedDttm = DateTime.Now;
                    objGcAddrFlag.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objGcAddrFlag.DisplayCond = this.DisplayCondition;
                    objGcAddrFlag.GcType = "0";
                    objGcAddrFlag.IntSeqNo = 0;
                    objGcAddrFlag.IntStreetID = 0;
                    objGcAddrFlag.IsCritical = this.IsCritical;
                    objGcAddrFlag.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objGcAddrFlag.Premise = AppGlobal.SelectedRegistrationData.Premise;
                    objGcAddrFlag.ProductID = 2;
                    objGcAddrFlag.StreetID = AppGlobal.SelectedRegistrationData.StreetID;
                    objGcAddrFlag.IsDeviceDB = 1; //0 - Server 1 . Device 2 . Device for update
                    objGcAddrFlag.RegID = AppGlobal.SelectedRegistrationData.RegID;
                }
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }

            return objGcAddrFlag;
        }

        /// <summary>
        /// Builds the text detail from Remarks. RefID starts as the current AddrFlagID, and callers
        /// set it again once the real id is known.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.TxtDtl CreateTxtDtlObject()
        {
            ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl = null;
            try
            {
                objTxtDtl = new TxtDtl();
                objTxtDtl.CreatedDttm = DateTime.Now;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = 1; //0-Server 1.Device 2.Device update
                objTxtDtl.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.Rectype = 107;
                objTxtDtl.RefID = this.AddrFlagID;
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0; //Fixed 0
                objTxtDtl.Txt = this.Remarks;
                // The HTML copy is the text, HTML encoded, in one paragraph, so Remarks "Gas leak"
                // gives "<p>Gas leak</p>".
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(this.Remarks) + "</p>";
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            return objTxtDtl;
        }

        /// <summary>
        /// Same layout as the Remarks version, but Txt and RefID come from a downloaded flag, so
        /// each flag's text is stored under that flag's own id.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.TxtDtl CreateTxtDtlObject(ZENDATRO.Phoenix.Object.Inspection.GcAddrFlag objGcAddrFlag)
        {
            ZENDATRO.Phoenix.Object.Inspection.TxtDtl objTxtDtl = null;
            try
            {
                objTxtDtl = new TxtDtl();
                objTxtDtl.CreatedDttm = DateTime.Now;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = 1; //0-Server 1.Device 2.Device update
                objTxtDtl.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.Rectype = 107;
                objTxtDtl.RefID = objGcAddrFlag.AddrFlagID;
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0; //Fixed 0
                objTxtDtl.Txt = objGcAddrFlag.Txt;
                objTxtDtl.TxtHtml = "<p>" + System.Net.WebUtility.HtmlEncode(objGcAddrFlag.Txt) + "</p>";
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            return objTxtDtl;
        }

       
        #endregion

        /// <summary>
        /// Reloads the shown list from the store for the selected registration's street, premise,
        /// apartment, jurisdiction and RegID. It runs on the caller's thread and raises finish even
        /// when the select failed, after reporting the error.
        /// </summary>
        public void GetAllAddressFlagList()
        {
            try
            {
                objGcAddrFlagBL = new GcAddrFlagBL();
                try
                {
                    objGcAddrFlagList = objGcAddrFlagBL.SelectGcAddrFlagList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistrationData.RegID);
                }
                catch (Exception Ex)
                {
                    this.NotifyErrorToUI(Ex.Message);
                }
                this.NotifyAddAddressFlagFinish();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally { objGcAddrFlagBL = null; }
        }

        #region Browsing
        /// <summary>
        /// Raises start, then runs the same store query on a background path through BeginAsync.
        /// This is the offline route from DoCallAddressFlagWS.
        /// </summary>
        public async void GetAddressFlagList()
        {
            try
            {
                this.NotifyAddAddressFlagStart();
                this.BeginAsync(() => this.FnAddAddressFlag3());
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
            finally { objGcAddrFlagBL = null; }
        }

        /// <summary>
        /// Unlike GetAllAddressFlagList, a failed select here reports the error without raising
        /// finish.
        /// </summary>
        private async void FnAddAddressFlag3()
        {
            try
            {
                this.objGcAddrFlagBL = new GcAddrFlagBL();
                this.objGcAddrFlagList = this.objGcAddrFlagBL.SelectGcAddrFlagList(AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistrationData.RegID);
                this.NotifyAddAddressFlagFinish();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Copies the picked row into the form fields. A BegDttm of DateTime.MinValue shows as an
        /// empty date. Edit-mode saving keys off AppGlobal.IsEditSystem, which this method leaves
        /// unchanged.
        /// </summary>
        public void DoEditAddrFalg()
        {
            try
            {
                this.EditGcAddrFlag = objGcAddrFlagList[CurrentAddrFlagIndex];
                this.ActiveAsofDate = this.EditGcAddrFlag.BegDttm != DateTime.MinValue ? Convert.ToString(this.EditGcAddrFlag.BegDttm.ToString("MM-dd-yy")) : "";
                this.Remarks = this.EditGcAddrFlag.Remarks;
                this.IsCritical = this.EditGcAddrFlag.IsCritical;
                this.DisplayCondition = this.EditGcAddrFlag.DisplayCond;
                this.DisplayConditionDesc = this.EditGcAddrFlag.DispCondition;
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        public void DoBackClicked()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }

        }

        public void DoStartInsClicked()
        {
            try
            {
                _navigationService.Navigate<SelectInspectionsViewModel>();
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }

        /// <summary>
        /// Resets every form field and sets AppGlobal.IsEditSystem to false, so the next save
        /// inserts a new flag.
        /// </summary>
        public void DoClearClicked()
        {
            try
            {
                this.ActiveAsofDate = "";
                this.Remarks = "";
                this.DisplayCondition = "";
                this.DisplayConditionDesc = "";
                this.IsCritical = 0;
                AppGlobal.IsEditSystem = false;
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }

        }

        #region Notification
        /// <summary>
        /// Sets the progress text before raising the start event, so a handler can show it.
        /// </summary>
        public void NotifyAddAddressFlagStart()
        {
            try
            {
                ErrorMsg = "Adding/Updating Address Flag in progress...";

                this.InvokeOnMainThread(() =>
                {
                    if (evtAddAddressFlagStarted != null)
                        evtAddAddressFlagStarted();
                }, true);
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }
        /// <summary>
        /// The same text is used after loads and syncs as well as after saves.
        /// </summary>
        public void NotifyAddAddressFlagFinish()
        {
            try
            {
                ErrorMsg = "New Address Flag Added/Updated sucessfully";

                this.InvokeOnMainThread(() =>
                {
                    if (evtAddAddressFlagFinished != null)
                        evtAddAddressFlagFinished();
                }, true);
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }
        /// <summary>
        /// Also carries success messages, such as the deletion notice. A failure here is only
        /// logged, because reporting it through this method again could repeat the failure.
        /// </summary>
        public void NotifyErrorToUI(String Msg)
        {
            ErrorMsg = Msg;

            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtAddAddressFlagError != null)
                        evtAddAddressFlagError();
                }, true);
            }
            catch (Exception Ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(Ex);
            }
        }

        /// <summary>
        /// Raises the load event without changing ErrorMsg, so a handler still sees the previous
        /// message.
        /// </summary>
        public void NotifyLoadAddAddressFlagFinish()
        {
            try
            {
                this.InvokeOnMainThread(() =>
                {
                    if (evtAddAddressFlagLoadFinished != null)
                        evtAddAddressFlagLoadFinished();
                }, true);
            }
            catch (Exception Ex)
            {
                this.NotifyErrorToUI(Ex.Message);
            }
        }
        #endregion

    }
}
