/*
 * Drives a question-and-answer form screen for three contexts: registration, hydrant, and the
 * remaining case, which uses the permit screen. DoLoadQAForm raises a start notification and then,
 * inside BeginAsync, GetQAFormVM finds the form, loads its sections, questions, prompts and hidden
 * prompt controls, and checks whether answers were already saved so they can be reloaded.
 * DoInsertQAForm runs GetInspForQA, which deletes any saved answers, builds a new answer master
 * with CreateMasterObject, inserts objBelriniaQAAnsList and navigates back. State passes through
 * AppGlobal (IsfromRegistration, IsFromHydrant, IsQASaved, CurrentAnsMaterID) and instance fields,
 * so a load must run before an insert. Progress and failures go out through five argument-less
 * events, each queued on the main thread after ErrorMsg is set.
 */
using System;
using System.Linq;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Loaded form data sits in public fields rather than bound properties, and only InstanceDBName
    /// raises a change notification, so listeners learn that new data is ready from the finish and
    /// error events.
    /// </summary>
    public class QAFormViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        #region Event Handlers
        /// <summary>
        /// The events carry no arguments; a handler reads ErrorMsg for the text written just before
        /// the event was queued.
        /// </summary>
        public event BelriniaNotification evtQAFormInsLoadStart;
        public event BelriniaNotification evtQAFormInsLoadFinish;
        public event BelriniaNotification evtQAInsertStart;
        public event BelriniaNotification evtQAInsertFinish;
        public event BelriniaNotification evtQAFormErrorAlert;       
        #endregion  

        #region Variables
        /// <summary>
        /// Static, so one value is shared by every instance and can be set before this view model
        /// exists; GetQAFormVM passes it to the form lookup, and it stays long.MinValue until
        /// something assigns it.
        /// </summary>
        public static long QAFormTypeID = long.MinValue; 
        public BelriniaQAQns objBelriniaQAQns;
        /// <summary>
        /// Questions of the loaded form; CreateMasterObject copies JurisID and QAFormID from its
        /// first entry, so an empty or null list blocks saving.
        /// </summary>
        public BelriniaQAQnsList objBelriniaQAQnsList;
        public BelriniaQAQnsBL objBelriniaQAQnsBL;
        /// <summary>
        /// Questions paired with their saved answers, filled by LoadSelectedAns only when the load
        /// finds an existing answer master.
        /// </summary>
        public BelriniaQAQnsList objBelriniaQAQnsWithAnsList;
        public BelriniaQAAnsMaster objBelriniaQAAnsMaster;
        public BelriniaQAAnsMasterBL objBelriniaQAAnsMasterBL;
        /// <summary>
        /// Answers handed to InsertDeviceQA on save; no method in this class fills it, so it
        /// carries whatever a caller assigned before DoInsertQAForm.
        /// </summary>
        public BelriniaQAAnsList objBelriniaQAAnsList;
        /// <summary>
        /// Previously saved answers for the current master, listed so each can be deleted before
        /// the new set is inserted.
        /// </summary>
        public BelriniaQAAnsList objSelectBelriniaQAAnsList;
        public BelriniaQAAnsBL objBelriniaQAAnBL;
        /// <summary>
        /// Shared text for both progress and errors: a progress message while loading or inserting,
        /// empty after a finish, the exception text after a failure.
        /// </summary>
        public string ErrorMsg;
        public bool IsAnswer;
        BelriniaQASectionBL objBelriniaSectionBL;
        BelriniaQAQnPromptBL objBelriniaQAQnPromptBL;
        BelriniaQAQnPromptCtrlBL objBelriniaQAQnPromptCtrlBL;
        public BelriniaQASection objBelriniaSection;
        public BelriniaQAForm objBelriniaQAForm;
        public BelriniaQASectionList objBelriniaSectionList;
        public BelriniaQAQnPromptList objBelriniaQAQnPromptList;
        public BelriniaQAQnPromptCtrlList objBelriniaQAQnPromptCtrlList;
        BelriniaQAFormBL objBelriniaQAFormBL;
        String _InstanceDBName;
        /// <summary>
        /// Master ID found during the load. The registration path keeps it here and later passes it
        /// to InsertDeviceQA; the permit and hydrant paths copy it to AppGlobal.CurrentAnsMaterID
        /// and reset this field to 0.
        /// </summary>
        long longAnsmasterIDExists = long.MinValue;
        /// <summary>
        /// Last result of IsHideQn, kept between calls, so a failed lookup returns the previous
        /// prompt's answer, or null before any success.
        /// </summary>
        string HideQn;
        CodedList objCodedList = new CodedList();
        #endregion

        /// <summary>
        /// Resolves the navigation service from the MvvmCross container once; InstanceDBName is
        /// copied from AppGlobal here and not refreshed later.
        /// </summary>
        public QAFormViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
        }

        #region Commands
        /// <summary>
        /// Each read builds a new MvxCommand wrapping DoLoadQAForm.
        /// </summary>
        public IMvxCommand cmdDoLoadQAForm
        {
            get { return new MvxCommand(DoLoadQAForm); }
        }

        public IMvxCommand cmdDoInsertQAForm
        {
            get { return new MvxCommand(DoInsertQAForm); }
        }
        #endregion        

        #region Properties
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }       
        #endregion

        /// <summary>
        /// async void: a caller cannot await completion and learns the outcome only through the
        /// events.
        /// </summary>
        public async void DoLoadQAForm()
        {
            try
            {             
                // Fresh lookup objects on every call, so a reload does not reuse instances from a
                // previous load or from IsHideQn.
                objBelriniaQAFormBL = new BelriniaQAFormBL();
                objBelriniaSectionBL = new BelriniaQASectionBL();
                objBelriniaQAQnsBL = new BelriniaQAQnsBL();
                objBelriniaSectionBL = new BelriniaQASectionBL();
                objBelriniaQAQnPromptBL = new BelriniaQAQnPromptBL();
                objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                objBelriniaQAQnPromptCtrlBL = new BelriniaQAQnPromptCtrlBL();

                // The start event is queued before the background work, so listeners see start
                // before finish or error.
                LoadQAFormStart();
                // GetQAFormVM catches and reports its own failures, so this outer catch mostly
                // covers the setup steps above.
                await BeginAsync(() => {GetQAFormVM();});

            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        private void GetQAFormVM()
        {
            try
            {            
                // Hydrant forms are looked up with the logged-on user's jurisdiction ID as well as
                // the type ID; every other context uses QAFormTypeID alone.
                if (AppGlobal.IsFromHydrant)
                {
                    objBelriniaSection = objBelriniaSectionBL.SelectHydrantQAForm(QAFormTypeID, AppGlobal.objCurLogOn.iJurisID);
                }
                else
                {
                    // Get QA Form
                    objBelriniaSection = objBelriniaSectionBL.Select(QAFormTypeID);                    
                }
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }

            // If the lookup threw, objBelriniaSection keeps its value from any earlier load, so a stale
            // form can get past this check.
            if (objBelriniaSection != null)
            {
                // Each fetch has its own try, so a failure raises an alert and the load continues.
                // Later steps may then work with a null or earlier list.
                try
                {
                    // Get Form Sections                    
                    objBelriniaSectionList = objBelriniaSectionBL.SelectAllQns(objBelriniaSection.QAFormID);
                }               
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                // If SelectAllQns returns null, the Count read below throws. The catch at the end
                // of this block then skips all three answer-master checks, leaving IsQASaved
                // unchanged.
                try
                {
                    // Get Questions                    
                    objBelriniaQAQnsList = objBelriniaQAQnsBL.SelectAllQns(objBelriniaSection.QAFormID);

                    // Published globally so other screens can read how many questions the form
                    // has.
                    AppGlobal.objBelriniaQAFormListCount = objBelriniaQAQnsList.Count;
                    
                    // Check Ans Master Exists
                    // Registration Test
                    if (AppGlobal.IsfromRegistration)
                    {
                        // The registration check keeps the found ID in longAnsmasterIDExists for
                        // the save. When none is found it clears IsQASaved but leaves
                        // AppGlobal.CurrentAnsMaterID unchanged.
                        longAnsmasterIDExists = objBelriniaQAAnsMasterBL.IsAnsMasterIDExists(AppGlobal.SelectedRegistration, objBelriniaSection.QAFormID);
                        if (longAnsmasterIDExists > 0)
                        {
                            AppGlobal.CurrentAnsMaterID = longAnsmasterIDExists;
                            AppGlobal.IsQASaved = true;
                        }
                        else
                        {
                            AppGlobal.IsQASaved = false;
                        }
                    }

                    // Permit Test
                    if (!AppGlobal.IsfromRegistration && !AppGlobal.IsFromHydrant)
                    {
                        // Runs only when neither the registration flag nor the hydrant flag is
                        // set. It looks up by AppGlobal.SelectedRegistration and resets the local
                        // ID to 0, so the save uses AppGlobal.CurrentAnsMaterID.
                        longAnsmasterIDExists = objBelriniaQAAnsMasterBL.IsAnsMasterIDExists(AppGlobal.SelectedRegistration, objBelriniaSection.QAFormID);
                        if (longAnsmasterIDExists > 0)
                        {
                            AppGlobal.CurrentAnsMaterID = longAnsmasterIDExists;
                            AppGlobal.IsQASaved = true;
                            longAnsmasterIDExists = 0;
                        }
                        else
                        {
                            AppGlobal.IsQASaved = false;
                            AppGlobal.CurrentAnsMaterID = 0;
                        }
                    }

                    // Hydrant Test
                    if (AppGlobal.IsFromHydrant)
                    {
                        // Looks up by AppGlobal.HydrantTestID instead of the registration. If both
                        // the registration and hydrant flags are set, the registration check and
                        // this one both run, and this one's values are the ones left in AppGlobal.
                        longAnsmasterIDExists = objBelriniaQAAnsMasterBL.IsAnsMasterIDExists(AppGlobal.HydrantTestID, objBelriniaSection.QAFormID);
                        if (longAnsmasterIDExists > 0)
                        {                            
                            AppGlobal.CurrentAnsMaterID = longAnsmasterIDExists;
                            AppGlobal.IsQASaved = true;
                            longAnsmasterIDExists = 0;
                        }
                        else
                        {
                            AppGlobal.IsQASaved = false;
                            AppGlobal.CurrentAnsMaterID = 0;
                        }
                    }                
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                try
                {
                    // Get All Prompts                    
                    objBelriniaQAQnPromptList = objBelriniaQAQnPromptBL.SelectAllPrompt();
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                try
                {
                    // Get All Control Deactivated Promopts to be Hide
                    objBelriniaQAQnPromptCtrlList = objBelriniaQAQnPromptCtrlBL.SelectPromptCtrlIsHide();
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                // Saved answers are reloaded only when one of the checks above found a master.
                // LoadSelectedAns reads AppGlobal.CurrentAnsMaterID, which those checks have just
                // set.
                if (AppGlobal.IsQASaved)
                {
                    try
                    {
                        // Get Selected Ans for Questions
                        LoadSelectedAns();
                    }
                    catch (Exception ex)
                    {
                        QAFormErrorAlert(ex.Message);
                    }
                }
                // Raised even if some fetches above failed and raised alerts, so a finish does not
                // prove that every list loaded.
                LoadQAFormFinish();
            }
            else
            {
                // When no form is found, only the error event fires; the finish event is never
                // raised on this path.
                QAFormErrorAlert("QA Form not available");
            }
            
        }

        /// <summary>
        /// Fills objBelriniaQAQnsWithAnsList from CurrentAnsMaterID, so that value must already point at
        /// the current master.
        /// </summary>
        public void LoadSelectedAns()
        {
            try
            {
                // The finally block sets this field to null again, so after LoadSelectedAns it
                // stays null until DoInsertQAForm creates a new one.
                objBelriniaQAAnBL = new BelriniaQAAnsBL();
                
                try
                {
                    // Select Qns With Ans Collection
                    objBelriniaQAQnsWithAnsList = objBelriniaQAQnsBL.SelectQuestionWithAns(AppGlobal.CurrentAnsMaterID);
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
            finally
            {
                objBelriniaQAAnBL = null;
            }
        }

        /// <summary>
        /// Creates a new prompt-control object on each call, replacing the one DoLoadQAForm made,
        /// and asks whether the prompt with this ID should be hidden.
        /// </summary>
        public string IsHideQn(long PromptID)
        {
          
            try
            {
                objBelriniaQAQnPromptCtrlBL = new BelriniaQAQnPromptCtrlBL();

                try
                {
                    // The result is a string exactly as GetIsHideQuest returns it. This method
                    // does not interpret it.
                    HideQn = objBelriniaQAQnPromptCtrlBL.GetIsHideQuest(PromptID);
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
                               
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
            finally
            {
                objBelriniaQAAnBL = null;
            }

            return HideQn;
        }

        /// <summary>
        /// Needs a successful load first, because objBelriniaSection is set only by GetQAFormVM.
        /// </summary>
        public async void DoInsertQAForm()
        {
            try
            {
                // objBelriniaSection is set only after a load succeeds, so this check refuses to
                // save before any form has been loaded.
                if (objBelriniaSection != null)
                {
                    // The start event and ErrorMsg update happen before the background work, so
                    // listeners can show progress first.
                    QAFormInsertStart();

                    objBelriniaQAQnsBL = new BelriniaQAQnsBL();
                    // This instance is used for the deletions in GetInspForQA; the insert step
                    // creates its own.
                    objBelriniaQAAnBL = new BelriniaQAAnsBL();

                    // Failures inside GetInspForQA are reported there and do not reach the catch
                    // below.
                    await BeginAsync(() => { GetInspForQA(); });

                }
                else
                {
                    QAFormErrorAlert("QA Form not available to save");
                }
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        // Delete have to happen in separate thread.. so delete and then save

        private async void GetInspForQA()
        {
            // Replacing saved answers is delete-then-insert: when the load found an existing
            // master, each answer listed under it is deleted one at a time before the new set is
            // inserted under the same master ID.
            if( AppGlobal.IsQASaved )
            {
                // Delete existing items
                try
                {
                    try
                    {
                        if (AppGlobal.IsfromRegistration)
                        {
                            // In the registration path the master ID stays in
                            // longAnsmasterIDExists from the load; the other paths reset that
                            // field to 0, so they use AppGlobal.CurrentAnsMaterID instead.
                            if (longAnsmasterIDExists > 0)
                            {
                                objSelectBelriniaQAAnsList = objBelriniaQAQnsBL.SelectQnandAnsID(longAnsmasterIDExists);
                                // A null or empty list deletes nothing and goes straight to the
                                // insert.
                                if (objSelectBelriniaQAAnsList != null && objSelectBelriniaQAAnsList.Count > 0)
                                {
                                    foreach (var item in objSelectBelriniaQAAnsList.objBelriniaQAAnsList)
                                    {
                                        // If one delete throws, the remaining deletes are skipped
                                        // and an alert is raised, but the insert below still runs.
                                        objBelriniaQAAnBL.Delete(item.AnsID);
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                objSelectBelriniaQAAnsList = objBelriniaQAQnsBL.SelectQnandAnsID(AppGlobal.CurrentAnsMaterID);
                                if (objSelectBelriniaQAAnsList != null && objSelectBelriniaQAAnsList.Count > 0)
                                {
                                    foreach (var item in objSelectBelriniaQAAnsList.objBelriniaQAAnsList)
                                    {
                                        objBelriniaQAAnBL.Delete(item.AnsID);
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                QAFormErrorAlert(ex.Message);
                            }
                        }         
                    }                                   
                    catch (Exception ex)
                    {
                        QAFormErrorAlert(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
            }

            // Check Master Object is Valid
            if (CreateMasterObject())
            {
                // A fresh answer object for the insert, separate from the one used for the
                // deletions.
                objBelriniaQAAnBL = new BelriniaQAAnsBL();

                try
                {
                    if (AppGlobal.IsfromRegistration)
                    {
                        // The third argument is the master found at load time. In the registration
                        // path that is longAnsmasterIDExists; in the others it is
                        // AppGlobal.CurrentAnsMaterID, which is 0 when nothing was saved.
                        objBelriniaQAAnBL.InsertDeviceQA(objBelriniaQAAnsList, objBelriniaQAAnsMaster, longAnsmasterIDExists);
                    }
                    else
                    {
                        objBelriniaQAAnBL.InsertDeviceQA(objBelriniaQAAnsList, objBelriniaQAAnsMaster, AppGlobal.CurrentAnsMaterID);
                    }

                    // Raised before navigation starts; navigation is not awaited, so the finish
                    // event does not wait for the next screen.
                    QAFormInsertFinish();

                    // Go back to Activity Log screen
                    if (AppGlobal.IsfromRegistration)
                    {
                        // Clears the registration selection and flag, so the next QA load does not
                        // take the registration path.
                        AppGlobal.SelectedRegistration = long.MinValue;
                        AppGlobal.IsfromRegistration = false;
                        _navigationService.Navigate<ActivityLogViewModel>();
                    }
                    else if (AppGlobal.IsFromHydrant)
                    {
                        _navigationService.Navigate<HydrantInspectionViewModel>();
                    }
                    else
                    {
                        _navigationService.Navigate<PermitInspectionViewModel>();
                    }                    
                }
                catch (Exception ex)
                {
                    QAFormErrorAlert(ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds a new answer master on every call, even when it returns false. It returns true
        /// only when the question list holds at least one entry.
        /// </summary>
        public bool CreateMasterObject()
        {
            objBelriniaQAAnsMaster = new BelriniaQAAnsMaster();

            bool IsCreate = false;
            try
            {
                if (objBelriniaQAQnsList != null && objBelriniaQAQnsList.Count > 0)
                {
                    IsCreate = true;
                    // The jurisdiction and form IDs come from the first question, on the basis
                    // that every question in the list belongs to the same form.
                    objBelriniaQAAnsMaster.JurisID = objBelriniaQAQnsList[0].JurisID;
                    objBelriniaQAAnsMaster.QAFormID = objBelriniaQAQnsList[0].QAFormID;
                    objBelriniaQAAnsMaster.OffPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaQAAnsMaster.CreatedPFID = AppGlobal.objCurLogOn.PFID;

                    // Registration is checked before hydrant. For example, with only the hydrant
                    // flag set, RepositoryID becomes 2142 and RefID becomes
                    // AppGlobal.HydrantTestID.
                    if(AppGlobal.IsfromRegistration)
                    {
                        objBelriniaQAAnsMaster.RepositoryID = 1376;// Registration
                        objBelriniaQAAnsMaster.RefID = AppGlobal.SelectedRegistration;
                    }
                    else if(AppGlobal.IsFromHydrant)
                    {
                        objBelriniaQAAnsMaster.RepositoryID = 2142;// Hydrant
                        objBelriniaQAAnsMaster.RefID = AppGlobal.HydrantTestID;
                    }
                    else
                    {
                        objBelriniaQAAnsMaster.RepositoryID = 7450;// Permit
                        objBelriniaQAAnsMaster.RefID = AppGlobal.SelectedRegistration;
                    }
                    objBelriniaQAAnsMaster.isDeviceDB = 1;
                }
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }

            return IsCreate;
        }
        
        /// <summary>
        /// Looks up a code list for the given code value in the logged-on user's jurisdiction.
        /// Errors are logged, not sent through evtQAFormErrorAlert.
        /// </summary>
        public CodedList GetAllCodedList(string CodeValue)
        {
            CodedVM objCoded = new CodedVM();

            try
            {
                // Reset before the lookup, so if GetCodeList throws, the catch returns this new
                // empty list instead of an earlier result.
                objCodedList = new CodedList();
                objCodedList = objCoded.GetCodeList(CodeValue, AppGlobal.objCurLogOn.iJurisID);
                

                return objCodedList;
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                return objCodedList;
            }
            finally
            {
                objCoded = null;
            }
        }

        #region Excepiton Handler

        // Notifications
        public void LoadQAFormStart()
        {
            try
            {
                // ErrorMsg doubles as a status line: a progress text here, cleared again by
                // LoadQAFormFinish.
                ErrorMsg = "Loading QA Form in progress...";
                // Notify 
                InvokeOnMainThread(
                   delegate
                   {
                       // With no subscribers the event is null, so the delegate does nothing.
                       if (evtQAFormInsLoadStart != null)
                       {
                           evtQAFormInsLoadStart();
                       }
                   });
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        public void LoadQAFormFinish()
        {
            try
            {
                // Cleared so a finish does not leave the progress text or an earlier error in
                // ErrorMsg.
                ErrorMsg = "";
                // Notify 
                InvokeOnMainThread(
                   delegate
                   {
                       if (evtQAFormInsLoadFinish != null)
                       {
                           evtQAFormInsLoadFinish();
                       }
                   });
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        public void QAFormInsertStart()
        {
            try
            {
                // Progress text for the save; QAFormInsertFinish clears it again.
                ErrorMsg = "Inserting QA Form in progress...";
                // Notify 
                InvokeOnMainThread(
                   delegate
                   {
                       if (evtQAInsertStart != null)
                       {
                           evtQAInsertStart();
                       }
                   });
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        public void QAFormInsertFinish()
        {
            try
            {
                ErrorMsg = "";
                // Notify 
                InvokeOnMainThread(
                   delegate
                   {
                       if (evtQAInsertFinish != null)
                       {
                           evtQAInsertFinish();
                       }
                   });
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }

        public void QAFormErrorAlert(string message)
        {
            try
            {
                // Every other method in this class routes its failures here, so this is the single
                // place where ErrorMsg takes exception text.
                ErrorMsg = message;
                // Notify 
                InvokeOnMainThread(
                   delegate
                   {
                       if (evtQAFormErrorAlert != null)
                       {
                           evtQAFormErrorAlert();
                       }
                   });
            }
            catch (Exception ex)
            {
                // Logs instead of calling QAFormErrorAlert again, which could fail the same way
                // and recurse.
                ZENDATROLog.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Each read builds a new command wrapping Back.
        /// </summary>
        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }

        private void Back()
        {
            try
            {
               // Back uses the same routing as a completed save, including clearing the
               // registration selection and flag, but it saves nothing.
               if (AppGlobal.IsfromRegistration)
                {
                    AppGlobal.SelectedRegistration = long.MinValue;
                    AppGlobal.IsfromRegistration = false;
                    _navigationService.Navigate<ActivityLogViewModel>();
                }
                else if(AppGlobal.IsFromHydrant)
                {
                    _navigationService.Navigate<HydrantInspectionViewModel>();
                }
                else
                {
                    _navigationService.Navigate<PermitInspectionViewModel>();
                }
            }
            catch (Exception ex)
            {
                QAFormErrorAlert(ex.Message);
            }
        }
    }
}
