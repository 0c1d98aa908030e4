/*
 * Lets the user browse a hierarchical violation code book one level at a time, search it by text,
 * look up coded violations and pass the chosen code back to the violation details screen. Loaders
 * fetch through business-layer objects into objInsViolCodeList. CurrentParentID picks which level
 * is fetched, while objSelectedViolCodeList and CurrentLevel hold the path walked down from the
 * top. Each load raises its started, finished or completed event on the main thread. Failures
 * store ErrorMessage before raising the error event, so views read these public fields when the
 * events fire. The chosen code leaves through AppGlobal.TempViolForCodeBook.
 */
using System;
using System.Collections.Generic;
using MvvmCross;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using System.Diagnostics;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    public class CodeBookViewModel : BaseViewModel
    {
        #region Declare

        /// <summary>
        /// Business-layer object for code lookups. It is recreated at the start of each loader, and
        /// some loaders null it in their finally blocks.
        /// </summary>
        public InsViolCodeBL objInsViolCodeBL;
        /// <summary>
        /// Codes of the level or search result most recently loaded. Views read it after the finish
        /// or completed event; ResetAll sets it to null.
        /// </summary>
        public InsViolCodeList objInsViolCodeList;
        public InsViolCodeList objTempInsViolCodeList;
        InsViolBookBL objInsViolBookBL;
        InsViolBook objInsViolBook;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Path of codes from the top level down to the current level, ordered root first and
        /// indexed by CurrentLevel.
        /// </summary>
        public InsViolCodeList objSelectedViolCodeList = new InsViolCodeList();

        /// <summary>
        /// Result of the coded-violation lookup, filled by FnGetCoded before evtViolationCodedList
        /// fires.
        /// </summary>
        public CodedList objCodedList;

        /// <summary>
        /// Input to the coded-violation lookup; it stays empty unless a caller sets it before
        /// GetCodedList runs.
        /// </summary>
        public string CodeValue = String.Empty;

        /// <summary>
        /// Holds either the latest error text or the progress text set when a load starts. Event
        /// handlers read it, because the events carry no arguments.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Index into objSelectedViolCodeList. int.MinValue stands for no level chosen, and
        /// ResetAll restores it.
        /// </summary>
        public int CurrentLevel = int.MinValue;

        #endregion

        #region Declare Events

        /// <summary>
        /// Raised through InvokeOnMainThread by the Notify methods; each event fires only when a
        /// handler is attached.
        /// </summary>
        public event BelriniaNotification evtRetriveCodeBookStarted;
        public event BelriniaNotification evtRetriveCodeBookFinish;
        public event BelriniaNotification evtCodeBookError;
        public event BelriniaNotification evtViolationCodedList;
        public event BelriniaNotification evtRetriveCodeBookCompleted;

        #endregion

        #region Construction

        /// <summary>
        /// Resolves navigation from the MvvmCross container and seeds the inspector name and
        /// database name from AppGlobal, raising change notifications for both.
        /// </summary>
        public CodeBookViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            Inspector = AppGlobal.PFName;
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        #endregion

        #region Property Binding

        private string _InstanceDBName;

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

        private string _Inspector;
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

        /// <summary>
        /// Parent whose children the next load fetches, where 0 means the top level. It is set
        /// without change notification, because it is working state for the loaders rather than a
        /// bound value.
        /// </summary>
        private long _CurrentParentID;
        public long CurrentParentID
        {
            get
            {
                return _CurrentParentID;
            }
            set
            {
                _CurrentParentID = value;
            }

        }

        /// <summary>
        /// Book used by every code query. Like CurrentParentID, it raises no change notification.
        /// </summary>
        private long _CodeBookID;
        public long CodeBookID
        {
            get
            {
                return _CodeBookID;
            }
            set
            {
                _CodeBookID = value;
            }

        }

        private string _CodeBookName;
        public string CodeBookName
        {
            get
            {
                return _CodeBookName;
            }
            set
            {
                _CodeBookName = value;
                RaisePropertyChanged(() => CodeBookName);
            }
        }

        private long _SelectedViolCodeID;
        public long SelectedViolCodeID
        {
            get
            {
                return _SelectedViolCodeID;
            }
            set
            {
                _SelectedViolCodeID = value;
                RaisePropertyChanged(() => SelectedViolCodeID);
            }
        }

        private string _SelectedViolCode;
        public string SelectedViolCode
        {
            get
            {
                return _SelectedViolCode;
            }
            set
            {
                _SelectedViolCode = value;
                RaisePropertyChanged(() => SelectedViolCode);
            }
        }

        private string _SelectedViolCodeValue;
        public string SelectedViolCodeValue
        {
            get
            {
                return _SelectedViolCodeValue;
            }
            set
            {
                _SelectedViolCodeValue = value;
                RaisePropertyChanged(() => SelectedViolCodeValue);
            }
        }

        private string _SelectedNoticeTxt;
        public string SelectedNoticeTxt
        {
            get
            {
                return _SelectedNoticeTxt;
            }
            set
            {
                _SelectedNoticeTxt = value;
                RaisePropertyChanged(() => SelectedNoticeTxt);
            }
        }

        private string _SelectedViolCodeDesc;
        public string SelectedViolCodeDesc
        {
            get
            {
                return _SelectedViolCodeDesc;
            }
            set
            {
                _SelectedViolCodeDesc = value;
                RaisePropertyChanged(() => SelectedViolCodeDesc);
            }
        }

        private string _SearchTxt;
        public string SearchTxt
        {
            get
            {
                return _SearchTxt;
            }
            set
            {
                _SearchTxt = value;
                RaisePropertyChanged(() => SearchTxt);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each get builds a fresh MvxCommand wrapping the matching method. This holds for every
        /// command below.
        /// </summary>
        public IMvxCommand cmdLoadDefaultCodeBook
        {
            get
            {
                return new MvxCommand(() => this.DoLoadDefaultCodeBook());
            }
        }

        public IMvxCommand cmdGetViolationCode
        {
            get
            {
                return new MvxCommand(() => this.DoGetViolationCode());
            }
        }

        public IMvxCommand cmdLevelUpClicked
        {
            get
            {
                return new MvxCommand(() => this.DoLevelUpClicked());
            }
        }

        public IMvxCommand cmdLoadTopLevel
        {
            get
            {
                return new MvxCommand(() => this.DoLoadTopLevel());
            }
        }

        public IMvxCommand cmdLoadViolCodes
        {
            get
            {
                return new MvxCommand(() => this.DoLoadViolCodes());
            }
        }

        public IMvxCommand cmdClearTxt
        {
            get
            {
                return new MvxCommand(() => this.ClearTxt());
            }
        }

        public IMvxCommand cmdResetAll
        {
            get
            {
                return new MvxCommand(() => this.ResetAll());
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(() => this.GetCodedList());
            }
        }

        public IMvxCommand cmdUseSelectedCode
        {
            get
            {
                return new MvxCommand(() => this.UseSelectedCode());
            }
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => this.Back());
            }
        }

        /// <summary>
        /// Returns to the violation details screen without writing any selection into AppGlobal.
        /// </summary>
        private void Back()
        {
            _navigationService.Navigate<ViolationDtlsViewModel>();
        }
        #endregion

        #region Instance CodeBook

        /// <summary>
        /// Runs CodeBookRetrive through BaseViewModel's BeginAsync.
        /// </summary>
        public async void DoLoadDefaultCodeBook()
        {
            await BeginAsync(() => this.CodeBookRetrive());
        }

        /// <summary>
        /// Picks the book, then loads the level under CurrentParentID, which is 0 on a fresh view
        /// model, so the first load shows the top level.
        /// </summary>
        private async void CodeBookRetrive()
        {
            NotifyRetriveCodeBookStarted();

            try
            {
                objInsViolCodeBL = new InsViolCodeBL();
                objInsViolBookBL = new InsViolBookBL();

                // A selected ID of zero or less means no book was chosen, so the default book is
                // looked up instead.
                if (AppGlobal.SelectedCodeBookID <= 0)
                {
                    try
                    {
                        // If this lookup throws or returns null, the error is reported and the
                        // method still goes on to load codes with whatever CodeBookID already
                        // holds.
                        objInsViolBook = objInsViolBookBL.GetDefaultViolBookName();
                        if (objInsViolBook != null)
                        {
                            CodeBookID = objInsViolBook.ViolBookID;
                            CodeBookName = objInsViolBook.BookName;
                        }

                    }
                    catch (Exception ex)
                    {
                        NotifyErrorToUI(ex.Message);
                    }
                }
                else
                {
                    CodeBookID = AppGlobal.SelectedCodeBookID;
                    CodeBookName = AppGlobal.SelectedCodeBookName;
                }

                objInsViolCodeBL = new InsViolCodeBL();

                if (CodeBookID != long.MinValue)
                {
                    // Only this assignment and the finish event depend on the book; an exception
                    // anywhere in the outer try is reported instead of the finish event.
                    objInsViolCodeList = objInsViolCodeBL.GetViolationCodeList(CodeBookID, CurrentParentID);
                }

                NotifyRetriveCodeBookFinish();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        #region Instance Violation CodeBook

        /// <summary>
        /// Method for loading Violation Codes
        /// </summary>
        public async void DoGetViolationCode()
        {
            // Unlike CodeBookRetrive, it keeps the current book and reloads only the level under
            // CurrentParentID.
            await BeginAsync(() => ViolationCodeBook());
        }

        private async void ViolationCodeBook()
        {
            NotifyRetriveCodeBookStarted();

            try
            {
                objInsViolCodeBL = new InsViolCodeBL();

                objInsViolCodeList = objInsViolCodeBL.GetViolationCodeList(CodeBookID, CurrentParentID);

                NotifyRetriveCodeBookFinish();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Steps one level back toward the top. The current path entry is removed, the level is
        /// decremented, and the parent becomes the entry now at CurrentLevel, or 0 once the level
        /// drops below zero. For example, with path [A, B] and CurrentLevel 1, B is removed, the
        /// level becomes 0 and A's ViolCodeID becomes the parent.
        /// </summary>
        public void DoLevelUpClicked()
        {
            try
            {
                objSelectedViolCodeList.Remove(objSelectedViolCodeList[CurrentLevel]);
                CurrentLevel--;
                if (CurrentLevel < 0)
                {
                    CurrentParentID = 0;
                }
                else
                {
                    CurrentParentID = objSelectedViolCodeList[CurrentLevel].ViolCodeID;
                }
                // The reload has to come after CurrentParentID is updated, because
                // ViolationCodeBook reads it.
                DoGetViolationCode();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Returns to the root. The parent is set to 0 before the reload, and ResetAll clears the
        /// path, the level and the selected code first.
        /// </summary>
        public void DoLoadTopLevel()
        {
            try
            {
                CurrentParentID = 0;
                ResetAll();
                DoGetViolationCode();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region Specific Code Search

        /// <summary>
        /// Load Violation codes with given text
        /// </summary>
        public async void DoLoadViolCodes()
        {
            // A null or empty search text reports an error and skips the fetch.
            if (!String.IsNullOrEmpty(SearchTxt))
            {
                await BeginAsync(() => InsertingViolation());
            }
            else
            {
                NotifyErrorToUI("Search field is Empty!");
            }
        }

        /// <summary>
        /// Replaces the level view with text matches across the whole of CodeBookID.
        /// </summary>
        private async void InsertingViolation()
        {
            NotifyRetriveCodeBookStarted();
            try
            {
                // ResetAll runs first, so after a search the path and the level no longer describe
                // a position in the tree.
                ResetAll();
                objInsViolCodeBL = new InsViolCodeBL();
                objInsViolCodeList = objInsViolCodeBL.GetViolCodeListByGivenTxt(CodeBookID, SearchTxt);
                NotifyRetriveCodeBookFinish();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Get the list of selected Code when object is not NULL
        /// </summary>
        public InsViolCodeList SelectedViolCodeList(long ViolCodeID, short Level)
        {
            // Rebuilds the path to a code by walking up its ancestors Level times and appending
            // them root first to objSelectedViolCodeList. It relies on objInsViolCodeBL already
            // being set, and any exception is reported, after which the list is returned as it
            // stands.
            try
            {
                InsViolCode objViolCode = null;
                long tempParentID = ViolCodeID;
                List<InsViolCode> objTempViolCode = new List<InsViolCode>();

                for (int i = 0; i < Level; i++)
                {
                    // Each step fetches one code and moves on to its ParentID. For example, with
                    // ViolCodeID 50, Level 2 and 50's parent 10, the first pass gives [50] and the
                    // second gives [10, 50].
                    if (tempParentID > long.MinValue)
                    {
                        objViolCode = objInsViolCodeBL.GetViolCodeListByGivenTxt(tempParentID);

                        // Inserting at position 0 keeps the ancestors in order from the root down.
                        objTempViolCode.Insert(0, objViolCode);
                        tempParentID = objViolCode.ParentID;
                    }
                }
                if (objTempViolCode != null && objTempViolCode.Count > 0)
                {
                    for (int i = 0; i < objTempViolCode.Count; i++)
                    {
                        objSelectedViolCodeList.Add(objTempViolCode[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
            // Returns the shared field itself, so the caller receives the same list this instance
            // keeps.
            return objSelectedViolCodeList;
        }

        #endregion

        #region Search, Clear and Reset

        /// <summary>
        /// Setting SearchTxt to null raises its change notification, which lets a bound search box
        /// clear.
        /// </summary>
        public void ClearTxt()
        {
            try
            {
                SearchTxt = null;
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Clears the loaded codes, the path and the selected code text, and puts CurrentLevel back
        /// to its no-selection value. SelectedViolCodeID is left unchanged.
        /// </summary>
        public void ResetAll()
        {
            try
            {
                objInsViolCodeList = null;
                CurrentLevel = int.MinValue;
                // A new list is assigned rather than the old one being emptied, so a caller still
                // holding the old list keeps its contents.
                objSelectedViolCodeList = new InsViolCodeList();
                SelectedViolCode = null;
                SelectedViolCodeDesc = null;
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Coded Violation

        /// <summary>
        /// Runs the coded-violation lookup through BeginAsync. Unlike the code-book loaders, it
        /// raises no started event.
        /// </summary>
        public async void GetCodedList()
        {
            await BeginAsync(() => FnGetCoded());
        }

        private async void FnGetCoded()
        {
            try
            {
                CodedVM objCodedVM = new CodedVM();
                objCodedList = new CodedList();
                // The lookup is filtered by CodeValue and by the jurisdiction of the current
                // logon.
                objCodedList = objCodedVM.GetCodeList(CodeValue, AppGlobal.objCurLogOn.iJurisID);

                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Writes the selected code's ID, code and description into the shared temporary violation,
        /// then navigates to the details screen, which can read it from there.
        /// </summary>
        public async void UseSelectedCode()
        {
            try
            {
                // A fresh violation is created when an edit is in progress (IsEditViolation is 1)
                // or when none exists yet. Otherwise the existing temporary violation is updated
                // in place.
                if (AppGlobal.IsEditViolation == 1 || AppGlobal.TempViolForCodeBook == null)
                {
                    AppGlobal.TempViolForCodeBook = new InsViolation();
                }
                AppGlobal.TempViolForCodeBook.ViolCodeID = SelectedViolCodeID;
                AppGlobal.TempViolForCodeBook.ViolCode = SelectedViolCode;
                AppGlobal.TempViolForCodeBook.ViolCodeDescr = SelectedViolCodeDesc;

                await _navigationService.Navigate<ViolationDtlsViewModel>();

            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        #region CodeBook on Edit Violation

        /// <summary>
        /// Restores the code-book position for a violation being edited, running through
        /// BeginAsync.
        /// </summary>
        public async void DoLoadSelectedCodeBook()
        {
            await BeginAsync(() => FnCodedViolation());
        }

        /// <summary>
        /// The book is chosen by the same rule as CodeBookRetrive. After that, one load runs for
        /// each parent ID in AppGlobal.SelectedCurrentParentID, in list order.
        /// </summary>
        private async void FnCodedViolation()
        {
            objInsViolBookBL = new InsViolBookBL();

            if (AppGlobal.SelectedCodeBookID <= 0)
            {
                try
                {
                    objInsViolBook = objInsViolBookBL.GetDefaultViolBookName();
                    if (objInsViolBook != null)
                    {
                        CodeBookID = objInsViolBook.ViolBookID;
                        CodeBookName = objInsViolBook.BookName;
                    }

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
            }
            else
            {
                CodeBookID = AppGlobal.SelectedCodeBookID;
                CodeBookName = AppGlobal.SelectedCodeBookName;
            }

            // Each pass sets CurrentParentID, so after the loop the last ID in the list is the
            // current level, and each pass raises its own started and completed events.
            for (int i = 0; i < AppGlobal.SelectedCurrentParentID.Count; i++)
            {
                CurrentParentID = AppGlobal.SelectedCurrentParentID[i];
                NotifyRetriveCodeBookStarted();

                try
                {
                    objInsViolCodeBL = new InsViolCodeBL();

                    if (CodeBookID != long.MinValue)
                    {
                        objInsViolCodeList = objInsViolCodeBL.GetViolationCodeList(CodeBookID, CurrentParentID);
                    }

                    if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                    {
                        for (int j = 0; j < objInsViolCodeList.Count; j++)
                        {
                            // Codes above level 0 rebuild the path from their ParentID. Because a
                            // new list is assigned each time, the last such code in the list
                            // decides the path that remains.
                            if (objInsViolCodeList[j].Level > 0)
                            {
                                objSelectedViolCodeList = new InsViolCodeList();
                                objSelectedViolCodeList = SelectedViolCodeList(objInsViolCodeList[j].ParentID, objInsViolCodeList[j].Level);
                            }
                        }
                    }

                    NotifyRetriveCodeBookCompleted();

                }
                catch (Exception ex)
                {
                    NotifyErrorToUI(ex.Message);
                }
                finally
                {
                    // Both business objects are cleared after every pass. This is why
                    // objInsViolCodeBL is recreated at the start of each pass.
                    objInsViolCodeBL = null;
                    objInsViolBookBL = null;
                }
            }
        }

        /// <summary>
        /// Looks up the code for AppGlobal.SelectedViolationID. It returns null if anything throws,
        /// and clears objInsViolCodeBL either way.
        /// </summary>
        public InsViolCode LoadSelectedText()
        {
            try
            {
                objInsViolCodeBL = new InsViolCodeBL();

                return objInsViolCodeBL.GetViolCodeListByGivenTxt(AppGlobal.SelectedViolationID);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                objInsViolCodeBL = null;
            }
        }

        #endregion

        #region NotifyToUI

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
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Sets ErrorMessage to progress text before raising the event, so a started handler can
        /// show it as the status.
        /// </summary>
        private void NotifyRetriveCodeBookStarted()
        {
            try
            {
                ErrorMessage = "Loading CodeBook in Progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtRetriveCodeBookStarted != null)
                    {
                        evtRetriveCodeBookStarted();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        private void NotifyRetriveCodeBookFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRetriveCodeBookFinish != null)
                    {
                        evtRetriveCodeBookFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The message is stored and logged before the event is raised, so the error handler reads
        /// the current text.
        /// </summary>
        public void NotifyErrorToUI(string ErrorMsg)
        {
            ErrorMessage = ErrorMsg;

            ZENDATROLog.Debug("Code Book", ErrorMsg);

            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtCodeBookError != null)
                    {
                        evtCodeBookError();
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure here is only logged rather than passed back into NotifyErrorToUI,
                // which would call this same method again.
                ZENDATROLog.Error(ex);
            }
        }

        private void NotifyRetriveCodeBookCompleted()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtRetriveCodeBookCompleted != null)
                    {
                        evtRetriveCodeBookCompleted();
                    }
                });
            }
            catch (Exception ex)
            {
                NotifyErrorToUI(ex.Message);
            }
        }

        #endregion
    }
}
