/*
 * Drives the main menu screen, where users sync the local inspection database, upload finished
 * work, download registrations and pick filters (zone, inspection type, group, unit, due dates)
 * that the view model uses for the next sync. OnCreate binds the views, restores saved values from
 * shared preferences and chooses a layout from the stored inspection type. OnResume subscribes to
 * the view model's events and the button clicks, and OnPause removes every one of them again.
 * Clicks either write filter values into the view model or run one of its commands. The results
 * come back as events that lock or unlock the controls, open lookup dialogs or show a message. A
 * single `dialog` field holds whichever popup is open, and each new popup dismisses the previous
 * one; InsType and DateType record which lookup or date field a pending result belongs to.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Belrinia.Global.Device.State;
using RemoteInspection.VM;
using System;
using System.Globalization;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// AdjustPan with StateHidden keeps the soft keyboard closed when the screen opens, and pans
    /// the window instead of resizing it when the address or registration field takes focus.
    /// </summary>
    [Activity(Label = "SynchronizeInspection",

        WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden,
        Theme = "@style/Remote.AppTheme")]
    public class MenuView : BaseView<MenuViewModel>
    {
        /// <summary>
        /// Default shared preferences for the app; this screen reads and writes the keys
        /// "lastdownload", "duesync", "InspectionType" and "sHazmaturl".
        /// </summary>
        private ISharedPreferences _preferences;


        //Controls Declaration

        private Button dbsync_btn, vwdownload_btn, upload_btn, view_btn, logout_btn, btn_InspectionZonelookup,
            btn_InspectionTypelookup, btn_InspectionGrouplookup, btn_fdate, btn_tdate, btn_activity, btn_reset, btn_due,activity_log, btn_Profile;

        private EditText txt_MenuAddress, txt_MenuRegNo;

        /// <summary>
        /// Row labels built by binding, one per entry of objcodedList; index i of this array,
        /// select_chk and objcodedList always refer to the same entry.
        /// </summary>
        public TextView[] txt_inspecttype;

        /// <summary>
        /// Checkboxes built by binding alongside txt_inspecttype; the OK handlers of the zone and
        /// type dialogs read them by the same index as objcodedList.
        /// </summary>
        public CheckBox[] select_chk;

        private TextView txt_CountResult, txt_lsddwndesc, txt_duesyncdesc, txt_dbname, txt_typemsg, txt_sistartdate;

        private ProgressBar pb_menuloading;

        private ProgressDialog loadingProgress;

        private Dialog dialog, datetimedialog;


        private Button btn_mlok, btn_mlcancel, btn_unitlookup, btn_addreg;

        /// <summary>
        /// objcodedList is the list shown in the open multi-select dialog (zones or inspection
        /// types); objDueList holds the two fixed choices of the schedule basis picker.
        /// </summary>
        private ZENDATRO.Phoenix.Object.Inspection.CodedList objcodedList, objDueList;
        private CheckBox chk_for_assignedRMS, chk_updateStaticData;
        private ZENDATRO.Phoenix.Object.Inspection.CodedList objUnitcodedList, objInsGroup;

        /// <summary>
        /// Records which lookup asked for the coded lists: 1 zone, 2 inspection type, 3 group. It
        /// is set before cmdGetAllCodedList runs so that ViewModel_evtCodedListLoaded and binding
        /// know which list and which saved description to use; int.MinValue means no lookup is
        /// pending.
        /// </summary>
        private int InsType = int.MinValue;

        private TableLayout list_si;
        private TableRow list_row;
        private TableRow linerow;
        private LinearLayout linear_bindvalues;

        private LinearLayout Line;
        private Button btn_Dateok, btn_Datecancel, button4;

        private DatePicker datePicker1;
        private TimePicker timePicker1;

        /// <summary>
        /// Dialog id handled by OnCreateDialog; it builds the same date picker as DATE_DIALOG.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;

        private const int DATE_DIALOG = 2;

        /// <summary>
        /// Date last chosen in a picker. Button handlers reset it to now, and UpdateDateDisplay
        /// formats it into the from or to filter.
        /// </summary>
        DateTime date;


        /// <summary>
        /// Which date field the open picker fills: 1 for the from date, 2 for the to date.
        /// </summary>
        private int DateType = int.MinValue;

        /// <summary>
        /// IsDBSyncCalled is raised just before cmdSyncDataClicked runs, so
        /// ViewModel_evtDownloadCompleted knows to stamp a sync time. CheckIsDBExist is raised in
        /// OnCreate when no local database exists yet, so the first completed download stamps
        /// "lastdownload".
        /// </summary>
        bool IsDBSyncCalled, CheckIsDBExist;

        private LinearLayout lineartypemsg, linear_downloadbyaddress;

        private TextView txt_regupload_count,txt_regcountResult, txt_regcountResult1,txt_hydrant_count,txt_regcountResult2, 
                        viewtxt_menuupload_count, txt_inspectionprocess, viewtxt_menuupload_count1, txt_inspectionpermit,txt_hydrantcount,
                        txt_inspectionpermit1, txt_image_count ,txt_inprogress,txt_inprogcount ;

        /// <summary>
        /// Inspection type code restored from preferences. "8" switches to the hydrant layout, and
        /// "8" or "7" keeps the type lookup disabled after loads finish.
        /// </summary>
        private string InspectionType = "";

        /// <summary>
        /// When true, OnPause finishes the activity. It is set by a confirmed logout or by
        /// view_btn, and it is cleared whenever ViewModel_evtPageNavagationAlert shows a message.
        /// </summary>
        bool IsBackCalled = false;

        protected override void OnViewModelSet()
        {
            try
            {
                // Only the layout is set here; OnCreate looks up the views inside it afterwards.
                SetContentView(Resource.Layout.MenuView);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // Without a logged-on user the whole setup is skipped and the user is sent to the
                // login screen.
                if (AppGlobal.objCurLogOn != null)
                {
                    ViewModel.WriteLog("OnCreate Method Calling");
                    // Orientation 1 locks the screen to sensor landscape and 0 to sensor portrait;
                    // any other value leaves the activity's default orientation.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = global::Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }

                    txt_MenuAddress = FindViewById<EditText>(Resource.Id.txt_MenuAddress);
                    txt_MenuRegNo = FindViewById<EditText>(Resource.Id.txt_MenuRegNo);
                    dbsync_btn = FindViewById<Button>(Resource.Id.dbsync_btn);
                    vwdownload_btn = FindViewById<Button>(Resource.Id.vwdownload_btn);
                    upload_btn = FindViewById<Button>(Resource.Id.upload_btn);
                    view_btn = FindViewById<Button>(Resource.Id.view_btn);
                    logout_btn = FindViewById<Button>(Resource.Id.logout_btn);
                    btn_InspectionZonelookup = FindViewById<Button>(Resource.Id.btn_InspectionZonelookup);
                    btn_InspectionTypelookup = FindViewById<Button>(Resource.Id.btn_InspectionTypelookup);
                    btn_InspectionGrouplookup = FindViewById<Button>(Resource.Id.btn_InspectionGrouplookup);
                    chk_for_assignedRMS = FindViewById<CheckBox>(Resource.Id.chk_for_assignedRMS);
                    chk_updateStaticData = FindViewById<CheckBox>(Resource.Id.chk_updateStaticData);
                    btn_unitlookup = FindViewById<Button>(Resource.Id.btn_unitlookup);
                    dialog = new Dialog(this);
                    txt_CountResult = FindViewById<TextView>(Resource.Id.txt_CountResult);
                    txt_lsddwndesc = FindViewById<TextView>(Resource.Id.txt_lsddwndesc);
                    txt_duesyncdesc = FindViewById<TextView>(Resource.Id.txt_duesyncdesc);
                    txt_dbname = FindViewById<TextView>(Resource.Id.txt_dbname);
                    txt_typemsg = FindViewById<TextView>(Resource.Id.txt_typemsg);
                    txt_sistartdate = FindViewById<TextView>(Resource.Id.txt_sistartdate);
                    txt_regupload_count = FindViewById<TextView>(Resource.Id.txt_regupload_count);
                    txt_regcountResult = FindViewById<TextView>(Resource.Id.txt_regcountResult);
                    txt_regcountResult1 = FindViewById<TextView>(Resource.Id.txt_regcountResult1);
                    txt_hydrant_count = FindViewById<TextView>(Resource.Id.txt_hydrant_count);
                    txt_regcountResult2 = FindViewById<TextView>(Resource.Id.txt_regcountResult2);
                    txt_inprogress = FindViewById<TextView>(Resource.Id.txt_inprogress);
                    txt_inprogcount = FindViewById<TextView>(Resource.Id.txt_inprogcount);
                    txt_image_count = FindViewById<TextView>(Resource.Id.txt_image_count);
                    viewtxt_menuupload_count = FindViewById<TextView>(Resource.Id.viewtxt_menuupload_count);
                    txt_inspectionprocess = FindViewById<TextView>(Resource.Id.txt_inspectionprocess);
                    viewtxt_menuupload_count1 = FindViewById<TextView>(Resource.Id.viewtxt_menuupload_count1);
                    txt_inspectionpermit = FindViewById<TextView>(Resource.Id.txt_inspectionpermit);
                    txt_hydrantcount = FindViewById<TextView>(Resource.Id.txt_hydrantcount);
                    txt_inspectionpermit1 = FindViewById<TextView>(Resource.Id.txt_inspectionpermit1);
                    btn_activity = FindViewById<Button>(Resource.Id.btn_activity);
                    btn_fdate = FindViewById<Button>(Resource.Id.btn_fdate);
                    btn_tdate = FindViewById<Button>(Resource.Id.btn_tdate);
                    btn_reset = FindViewById<Button>(Resource.Id.btn_reset);
                    btn_due = FindViewById<Button>(Resource.Id.btn_due);
                    activity_log = FindViewById<Button>(Resource.Id.activity_log);
                    btn_addreg = FindViewById<Button>(Resource.Id.btn_addreg);
                    btn_Profile = FindViewById<Button>(Resource.Id.btn_Profile);
                    lineartypemsg = FindViewById<LinearLayout>(Resource.Id.lineartypemsg);
                    linear_downloadbyaddress = FindViewById<LinearLayout>(Resource.Id.linear_downloadbyaddress);
                    // The type lookup starts disabled. It is enabled later only when no type is
                    // stored or when the stored type is not "8".
                    this.btn_InspectionTypelookup.Enabled = false;
                    date = DateTime.Now;

                    // Copies the checkbox state from the layout into the view model. OnResume runs
                    // after OnCreate and sets both the checkbox and IncludeAssignments to false
                    // again.
                    if (chk_for_assignedRMS.Checked)
                    {
                        ViewModel.IncludeAssignments = true;
                    }
                    else
                    {
                        ViewModel.IncludeAssignments = false;
                    }

                    // The cached reachability decides below whether the add-registration button is
                    // enabled; it is not checked again until another DetectNetwork call.
                    AppGlobal.IsNetworkReachable = DetectNetwork();

                    txt_dbname.Text = String.IsNullOrEmpty(AppGlobal.InstanceDBName) ? "" : AppGlobal.InstanceDBName;

                    _preferences = PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);

                    // Keeps "sHazmaturl" in step between the logon object and preferences. A value
                    // from the current logon overwrites the stored one. An empty logon value is
                    // filled from preferences, and when both are empty nothing changes.
                    if (!String.IsNullOrEmpty(AppGlobal.objCurLogOn.sHazmaturl))
                    {
                        _preferences.Edit().PutString("sHazmaturl", AppGlobal.objCurLogOn.sHazmaturl).Commit();
                    }
                    else if (!String.IsNullOrEmpty(_preferences.GetString("sHazmaturl", "")))
                    {
                        AppGlobal.objCurLogOn.sHazmaturl = _preferences.GetString("sHazmaturl", "");
                    }

                    // Shows the sync stamps that ViewModel_evtDownloadCompleted wrote earlier;
                    // both fields stay blank when nothing has been stored yet.
                    txt_lsddwndesc.Text = _preferences.GetString("lastdownload", "");
                    txt_duesyncdesc.Text = _preferences.GetString("duesync", "");
                    InspectionType = _preferences.GetString("InspectionType", "");

                    // A stored type limits the inspection-type filter. Its branch always starts
                    // SelectedInsTypes as a new empty list, and the "8" branch then fills it with
                    // that single code and the description Hydrant.
                    if (!String.IsNullOrEmpty(InspectionType))
                    {
                        try
                        {
                            ViewModel.SelectedInsTypes = new System.Collections.Generic.List<string>();
                            // For type "8" the assignments option is turned off, the counters
                            // switch to the hydrant set (hydrant count and second permit label
                            // shown, registration and permit counters hidden), download by address
                            // is hidden and the activity log is disabled.
                            if (InspectionType == "8")
                            {
                                ViewModel.SelectedInsTypes.Add(InspectionType);
                                ViewModel.InsTypeDesc = "Hydrant";
                                ViewModel.IncludeAssignments = false;
                                chk_for_assignedRMS.Checked = false;
                                txt_typemsg.Text = "If you want to change the inspection type go to setting screen";

                                txt_CountResult.Text = " ]  completed inspection(s) and ";
                                txt_regupload_count.Visibility = Android.Views.ViewStates.Gone;
                                txt_regcountResult.Visibility = Android.Views.ViewStates.Gone;
                                viewtxt_menuupload_count.Visibility = Android.Views.ViewStates.Gone;
                                txt_inspectionprocess.Visibility = Android.Views.ViewStates.Gone;
                                viewtxt_menuupload_count1.Visibility = Android.Views.ViewStates.Gone;
                                txt_inspectionpermit.Visibility = Android.Views.ViewStates.Gone;
                                txt_hydrantcount.Visibility = Android.Views.ViewStates.Visible;
                                txt_inspectionpermit1.Visibility = Android.Views.ViewStates.Visible;
                                linear_downloadbyaddress.Visibility = Android.Views.ViewStates.Gone;
                                txt_inprogress.Visibility = Android.Views.ViewStates.Invisible;
                                txt_inprogcount.Visibility = Android.Views.ViewStates.Invisible;
                                activity_log.Enabled = false;
                            }
                            else
                            {
                                // Every other stored type shows the registration, permit and image
                                // counters, hides the hydrant counters and enables the type lookup
                                // again. The checkbox set here is unchecked again by OnResume.
                                txt_CountResult.Text = " ]  completed inspection(s) ,  [ ";
                                txt_regcountResult.Text = " ]  registration(s) & ";
                                txt_regcountResult2.Text = " ] image(s) ready to be uploaded";
                                txt_inspectionprocess.Text = " ] Registrations and [ ";
                                txt_inspectionpermit.Text = " ]  Permits ";
                                txt_image_count.Visibility = Android.Views.ViewStates.Visible;
                                txt_regcountResult1.Visibility = Android.Views.ViewStates.Visible;
                                txt_hydrant_count.Visibility = Android.Views.ViewStates.Gone;
                                txt_regcountResult2.Visibility = Android.Views.ViewStates.Visible;
                                txt_hydrantcount.Visibility = Android.Views.ViewStates.Gone;
                                txt_inspectionpermit1.Visibility = Android.Views.ViewStates.Gone;
                                this.btn_InspectionTypelookup.Enabled = true;
                                chk_for_assignedRMS.Checked = true;
                                linear_downloadbyaddress.Visibility = Android.Views.ViewStates.Visible;
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.PageNavagationAlert(ex.Message);
                        }
                    }
                    else
                    {
                        // With no stored type, SelectedInsTypes is left unchanged and the user may
                        // pick types freely.
                        this.btn_InspectionTypelookup.Enabled = true;
                    }


                    try
                    {
                        // Unless the view model reports changed registrations, the modified count
                        // is forced to "0". dbsync_btn_Click compares it with "0" to decide
                        // whether to warn.
                        if (!ViewModel.isRegistrationModified)
                        {
                            ViewModel.ModifiedRegCount = "0";
                        }

                        // With no local database yet, the next completed download is treated as
                        // the first full download and stamps "lastdownload".
                        if (!AppGlobal._isDBExists)
                        {
                            CheckIsDBExist = true;
                        }

                        if (AppGlobal.objCurLogOn != null)
                        {
                            // Starts the view model's static data check for the logged-on user; a
                            // failure here is shown as an alert, and the rest of OnCreate still
                            // runs.
                            ViewModel.cmdDoChkStaticData.Execute();
                        }
                        
                    }
                    catch (Exception Ex)
                    {
                        ViewModel.PageNavagationAlert(Ex.Message);
                    }

                    // The add-registration button appears only when AppGlobal.Is2018 is 2 or more
                    // and the stored type is not "8". When shown, it is enabled only if the
                    // network was reachable at the check above.
                    if (AppGlobal.Is2018 >= 2)
                    {
                        if (InspectionType == "8")
                            btn_addreg.Visibility = ViewStates.Gone;
                        else
                        {
                            btn_addreg.Visibility = ViewStates.Visible;
                            if (AppGlobal.IsNetworkReachable)
                            {
                                btn_addreg.Enabled = true;
                            }
                            else
                            {
                                btn_addreg.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        btn_addreg.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Runs even after an exception, so the log always has a closing entry for
                // OnCreate.
                ViewModel.WriteLog("OnCreate Method Calling is completed");
            }
            
        }
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.WriteLog("OnResume Method Calling");
                ViewModel.WriteLog("OnResume Method Calling");
                // The progress bar is looked up again on every resume because OnPause clears the
                // field. It stays hidden until a download or a count load starts.
                pb_menuloading = FindViewById<ProgressBar>(Resource.Id.pb_menuloading);
                pb_menuloading.SetBackgroundResource(Resource.Drawable.bg_customprogreebar);
                pb_menuloading.Visibility = ViewStates.Gone;




                // Every subscription made here is removed in OnPause, so each handler is attached
                // once per resume and the events only reach this screen while it is in the
                // foreground.
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                // A fresh progress dialog is made because OnPause dismisses the old one and clears
                // the field; ViewModel_evtUploadStart replaces it again when an upload starts.
                loadingProgress = new ProgressDialog(this);

                /* subscribing for web services*/

                ViewModel.evtDownloadstart += ViewModel_evtDownloadstart;
                ViewModel.evtUploadStart += ViewModel_evtUploadStart;
                ViewModel.evtUploadCompleted += ViewModel_evtUploadCompleted;
                ViewModel.evtDownloadCompleted += ViewModel_evtDownloadCompleted;
                ViewModel.evtUploadFailNotification += ViewModel_evtUploadFailNotification;

                ViewModel.evtCodedListLoaded += ViewModel_evtCodedListLoaded;
                ViewModel.evtUnitRefListLoaded += ViewModel_evtUnitRefListLoaded;

                ViewModel.evtCountListLoadedStarted += ViewModel_evtCountListLoadedStarted;
                ViewModel.evtCountListLoadedFinished += ViewModel_evtCountListLoadedFinished;

                logout_btn.Click += logout_btn_Click;
                chk_for_assignedRMS.Click += chk_for_assignedRMS_Click;
                chk_updateStaticData.Click += chk_updateStaticData_Click;

                btn_fdate.Click += btn_fdate_Click;
                btn_tdate.Click += btn_tdate_Click;
                dbsync_btn.Click += dbsync_btn_Click;
                vwdownload_btn.Click += vwdownload_btn_Click;
                upload_btn.Click += upload_btn_Click;

                btn_InspectionZonelookup.Click += btn_InspectionZonelookup_Click;
                btn_InspectionTypelookup.Click += btn_InspectionTypelookup_Click;
                btn_InspectionGrouplookup.Click += btn_InspectionGrouplookup_Click;
                btn_unitlookup.Click += btn_unitlookup_Click;

                view_btn.Click += view_btn_Click;
                btn_reset.Click += btn_reset_Click;
                btn_due.Click += btn_due_Click;
                btn_addreg.Click += btn_AddNewReg_Click;

                // Each resume resets the two options: static data update on and assignments off.
                // This overrides what OnCreate chose from the stored inspection type.
                chk_updateStaticData.Checked = true;
                ViewModel.UpdateStaticData = true;
                chk_for_assignedRMS.Checked = false;
                ViewModel.IncludeAssignments = false;

                // A registration just added hands its message over in AddNewAlertMessage. The load
                // that raises evtDownloadCompleted (which shows it) ran in OnCreate, before the
                // subscription above, so the message is shown here.
                if (!string.IsNullOrEmpty(MenuViewModel.AddNewAlertMessage))
                {
                    ViewModel.PageNavagationAlert(MenuViewModel.AddNewAlertMessage);
                }

                ViewModel.WriteLog("OnResume Method Calling is completed");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }



        }

        /// <summary>
        /// Tears down everything OnResume set up: open popups, the progress dialog, view model
        /// events and click handlers, followed by RemoveWSEvents on the view model.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                ViewModel.WriteLog("Opause method calling");
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                if (pb_menuloading != null)
                {
                    // Only the reference is dropped; OnResume looks the bar up again before any
                    // handler that uses it can be subscribed.
                    pb_menuloading = null;
                }

                if (loadingProgress != null)
                {
                    loadingProgress.Dismiss();
                    loadingProgress = null;
                }

                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtDownloadstart -= ViewModel_evtDownloadstart;
                ViewModel.evtUploadStart -= ViewModel_evtUploadStart;
                ViewModel.evtUploadCompleted -= ViewModel_evtUploadCompleted;
                ViewModel.evtDownloadCompleted -= ViewModel_evtDownloadCompleted;
                ViewModel.evtUploadFailNotification -= ViewModel_evtUploadFailNotification;
                ViewModel.evtCodedListLoaded -= ViewModel_evtCodedListLoaded;
                ViewModel.evtUnitRefListLoaded -= ViewModel_evtUnitRefListLoaded;
                ViewModel.evtCountListLoadedStarted -= ViewModel_evtCountListLoadedStarted;
                ViewModel.evtCountListLoadedFinished -= ViewModel_evtCountListLoadedFinished;

                logout_btn.Click -= logout_btn_Click;
                chk_for_assignedRMS.Click -= chk_for_assignedRMS_Click;
                chk_updateStaticData.Click -= chk_updateStaticData_Click;

                btn_fdate.Click -= btn_fdate_Click;
                btn_tdate.Click -= btn_tdate_Click;
                dbsync_btn.Click -= dbsync_btn_Click;
                vwdownload_btn.Click -= vwdownload_btn_Click;
                upload_btn.Click -= upload_btn_Click;

                btn_InspectionZonelookup.Click -= btn_InspectionZonelookup_Click;
                btn_InspectionTypelookup.Click -= btn_InspectionTypelookup_Click;
                btn_InspectionGrouplookup.Click -= btn_InspectionGrouplookup_Click;
                btn_unitlookup.Click -= btn_unitlookup_Click;

                view_btn.Click -= view_btn_Click;
                btn_reset.Click -= btn_reset_Click;
                btn_due.Click -= btn_due_Click;
                btn_addreg.Click -= btn_AddNewReg_Click;

                ViewModel.RemoveWSEvents();
                ViewModel.WriteLog("dbsync method calling is completed");

                // The activity closes here only after a confirmed logout or a press of view_btn,
                // unless an alert has cleared the flag in the meantime.
                if (IsBackCalled)
                {
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Clears the current unit filter before asking for the unit list, so if the user closes
        /// the picker without choosing, no unit filter is left. The list arrives through
        /// ViewModel_evtUnitRefListLoaded.
        /// </summary>
        private void btn_unitlookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("UnitLook Method Calling");
                ViewModel.UnitIDDesc = "";
                ViewModel.UnitID = long.MinValue;
                UnitLookupControl();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Clears the group filter, marks the pending lookup as group (3) and loads the coded
        /// lists; ViewModel_evtCodedListLoaded then opens the group picker.
        /// </summary>
        private void btn_InspectionGrouplookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("InspectionGrouplookup Method Calling");
                ViewModel.InsGroupDesc = "";
                ViewModel.InsGroupCode = "";
                InsType = 3;
                ViewModel.cmdGetAllCodedList.Execute();
            }
            catch (Exception Ex)
            {
                ViewModel.PageNavagationAlert(Ex.Message);
            }
        }

        /// <summary>
        /// Marks the pending lookup as inspection type (2) before the dialog opens and asks for the
        /// lists, so binding restores checks from InsTypeDesc.
        /// </summary>
        private void btn_InspectionTypelookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("InspectionTypelookup Method Calling");
                InsType = 2;
                InspectionLookupControls();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            



        }

        /// <summary>
        /// Marks the pending lookup as zone (1); ZoneLookupControls opens the dialog and asks for
        /// the lists, and binding restores checks from InsZoneDesc.
        /// </summary>
        private void btn_InspectionZonelookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("InspectionZonelookup Method Calling");
                InsType = 1;
                ZoneLookupControls();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The upload confirmation appears only if something is pending. Because &amp;&amp; binds
        /// tighter than ||, the first test is "CompletedInspection is set and not "0"", and any one
        /// of the other four tests is enough alone. Example: CompletedInspection "0" and ImageCount
        /// 3 still opens the dialog. With nothing pending, the click does nothing and shows no
        /// message.
        /// </summary>
        private void upload_btn_Click(object obj, EventArgs args)
        {
            try
            {

                if (DetectNetwork())
                {

                    if (!String.IsNullOrEmpty(ViewModel.CompletedInspection) && ViewModel.CompletedInspection != "0" ||
                        ViewModel.isRegistrationModified || ViewModel.TotalAddorEditHydrantCount > 0 || ViewModel.DownloadedHydrantInspection != "0" || ViewModel.ImageCount > 0)
                    {
                        ViewModel.WriteLog("Upload method calling");
                        AlertDialog(2);
                    }

                }
                else
                {
                    ViewModel.PageNavagationAlert(" The inspection is saved Locally, But not able to send to the server at this moment. Check N/W connectivity and upload again ");
                }


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Runs the view model's download-by-registration command only when DetectNetwork finds a
        /// connection; otherwise only a message is shown.
        /// </summary>
        private void vwdownload_btn_Click(object obj, EventArgs args)
        {
            try
            {

                if (DetectNetwork())
                {
                    ViewModel.WriteLog("GetRegistrationByID method calling");

                    ViewModel.cmdGetRegistrationByIDClicked.Execute();
                }
                else
                {
                    ViewModel.PageNavagationAlert(" Check N/W connectivity and Download again ");
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Warnings are checked in a fixed order and only the first match is shown: unsent
        /// completed inspections or registrations (type 3), then in-progress inspections (5), then
        /// images (6). Example: counts "0", "0", InProgressCount 2 and ImageCount 4 show only the
        /// type 5 warning. With nothing pending, the sync starts at once.
        /// </summary>
        private void dbsync_btn_Click(object obj, EventArgs args)
        {
            try
            {
                if (DetectNetwork())
                {

                    if (!String.IsNullOrEmpty(ViewModel.CompletedInspection) && ViewModel.CompletedInspection != "0"
                        || !String.IsNullOrEmpty(ViewModel.ModifiedRegCount) && ViewModel.ModifiedRegCount != "0")
                    {
                        ViewModel.WriteLog("dbsync method calling");
                        AlertDialog(3);
                    }
                    else if (ViewModel.InProgressCount > 0)
                    {
                        ViewModel.WriteLog("dbsync method calling");
                        AlertDialog(5);
                    }
                    else if (ViewModel.ImageCount > 0)
                    {
                        ViewModel.WriteLog("dbsync method calling");
                        AlertDialog(6);
                    }
                    else
                    {
                        // Raised before the command so that ViewModel_evtDownloadCompleted stamps
                        // the sync time when the sync finishes.
                        IsDBSyncCalled = true;
                        ViewModel.cmdSyncDataClicked.Execute();
                    }
                }

                else
                {
                    ViewModel.PageNavagationAlert(" Check N/W connectivity and Download again ");
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                Belrinia.Global.Device.State.ZENDATROLog.Debug("Menu Screen",ex.Message);
            }
        }

        /// <summary>
        /// Opens the picker for the to date; UpdateDateDisplay checks the choice against the from
        /// date.
        /// </summary>
        private void btn_tdate_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("OpenDateTime method calling");
                date = DateTime.Now;
                DateType = 2;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }


        }

        /// <summary>
        /// Opens the picker for the from date; the to date already set is not checked again when
        /// the from date changes.
        /// </summary>
        private void btn_fdate_Click(object obj, EventArgs args)
        {
            try
            {
                date = DateTime.Now;
                DateType = 1;
                ShowDateTimeDialog();
            }
             catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
             
        }

        /// <summary>
        /// Keeps UpdateStaticData equal to the checkbox. AlertDialog type 3 and
        /// ViewModel_evtDownloadCompleted also read the checkbox itself.
        /// </summary>
        private void chk_updateStaticData_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_updateStaticData.Checked)
                {
                    ViewModel.UpdateStaticData = true;
                }
                else
                {
                    ViewModel.UpdateStaticData = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            
        }

        private void chk_for_assignedRMS_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_for_assignedRMS.Checked)
                {
                    ViewModel.IncludeAssignments = true;
                }
                else
                {
                    ViewModel.IncludeAssignments = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Logout goes through confirmation type 1; only its OK button runs the logout command.
        /// </summary>
        private void logout_btn_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.WriteLog("Logout method calling");
                date = DateTime.Now;
                AlertDialog(1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        public override void OnLowMemory()
        {
            try
            {
                base.OnLowMemory();
                // Asks the .NET runtime for a full collection of every generation when Android
                // reports low memory.
                GC.Collect(GC.MaxGeneration);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Opens the picker that chooses whether the due-date filters apply to the due date or to
        /// the scheduled date.
        /// </summary>
        private void btn_due_Click(object sender, EventArgs e)
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);

            }

        }

        /// <summary>
        /// Restores the default filters: assignments checked, static data unchecked, all selections
        /// cleared and the schedule basis reset to code 1 "Due Date". IncludeAssignments becomes
        /// true || false = true. The view model's reset command runs last, after every value is
        /// cleared.
        /// </summary>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            try
            {
                chk_updateStaticData.Checked = false;
                chk_for_assignedRMS.Checked = true;
                ViewModel.IncludeAssignments = (chk_for_assignedRMS.Checked || chk_updateStaticData.Checked);
                ViewModel.SelectedZones = null;
                ViewModel.SelectedInsTypes = null;
                ViewModel.UnitID = long.MinValue;
                ViewModel.InsDueFromDt = null;
                ViewModel.InsDueToDt = null;
                ViewModel.InsGroupCode = null;
                ViewModel.ScheduledDateCode = Convert.ToInt16(1);
                ViewModel.ScheDuledDateDesc = "Due Date";
                txt_sistartdate.Text = "Due Date";
                ViewModel.cmdDoResetClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void view_btn_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the activity closes at its next OnPause.
            IsBackCalled = true;
        }
        private void btn_AddNewReg_Click(object sender, EventArgs e)
        {
            // Any message the new registration leaves in MenuViewModel.AddNewAlertMessage is shown
            // by OnResume or ViewModel_evtDownloadCompleted.
            ViewModel.cmdAddNewRegClicked.Execute();
        }

        /// <summary>
        /// Builds a single-choice grid with two fixed entries, code "1" Due Date and code "2"
        /// Scheduled, and sends the user's pick to OnListItemClick.
        /// </summary>
        public void CodedList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }


                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Unit);
                dialog.OnCreatePanelView(Resource.Layout.checkboxlayout);
                TextView title = new TextView(this);
                title.Text = " Menu ";
                title.SetPadding(10, 5, 0, 5);
                title.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header);
                dialog.Window.SetTitle(title.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));

                objDueList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                ZENDATRO.Phoenix.Object.Inspection.Coded data = null;

                // Window size follows AppGlobal.DeviceSize: exactly 7 gives a fixed 500 by 600
                // window, above 10 a width of 1000 with wrapped height, and any other value wraps
                // both ways.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                // Two passes build the entries in order, so position 0 of the grid is code "1" and
                // position 1 is code "2".
                for (int i = 0; i < 2; i++)
                {
                    data = new ZENDATRO.Phoenix.Object.Inspection.Coded();

                    if (i == 0)
                    {
                        data.CodeValue = "1";
                        data.Description = "Due Date";
                    }

                    if (i == 1)
                    {
                        data.CodeValue = "2";
                        data.Description = "Scheduled";
                    }

                    objDueList.Add(data);
                }

                if (objDueList != null && objDueList.Count > 0)
                {
                    var lv_unit = (GridView)dialog.FindViewById(Resource.Id.list_unit);
                    lv_unit.Adapter = new SelectlookupAdapter(this, objDueList, 1);
                    // Removing the handler before adding it keeps exactly one subscription on this
                    // grid.
                    lv_unit.ItemClick -= OnListItemClick;
                    lv_unit.ItemClick += OnListItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The grid position indexes objDueList directly. Picking position 1 shows "Scheduled" and
        /// sets ScheduledDateCode to Convert.ToInt16("2") = 2.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var Lookupdata = objDueList[e.Position];
                txt_sistartdate.Text = Lookupdata.Description;
                ViewModel.ScheduledDateCode = Convert.ToInt16(Lookupdata.CodeValue);

                if (dialog != null)
                {
                    dialog.Dismiss();
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

  
        /// <summary>
        /// Returns the lookup lists, the pending lookup and date markers, the sync flags and the
        /// stored type text to their starting values.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                objUnitcodedList = null;
                objInsGroup = null;
                InsType = int.MinValue;
                DateType = int.MinValue;
                IsDBSyncCalled = false;
                CheckIsDBExist = false;
                InspectionType = "";
                objcodedList = null;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            
        }

        protected override void OnStart()
        {
            base.OnStart();
        }
        protected override void OnStop()
        {
            base.OnStop();
        }
        /// <summary>
        /// While counts load, the bar is shown and the main controls are disabled. Group, due, date
        /// and reset buttons are left as they are, unlike in ViewModel_evtDownloadstart.
        /// </summary>
        private void ViewModel_evtCountListLoadedStarted()
        {
            try
            {
                pb_menuloading.Visibility = ViewStates.Visible;
                this.txt_MenuAddress.Enabled = false;
                this.txt_MenuRegNo.Enabled = false;
                this.dbsync_btn.Enabled = false;
                this.vwdownload_btn.Enabled = false;
                this.upload_btn.Enabled = false;
                this.view_btn.Enabled = false;
                this.logout_btn.Enabled = false;
                this.btn_InspectionZonelookup.Enabled = false;
                this.btn_InspectionTypelookup.Enabled = false;
                this.chk_for_assignedRMS.Enabled = false;
                this.chk_updateStaticData.Enabled = false;
                this.btn_unitlookup.Enabled = false;
                this.btn_activity.Enabled = false;
                this.activity_log.Enabled = false;
                this.btn_Profile.Enabled = false;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Re-enables the controls that ViewModel_evtCountListLoadedStarted disabled, but keeps the
        /// type lookup off for stored types "8" and "7" and the activity log off for "8".
        /// </summary>
        private void ViewModel_evtCountListLoadedFinished()
        {
            try
            {
                pb_menuloading.Visibility = ViewStates.Gone;


                this.txt_MenuAddress.Enabled = true;
                this.txt_MenuRegNo.Enabled = true;
                this.dbsync_btn.Enabled = true;
                this.vwdownload_btn.Enabled = true;
                this.upload_btn.Enabled = true;
                this.view_btn.Enabled = true;
                this.logout_btn.Enabled = true;
                this.btn_InspectionZonelookup.Enabled = true;
                if (InspectionType != "8" && InspectionType != "7")
                {
                    this.btn_InspectionTypelookup.Enabled = true;
                }
                this.chk_for_assignedRMS.Enabled = true;
                this.chk_updateStaticData.Enabled = true;
                this.btn_unitlookup.Enabled = true;
                this.btn_activity.Enabled = true;
                if (InspectionType != "8")
                {
                    this.activity_log.Enabled = true;
                }
                this.btn_Profile.Enabled = true;

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any open progress dialog with a new indeterminate one whose text is the view
        /// model's current NavagationErrorMsg.
        /// </summary>
        private void ViewModel_evtUploadStart()
        {
            try
            {
                if (loadingProgress != null)
                {
                    loadingProgress.Dismiss();
                }

                loadingProgress = ProgressDialog.Show(this, "  Menu  ", ViewModel.NavagationErrorMsg, true);

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only dismisses the dialog; the field keeps the reference, and later callers dismiss it
        /// again before replacing it.
        /// </summary>
        private void ViewModel_evtUploadCompleted()
        {
            try
            {
                if (loadingProgress != null)
                {
                    loadingProgress.Dismiss();

                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Updates the text of the open progress dialog from NavagationErrorMsg and does nothing
        /// when none exists.
        /// </summary>
        private void ViewModel_evtChangeProgressMessage()
        {
            try
            {
                if (loadingProgress != null)
                {
                    loadingProgress.SetMessage(ViewModel.NavagationErrorMsg);

                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }


        /// <summary>
        /// Shows the upload failure text with OK and Cancel; OK in AlertDialog type 4 calls
        /// CallUploadService to try again.
        /// </summary>
        private void ViewModel_evtUploadFailNotification()
        {
            try
            {
                AlertDialog(4);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Ends the busy state started by ViewModel_evtDownloadstart and unlocks every control it
        /// disabled, with the same type "8" and "7" exceptions as after a count load.
        /// </summary>
        private void ViewModel_evtDownloadCompleted()
        {
            try
            {

                pb_menuloading.Visibility = ViewStates.Gone;
                this.txt_MenuAddress.Enabled = true;
                this.txt_MenuRegNo.Enabled = true;
                this.dbsync_btn.Enabled = true;
                this.vwdownload_btn.Enabled = true;
                this.upload_btn.Enabled = true;
                this.view_btn.Enabled = true;
                this.logout_btn.Enabled = true;
                this.btn_InspectionZonelookup.Enabled = true;
                if (InspectionType != "8" && InspectionType != "7")
                {
                    this.btn_InspectionTypelookup.Enabled = true;
                }
                this.chk_for_assignedRMS.Enabled = true;
                this.chk_updateStaticData.Enabled = true;
                this.btn_unitlookup.Enabled = true;
                this.btn_activity.Enabled = true;
                if (InspectionType != "8")
                {
                    this.activity_log.Enabled = true;
                }
                this.btn_InspectionGrouplookup.Enabled = true;
                this.btn_due.Enabled = true;
                this.btn_fdate.Enabled = true;
                this.btn_tdate.Enabled = true;
                this.btn_reset.Enabled = true;

                // Stamps are written only when a local database exists. A sync with static data
                // checked stamps "lastdownload", a sync without it stamps "duesync", and without a
                // sync the first download after database creation stamps "lastdownload". Each flag
                // is cleared once used, so a later completion does not stamp again. Stamps are
                // month-day-year with 24-hour time.
                if (AppGlobal._isDBExists)
                {
                    if (IsDBSyncCalled && chk_updateStaticData.Checked)
                    {
                        _preferences.Edit().PutString("lastdownload", DateTime.Now.ToString("MM-dd-yyyy HH:mm")).Commit();
                        txt_lsddwndesc.Text = _preferences.GetString("lastdownload", "");
                        IsDBSyncCalled = false;
                    }
                    else if (IsDBSyncCalled)
                    {
                        _preferences.Edit().PutString("duesync", DateTime.Now.ToString("MM-dd-yyyy HH:mm")).Commit();
                        txt_duesyncdesc.Text = _preferences.GetString("duesync", "");
                        IsDBSyncCalled = false;
                    }
                    else if (CheckIsDBExist)
                    {
                        _preferences.Edit().PutString("lastdownload", DateTime.Now.ToString("MM-dd-yyyy HH:mm")).Commit();
                        txt_lsddwndesc.Text = _preferences.GetString("lastdownload", "");
                        CheckIsDBExist = false;
                    }
                    #region Once page loaded after downloading inspections, this data will set.(used at Object download service)
                    // A registration message waiting in MenuViewModel.AddNewAlertMessage is shown
                    // once the download has finished; the OK button of that alert clears it.
                    if (!string.IsNullOrEmpty(MenuViewModel.AddNewAlertMessage))
                    {
                        ViewModel.PageNavagationAlert(MenuViewModel.AddNewAlertMessage);
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        private void ViewModel_evtDownloadstart()
        {
            try
            {
                // Starting a download shows the bar and disables every input, including the group,
                // due, date and reset buttons, until ViewModel_evtDownloadCompleted or an alert
                // re-enables them.
                pb_menuloading.Visibility = ViewStates.Visible;
                this.txt_MenuAddress.Enabled = false;
                this.txt_MenuRegNo.Enabled = false;
                this.dbsync_btn.Enabled = false;
                this.vwdownload_btn.Enabled = false;
                this.upload_btn.Enabled = false;
                this.view_btn.Enabled = false;
                this.logout_btn.Enabled = false;
                this.btn_InspectionZonelookup.Enabled = false;
                this.btn_InspectionTypelookup.Enabled = false;
                this.chk_for_assignedRMS.Enabled = false;
                this.chk_updateStaticData.Enabled = false;
                this.btn_unitlookup.Enabled = false;
                this.btn_activity.Enabled = false;
                this.activity_log.Enabled = false;
                this.btn_InspectionGrouplookup.Enabled = false;
                this.btn_due.Enabled = false;
                this.btn_fdate.Enabled = false;
                this.btn_tdate.Enabled = false;
                this.btn_reset.Enabled = false;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the view model's current message in a modal dialog with only OK, after closing any
        /// popup and progress dialog. It also refreshes due counts and re-enables the controls, so
        /// an error during a download or upload leaves the screen usable.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                if (loadingProgress != null)
                {
                    loadingProgress.Dismiss();

                }
                // Any alert cancels a pending close. If logout set the flag and the view model
                // then reports a message, OnPause will not finish the activity.
                IsBackCalled = false;
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.ErrMessage);
                dialog.SetCanceledOnTouchOutside(false);
                TextView title = (TextView)dialog.FindViewById(Resource.Id.title);
                title.Text = ViewModel.NavagationErrorMsg;

                var homelayout = (LinearLayout)dialog.FindViewById(Resource.Id.home);
                var medialayout = (LinearLayout)dialog.FindViewById(Resource.Id.medialayout);
                // The shared message layout serves both uses: hiding the home part and showing the
                // media part leaves the single OK button used here.
                homelayout.Visibility = ViewStates.Gone;
                medialayout.Visibility = ViewStates.Visible;
                var ok_btn = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                // OK clears a shown registration message so that later alerts and download
                // completions do not repeat it.
                ok_btn.Click += delegate
                {
                    #region Once page loaded after downloading inspections, this data will set.(used at Object download service)
                    if (!string.IsNullOrEmpty(MenuViewModel.AddNewAlertMessage))
                    {
                        MenuViewModel.AddNewAlertMessage = null;
                    }
                    #endregion
                    dialog.Dismiss();
                };

                // Failures while restoring the controls are only logged, so the message dialog is
                // still shown.
                try
                {
                    if (AppGlobal._isDBExists)
                    {
                        // Due counts are queried only when the local database exists.
                        ViewModel.GetDueInsCounts();
                    }

                    pb_menuloading.Visibility = ViewStates.Gone;
                    this.txt_MenuAddress.Enabled = true;
                    this.txt_MenuRegNo.Enabled = true;
                    this.dbsync_btn.Enabled = true;
                    this.vwdownload_btn.Enabled = true;
                    this.upload_btn.Enabled = true;
                    this.view_btn.Enabled = true;
                    this.logout_btn.Enabled = true;
                    this.btn_InspectionZonelookup.Enabled = true;
                    // Unlike the load handlers, this test uses the global hydrant and permit flags
                    // rather than the stored type text.
                    if (!AppGlobal.IsHydrantInspection && !AppGlobal.IsPermitInspection)
                    {
                        this.btn_InspectionTypelookup.Enabled = true;
                    }
                    this.chk_for_assignedRMS.Enabled = true;
                    this.chk_updateStaticData.Enabled = true;
                    this.btn_unitlookup.Enabled = true;
                    this.btn_activity.Enabled = true;
                    if (InspectionType != "8")
                    {
                        this.activity_log.Enabled = true;
                    }
                    this.btn_InspectionGrouplookup.Enabled = true;
                    this.btn_due.Enabled = true;
                    this.btn_fdate.Enabled = true;
                    this.btn_tdate.Enabled = true;
                    this.btn_reset.Enabled = true;

                }
                catch (Exception ex)
                {
                    ZENDATROLog.Debug(ex.Message);
                }



                dialog.Show();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Routes the loaded coded lists by the pending lookup: zone and type lists fill the dialog
        /// already opened for them through binding, and the group case opens its own picker. An
        /// empty or null list leaves the open dialog without rows.
        /// </summary>
        private void ViewModel_evtCodedListLoaded()
        {
            try
            {
                if (InsType == 1)
                {
                    objcodedList = ViewModel.objZoneList;

                    if (objcodedList != null && objcodedList.Count > 0)
                    {
                        binding();
                    }
                }

                if (InsType == 2)
                {
                    objcodedList = ViewModel.objInspectionList;

                    if (objcodedList != null && objcodedList.Count > 0)
                    {
                        binding();
                    }
                }

                if (InsType == 3)
                {
                    InspectionGroupLookupControls();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        /// <summary>
        /// Opens the multi-select dialog before asking for the lists. `dialog` must already point
        /// to it when the command runs, because binding finds its table inside `dialog`.
        /// </summary>
        private void ZoneLookupControls()
        {
            try
            {
                try
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }

                    dialog = new Dialog(this);
                    dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetCanceledOnTouchOutside(false);
                    dialog.SetContentView(Resource.Layout.SelectMultiLookup);
                    dialog.Window.SetBackgroundDrawableResource(Resource.Color.fb);
                    // Starts with an empty list; ViewModel_evtCodedListLoaded replaces it with the
                    // zone list before binding builds rows.
                    objcodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    ViewModel.cmdGetAllCodedList.Execute();
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }

                // The OK and Cancel buttons are looked up after the try block, so they are wired
                // even when opening the dialog raised an alert.
                btn_mlok = dialog.FindViewById<Button>(Resource.Id.btn_mlok);
                btn_mlcancel = dialog.FindViewById<Button>(Resource.Id.btn_mlcancel);

                // OK rebuilds the zone filter from the checkboxes. Codes go into SelectedZones in
                // list order and descriptions are joined with ';'. Example: three zones with boxes
                // 0 and 2 checked give two codes and the text "first;third". When the list is
                // empty, the previous selection is kept. Any save also turns assignments off.
                btn_mlok.Click += (Sender, eve) =>
                {

                    try
                    {
                        if (objcodedList != null && objcodedList.Count > 0)
                        {
                            ViewModel.SelectedZones = new System.Collections.Generic.List<string>();
                            ViewModel.InsZoneDesc = "";
                            chk_for_assignedRMS.Checked = false;
                            ViewModel.IncludeAssignments = false;
                            for (int i = 0; i < objcodedList.Count; i++)
                            {
                                if (select_chk[i].Checked)
                                {
                                    ViewModel.SelectedZones.Add(objcodedList[i].CodeValue);

                                    if (String.IsNullOrEmpty(ViewModel.InsZoneDesc))
                                    {
                                        ViewModel.InsZoneDesc = objcodedList[i].Description;
                                    }
                                    else
                                    {
                                        ViewModel.InsZoneDesc = ViewModel.InsZoneDesc + ';' + objcodedList[i].Description;
                                    }
                                }
                                else
                                {
                                    ViewModel.SelectedZones.Remove(objcodedList[i].CodeValue);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        dialog.Dismiss();
                        ViewModel.PageNavagationAlert(ex.Message);
                    }


                    // The dialog closes whether or not the selection was saved.
                    dialog.Dismiss();
                };


                btn_mlcancel.Click += (Sender, eve) =>
                {
                    dialog.Dismiss();

                };
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        /// <summary>
        /// Opens a single-choice grid of inspection groups taken from ViewModel.objInsGroup; the
        /// pick is handled by OnListGroupItemClick. The window sizes follow the same DeviceSize
        /// rule as the other pickers, but with a width of 900 above 10.
        /// </summary>
        private void InspectionGroupLookupControls()
        {
            try
            {
                objInsGroup = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objInsGroup = ViewModel.objInsGroup;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }


                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Unit);
                dialog.FindViewById<LinearLayout>(Resource.Id.txtlist_unit).Visibility = ViewStates.Gone;
                dialog.OnCreatePanelView(Resource.Layout.checkboxlayout);
                TextView title = new TextView(this);
                title.Text = " Unit ";
                title.SetPadding(10, 5, 0, 5);
                title.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header);
                dialog.Window.SetTitle(title.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));

                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(900, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                if (objInsGroup != null && objInsGroup.Count > 0)
                {
                    var lv_unit = (GridView)dialog.FindViewById(Resource.Id.list_unit);
                    lv_unit.Adapter = new SelectlookupAdapter(this, objInsGroup, 1);
                    lv_unit.ItemClick -= OnListGroupItemClick;
                    lv_unit.ItemClick += OnListGroupItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// A picked group replaces the group filter and turns assignments off; the grid position
        /// indexes objInsGroup directly.
        /// </summary>
        protected void OnListGroupItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                chk_for_assignedRMS.Checked = false;
                ViewModel.IncludeAssignments = false;
                var Lookupdata = objInsGroup[e.Position];
                ViewModel.InsGroupDesc = Lookupdata.Description;
                ViewModel.InsGroupCode = Lookupdata.CodeValue;
                if (dialog != null)
                {
                    dialog.Cancel();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }


        /// <summary>
        /// Works the same way as ZoneLookupControls, but the OK button rebuilds SelectedInsTypes
        /// and InsTypeDesc from the inspection type list.
        /// </summary>
        private void InspectionLookupControls()
        {
            try
            {


                try
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }

                    dialog = new Dialog(this);
                    dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetCanceledOnTouchOutside(false);
                    dialog.SetContentView(Resource.Layout.SelectMultiLookup);
                    dialog.Window.SetBackgroundDrawableResource(Resource.Color.fb);
                    objcodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                    ViewModel.cmdGetAllCodedList.Execute();
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }

                btn_mlok = dialog.FindViewById<Button>(Resource.Id.btn_mlok);
                btn_mlcancel = dialog.FindViewById<Button>(Resource.Id.btn_mlcancel);

                // Example: boxes 1 and 3 checked out of four types add the codes of entries 1 and
                // 3 to SelectedInsTypes and set InsTypeDesc to their descriptions joined by ';'.
                btn_mlok.Click += (Sender, eve) =>
                {


                    try
                    {
                        if (objcodedList != null && objcodedList.Count > 0)
                        {
                            ViewModel.SelectedInsTypes = new System.Collections.Generic.List<string>();
                            ViewModel.InsTypeDesc = "";
                            chk_for_assignedRMS.Checked = false;
                            ViewModel.IncludeAssignments = false;
                            for (int i = 0; i < objcodedList.Count; i++)
                            {
                                if (select_chk[i].Checked)
                                {
                                    ViewModel.SelectedInsTypes.Add(objcodedList[i].CodeValue);

                                    if (String.IsNullOrEmpty(ViewModel.InsTypeDesc))
                                    {
                                        ViewModel.InsTypeDesc = objcodedList[i].Description;
                                    }
                                    else
                                    {
                                        ViewModel.InsTypeDesc = ViewModel.InsTypeDesc + ';' + objcodedList[i].Description;
                                    }
                                }
                                else
                                {
                                    ViewModel.SelectedInsTypes.Remove(objcodedList[i].CodeValue);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }

                        ViewModel.PageNavagationAlert(ex.Message);
                    }

                    dialog.Dismiss();
                };

                btn_mlcancel.Click += (Sender, eve) =>
                {
                    dialog.Dismiss();
                };
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        private void UnitLookupControl()
        {
            try
            {
                // Only requests the unit list; ViewModel_evtUnitRefListLoaded builds the picker
                // when it arrives.
                ViewModel.cmdUnitRefList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the unit picker from ViewModel.UnitcList as a single-choice grid and sends the
        /// pick to OnListStationItemClick. With an empty list, the dialog opens without a grid
        /// adapter.
        /// </summary>
        private void ViewModel_evtUnitRefListLoaded()
        {
            try
            {
                ViewModel.WriteLog("UnitLook Method Calling is completed");
                objUnitcodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objUnitcodedList = ViewModel.UnitcList;

                if (dialog != null)
                {
                    dialog.Dismiss();
                }


                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Unit);
                dialog.FindViewById<LinearLayout>(Resource.Id.txtlist_unit).Visibility = ViewStates.Gone;
                dialog.OnCreatePanelView(Resource.Layout.checkboxlayout);
                TextView title = new TextView(this);
                title.Text = " Unit ";
                title.SetPadding(10, 5, 0, 5);
                title.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header);
                dialog.Window.SetTitle(title.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));

                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(900, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                if (objUnitcodedList != null && objUnitcodedList.Count > 0)
                {
                    var lv_unit = (GridView)dialog.FindViewById(Resource.Id.list_unit);
                    lv_unit.Adapter = new SelectlookupAdapter(this, objUnitcodedList, 1);
                    lv_unit.ItemClick -= OnListStationItemClick;
                    lv_unit.ItemClick += OnListStationItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The picked code is parsed as a 64-bit number; a non-numeric code throws, and the catch
        /// shows the error as an alert with the unit filter left cleared.
        /// </summary>
        protected void OnListStationItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                chk_for_assignedRMS.Checked = false;
                ViewModel.IncludeAssignments = false;
                var Lookupdata = objUnitcodedList[e.Position];
                ViewModel.UnitIDDesc = Lookupdata.Description;
                ViewModel.UnitID = Convert.ToInt64(Lookupdata.CodeValue);
                if (dialog != null)
                {
                    dialog.Cancel();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }


        protected override void OnRestart()
        {
            base.OnRestart();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The registration message is kept in a static field, so it is cleared here to keep it
            // from appearing on the next menu screen.
            MenuViewModel.AddNewAlertMessage = null;
        }

        /// <summary>
        /// Fills the open multi-select dialog with one checkbox row per entry of objcodedList,
        /// followed each time by a one-pixel light gray separator row. It restores earlier choices
        /// by comparing each description with the saved ';'-separated text. It also replaces
        /// AppGlobal.CurrentDueList with a new empty list.
        /// </summary>
        public void binding()
        {
            try
            {

                list_si = dialog.FindViewById<TableLayout>(Resource.Id.list_lk);
                list_si.SetBackgroundColor(Color.White);

                int array_lengh = 0;
                AppGlobal.CurrentDueList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();

                string[] array_value = null;

                if (InsType == 1)
                {
                    // The saved description decides the pre-checked boxes. Example: InsZoneDesc
                    // "North;East" splits into two names, and rows with exactly those texts start
                    // checked.
                    array_value = !String.IsNullOrEmpty(ViewModel.InsZoneDesc) ? ViewModel.InsZoneDesc.Split(';') : null;
                }

                if (InsType == 2)
                {
                    array_value = !String.IsNullOrEmpty(ViewModel.InsTypeDesc) ? ViewModel.InsTypeDesc.Split(';') : null;
                }

                if (objcodedList != null && objcodedList.Count > 0)
                {

                    array_lengh = objcodedList.Count;
                    // The arrays are sized to the list, so the OK handlers can index them with the
                    // same i as objcodedList.
                    txt_inspecttype = new TextView[array_lengh];
                    select_chk = new CheckBox[array_lengh];

                    View[] all_childs = new View[list_si.ChildCount];

                    for (int i = 0; i < objcodedList.Count; i++)
                    {
                        list_row = new TableRow(list_si.Context);

                        //////////////view within list///////////////////////////////////////////

                        linear_bindvalues = new LinearLayout(list_row.Context);

                        //////////////////////////////////////////        TR Line   //////////////////////////////////////

                        Line = new LinearLayout(list_row.Context);


                        linerow = new TableRow(list_si.Context);


                        list_row.SetBackgroundColor(Color.White);

                        ///////////////////////////////////////////        checkbox     /////////////////////////////////////////////


                        select_chk[i] = new CheckBox(list_row.Context);

                        /////////////////////////////////////// textview ///////////////////////////

                        txt_inspecttype[i] = new TextView(list_row.Context);
                        txt_inspecttype[i].TextSize = (float)18;
                        txt_inspecttype[i].SetTextColor(Color.Black);


                        txt_inspecttype[i].Text = objcodedList[i].Description;


                        select_chk[i].Checked = false;

                        // Matching uses the description text, not the code, so two entries with
                        // the same description are both checked when either was chosen.
                        if (array_value != null)
                        {
                            for (int k = 0; k < array_value.Length; k++)
                            {
                                if (txt_inspecttype[i].Text == array_value[k])
                                {
                                    select_chk[i].Checked = true;
                                }
                            }
                        }

                        // Column widths follow AppGlobal.DeviceSize: 50 and 350 with height 45
                        // when it is exactly 7, 80 and 600 above 10, and 80 and 800 otherwise.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            linear_bindvalues.AddView(select_chk[i], 50, 45);
                            linear_bindvalues.AddView(txt_inspecttype[i], 350, 45);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(30);

                        }
                        else if (AppGlobal.DeviceSize > 10)
                        {

                            linear_bindvalues.AddView(select_chk[i], 80, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                            linear_bindvalues.AddView(txt_inspecttype[i], 600, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }
                        else
                        {
                            linear_bindvalues.AddView(select_chk[i], 80, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                            linear_bindvalues.AddView(txt_inspecttype[i], 800, global::Android.Views.ViewGroup.LayoutParams.WrapContent);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }


                        linerow.SetBackgroundColor(Android.Graphics.Color.LightGray);

                        ///////////adding individual list items(views) to raw(Instivulal)/////////

                        list_row.AddView(linear_bindvalues, global::Android.Views.ViewGroup.LayoutParams.MatchParent, global::Android.Views.ViewGroup.LayoutParams.MatchParent);

                        linerow.AddView(Line, global::Android.Views.ViewGroup.LayoutParams.MatchParent, 1);

                        ///////////adding raw to tableview////

                        list_si.AddView(list_row, global::Android.Views.ViewGroup.LayoutParams.MatchParent, 25);

                        // Each entry adds two children to the table: a content row of height 25
                        // and a separator row of height 1.
                        list_si.AddView(linerow, global::Android.Views.ViewGroup.LayoutParams.MatchParent, 1);

                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The row builders are kept in fields, so they are cleared once the table is
                // filled.
                linear_bindvalues = null;
                Line = null;
                list_row = null;
                linerow = null;
                if (list_si != null)
                {
                    list_si.Dispose();
                }
            }



        }

        /// <summary>
        /// Reports a connection when the active network is connected or the Wi-Fi network is
        /// connected, and caches the result in AppGlobal.IsNetworkReachable. If any call throws, it
        /// returns false and leaves the cached value as it was.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                // GetNetworkInfo(ConnectivityType.Wifi) can return null on devices without Wi-Fi;
                // the resulting exception falls into the catch and yields false.
                NetworkInfo.State wifiStatus = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo networkInfo = cm.ActiveNetworkInfo;


                if ((networkInfo != null && networkInfo.IsConnected) || wifiStatus == Android.Net.NetworkInfo.State.Connected)
                {
                    AppGlobal.IsNetworkReachable = true;
                    return true;
                }
                else
                {
                    AppGlobal.IsNetworkReachable = false;
                    return false;
                }

            }
            catch (Exception )
            {
                return false;
            }
        }

        private void UpdateDateDisplay()
        {
            try
            {
                // The from date is stored as "MM-dd-yy" text, and any time of day is dropped.
                // Setting it turns assignments off and does not check the existing to date again.
                if (DateType == 1)
                {
                    chk_for_assignedRMS.Checked = false;
                    ViewModel.IncludeAssignments = false;
                    ViewModel.InsDueFromDt = date.ToString("MM-dd-yy");
                }
                else if (DateType == 2)
                {
                    // A to date is checked only when a from date exists. Without one it is stored
                    // as it is and the assignments option is left unchanged. Example: from the
                    // 10th, picking the 9th of the same month shows the warning, and the earlier
                    // to date stays.
                    if (!String.IsNullOrEmpty(ViewModel.InsDueFromDt))
                    {
                        // The from date is stored as text in "MM-dd-yy" form. Both sides are
                        // reparsed with that exact pattern in the invariant culture, so the device
                        // culture does not swap day and month. The picked date is formatted first,
                        // which drops its time, so a to date equal to the from date is accepted.
                        // When the check fails, InsDueToDt keeps its previous value.
                        if (DateTime.ParseExact(ViewModel.InsDueFromDt, "MM-dd-yy", CultureInfo.InvariantCulture) <= DateTime.ParseExact(date.ToString("MM-dd-yy"), "MM-dd-yy", CultureInfo.InvariantCulture))
                        {
                            chk_for_assignedRMS.Checked = false;
                            ViewModel.IncludeAssignments = false;
                            ViewModel.InsDueToDt = date.ToString("MM-dd-yy");
                        }
                        else
                        {
                            ViewModel.PageNavagationAlert("To date should be greater than from date!");
                        }

                    }
                    else
                    {
                        ViewModel.InsDueToDt = date.ToString("MM-dd-yy");
                    }

                }
            }
            catch (Exception e)
            {
                ViewModel.PageNavagationAlert(e.Message);
            }
        }
        // the event received when the user "sets" the date in the dialog
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Used by the pickers from OnCreateDialog: the picked date goes through the same
            // from/to handling as the custom dialog.
            date = e.Date;
            UpdateDateDisplay();
        }

        /// <summary>
        /// Builds a modal dialog with a date picker and a 24-hour time picker set to now. Its OK
        /// button turns them into `date` and applies it through UpdateDateDisplay. Cancel closes it
        /// without changing any filter.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }

                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimeDialog);

                // A width of 550 is used only for DeviceSize 7 in portrait (Orientation 0) and 575
                // for DeviceSize 6; every other case wraps.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);

                // Android's DatePicker counts months from 0, so the .NET month is reduced by one
                // here and increased again in the OK handler.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_mlok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_mlcancel);

                btn_Dateok.Click += delegate
                {

                    try
                    {
                        // Example: a picker showing Month 0 and day 5 gives a DateTime in month 1
                        // on day 5. The hour and minute are kept in `date`, but the "MM-dd-yy"
                        // format used by UpdateDateDisplay drops them.
                        date = new DateTime(datePicker1.Year,
                                         datePicker1.Month + 1,
                                         datePicker1.DayOfMonth,
                                        (int)timePicker1.CurrentHour,
                                        (int)timePicker1.CurrentMinute, 0);

                        UpdateDateDisplay();

                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }

                };

                btn_Datecancel.Click += delegate
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Both ids build a standard DatePickerDialog seeded from `date` (month minus one for
        /// Android) and wired to HandleDateSet; any other id gives no dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }


        /// <summary>
        /// Shows a confirmation whose text and OK action depend on Type: 1 logout, 2 upload, 3, 5
        /// and 6 sync despite unsent data, in-progress inspections or images, and 4 retry a failed
        /// upload. Nothing is shown when AppGlobal.PFName converts to an empty string.
        /// </summary>
        public void AlertDialog(int Type)
        {
            try
            {
                if (!String.IsNullOrEmpty(AppGlobal.PFName.ToString()))
                {
                    if (loadingProgress != null)
                    {
                        loadingProgress.Dismiss();
                    }
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }

                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);

                    dialog.SetContentView(Resource.Layout.ErrMessage);
                    dialog.SetCanceledOnTouchOutside(false);

                    TextView title = (TextView)dialog.FindViewById(Resource.Id.title);

                    var ok_btn = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                    var cancel_btn = (Button)dialog.FindViewById(Resource.Id.cancel_btn);

                    if (Type == 1)
                    {
                        title.Text = "Are you sure do you want to Logout?";
                    }
                    else if (Type == 2)
                    {
                        title.Text = "This process will finalize the inspection. Do you want to upload ?";
                    }
                    else if (Type == 3)
                    {
                        // With static data update checked, the warning speaks of refreshing static
                        // data; otherwise it quotes the unsent inspection and registration counts.
                        if (chk_updateStaticData.Checked)
                        {
                            title.Text = "Locally stored inspection data will be lost and static data will be refreshed from server, Are you sure, you want to proceed?";
                        }
                        else
                        {
                            title.Text = "There are still (" + ViewModel.CompletedInspection + ") done inspections & (" + ViewModel.ModifiedRegCount + ")  done registrations to be uploaded.";
                            title.Text = title.Text + "This action will erase all the inspected changes. Are you sure, Do you want to continue ?";
                        }
                    }
                    else if (Type == 5)
                    {
                        title.Text = "There are still (" + ViewModel.InProgressCount.ToString() + ") inprogress inspections to be completed. ";
                        title.Text = title.Text + "This action will erase all the inprogress inspection data. Are you sure, Do you want to continue ?";
                    }
                    else if (Type == 6)
                    {
                        title.Text = "There are still (" + ViewModel.ImageCount.ToString() + ") completed images to be uploaded. ";
                        title.Text = title.Text + "This action will erase all the images. Are you sure, Do you want to continue ?";
                    }
                    else if (Type == 4)
                    {
                        title.Text = ViewModel.NavagationErrorMsg;
                    }

                    // OK closes the dialog before running the action, so an alert raised by the
                    // action can open its own dialog in the shared field.
                    ok_btn.Click += delegate
                    {
                        if (dialog != null)
                        {
                            dialog.Cancel();
                        }

                        // The flag lets OnPause finish the menu after logout moves to another
                        // screen.
                        if (Type == 1)
                        {
                            IsBackCalled = true;
                            ViewModel.cmdLogoutClicked.Execute();
                        }
                        else if (Type == 2)
                        {
                            ViewModel.cmdUploadInsClicked.Execute();
                        }
                        else if (Type == 3)
                        {
                            // Types 3, 5 and 6 only differ in their warning text; each raises
                            // IsDBSyncCalled and starts the same sync, so completion stamps the
                            // sync time.
                            IsDBSyncCalled = true;
                            ViewModel.cmdSyncDataClicked.Execute();
                        }
                        else if (Type == 4)
                        {
                            ViewModel.CallUploadService();
                        }
                        else if (Type == 5)
                        {
                            IsDBSyncCalled = true;
                            ViewModel.cmdSyncDataClicked.Execute();
                        }
                        else if (Type == 6)
                        {
                            IsDBSyncCalled = true;
                            ViewModel.cmdSyncDataClicked.Execute();
                        }
                    };

                    cancel_btn.Click += delegate
                    {

                        this.dialog.Cancel();


                    };

                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }



        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Back never leaves the screen directly. It hides the bar, asks for logout
            // confirmation and returns true, so Android's default back handling does not run.
            if (keyCode == Keycode.Back)
            {
                if (pb_menuloading != null)
                {
                    pb_menuloading.Visibility = ViewStates.Gone;
                }
                AlertDialog(1);
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }


    }
}
