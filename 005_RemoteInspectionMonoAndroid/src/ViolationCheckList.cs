/*
 * Shows the checklist screen for the selected registration, where the user marks checklist actions
 * as violations per floor and saves them through the ViewModel. OnCreate fills the header.
 * OnResume subscribes to ViewModel and adapter events and then runs the category command. The
 * category event copies the category, floor and action lists and calls binding, which builds the
 * floor tabs and the category grid. Tapping a category opens a popup with a location lookup and
 * that category's actions. Checking an action fills a slot in objCheckListData at the action's
 * index in objInsActionList. Saving, or switching floor with open violations, turns filled slots
 * into InsViolation records; OnPause unsubscribes everything and clears this state.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Text;
using Android.Graphics;
using Android.OS;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Views;
namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Violation check list - Base View Class
    /// </summary>
    /// <seealso cref="RemoteInspection.MonoAndroid.BaseView{RemoteInspection.VM.ViolationCheckListViewModel}" />
    [Activity(Label = "CheckList", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class ViolationCheckList : BaseView<RemoteInspection.VM.ViolationCheckListViewModel>
    {
        #region Variables

        /// <summary>
        /// Header labels filled once in OnCreate from AppGlobal.SelectedRegistrationData.
        /// </summary>
        private TextView txt_vicbusinessname;
        private TextView txt_viclocation;
        private TextView txt_VIDivision;
        private TextView txt_vicstateregno;
        private TextView txt_viccontact;
        /// <summary>
        /// Category list copied from the ViewModel when evtRemoteCheckListCategory fires; its rows
        /// feed the category grid and give each category's code value.
        /// </summary>
        InsCheckListCatList objInsCheckListCatList;
        /// <summary>
        /// Floor list from the ViewModel; binding requires it to be non-empty before any floor tab
        /// is built.
        /// </summary>
        InsFloorList objFloorList = null;
        /// <summary>
        /// Only ever reset to null here and in RemoveUIDeclaration.
        /// </summary>
        InsActionList ListActionCount = null;
        /// <summary>
        /// Number of floor tabs; setfloors sizes FloorCode and btnFloor with it.
        /// </summary>
        public int FloorCount = 0;
        /// <summary>
        /// Floor descriptions by tab index; InsertViolation reads FloorCode[selectedFloorindex] for
        /// each record's Floor.
        /// </summary>
        public string[] FloorCode = null;
        public string selectedFloor = null;
        /// <summary>
        /// Index of the active floor tab, -1 while none is selected; the category popup and the
        /// location lookup both refuse to open at -1.
        /// </summary>
        public int selectedFloorindex = -1;
        /// <summary>
        /// Position last picked in the location lookup; it is passed to genarateViolationList as
        /// the category index.
        /// </summary>
        public int Catindex = 0;
        /// <summary>
        /// Count of checked actions on the current floor. It goes up on "Add" and down on any other
        /// status, is shown in the tab caption, and InsertViolation only builds records while it is
        /// above zero.
        /// </summary>
        public int CurrentOpenViol = 0;
        /// <summary>
        /// Floor tab buttons, one per entry of objFloorList, rebuilt by setfloors.
        /// </summary>
        public Button[] btnFloor = null;
        /// <summary>
        /// One slot per entry of objInsActionList, same index; a non-null slot is a checked action
        /// waiting to be saved and a null slot is unchecked.
        /// </summary>
        public CheckListData[] objCheckListData = null;
        /// <summary>
        /// Single-element holder for the location text typed or picked in the popup;
        /// CallLocationLookUP recreates it for each popup.
        /// </summary>
        public string[] selectedLocation = null;
        public string[] sActionID = null;
        /// <summary>
        /// Single-element holder for the code value of the picked location, parallel to
        /// selectedLocation.
        /// </summary>
        public string[] sLocationcValue = null;
        /// <summary>
        /// Code value of the category whose popup is open; each new slot copies it as its
        /// sCategory.
        /// </summary>
        public string sCategoryvalue = null;
        public string[] sViolCodeID = null;
        private Button btn_chksavereturn = null;
        private Button mapback_btn = null;
        int btnclickcount;
        /// <summary>
        /// Set by InsertViolation once the ViewModel accepts the records; the floor switch reads it
        /// to decide how the old tab looks.
        /// </summary>
        public bool isviolationinsert = false;
        bool IsExist = true;
        /// <summary>
        /// Label text read from the repository; when empty the header falls back to "System ID#".
        /// </summary>
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Progress spinner shared by loading and inserting; whoever shows it first dismisses any
        /// earlier one.
        /// </summary>
        private ProgressDialog objProgressDialog;
        LinearLayout table_chklistfloor;
        RemoteInspection.VM.CodedVM objCodedVM;
        CodedList objLocation = null;
        /// <summary>
        /// General popup, reused for the coded list and for alert messages.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Category popup that holds the location lookup and the action grid.
        /// </summary>
        Dialog bindingData;
        /// <summary>
        /// Location lookup popup opened from inside the category popup.
        /// </summary>
        Dialog location;
        private Button btn_mlok;
        private Button btn_categoryname;
        private Button btn_instype;
        /// <summary>
        /// Action list from the ViewModel; its indexes define the slot indexes of objCheckListData.
        /// </summary>
        List<InsAction> objInsActionList;
        ViolationDetaillookupAdapter objViolationDetaillookupAdapter = null;
        /// <summary>
        /// When true, the next OnPause finishes the activity. The back button, alerts and
        /// OnBackPressed set it false, and a successful insert sets it true.
        /// </summary>
        private bool IsBackCalled = false;
        GridView lv_checklist = null;
        /// <summary>
        /// Field-usage flag from the repository, mapped to the colour of the System ID label in
        /// OnCreate.
        /// </summary>
        char lblStateRegNo;
        Button btn_vidlocationlookup;
        EditText ac_vidlocation;
        GridView lv_checklistData;
        CheckListData[] objCheckListDatatoVM = null;
        #endregion

        #region Methods

        /// <summary>
        /// Override Method
        /// Called when [view model set].
        /// </summary>
        protected override void OnViewModelSet()
        {
            // Layout errors are shown through the ViewModel's alert instead of ending the
            // activity.
            try
            {
                SetContentView(RemoteInspection.VM.Resource.Layout.inspection_checklist_violation);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Override Method
        /// Called when [start].
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Override Method
        /// Called when [create].
        /// </summary>
        /// <param name="bundle">The bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // Everything below depends on a selected registration; without one the user is sent
            // back to login.
            base.OnCreate(bundle);
            try
            {
                if (RemoteInspection.VM.AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks landscape and 0 locks portrait, with the sensor choosing
                    // the direction; other values leave the default.
                    if (RemoteInspection.VM.AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }

                    else if (RemoteInspection.VM.AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }
                    #region uidesignfindbyId
                    txt_vicbusinessname = FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_vicbusinessname);
                    txt_viclocation = FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_viclocation);
                    mapback_btn = FindViewById<Button>(RemoteInspection.VM.Resource.Id.mapback_btn);
                    btn_instype = FindViewById<Button>(RemoteInspection.VM.Resource.Id.btn_instype);
                    txt_vicstateregno = FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_vicstateregno);
                    txt_VIDivision = FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_VIDivision);
                    txt_viccontact = FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_viccontact);
                    #endregion
                    #region updatingUIDesign

                    // Shows an empty string when the balance is flagged null, so the red text
                    // never shows placeholder content.
                    txt_viccontact.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : RemoteInspection.VM.AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_viccontact.SetTextColor(Color.Red);

                    // Plain text set first; it is replaced right below by an underlined version.
                    txt_vicstateregno.Text = "System ID# " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_VIDivision.Text = RemoteInspection.VM.AppGlobal.FireDeptName;

                    // The prefix label comes from the repository entry under the same key whose
                    // field-usage flag is read below.
                    StateRegNo = RemoteInspection.VM.AppGlobal.AllRepositoryList.GetValue(7410002);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        // With no configured label, the underlined text is "System ID#  " plus the
                        // number; for example RegNo 1234 shows "System ID#  1234".
                        txt_vicstateregno.SetText(Html.FromHtml("<u>System ID#  " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        // With a configured label L, the text becomes "L 1234" for RegNo 1234,
                        // underlined through HTML.
                        txt_vicstateregno.SetText(Html.FromHtml("<u>" + StateRegNo + " " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }

                    txt_vicstateregno.SetTextColor(Color.DarkBlue);

                    // Flag 'M' paints the label red, 'Y' black, 'N' silver, and any other value
                    // keeps dark blue.
                    lblStateRegNo = RemoteInspection.VM.AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    if (lblStateRegNo == 'M')
                    {
                        txt_vicstateregno.SetTextColor(Color.Red);
                    }
                    else if (lblStateRegNo == 'Y')
                    {
                        txt_vicstateregno.SetTextColor(Color.Black);
                    }
                    else if (lblStateRegNo == 'N')
                    {
                        txt_vicstateregno.SetTextColor(Color.Silver);
                    }
                    else
                    {
                        txt_vicstateregno.SetTextColor(Color.DarkBlue);
                    }



                    txt_vicbusinessname.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.BusinessName;

                    // Address line joined as "Location, City, State".
                    txt_viclocation.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.Location + ", " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.City + ", " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.State;

                    // Progress counter shown as done/total, for example "Inspections : 3/10".
                    FindViewById<TextView>(RemoteInspection.VM.Resource.Id.txt_viidone).Text = "Inspections : " + RemoteInspection.VM.AppGlobal.InspectionsDone.ToString() + "/" + RemoteInspection.VM.AppGlobal.TotalInspections.ToString();
                    btn_chksavereturn = FindViewById<Button>(RemoteInspection.VM.Resource.Id.btn_chksavereturn);
                    // The save button stays hidden until binding finds both floors and categories.
                    btn_chksavereturn.Visibility = ViewStates.Invisible;
                    #endregion
                }
                else
                {
                    // No registration means no header data, so nothing else in OnCreate runs.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_chksavereturn control.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        void btn_chksavereturn_Click(object obj, EventArgs args)
        {
            try
            {
                // The save button sets 1; floor switching and tab selection set 0 before calling
                // InsertViolation.
                ViewModel.IntimateCount = 1;
                // InsertViolation itself checks CurrentOpenViol and alerts when nothing is
                // checked.
                InsertViolation();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Handles the Click event of the txt_vicstateregno control.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        void txt_vicstateregno_Click(object obj, EventArgs args)
        {
            try
            {
                // Tapping the System ID label runs the ViewModel's registration-details
                // navigation.
                ViewModel.cmdNavagateToRegDtls.Execute(null);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// This method is called when the system is running low on memory, and would like actively running processes to tighten their belts.
        /// </summary>
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Forces a full collection on the system's low-memory signal.
            GC.Collect(GC.MaxGeneration);
        }

        /// <summary>
        /// Override Method
        /// Called when [pause].
        /// </summary>
        protected override void OnPause()
        {
            // Dialogs are dismissed and nulled here because their window belongs to this activity;
            // OnResume creates fresh ones.
            base.OnPause();
            try
            {
                ViewModel.Debug("OnPause method is calling...");
                #region DismissDialogs

                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }

                if (bindingData != null)
                {
                    bindingData.Dismiss();
                    bindingData = null;
                }

                if (location != null)
                {
                    location.Dismiss();
                    location = null;
                }
                #endregion

                #region RemoveViewModelNotification
                // Removing each ViewModel handler matches the subscriptions made in OnResume, so a
                // later resume does not attach a second copy.
                ViewModel.evtRemoteCheckListCategory -= ViewModel_evtRemoteCheckListCategory;
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtViolationDataInsert -= ViewModel_evtViolationDataInsert;
                ViewModel.evtRemoteCheckListCategoryStart -= ViewModel_evtRemoteCheckListCategoryStart;
                #endregion

                #region ClickEvenets
                // Click handlers are detached for the same reason; OnResume attaches them again.
                txt_vicstateregno.Click -= txt_vicstateregno_Click;
                btn_chksavereturn.Click -= btn_chksavereturn_Click;
                btn_instype.Click -= btn_instype_Click;
                #endregion

                #region notifications
                ViewModel.evtChecklistCodedList -= ViewModel_evtChecklistCodedList;
                // These adapter events are static, so without removal a handler stays attached
                // across resumes and fires once per earlier subscription.
                ChecklistCategoryAdapter.evtViewContactAdapterCall -= CompoundImageButtonClick;
                ChecklistActionAdapter.evtAddLookupControl -= ChecklistActionAdapter_evtAddLookupControl;
                ChecklistActionAdapter.evtCheckListAdapterChecklistCall -= ChecklistActionAdapter_evtCheckListAdapterChecklistCall;
                ChecklistActionAdapter.evtCheckListTextAdapterCall -= ChecklistActionAdapter_evtCheckListTextAdapterCall;
                #endregion

                #region Removereference
                // Lists and arrays held by the ViewModel and by this screen are dropped; OnResume
                // reloads them through cmdGetCheckListCategory.
                ViewModel.DestroyObjects();
                RemoveUIDeclaration();

                #endregion
                ViewModel.Debug("OnPause method is calling...");
                // Set after a successful insert or a back-button tap, so the screen closes instead
                // of staying paused.
                if (IsBackCalled)
                {
                    this.Finish();
                }
                // Inspection type in AppGlobal is set to -2 on every pause.
                RemoteInspection.VM.AppGlobal.InspectionType = -2;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Remove UI Declaration
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                // Clears every list, slot and selection, so unsaved checked actions on the current
                // floor are lost on pause.
                objCheckListData = null;
                selectedLocation = null;
                sActionID = null;
                sLocationcValue = null;
                sCategoryvalue = null;
                sViolCodeID = null;
                objCodedVM = null;
                objLocation = null;

                objInsCheckListCatList = null;
                objFloorList = null;
                ListActionCount = null;
                FloorCount = 0;
                FloorCode = null;
                selectedFloor = null;
                Catindex = 0;
                // -1 restores the "no floor selected" state that the popups check for.
                selectedFloorindex = -1;
                CurrentOpenViol = 0;
                objInsActionList = null;
                // The grid is disposed and nulled here; OnResume finds it again by id.
                if (lv_checklist != null)
                    lv_checklist.Dispose();
                lv_checklist = null;
                
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Override Method
        /// Called when [restart].
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
        }

        /// <summary>
        /// Override Method
        /// Called when [resume].
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method is calling...");
                // Dialogs are created up front because the category popup and the location lookup
                // only rebuild themselves when the existing dialog is non-null.
                objProgressDialog = new ProgressDialog(this);
                bindingData = new Dialog(this);
                location = new Dialog(this);
                dialog = new Dialog(this);
                #region UI Designs

                // Category grid looked up again on every resume, after RemoveUIDeclaration nulled
                // it.
                lv_checklist = FindViewById<GridView>(RemoteInspection.VM.Resource.Id.lv_checklist);

                #endregion

                #region UI Notifications

                // Handlers must be attached before cmdGetCheckListCategory runs below, or its
                // start and result events would reach no listener.
                ViewModel.evtRemoteCheckListCategory += ViewModel_evtRemoteCheckListCategory;
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtViolationDataInsert += ViewModel_evtViolationDataInsert;
                ViewModel.evtRemoteCheckListCategoryStart += ViewModel_evtRemoteCheckListCategoryStart;
                #endregion

                #region Click Events

                // The back arrow only marks IsBackCalled; the activity closes in OnPause.
                txt_vicstateregno.Click += new EventHandler(txt_vicstateregno_Click);
                btn_chksavereturn.Click += new EventHandler(btn_chksavereturn_Click);
                mapback_btn.Click += new EventHandler(mapback_btn_Click);

                btn_instype.Click += btn_instype_Click;
                #endregion

                #region notifications
                ViewModel.evtChecklistCodedList += ViewModel_evtChecklistCodedList;
                // Static adapter events route category taps, checkbox changes, text edits and
                // lookup warnings into this activity.
                ChecklistCategoryAdapter.evtViewContactAdapterCall += CompoundImageButtonClick;
                ChecklistActionAdapter.evtAddLookupControl += ChecklistActionAdapter_evtAddLookupControl;
                ChecklistActionAdapter.evtCheckListAdapterChecklistCall += ChecklistActionAdapter_evtCheckListAdapterChecklistCall;
                ChecklistActionAdapter.evtCheckListTextAdapterCall += ChecklistActionAdapter_evtCheckListTextAdapterCall;
                #endregion
                // Inner try keeps a failing load from skipping the completion log below.
                try
                {
                    // Loading raises evtRemoteCheckListCategoryStart for the spinner and
                    // evtRemoteCheckListCategory for the data handled below.
                    ViewModel.cmdGetCheckListCategory.Execute(null);
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
                ViewModel.Debug("OnResume method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_instype control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        void btn_instype_Click(object sender, EventArgs args)
        {
            try
            {
                // The popup itself is built in ViewModel_evtChecklistCodedList when the ViewModel
                // raises evtChecklistCodedList.
                ViewModel.GetCodedList();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Handles the evtChecklistCodedList event of the ViewModel control.
        /// </summary>
        private void ViewModel_evtChecklistCodedList()
        {
            try
            {
                // Closes any earlier popup before replacing it, so two dialogs never stack.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(RemoteInspection.VM.Resource.Layout.search_criteria);
                dialog.OnCreatePanelView(RemoteInspection.VM.Resource.Id.btn_registration);
                TextView myMsg = new TextView(this);
                myMsg.Text = "  Coded List";
                myMsg.SetPadding(10, 5, 0, 5);
                myMsg.TextSize = 22;
                dialog.Window.SetTitle(myMsg.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                dialog.Window.SetBackgroundDrawableResource(RemoteInspection.VM.Resource.Drawable.fab_bg);
                // Devices below size 10 get a fixed 600 by 800 popup; larger ones wrap content,
                // since -2 is Android's WRAP_CONTENT.
                if (RemoteInspection.VM.AppGlobal.DeviceSize < 10)
                {
                    dialog.Window.SetLayout(600, 800);
                }
                else
                {
                    dialog.Window.SetLayout(-2, -2);
                }


                // With no coded values the popup still opens, showing an empty grid.
                if (ViewModel.objInspectionCodedList != null && ViewModel.objInspectionCodedList.Count > 0)
                {
                    GridView lv_srhcriteria = (GridView)dialog.FindViewById(RemoteInspection.VM.Resource.Id.lv_srhcriteria);
                    lv_srhcriteria.Adapter = new ViolationDetaillookupAdapter(this, ViewModel.objInspectionCodedList, 1);
                    // Detaching first keeps a single handler on the grid.
                    lv_srhcriteria.ItemClick -= OnCodedListItemClick;
                    lv_srhcriteria.ItemClick += OnCodedListItemClick;
                }

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Called when [coded list item click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AdapterView.ItemClickEventArgs"/> instance containing the event data.</param>
        protected void  OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The grid adapter is built from objInspectionCodedList, so e.Position indexes
                // that list directly.
                Coded obCoded = ViewModel.objInspectionCodedList[e.Position];
                // Both code and description are stored; InsertViolation uses the code as InsType,
                // and CompoundImageButtonClick requires the description to be non-empty.
                ViewModel.InspectionTypeCode = obCoded.CodeValue;
                ViewModel.InspectionType = obCoded.Description;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the evtRemoteCheckListCategoryStart event of the ViewModel control.
        /// </summary>
        private void ViewModel_evtRemoteCheckListCategoryStart()
        {
            try
            {
                // Replaces a spinner left over from a previous load.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // The spinner is cancelable by an outside tap; the category handler and binding
                // also dismiss it when loading ends.
                objProgressDialog = ProgressDialog.Show(this, "Violation", "Violation loading...", true);
                objProgressDialog.SetCanceledOnTouchOutside(true);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        /// <summary>
        /// Handles the evtAddLookupControl event of the ChecklistActionAdapter control.
        /// </summary>
        /// <param name="count">The count.</param>
        private void ChecklistActionAdapter_evtAddLookupControl(int  count)
        {
            try
            {
                // The adapter raises this when a lookup is attempted without the needed input; the
                // count argument is not used here.
                ViewModel.PageNavagationAlert("Please check Location and select the categoryType ...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the evtCheckListTextAdapterCall event of the ChecklistActionAdapter control.
        /// </summary>
        /// <param name="SelectItemCount">The select item count.</param>
        /// <param name="Value">The value.</param>
        private void ChecklistActionAdapter_evtCheckListTextAdapterCall(int SelectItemCount, string Value)
        {
            try
            {
                // Empty text is ignored, so an existing description is never blanked from here.
                if (!string.IsNullOrEmpty(Value))
                {
                    // SelectItemCount is the slot index in objCheckListData for that action.
                    UpdateViolationList(SelectItemCount, Value);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the evtCheckListAdapterChecklistCall event of the ChecklistActionAdapter control.
        /// </summary>
        /// <param name="SelectItemCount">The select item count.</param>
        /// <param name="ActionPrint">The action print.</param>
        /// <param name="ActionDesc">The action desc.</param>
        /// <param name="ActionID">The action identifier.</param>
        /// <param name="ViolationID">The violation identifier.</param>
        /// <param name="Status">The status.</param>
        private void ChecklistActionAdapter_evtCheckListAdapterChecklistCall(int SelectItemCount, string ActionPrint, string ActionDesc, string ActionID, string ViolationID, string Status)
        {
            try
            {
                // "Add" means the action was checked; any other status removes it.
                if (Status == "Add")
                {
                    this.CurrentOpenViol = this.CurrentOpenViol + 1;
                    // Tab caption shows the running count, for example "Ground (2) " after two
                    // checks on the Ground floor.
                    btnFloor[selectedFloorindex].SetText(ViewModel.objInsFloorList[selectedFloorindex].FloorDescr + " (" + CurrentOpenViol.ToString() + ") ", TextView.BufferType.Normal);
                    // Builds the slot with the current floor, location and category value.
                    genarateViolationList(SelectItemCount, Catindex, ActionPrint, ActionDesc, ActionID, ViolationID, Status);
                }
                else
                {
                    this.CurrentOpenViol = this.CurrentOpenViol - 1;
                    btnFloor[selectedFloorindex].SetText(ViewModel.objInsFloorList[selectedFloorindex].FloorDescr + " (" + CurrentOpenViol.ToString() + ") ", TextView.BufferType.Normal);
                    // A non-"Add" status makes genarateViolationList null the slot, so
                    // InsertViolation skips it.
                    genarateViolationList(SelectItemCount, Catindex, ActionPrint, ActionDesc, ActionID, ViolationID, Status);
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Handles the Click event of the mapback_btn control.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        void mapback_btn_Click(object obj, EventArgs args)
        {
            // Only marks the flag; leaving the screen then ends in OnPause with Finish.
            IsBackCalled = true;
        }

        /// <summary>
        /// Override Method
        /// Called when [stop].
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Override Method
        /// Called when [destroy].
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

        }

        /// <summary>
        /// Handles the evtRemoteCheckListCategory event of the ViewModel control.
        /// </summary>
        private void ViewModel_evtRemoteCheckListCategory()
        {
            try
            {
                // Old references are dropped before the new lists are taken from the ViewModel.
                objInsCheckListCatList = null;
                objFloorList = null;
                objInsActionList = null;
                
                objInsCheckListCatList = ViewModel.objInsCheckListCatList;
                objFloorList = ViewModel.objInsFloorList;
                objInsActionList = ViewModel.objInsActionList;
                // binding builds the floor tabs and category grid from the three lists just
                // copied.
                binding();
                
                // The finally block still runs after this return, so the spinner is always
                // dismissed.
                return;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }

        }

        /// <summary>
        /// Handles the evtPageNavagationAlert event of the ViewModel control.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                // An alert cancels any pending close, so the user stays on the screen to read the
                // message.
                IsBackCalled = false;
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                // Each alert reuses the shared dialog field, replacing whatever popup it held.
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(RemoteInspection.VM.Resource.Layout.exception_popup);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtErrorMsg = (TextView)dialog.FindViewById(RemoteInspection.VM.Resource.Id.txt_error_msg);
                // Message text comes from the ViewModel, set by the PageNavagationAlert call that
                // raised this event.
                txtErrorMsg.Text = ViewModel.NavagationErrorMsg;
                LinearLayout layout = (LinearLayout)dialog.FindViewById(RemoteInspection.VM.Resource.Id.search_layout);
                LinearLayout layout1 = (LinearLayout)dialog.FindViewById(RemoteInspection.VM.Resource.Id.back_layout);
                // The shared layout has a search part and a back part; only the back part is shown
                // for alerts.
                layout.Visibility = ViewStates.Gone;
                layout1.Visibility = ViewStates.Visible;
                Button radiusCancelBtn = (Button)dialog.FindViewById(RemoteInspection.VM.Resource.Id.asd_back_btn);
                // The handler is added on the new dialog's button, so each alert has one.
                radiusCancelBtn.Click += asd_back_btn_Click;
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.Debug(ex.Message);
            }
        }
        private void asd_back_btn_Click(object c, EventArgs e)
        {
            // Nulls the field so OnPause and the next alert see no open dialog.
            dialog.Dismiss();
            dialog = null;
        }
        /// <summary>
        /// Override Method
        /// Called when [back pressed].
        /// </summary>
        public override void OnBackPressed()
        {
            // base call runs first, then the ViewModel's back command handles navigation.
            base.OnBackPressed();
            try
            {
                // Cleared so an OnPause caused by going back does not also call Finish.
                IsBackCalled = false;
                ViewModel.cmdBack.Execute(null);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// To binding data
        /// </summary>
        public void binding()
        {
            try
            {
                ViewModel.Debug("binding method is calling...");
                // Both floors and categories must be present; otherwise the save button stays
                // hidden and an alert is shown.
                if (this.objFloorList != null && this.objFloorList.Count > 0 && this.objInsCheckListCatList != null && this.objInsCheckListCatList.Count > 0)
                {
                    // FloorCount must be set before setfloors, which sizes its arrays with it.
                    FloorCount = this.objFloorList.Count;
                    setfloors();
                    BindChecklistWithGrid();

                    // Saving only becomes possible once tabs and categories exist.
                    btn_chksavereturn.Visibility = ViewStates.Visible;
                }
                else
                {
                    btn_chksavereturn.Visibility = ViewStates.Invisible;
                    ViewModel.PageNavagationAlert(" Checklist not available ");
                }
                ViewModel.Debug("binding method calling is completed...");
                return;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return;
            }
            finally
            {
                // Dismisses the spinner on success and on failure, as the category handler does.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// To Setfloors
        /// </summary>
        public void setfloors()
        {
            try
            {
                ViewModel.Debug("setfloors method is calling...");
                int i;

                // Horizontal offset for each tab, starting at 2 and growing by 10 per tab.
                float xpoint = 2;

                table_chklistfloor = (LinearLayout)FindViewById(RemoteInspection.VM.Resource.Id.table_chklistfloor);
                // Clearing the container keeps a reload from appending a second set of tabs.
                table_chklistfloor.RemoveAllViews();

                // Both arrays are rebuilt, so earlier button references are dropped.
                FloorCode = new string[FloorCount];
                btnFloor = new Button[FloorCount];
                for (i = 0; i < FloorCount; i++)
                {
                    // Floor code stored from the ViewModel list while the caption below uses the
                    // local copy; both are the same list after the category event.
                    FloorCode[i] = ViewModel.objInsFloorList[i].FloorDescr;
                    btnFloor[i] = new Button(table_chklistfloor.Context);
                    btnFloor[i].SetBackgroundResource(RemoteInspection.VM.Resource.Drawable.tabdeselected);
                    btnFloor[i].Text = this.objFloorList[i].FloorDescr;
                    // Text size by device size: 7 gives 16, 8 gives 14, any other value 18.
                    if(RemoteInspection.VM.AppGlobal.DeviceSize == 7){
                        btnFloor[i].TextSize = 16f;
                    }
                    else if (RemoteInspection.VM.AppGlobal.DeviceSize == 8)
                    {
                        btnFloor[i].TextSize = 14f;
                    }
                    else
                    {
                        btnFloor[i].TextSize = 18f;
                    }
                        btnFloor[i].SetX(xpoint);
                    if (RemoteInspection.VM.AppGlobal.DeviceSize < 10)
                    {
                        // Tab width is 175 on devices below size 10 and 340 otherwise, with
                        // wrapped height.
                        btnFloor[i].LayoutParameters = new ViewGroup.LayoutParams(175, ViewGroup.LayoutParams.WrapContent);
                    }
                    else
                    {
                        btnFloor[i].LayoutParameters = new ViewGroup.LayoutParams(340, ViewGroup.LayoutParams.WrapContent);
                    }
                    
                    table_chklistfloor.AddView(btnFloor[i]);
                    // Detach before attach keeps one handler per tab button.
                    btnFloor[i].Click -= ViolationCheckList_Click;
                    btnFloor[i].Click += ViolationCheckList_Click;
                    xpoint = xpoint + 10;
                    // The first floor is selected by default, shown red and disabled, so the
                    // popups have a floor without a tap.
                    if (i == 0)
                    {
                        ViewModel.IntimateCount = 0;

                        this.selectedFloorindex = 0;
                        this.selectedFloor = ViewModel.objInsFloorList[0].FloorDescr;
                        btnFloor[0].SetText(ViewModel.objInsFloorList[0].FloorDescr, TextView.BufferType.Normal);
                        btnFloor[0].SetTextColor(Color.Red);
                        btnFloor[0].Enabled = false;
                    }
                }

                // A single floor ends with the same selection that the loop made for index 0.
                if (FloorCount == 1)
                {
                    ViewModel.IntimateCount = 0;

                    this.selectedFloorindex = 0;
                    this.selectedFloor = ViewModel.objInsFloorList[0].FloorDescr;
                    btnFloor[0].SetText(ViewModel.objInsFloorList[0].FloorDescr, TextView.BufferType.Normal);
                    btnFloor[0].SetTextColor(Color.Red);
                    btnFloor[0].Enabled = false;
                }
                ViewModel.Debug("Setfloors method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the evtViolationDataInsert event of the ViewModel control.
        /// </summary>
        private void ViewModel_evtViolationDataInsert()
        {
            try
            {
                // Rebuilds an empty slot per action and resets the counter, so saved violations
                // are not inserted twice.
                objCheckListData = new CheckListData[objInsActionList.Count];


                CurrentOpenViol = 0;
            }
            catch (Exception)
            {

            }
        }

        public void ViolationCheckList_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving the current tab (one is selected and a different one was tapped) saves
                // its open violations first.
                if (selectedFloorindex >= 0 && sender != this.btnFloor[selectedFloorindex])
                {
                    try
                    {
                        isviolationinsert = false;
                        ViewModel.IntimateCount = 0;
                        // InsertViolation only runs with checked actions; otherwise
                        // isviolationinsert stays false from the line above.
                        if (this.CurrentOpenViol > 0)
                        {
                            InsertViolation();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                    // A saved floor's tab keeps its count, turns gray and stays disabled; a floor
                    // with nothing saved returns to a black, enabled tab.
                    if (isviolationinsert)
                    {
                        btnFloor[selectedFloorindex].SetText(ViewModel.objInsFloorList[selectedFloorindex].FloorDescr + " (" + this.CurrentOpenViol.ToString() + ") ", TextView.BufferType.Normal);
                        btnFloor[selectedFloorindex].SetTextColor(Color.Gray);
                        btnFloor[selectedFloorindex].Enabled = false;
                    }
                    else
                    {
                        btnFloor[selectedFloorindex].SetText(ViewModel.objInsFloorList[selectedFloorindex].FloorDescr, TextView.BufferType.Normal);
                        btnFloor[selectedFloorindex].SetTextColor(Color.Black);
                        btnFloor[selectedFloorindex].Enabled = true;
                    }
                }
                // The tapped tab becomes the selected one: red text and disabled, so it cannot be
                // tapped again while active.
                for (int i = 0; i < btnFloor.Length; i++)
                {
                    if (btnFloor[i] == sender)
                    {
                        ViewModel.IntimateCount = 0;

                        this.selectedFloorindex = i;
                        this.selectedFloor = ViewModel.objInsFloorList[i].FloorDescr;
                        btnFloor[i].SetText(ViewModel.objInsFloorList[i].FloorDescr, TextView.BufferType.Normal);
                        btnFloor[i].SetTextColor(Color.Red);
                        btnFloor[i].Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the categories in the grid and prepares one empty slot per action.
        /// </summary>
        private void BindChecklistWithGrid()
        {
            try
            {
                if (objInsCheckListCatList != null && objInsCheckListCatList.Count > 0)
                {
                    // Category taps reach CompoundImageButtonClick through the adapter's static
                    // evtViewContactAdapterCall.
                    lv_checklist.Adapter = new ChecklistCategoryAdapter(this, objInsCheckListCatList);
                    if (objInsActionList != null && objInsActionList.Count > 0)
                    {
                        // Slot array matches objInsActionList by index; with no actions it is not
                        // rebuilt.
                        this.objCheckListData = new CheckListData[objInsActionList.Count];
                    }
                }
                else
                {
                    lv_checklist.Adapter = null;
                    ViewModel.PageNavagationAlert("No Checklist Available !\nAdd a Default checklist in System Parameter or checklist in Registraion ");
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Calls add violation popup.
        /// </summary>
        /// <param name="Position">The position.</param>
        private void CompoundImageButtonClick(int Position, string Category, string CateoryValue)
        {
            try
            {

                // A floor and an inspection type must both be chosen before the popup opens,
                // because each saved record needs them.
                if (this.selectedFloorindex != -1)
                {
                    if (!string.IsNullOrEmpty(ViewModel.InspectionType))
                    {
                        // The popup is only rebuilt while bindingData is non-null, which OnResume
                        // sets and OnPause clears.
                        if (bindingData != null)
                        {
                            bindingData.Dismiss();
                            bindingData = new Dialog(this);
                            // Keyboard stays hidden when the popup opens; the AdjustPan mode below
                            // takes over once content is set.
                            bindingData.Window.SetSoftInputMode(SoftInput.StateHidden);
                            bindingData.Window.RequestFeature(WindowFeatures.NoTitle);
                            bindingData.SetCanceledOnTouchOutside(false);
                            bindingData.SetContentView(RemoteInspection.VM.Resource.Layout.violationlist);
                            bindingData.Window.SetSoftInputMode(SoftInput.AdjustPan);
                            bindingData.Window.SetBackgroundDrawableResource(RemoteInspection.VM.Resource.Drawable.dialog_bg);
                            bindingData.Show();
                       try
                        {
                            btn_vidlocationlookup = bindingData.FindViewById<Button>(RemoteInspection.VM.Resource.Id.btn_vidlocationlookup);
                            ac_vidlocation = bindingData.FindViewById<EditText>(RemoteInspection.VM.Resource.Id.ac_vidlocation);
                            lv_checklistData = bindingData.FindViewById<GridView>(RemoteInspection.VM.Resource.Id.lv_checklistData);
                            
                            // Cleared before the prefill so the action adapter does not see the
                            // previous category's location.
                            ChecklistActionAdapter.CategoryDesc = "";
                        
                            // CallLocationLookUP recreates the selected and code-value arrays
                            // empty, so it runs before the prefill below writes them.
                            CallLocationLookUP();
                            // Prefills the location from the first saved slot whose action belongs
                            // to this category, so a reopened category keeps its location, both
                            // the text and the code value.
                            if (objInsActionList != null && objInsActionList.Count > 0)
                            {
                                    // Index i is both the action index and the slot index, so the
                                    // first checked action of this category supplies the location.
                                    for (int i = 0; i < objInsActionList.Count; i++)
                                    {
                                        // Categories match on trimmed code values, so padding
                                        // differences do not break the match.
                                        if (objInsCheckListCatList[Position].objCoded.CodeValue.Trim() == objInsActionList[i].Category.Trim()) 
                                        {
                                            if (objCheckListData[i] != null)
                                            {
                                                ac_vidlocation.Text = objCheckListData[i].sLocation;
                                                this.selectedLocation[0] = objCheckListData[i].sLocation;
                                                this.sLocationcValue[0] = objCheckListData[i].sLocationDesc;
                                                ChecklistActionAdapter.CategoryDesc = ac_vidlocation.Text;
                                                break;
                                            }
                                        }
                                    }
                            }
                            
                            btn_mlok = bindingData.FindViewById<Button>(RemoteInspection.VM.Resource.Id.btn_mlok);
                            btn_categoryname = bindingData.FindViewById<Button>(RemoteInspection.VM.Resource.Id.btn_categoryname);
                            // Stored so genarateViolationList can tag new slots with this
                            // category.
                            this.sCategoryvalue = CateoryValue;
                            btn_categoryname.Text = Category;
                            // A new anonymous handler is added on each popup's own OK button; it
                            // only closes the popup.
                            btn_mlok.Click += delegate {
                                    bindingData.Dismiss();
                            };
                            // Fills the popup's action grid with the actions of this category.
                            CallActionList(CateoryValue);
                        }
                        catch (Exception ex)
                        {
                            ViewModel.PageNavagationAlert(ex.Message);
                        }
                            // Returns after building the popup so the alerts below are not
                            // reached.
                            return;
                        }
                    }
                    else
                    {
                        ViewModel.PageNavagationAlert("Inspection Type Not yet to be Selected. Please select Inspection Type and do the Process...");
                    }
                }
                else
                {
                    ViewModel.PageNavagationAlert("Floor Not yet to be Selected. Please select Floor and do the Process...");
                }
            }
            catch (Exception ex)
            {

                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Calls the location look up.
        /// </summary>
        private void CallLocationLookUP()
        {
            try
            {

                // Fresh one-element holders each time a popup opens, which is why the prefill has
                // to run after this call.
                selectedLocation = new string[1];
                sLocationcValue = new string[1];
                // The button belongs to the newly created popup, so the handler attaches once per
                // popup.
                btn_vidlocationlookup.Click += btn_vidlocationlookup_Click;
                // Typing in the location box keeps selectedLocation and the adapter's CategoryDesc
                // in step with the text.
                ac_vidlocation.TextChanged += delegate (object obj, Android.Text.TextChangedEventArgs e)
                {
                    selectedLocation[0] = ac_vidlocation.Text;
                    ChecklistActionAdapter.CategoryDesc = ac_vidlocation.Text;
                };
                

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_vidlocationlookup control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btn_vidlocationlookup_Click(object sender, EventArgs e)
        {
            // The lookup needs a selected floor, matching the check in CompoundImageButtonClick.
            if (this.selectedFloorindex >= 0)
            {
                // Like the category popup, the lookup is only rebuilt while the field is non-null.
                if (location != null)
                {
                    location.Dismiss();
                    location = new Dialog(this);
                    location.SetContentView(RemoteInspection.VM.Resource.Layout.search_criteria);
                    location.OnCreatePanelView(RemoteInspection.VM.Resource.Id.btn_vidlocationlookup);
                    location.SetTitle(" Description ");
                    location.Window.SetBackgroundDrawableResource(RemoteInspection.VM.Resource.Drawable.fab_bg);
                    // Width is 1000 above size 10 and 500 otherwise; -2 wraps the height.
                    if (RemoteInspection.VM.AppGlobal.DeviceSize > 10)
                    {
                        location.Window.SetLayout(1000, -2);
                    }
                    else
                    {
                        location.Window.SetLayout(500, -2);
                    }

                    try
                    {
                        // In edit mode (IsEditViolation == 1) the lookup dialog is prepared but
                        // not filled or shown.
                        if (RemoteInspection.VM.AppGlobal.IsEditViolation != 1)
                        {
                            objLocation = new CodedList();
                            objCodedVM = new RemoteInspection.VM.CodedVM();
                            // Location codes are fetched for the registration's jurisdiction each
                            // time the lookup opens.
                            objLocation = objCodedVM.GetCodeList("4522", RemoteInspection.VM.AppGlobal.SelectedRegistrationData.JurisID);
                            // An empty result still opens the dialog, showing no rows.
                            if (objLocation != null && objLocation.Count > 0)
                            {
                                GridView lv_srhcriteria = (GridView)location.FindViewById(RemoteInspection.VM.Resource.Id.lv_srhcriteria);
                                objViolationDetaillookupAdapter = new ViolationDetaillookupAdapter(this, objLocation, 1);
                                lv_srhcriteria.Adapter = objViolationDetaillookupAdapter;
                                // Detach before attach keeps one item-click handler.
                                lv_srhcriteria.ItemClick -= OnListItemClick;
                                lv_srhcriteria.ItemClick += OnListItemClick;
                            }

                            location.Show();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                    finally
                    {
                        // The CodedVM is released whether or not the lookup succeeded.
                        objCodedVM = null;
                    }
                }
            }
            else
            {
                ViewModel.PageNavagationAlert("Floor Not yet to be Selected. Please select Floor  and do the Process...");
            }
        }

        /// <summary>
        /// Copies the picked location into the popup's text box and the holders that new slots
        /// read.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                IsExist = true;
                // objLocation is the list the lookup adapter was built from, so e.Position indexes
                // it directly.
                Coded obCoded = objLocation[e.Position];
                // Location position is kept as Catindex and passed along when actions are checked.
                this.Catindex = e.Position;
                // Setting the text also fires the TextChanged handler, which writes the same
                // description into selectedLocation[0].
                ac_vidlocation.Text = obCoded.Description;
                this.selectedLocation[0] = obCoded.Description;
                // The code value goes in a separate holder, so a slot keeps both text and code.
                this.sLocationcValue[0] = obCoded.CodeValue;
                ChecklistActionAdapter.CategoryDesc = obCoded.Description;
                
                location.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Filters objInsActionList to one category and shows it in the popup's action grid.
        /// </summary>
        private void CallActionList(string CateoryValue)
        {
            try
            {
                // Starts empty; with no actions the grid adapter is cleared instead.
                List<InsAction> List = new List<InsAction>();
                if (objInsActionList != null && objInsActionList.Count > 0)
                {
                    List = null;
                    List = new List<InsAction>();
                    for (int i = 0; i < objInsActionList.Count; i++)
                    {
                        // Match on trimmed category codes; for example actions 0..4 with
                        // categories A, B, A, B, B give A the actions at 0 and 2.
                        if (objInsActionList[i].Category.Trim() == CateoryValue.Trim())
                        {
                            // Custom1 records the action's index in the full list, which is also
                            // its objCheckListData slot; in the example B's actions carry "1", "3"
                            // and "4".
                            objInsActionList[i].Custom1 = Convert.ToString(i);
                            List.Add(objInsActionList[i]);
                        }
                    }

                    // The adapter gets the shared slot array, so its rows can read which actions
                    // are already checked.
                    lv_checklistData.Adapter = new ChecklistActionAdapter(this, List, objCheckListData);
                }
                else
                {
                    lv_checklistData.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }



        /// <summary>
        /// Sets the description on a checked action's slot; text for an unchecked action is not
        /// kept.
        /// </summary>
        public void UpdateViolationList(int iActionIndex, string sDesc)
        {
            try
            {
                if (objCheckListData[iActionIndex] != null)
                {
                    this.objCheckListData[iActionIndex].sDescription = sDesc;

                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        public void InsertViolation()
        {
            // Declared outside try so finally can clear it.
            InsViolation objInsViolation = null;
            try
            {
                ViewModel.Debug("InsertViolation method is calling...");
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // The spinner is cancelable; it is dismissed when the next one is shown or on
                // pause.
                objProgressDialog = ProgressDialog.Show(this, "Violation", "Violation Inserting...", true);
                objProgressDialog.SetCanceledOnTouchOutside(true);

                InsViolationList objInsViolationList = null;

                // With no checked actions the user is alerted and isviolationinsert is left false.
                if (this.CurrentOpenViol > 0)
                {
                    objInsViolationList = new InsViolationList();

                    if (objCheckListData != null && objCheckListData.Length > 0)
                    {
                        ViewModel.Debug("Total checklist data count is" + objCheckListData.Length.ToString());
                        for (int i = 0; i < objCheckListData.Length; i++)
                        {
                            // Null slots are unchecked actions and are skipped; each non-null slot
                            // becomes one record.
                            if (objCheckListData[i] != null)
                            {
                                objInsViolation = new InsViolation();
                                // MinValue means no re-inspection date is set in AppGlobal, so the
                                // abate date falls back to now.
                                if (RemoteInspection.VM.AppGlobal.InsReInsDttm == DateTime.MinValue)
                                {
                                    objInsViolation.AbateDttm = DateTime.Now;
                                }
                                else
                                {
                                    objInsViolation.AbateDttm = RemoteInspection.VM.AppGlobal.InsReInsDttm;
                                }
                                
                                 // Every record takes the currently selected floor, not the floor
                                 // stored in the slot.
                                 objInsViolation.Floor = this.FloorCode[selectedFloorindex];
                                objInsViolation.InsDttm = DateTime.Now;
                                 objInsViolation.IsAbated = 5;
                                 objInsViolation.IsDeviceDB = 1;
                                 objInsViolation.Category = objCheckListData[i].sCategory;
                                objInsViolation.JurisID = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.JurisID;
                                 objInsViolation.ViolCodeID = objCheckListData[i].iViolCodeID;
                                objInsViolation.ActionPrint = objCheckListData[i].sNatureNAction;
                                // The slot's action id is already a number; it is converted to
                                // Int64 for the record.
                                objInsViolation.ActionID = Convert.ToInt64(objCheckListData[i].iActionID);
                                objInsViolation.RegID = RemoteInspection.VM.AppGlobal.SelectedRegistration;
                                objInsViolation.InsPFID = RemoteInspection.VM.AppGlobal.objCurLogOn.PFID;
                                // The slot's sLocation holds the location text and sLocationDesc
                                // holds its code, so the record takes the text as
                                // ViolLocationDescr and the code as ViolLocation.
                                objInsViolation.ViolLocationDescr = objCheckListData[i].sLocation;
                               objInsViolation.ViolLocation = objCheckListData[i].sLocationDesc;
                               objInsViolation.ViolDescr = objCheckListData[i].sDescription;
                                objInsViolation.CheckListID = RemoteInspection.VM.AppGlobal.CurrentChecklistID;
                                objInsViolation.IsInspected = 0;
                                // The picked inspection type wins; with none picked, the manual
                                // inspection type from AppGlobal is used when IsMannualInspection
                                // is 1, otherwise the null code is kept.
                                if (ViewModel.InspectionTypeCode != null)
                                {
                                    objInsViolation.InsType = ViewModel.InspectionTypeCode;
                                }
                                else if (RemoteInspection.VM.AppGlobal.IsMannualInspection == 1)
                                {
                                    objInsViolation.InsType = RemoteInspection.VM.AppGlobal.ManualInspectionType;
                                }
                                else
                                {
                                    objInsViolation.InsType = ViewModel.InspectionTypeCode;
                                }
                                objInsViolationList.Add(objInsViolation);
                            }
                        }
                    }

                    // Records are handed over only if at least one slot was filled, even when
                    // CurrentOpenViol is positive.
                    if (objInsViolationList != null && objInsViolationList.Count > 0)
                    {
                        try
                        {

                            // The list is assigned to the ViewModel before the insert call, which
                            // receives the slot array as well.
                            ViewModel.objInsViolationList = objInsViolationList;
                            // Marks the screen to close on the next OnPause after a successful
                            // save.
                            IsBackCalled = true;
                            ViewModel.InsertViolationFromUI(objCheckListData);
                            // Set only when InsertViolationFromUI returns without throwing; the
                            // floor switch reads it right after this method.
                            isviolationinsert = true;
                        }
                        catch (Exception ex)
                        {
                            ViewModel.PageNavagationAlert(ex.Message);
                        }

                    }
                }
                else
                {
                    // The floor switch then resets the old tab to black and enabled.
                    isviolationinsert = false;
                    ViewModel.PageNavagationAlert(" There is no violations are added in the list, add violation list and try again ");
                }

                ViewModel.Debug("InsertViolation method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsViolation = null;
            }
        }

        /// <summary>
        /// Action done on checkbox checked changed
        /// </summary>
        /// <param name="iActionIndex">The action index.</param>
        /// <param name="iCatIndex">The category index.</param>
        /// <param name="sActionPrint">The action print.</param>
        /// <param name="sAction">The action.</param>
        /// <param name="sActionID">The action identifier.</param>
        /// <param name="sViolCodeID">The violation code identifier.</param>
        /// <param name="sDesc">The status.</param>
        public void genarateViolationList(int iActionIndex, int iCatIndex, string sActionPrint, string sAction, string sActionID, string sViolCodeID, string sDesc)
        {
            // Fills or clears one slot of objCheckListData for a checkbox change; iCatIndex is not
            // read.
            try
            {
                // "Add" builds a new slot, replacing any earlier one at that index.
                if (sDesc == "Add")
                {
                    this.objCheckListData[iActionIndex] = new CheckListData();
                    this.objCheckListData[iActionIndex].sFloor = this.selectedFloor;
                    // Location text and code come from the holders the popup set, so checking
                    // before picking a location leaves them null.
                    this.objCheckListData[iActionIndex].sLocation = this.selectedLocation[0];
                    this.objCheckListData[iActionIndex].sNatureNAction = sActionPrint;
                
                    // Empty ids leave the numeric fields at their default values instead of
                    // throwing on conversion.
                    if (!string.IsNullOrEmpty(sActionID))
                        this.objCheckListData[iActionIndex].iActionID = Convert.ToInt64(sActionID);
                   
                    this.objCheckListData[iActionIndex].sLocationDesc = this.sLocationcValue[0];
                    // Category code of the open popup, set in CompoundImageButtonClick.
                    this.objCheckListData[iActionIndex].sCategory = this.sCategoryvalue;
                    if (!string.IsNullOrEmpty(sViolCodeID))
                        this.objCheckListData[iActionIndex].iViolCodeID = Convert.ToInt64(sViolCodeID);
                }
                else
                {
                    this.objCheckListData[iActionIndex] = new CheckListData();
                    // The slot ends up null, which marks the action as unchecked for
                    // InsertViolation and the prefill.
                    this.objCheckListData[iActionIndex] = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        #endregion
    }


}
