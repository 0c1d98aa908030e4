/*
 * Backs the systems summary screen for the selected registration. It loads eight kinds of
 * inspection system records (utility, alarm, hood, sprinkler, fire pump, standpipe, generator and
 * other) through their BL classes and publishes each list's size as a bindable count string. A
 * view subscribes to the three notification events and then runs cmdBindList. BindList raises the
 * retrieve-start event, CheckingAllList fills the lists and counts, and NotifyUIToRefresh raises
 * the data-received event on the main thread, with each failure along the way storing its text in
 * NavagationErrorMsg and raising the alert event. The remaining commands navigate to other view
 * models, and RemoveWSEvents or DestroyObjects drop subscribers and loaded lists when the screen
 * is finished.
 */
using System;
using static Belrinia.Global.Device.State;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System.Collections.Generic;
using Belrinia.Global.Device;

namespace RemoteInspection.VM
{
    /// <summary>
    /// The registration and jurisdiction shown are read from AppGlobal when CheckingAllList runs,
    /// not when the view model is built, so whichever registration is selected at load time decides
    /// what the lists contain.
    /// </summary>
    public class SystemsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor; every command method below uses it to move to another
        /// view model.
        /// </summary>
        readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Copied from AppGlobal.SelectedRegistration at the start of each load and passed,
        /// together with JurisID, to every BL select call; DestroyObjects resets both to 0.
        /// </summary>
        private long RegID;
        private int JurisID;
        /// <summary>
        /// These eight public lists hold the result of the latest load for views to read once
        /// evtSystemsDataReceived fires. Each is null before the first load, after RemoveWSEvents
        /// or DestroyObjects, or when its BL call returned null. If its BL call throws, the
        /// assignment never happens and the list keeps its previous contents.
        /// </summary>
        public InsUtilityList allInsUtilityList;
        public InsAlarmList allInsAlarmList;
        public InsHoodList allInsHoodList;
        public InsSprinklerList allInsSprinklerList;
        public InsFirepumpList allInsFirepumpList;
        public InsStandpipeList allInsStandpipeList;
        public InsGeneratorList allInsGeneratorList;
        public InsOtherList allInsOtherList;


        /// <summary>
        /// Raised on the main thread after CheckingAllList finishes, whether or not any category
        /// failed; handlers get no arguments and read the lists and count properties directly.
        /// </summary>
        public event BelriniaNotification evtSystemsDataReceived;
        /// <summary>
        /// Raised from BindList before any loading starts, so handlers hear about the load before
        /// any list or count changes.
        /// </summary>
        public event BelriniaNotification evtSystemsDataRetriveStart;
        /// <summary>
        /// Raised by PageNavagationAlert; because the notification carries no arguments, handlers
        /// take the error text from NavagationErrorMsg, which is set before the event is raised.
        /// </summary>
        public event BelriniaNotification evtPageNavagationAlert;
        /// <summary>
        /// Holds only the most recent error text; when several categories fail in one load, each
        /// failure overwrites the previous message.
        /// </summary>
        public String NavagationErrorMsg = "";

        /// <summary>
        /// Copies the inspector, instance database and fire department names from AppGlobal into
        /// bindable properties, then clears the shared AppGlobal.IsEditSystem flag. Any exception
        /// here is turned into an alert message and logged instead of escaping the constructor.
        /// </summary>
        public SystemsViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                InstanceDBName = AppGlobal.InstanceDBName;
                FireDeptName = AppGlobal.FireDeptName;
               

               
                // Reset on every construction, so each new instance starts with the shared flag
                // false; no method in this class sets it back to true.
                AppGlobal.IsEditSystem = false;

               


            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
                ZENDATROLog.Debug(e.Message);

            }


        }

        /// <summary>
        /// Detaches every subscriber from the three events and drops the loaded lists, so a view
        /// must subscribe again before another load to be notified of it. Unlike DestroyObjects it
        /// leaves RegID and JurisID as they were, and neither method clears the count strings, so
        /// bound counts keep their last values.
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                 // Assigning null from inside the class removes all handlers at once, not just
                 // those of the caller.
                 evtSystemsDataReceived = null;
                 evtSystemsDataRetriveStart = null;
                 evtPageNavagationAlert = null;
                 NavagationErrorMsg = "";
                allInsUtilityList = null;
                allInsAlarmList = null;
                allInsHoodList = null;
                allInsSprinklerList = null;
                allInsFirepumpList = null;
                allInsStandpipeList = null;
                allInsGeneratorList = null;
                allInsOtherList = null;

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);

            }

        }



        #region Variable Declaration and Definition


        // Insection Basic Variables;
        private string _Inspector;
        private string _InstanceDBName;
        private string _FireDeptName;
        /// <summary>
        /// The counts are kept as strings ready for binding; they start null, so nothing is shown
        /// for a category until a load assigns it a value.
        /// </summary>
        private string _UtilityCount;
        private string _SprinklersCount;
        private string _OthersCount;
        private string _StandPipesCount;
        private string _GeneratorCount;
        private string _FirePumpCount;
        private string _AlarmCount;
        private string _HoodCount;

        // Insection Basic Variable Get and SEt Method;
        public String Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                // No equality check: every assignment raises PropertyChanged, including the
                // constructor's copies from AppGlobal and each count set by a load.
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }
        public String InstanceDBName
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
        public String FireDeptName
        {
            get
            {
                return _FireDeptName;
            }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }
        public String UtilityCount
        {
            get
            {
                return _UtilityCount;
            }
            set
            {
                _UtilityCount = value;
                RaisePropertyChanged(() => UtilityCount);
            }
        }
        public String SprinklersCount
        {
            get
            {
                return _SprinklersCount;
            }
            set
            {
                _SprinklersCount = value;
                RaisePropertyChanged(() => SprinklersCount);
            }
        }
        public String OthersCount
        {
            get
            {
                return _OthersCount;
            }
            set
            {
                _OthersCount = value;
                RaisePropertyChanged(() => OthersCount);
            }
        }
        public String StandPipesCount
        {
            get
            {
                return _StandPipesCount;
            }
            set
            {
                _StandPipesCount = value;
                RaisePropertyChanged(() => StandPipesCount);
            }
        }
        public String GeneratorCount
        {
            get
            {
                return _GeneratorCount;
            }
            set
            {
                _GeneratorCount = value;
                RaisePropertyChanged(() => GeneratorCount);
            }
        }
        public String FirePumpCount
        {
            get
            {
                return _FirePumpCount;
            }
            set
            {
                _FirePumpCount = value;
                RaisePropertyChanged(() => FirePumpCount);
            }
        }
        public String AlarmCount
        {
            get
            {
                return _AlarmCount;
            }
            set
            {
                _AlarmCount = value;
                RaisePropertyChanged(() => AlarmCount);
            }
        }
        public String HoodCount
        {
            get
            {
                return _HoodCount;
            }
            set
            {
                _HoodCount = value;
                RaisePropertyChanged(() => HoodCount);
            }
        }


        #endregion


        /// <summary>
        /// Does everything RemoveWSEvents does and also zeroes RegID and JurisID; the next load
        /// overwrites both from AppGlobal, so this reset only matters between loads.
        /// </summary>
        public void DestroyObjects()
        {
            evtSystemsDataReceived = null;
            evtSystemsDataRetriveStart = null;
            evtPageNavagationAlert = null;
            NavagationErrorMsg = "";
            RegID = 0;
            JurisID = 0;
            allInsUtilityList = null;
            allInsAlarmList = null;
            allInsHoodList = null;
            allInsSprinklerList = null;
            allInsFirepumpList = null;
            allInsStandpipeList = null;
            allInsGeneratorList = null;
            allInsOtherList = null;

        }


        /// <summary>
        /// Each read of this property builds a new MvxCommand wrapping BindList.
        /// </summary>
        public IMvxCommand cmdBindList => new MvxCommand(BindList);
        /// <summary>
        /// Raises the retrieve-start notification first, then hands CheckingAllList to BeginAsync.
        /// This try/catch covers only those two calls; errors raised while loading are handled
        /// inside CheckingAllList by its own try/catch blocks.
        /// </summary>
        public async void BindList()
        {
            try
            {
               

                NotifyDataRetriveStart();
                BeginAsync(() =>
                {
                    CheckingAllList();
                });

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
                ZENDATROLog.Debug(e.Message);
            }

        }

        /// <summary>
        /// Loads the eight categories one after another, each inside its own try/catch, so a
        /// failure in one category raises an alert and moves on to the next instead of ending the
        /// load. For each category the count becomes the list's Count as a string, or "0" when the
        /// BL returns null; a utility list of 3 entries, for example, gives UtilityCount "3". A
        /// category that throws keeps both its list and its count from the previous load.
        /// </summary>
        private async void CheckingAllList()
        {
            try
            {
                // Read again on every load. If AppGlobal.SelectedRegistrationData is null, reading
                // JurisID throws, and the outer catch then skips all eight categories, leaving
                // every list and count as it was before.
                RegID = AppGlobal.SelectedRegistration;
                JurisID = AppGlobal.SelectedRegistrationData.JurisID;

                // All eight BL objects are created before any query runs, so an exception from any
                // constructor also lands in the outer catch and skips every category.
                InsUtilityBL utilityBl = new InsUtilityBL();
                InsAlarmBL alarmBl = new InsAlarmBL();
                InsHoodBL hoodBl = new InsHoodBL();
                InsSprinklerBL sprinklerBl = new InsSprinklerBL();
                InsFirepumpBL firepumpBl = new InsFirepumpBL();
                InsStandpipeBL standpipeBl = new InsStandpipeBL();
                InsGeneratorBL generatorBl = new InsGeneratorBL();
                InsOtherBL otherBl = new InsOtherBL();
                try
                {

                    allInsUtilityList = utilityBl.SelectAllInsUtilityByList(RegID, JurisID);
                    // A null result is shown as "0" rather than leaving the count blank or
                    // unchanged.
                    if (allInsUtilityList != null)
                    {
                        this.UtilityCount = allInsUtilityList.Count.ToString();
                    }
                    else
                    {
                        UtilityCount = "0";
                    }
                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }
                try
                {

                    allInsAlarmList = alarmBl.SelectAllAlarmByList(RegID, JurisID);
                    if (allInsAlarmList != null)
                    {
                        AlarmCount = allInsAlarmList.Count.ToString();
                    }
                    else
                    {
                        AlarmCount = "0";
                    }

                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }

                try
                {

                    allInsHoodList = hoodBl.SelectAll(RegID, JurisID);
                    if (allInsHoodList != null)
                    {
                        HoodCount = allInsHoodList.Count.ToString();
                    }
                    else
                    {
                        HoodCount = "0";
                    }
                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }

                try
                {

                    sprinklerBl = new InsSprinklerBL();
                    // AppGlobal.DBVersion chooses between two sprinkler queries: true calls
                    // SelectAllSprinklerByList and false calls SelectAllSprinklerByList16, both
                    // with the same registration and jurisdiction ids.
                    if (AppGlobal.DBVersion == true) {
                        allInsSprinklerList = sprinklerBl.SelectAllSprinklerByList(RegID, JurisID);
                    }
                    else {
                        allInsSprinklerList = sprinklerBl.SelectAllSprinklerByList16(RegID, JurisID);
                    }
                    // The same rule as the other categories, written as a conditional: null gives
                    // "0", otherwise the Count, so 5 sprinklers give "5".
                    SprinklersCount = allInsSprinklerList != null ? allInsSprinklerList.Count.ToString() : "0";

                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);

                }

                try
                {

                    allInsFirepumpList = firepumpBl.SelectAllFirepumpList(RegID, JurisID);
                    if (allInsFirepumpList != null)
                    {
                        this.FirePumpCount = allInsFirepumpList.Count.ToString();
                    }
                    else
                    {
                        FirePumpCount = "0";
                    }

                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }

                try
                {

                    allInsStandpipeList = standpipeBl.SelectAllStandpipeList(RegID, JurisID);
                    if (allInsStandpipeList != null)
                    {
                        this.StandPipesCount = allInsStandpipeList.Count.ToString();

                    }
                    else
                    {
                        StandPipesCount = "0";
                    }

                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }


                try
                {

                    allInsGeneratorList = generatorBl.SelectAll(RegID, JurisID);
                    if (allInsGeneratorList != null)
                    {
                        this.GeneratorCount = allInsGeneratorList.Count.ToString();
                    }
                    else
                    {
                        GeneratorCount = "0";
                    }

                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }


                // Last category; whether it succeeds or throws, control continues on to
                // NotifyUIToRefresh.
                try
                {
                    allInsOtherList = otherBl.SelectAllOtherByList(RegID, JurisID);
                    if (allInsOtherList != null)
                    {
                        OthersCount = allInsOtherList.Count.ToString();
                    }
                    else
                    {
                        OthersCount = "0";
                    }
                }
                catch (Exception e)
                {

                    PageNavagationAlert(e.Message);
                    ZENDATROLog.Debug(e.Message);
                }

                

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
                ZENDATROLog.Debug(e.Message);
            }
            // Placed after the outer try/catch, so the data-received event is raised even when the
            // registration could not be read or every category failed; handlers cannot treat it as
            // a sign of success.
            NotifyUIToRefresh();

        }


        // Notify for List Binding 
        private void NotifyUIToRefresh()
        {
            // Marshals the data-received event onto the main thread, so handlers may update UI
            // from it. When nobody is subscribed (after RemoveWSEvents, for example), the null
            // check skips raising the event.
            try
            {
                // The subscriber check runs inside the callback, so it sees whoever is subscribed
                // when the main thread executes it, not when it was queued.
                InvokeOnMainThread(() =>
                {
                    if (evtSystemsDataReceived != null)
                    {
                        evtSystemsDataReceived();
                    }
                });


            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// Follows the same pattern as NotifyUIToRefresh for the retrieve-start event; BindList
        /// calls it before handing off the load.
        /// </summary>
        private void NotifyDataRetriveStart()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtSystemsDataRetriveStart != null)
                    {
                        evtSystemsDataRetriveStart();
                    }
                });


            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        // Notify for PageNavagation Alert 
        public void PageNavagationAlert(string ShowMsg)
        {

            // Used by every catch in this class. The message is stored before the event is raised
            // so that a handler reading NavagationErrorMsg sees this text, and it is logged at
            // debug level even when no handler is attached.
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



        // StartInspection Button Definitions Start
        public IMvxCommand cmdStartInsClicked => new MvxCommand(DoStartInspection);
        /// <summary>
        /// The task returned by Navigate is discarded, so only exceptions thrown before Navigate
        /// hands back its task reach this catch and become alerts. The same holds for every
        /// navigation method below.
        /// </summary>
        public void DoStartInspection()
        {

            try
            {

                _ = _navigationService.Navigate<SelectInspectionsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // StartInspection Button Definitions End

        // AddUtility Button Definitions Start
        public IMvxCommand cmdAddUtilityClicked => new MvxCommand(DoAddUtility);
        /// <summary>
        /// Opens AddUtilityViewModel with no parameter; DoEditUtility opens the same view model in
        /// the same way.
        /// </summary>
        public void DoAddUtility()
        {

            try
            {

                _ = _navigationService.Navigate<AddUtilityViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }


        }
        // AddUtility Button Definitions End
        // Add Sprinkler Button Definitions Start
        public IMvxCommand cmdAddSprinklerClicked => new MvxCommand(DoAddSprinkler);
        /// <summary>
        /// Shares its target, AddSprinklersViewModel, with DoEditSprinkler; neither passes a
        /// parameter.
        /// </summary>
        public void DoAddSprinkler()
        {
            try
            {
                _ = _navigationService.Navigate<AddSprinklersViewModel>();


            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }


        }
        // Add Sprinkler Button Definitions End
        // AddOthers Button Definitions Start
        public IMvxCommand cmdAddOthersClicked => new MvxCommand(DoAddOthers);
        /// <summary>
        /// AddOthersViewModel is also the target of DoEditOthersSystem.
        /// </summary>
        public void DoAddOthers()
        {
            try
            {

                _ = _navigationService.Navigate<AddOthersViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }


        }
        // AddOthers Button Definitions End

        // AddStandPipe Button Definitions Start
        public IMvxCommand cmdAddStandPipeClicked => new MvxCommand(DoAddStandPipe);
        /// <summary>
        /// Shares AddStandPipesViewModel with DoEditStandpipe; neither passes a parameter.
        /// </summary>
        public void DoAddStandPipe()
        {

            try
            {

                _ = _navigationService.Navigate<AddStandPipesViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // AddStandPipe Button Definitions End

        // BackButtonService Invoke Start

        public IMvxCommand cmdBack => new MvxCommand(DoBack);
        /// <summary>
        /// Private, unlike the other handlers, so it is reachable only through cmdBack. It calls
        /// Navigate to RegistrationViewModel on the navigation service rather than Close.
        /// </summary>
        private void DoBack()
        {
            try
            {
                _ = _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // BackButtonService Invoke End

        // AddGenerator Button Definitions Start
        public IMvxCommand cmdAddGeneratorClicked => new MvxCommand(AddGenerator);
        /// <summary>
        /// Lacks the Do prefix the other handlers use; it is reached through cmdAddGeneratorClicked
        /// and opens the same AddGeneratorsViewModel as DoEditGenerator.
        /// </summary>
        public void AddGenerator()
        {

            try
            {

                _ = _navigationService.Navigate<AddGeneratorsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // AddGenerator Button Definitions End

        // AddFirePump Button Definitions Start
        public IMvxCommand cmdAddFirePumpClicked => new MvxCommand(DoAddFirePump);

        /// <summary>
        /// Shares AddFirePumpsViewModel with DoEditFirepump; neither passes a parameter.
        /// </summary>
        public void DoAddFirePump()
        {
            try
            {

                _ = _navigationService.Navigate<AddFirePumpsViewModel>();

            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }
        }
        // AddFirePump Button Definitions End

        // AddAlarm Button Definitions Start
        public IMvxCommand cmdAddAlarmClicked => new MvxCommand(DoAddAlarm);
        /// <summary>
        /// Shares AddAlarmsViewModel with DoEditAlarm; neither passes a parameter.
        /// </summary>
        public void DoAddAlarm()
        {
            try
            {

                _ = _navigationService.Navigate<AddAlarmsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // AddAlarm Button Definitions End

        // AddHoodSystem Button Definitions Start
        public IMvxCommand cmdAddHoodSystemClicked => new MvxCommand(DoAddHoodSystem);

        /// <summary>
        /// Shares AddHoodSystemsViewModel with DoEditHoodSystem; neither passes a parameter.
        /// </summary>
        public void DoAddHoodSystem()
        {
            try
            {

                _ = _navigationService.Navigate<AddHoodSystemsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // AddHoodSystem Button Definitions End

        // EditOthersSystem Button Definitions Start
        public IMvxCommand cmdEditOthersClicked => new MvxCommand(DoEditOthersSystem);
        /// <summary>
        /// Each edit handler from here down passes no parameter and sets no shared state before
        /// navigating, so it lands on exactly the same view model as the matching add handler.
        /// </summary>
        public void DoEditOthersSystem()
        {
            try
            {

                _ = _navigationService.Navigate<AddOthersViewModel>();

            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }
        }
        // EditOthersSystem Button Definitions End

        // EditGenerator Button Definitions Start
        public IMvxCommand cmdEditGeneratorClicked => new MvxCommand(DoEditGenerator);
        /// <summary>
        /// Opens AddGeneratorsViewModel, the same target as AddGenerator.
        /// </summary>
        public void DoEditGenerator()
        {
            try
            {

                _ = _navigationService.Navigate<AddGeneratorsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // EditGenerator Button Definitions End

        // EditStandpipe Button Definitions Start
        public IMvxCommand cmdEditStandpipeClicked => new MvxCommand(DoEditStandpipe);
        /// <summary>
        /// Opens AddStandPipesViewModel, the same target as DoAddStandPipe.
        /// </summary>
        public void DoEditStandpipe()
        {
            try
            {

                _ = _navigationService.Navigate<AddStandPipesViewModel>();
            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // EditStandpipe Button Definitions End

        // EditFirepump Button Definitions Start
        public IMvxCommand cmdEditFirepumpClicked => new MvxCommand(DoEditFirepump);

        /// <summary>
        /// Opens AddFirePumpsViewModel, the same target as DoAddFirePump.
        /// </summary>
        public void DoEditFirepump()
        {
            try
            {

                _ = _navigationService.Navigate<AddFirePumpsViewModel>();

            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }

        // EditFirepump Button Definitions End

        // EditSprinkler Button Definitions Start
        public IMvxCommand cmdEditSprinklerClicked => new MvxCommand(DoEditSprinkler);
        /// <summary>
        /// Opens AddSprinklersViewModel, the same target as DoAddSprinkler.
        /// </summary>
        public void DoEditSprinkler()
        {
            try
            {

                _ = _navigationService.Navigate<AddSprinklersViewModel>();
            }
            catch (Exception e)
            {
                PageNavagationAlert(e.Message);
            }
        }
        // EditSprinkler Button Definitions End

        // EditHoodSystem Button Definitions Start
        public IMvxCommand cmdAEditHoodSystemClicked => new MvxCommand(DoEditHoodSystem);

        /// <summary>
        /// Exposed as cmdAEditHoodSystemClicked, with the extra A in its name, which any view
        /// binding must match exactly; it opens AddHoodSystemsViewModel like DoAddHoodSystem.
        /// </summary>
        public void DoEditHoodSystem()
        {
            try
            {

                _ = _navigationService.Navigate<AddHoodSystemsViewModel>();


            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }
        }
        // EditHoodSystem Button Definitions End

        // EditAlarm Button Definitions Start
        public IMvxCommand cmdEditAlarmClicked => new MvxCommand(DoEditAlarm);
        /// <summary>
        /// Opens AddAlarmsViewModel, the same target as DoAddAlarm.
        /// </summary>
        public void DoEditAlarm()
        {
            try
            {

                _ = _navigationService.Navigate<AddAlarmsViewModel>();

            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }
        }
        // EditAlarm Button Definitions End

        // EditUtility Button Definitions Start
        public IMvxCommand cmdEditUtilityClicked => new MvxCommand(DoEditUtility);

        /// <summary>
        /// Opens AddUtilityViewModel, the same target as DoAddUtility; like every handler here, a
        /// failure only raises an alert and leaves this screen in place.
        /// </summary>
        public void DoEditUtility()
        {
            try
            {

                _ = _navigationService.Navigate<AddUtilityViewModel>();


            }
            catch (Exception e)
            {

                PageNavagationAlert(e.Message);
            }
        }
        // EditUtility Button Definitions End

    }
}
