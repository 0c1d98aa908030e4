/*
 * Drives the activity log screen: the activity turns taps, picker results and text changes into
 * properties and commands on ActivityLogViewModel, and reacts to the view model's Start and Finish
 * events by showing a progress dialog and then rebinding the activity grid. Date and time picks
 * pass through ShowDateTimeDialog and UpdateDateDisplay into the view model's start and end
 * strings, and the TextChanged handlers then run ValidateDateDiff and CalculateHours to fill the
 * hours box. Category, activity type, unit, fleet and QA form choices share one lookup dialog from
 * CodedList, with LookupCount and objCodedList telling OnListItemClick what the tapped row sets. A
 * second dialog collects extra inspectors in objInsInspectorList, which is handed to the view
 * model on save and dropped after save, clear, upload or delete. Subscriptions are made in
 * OnResume and removed in OnPause, and most caught errors go to ActivityLogErrorAlert, whose
 * message text also selects the Yes/No confirmations.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Net;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
using System.Net.Security;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Registers the screen as an Android activity; AdjustPan makes the window shift instead of
    /// resizing when the keyboard opens, and StateAlwaysHidden keeps the keyboard closed when the
    /// window gains focus.
    /// </summary>
    [Android.App.Activity(Label = "ActivityLog", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class ActivityLog : BaseView<ActivityLogViewModel>
    {
        #region "Variables"

        /// <summary>
        /// Per-row view arrays for the table-style activity list that binding() fills, all indexed
        /// by the activity's position in pnxactivitylist. ActivityLog_Click and
        /// edit_activityLogClick map a tapped view back to that position by reference comparison,
        /// so the arrays must be rebuilt whenever the list changes.
        /// </summary>
        public class ViewBindHolder : Java.Lang.Object
        {
            /// <summary>
            /// Each array gets one slot per activity at binding time, so the same index refers to
            /// the same activity in every array.
            /// </summary>
            public TextView[] txt_datetime, txt_category, txt_activitytype, txt_summary;
            public Button[] edit_activityLog;
            /// <summary>
            /// The table that receives the rows; binding() empties it before adding new ones.
            /// </summary>
            public TableLayout list_si;
            /// <summary>
            /// One row per activity; these rows carry the Click subscription.
            /// </summary>
            public TableRow[] list_row;
            /// <summary>
            /// A one-pixel grey separator; a new one is made for every row, so only the last one
            /// stays referenced here.
            /// </summary>
            public TableRow linerow;
        }

        /// <summary>
        /// Buttons of the main layout and of the inspector dialog share this declaration; the
        /// dialog-side ones are looked up again each time that dialog is built.
        /// </summary>
        Button btn_startdate, btn_enddate, btn_fromtime, btn_endtime,
            btn_CPType, btn_ActivityType, btn_Unit, btn_Fleet, btn_Upload, btn_Delete, btn_clear, btn_save, mapback_btn,
            btn_searchInspectors, btn_add, btn_clearfn, btn_close, btncancel;
        /// <summary>
        /// The most recent date and time picked; written by the date buttons, the picker dialog's
        /// OK button and HandleDateSet, and read by UpdateDateDisplay and OnCreateDialog.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Result of the last ValidateDateDiff: true when the end date is on or after the start
        /// date, false after a rejected end date, and left unchanged while either date is empty.
        /// </summary>
        public bool ValidDate;
        /// <summary>
        /// Seed values for the time pickers built in OnCreateDialog and the input of
        /// UpdateTimeDisplay, in 24-hour form.
        /// </summary>
        int hour, minute;
        GridView grid_inspectors, grid_lookupInspectors;
        Button btn_addInspectors;
        RadioButton approval_yes, approval_no, hold_yes, hold_no;
        /// <summary>
        /// InspectorsDialog holds the extra-inspector list dialog; RemoveDialog is the confirmation
        /// shown before one entry is removed from it.
        /// </summary>
        Dialog InspectorsDialog, RemoveDialog;
        EditText txt_addInspectors;
        /// <summary>
        /// The inspector picked in the lookup but not yet added; null until a lookup row is tapped,
        /// and reset by Clear.
        /// </summary>
        InsInspector objInsInspector;
        /// <summary>
        /// The extra inspectors being edited on this screen, or null for none. It is copied to the
        /// view model before a save and when the inspector dialog closes, and set back to null
        /// after save, clear, upload or delete.
        /// </summary>
        InsInspectorList objInsInspectorList;
        /// <summary>
        /// Adapter for the activity grid, rebuilt by bindinglist after each load, save, upload or
        /// delete.
        /// </summary>
        ActivityLogAdapter objActivityLogAdapter;
        /// <summary>
        /// Request ids for OnCreateDialog: 0 and 2 build a date picker, 1 and 3 a time picker.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int DATE_DIALOG = 2;
        const int TIME_DIALOG_ID = 1;
        const int TIME_DIALOG = 3;
        /// <summary>
        /// Which confirmation AlertDialog shows and acts on: 1 for upload, 2 for delete. It is read
        /// again when Yes is tapped, so it must not change while the confirmation is open.
        /// </summary>
        int AlertTypeCount;
        Android.Widget.GridView gv_actlog;
        /// <summary>
        /// dialog is shared by every lookup built in CodedList; Errordialog shows the view model's
        /// messages; callalertdialog holds the upload or delete confirmation; datetimedialog the
        /// combined picker. Each is dismissed before it is replaced, so at most one of each kind is
        /// open.
        /// </summary>
        Android.App.Dialog dialog, Errordialog, callalertdialog, datetimedialog, LookUpDialog;
        DatePicker datePicker1;
        TimePicker timePicker1;
        /// <summary>
        /// Date, time and hours boxes whose TextChanged handlers, attached in OnResume, drive
        /// button enabling, the date order check and the hours calculation.
        /// </summary>
        EditText StartDateTime_txt, StartDateHrs_txt, EndDateTime_txt, EndDateHrs_txt, Hours_txt;
        TextView txt_VIInstanceDBName, txt_VIGridCount;
        /// <summary>
        /// The activity list last bound to the grid; OnList_ItemClick and the row click handlers
        /// use it to check that there is something to open.
        /// </summary>
        BelriniaActivityList pnxactivitylist;
        /// <summary>
        /// Which lookup CodedList opened: 1 category, 2 activity type, 3 unit, 4 fleet, any other
        /// value the QA form list. OnListItemClick reads it again to decide which view-model
        /// property the tapped row sets.
        /// </summary>
        short LookupCount;
        /// <summary>
        /// DTTMType says what the picker dialog edits: 1 start time, 2 end time, 3 start date, 4
        /// end date. Time picks the target of UpdateTimeDisplay: 1 start time, 2 end time, anything
        /// else neither.
        /// </summary>
        short DTTMType, Time;
        /// <summary>
        /// Row views built by binding(); replaced on each call.
        /// </summary>
        ViewBindHolder objSelectViewHolder;
        /// <summary>
        /// The progress dialog in use; every Start handler dismisses the previous one before
        /// showing a new one, and Finish handlers and OnPause dismiss it.
        /// </summary>
        ProgressDialog objProgressDialog;
        Button btn_qaform;
        /// <summary>
        /// Set by the map-back button and OnBackPressed; when true, OnPause finishes the activity.
        /// </summary>
        bool IsBackCalled = false;
        /// <summary>
        /// Activity type code and description picked while editing an entry whose CurrentMasterID
        /// is above zero; held until the user confirms the change in the alert, which then copies
        /// them to the view model.
        /// </summary>
        string ActivityCode;
        string ActivityDesc;
        LinearLayout ApprovalLayout;
        /// <summary>
        /// The list shown by the open lookup dialog; OnListItemClick indexes it by the tapped
        /// position, so it must be the same list the lookup grid's adapter was built from.
        /// </summary>
        CodedList objCodedList;
        CodedVM objCodedVM;
        #endregion

        /// <summary>
        /// Buttons of the picker dialog, looked up again each time ShowDateTimeDialog builds it.
        /// </summary>
        Button btn_mlok, btn_mlcancel, button4;
        public int iHrs = 0;
        double totMinutes = 0;
        double t1 = 0;
        /// <summary>
        /// Sets the screen's layout once MvvmCross has attached the view model; this runs inside
        /// base.OnCreate, so the FindViewById calls in OnCreate find their views in this layout.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.View_ActivityLog);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            // Must run before the view lookups below, because the view model and the layout are
            // set up during this call.
            base.OnCreate(bundle);
            try
            {
                // The callback is added to the process-wide ServicePointManager, so it applies to
                // HttpWebRequest-based connections made anywhere in the app, and it accepts a
                // server certificate only when no SSL policy errors were reported.
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback((o, cert, chain, errors) => errors == SslPolicyErrors.None);
                // Orientation 1 locks the screen to landscape, either way up, and 0 to portrait;
                // any other value leaves the default orientation.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                txt_VIInstanceDBName = FindViewById<TextView>(Resource.Id.txt_VIInstanceDBName);
                txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                StartDateTime_txt = FindViewById<EditText>(Resource.Id.StartDateTime_txt);
                StartDateHrs_txt = FindViewById<EditText>(Resource.Id.StartDateHrs_txt);
                EndDateTime_txt = FindViewById<EditText>(Resource.Id.EndDateTime_txt);
                EndDateHrs_txt = FindViewById<EditText>(Resource.Id.EndDateHrs);
                Hours_txt = FindViewById<EditText>(Resource.Id.Hours_txt);

                btn_startdate = FindViewById<Button>(Resource.Id.btn_startdate);
                btn_enddate = FindViewById<Button>(Resource.Id.btn_enddate);
                btn_fromtime = FindViewById<Button>(Resource.Id.btn_fromTime);
                btn_endtime = FindViewById<Button>(Resource.Id.btn_endtime);
                btn_CPType = FindViewById<Button>(Resource.Id.btn_cptype);
                btn_ActivityType = FindViewById<Button>(Resource.Id.btn_activitytype);
                btn_Unit = FindViewById<Button>(Resource.Id.btn_unit);
                btn_Fleet = FindViewById<Button>(Resource.Id.btn_fleet);
                btn_Upload = FindViewById<Button>(Resource.Id.btn_upload);
                btn_Delete = FindViewById<Button>(Resource.Id.btn_delete);
                btn_qaform = FindViewById<Button>(Resource.Id.btn_qaform);              
                btn_addInspectors = FindViewById<Button>(Resource.Id.btn_addInspectors);
                approval_yes = FindViewById<RadioButton>(Resource.Id.rbt_approval_yes);
                approval_no = FindViewById<RadioButton>(Resource.Id.rbt_approval_no);
                hold_yes = FindViewById<RadioButton>(Resource.Id.rbt_hold_yes);
                hold_no = FindViewById<RadioButton>(Resource.Id.rbt_hold_no);
                btn_save = FindViewById<Button>(Resource.Id.btn_save);
                mapback_btn = FindViewById<Button>(Resource.Id.btn_mapback);
                btn_clear = FindViewById<Button>(Resource.Id.btn_clear);
                txt_VIInstanceDBName.Text = AppGlobal.InstanceDBName;
                // Shows progress as done over total, for example 3 of 10 inspections gives
                // "Inspections : 3/10".
                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                gv_actlog = FindViewById<GridView>(Resource.Id.gv_actlog);
                // The QA form button stays hidden until evtEnableQAFormButton finds QA form types
                // for the chosen activity type.
                btn_qaform.Visibility = ViewStates.Gone;
                date = DateTime.Now;
                // Hour and minute are read from the formatted current time, so at 14:05 hour is 14
                // and minute is 5.
                hour = Convert.ToInt32(DateTime.Now.ToString("HH"));
                minute = Convert.ToInt32(DateTime.Now.ToString("mm"));
                ApprovalLayout = FindViewById<LinearLayout>(Resource.Id.approvalLayout);
                // Time is still 0 here, so this call writes neither start nor end time to the view
                // model.
                UpdateTimeDisplay();
                btn_startdate.Click += delegate
                {
                    try
                    {
                        // Date buttons restart from the current moment, so the picker opens on
                        // today; the time part of date does not matter in mode 3.
                        DTTMType = 3; date = System.DateTime.Now;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_enddate.Click += delegate
                {
                    try
                    {

                        // Mode 4 writes the end date; this button is enabled only after both start
                        // date and start time are set.
                        DTTMType = 4; date = System.DateTime.Now;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                // Save normalises the hours text, then either asks for confirmation or saves
                // directly.
                btn_save.Click += delegate
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(Hours_txt.Text))
                        {
                            // A dot is stored as a colon, so "1.5" becomes "1:5".
                            if (Hours_txt.Text.Contains('.'))
                            {
                                ViewModel.Hours = Hours_txt.Text.Replace('.', ':');
                            }
                            else
                                ViewModel.Hours = Hours_txt.Text;
                        }
                        // A trailing colon with no minutes is dropped: "2." becomes "2:" above,
                        // Split gives "2" and an empty string, and the empty second part leads to
                        // "2" here.
                        if (!string.IsNullOrEmpty(ViewModel.Hours) && ViewModel.Hours.Contains(":") && string.IsNullOrEmpty(ViewModel.Hours.Split(':')[1]))
                        {
                            ViewModel.Hours = ViewModel.Hours.Replace(":", "");
                        }
                        if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                        {
                            // QA forms exist for this activity type but CurrentMasterID is below
                            // zero. The save is not run here; the alert handler recognises this
                            // exact text and runs cmdSaveActivity only if the user taps Yes.
                            if (ViewModel.CurrentMasterID < 0)
                            {
                                ViewModel.ActivityLogErrorAlert("Do you want to add activity without QA Form?");
                            }
                            else
                            {
                                // The crew list is handed to the view model before the save
                                // command runs.
                                ViewModel.objInsInspectorList = objInsInspectorList;
                                ViewModel.cmdSaveActivity.Execute();
                            }
                        }
                        else
                        {
                            ViewModel.objInsInspectorList = objInsInspectorList;
                            ViewModel.cmdSaveActivity.Execute();
                        }
                        // The local list is dropped after every branch, including when only the
                        // confirmation was raised.
                        objInsInspectorList = null;
                        RenameInsBtn();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                mapback_btn.Click += delegate
                {
                    // Only sets the flag; the activity finishes in OnPause the next time it
                    // pauses.
                    IsBackCalled = true;
                };

                btn_fromtime.Click += delegate {
                    try
                    {
                        // Time buttons freeze the date picker on today, so the OK button combines
                        // today's date with the chosen time and only the HH:mm part is stored.
                        DTTMType = 1;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_endtime.Click += delegate
                {
                    try
                    {
                        DTTMType = 2;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_CPType.Click += delegate
                {
                    try
                    {
                        // Each lookup button records its kind in LookupCount before opening the
                        // shared lookup dialog.
                        LookupCount = 1;
                        CodedList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_ActivityType.Click += delegate
                {
                    try
                    {
                        // Activity types need a category; CodedList raises an alert instead of
                        // opening when CategoryCode is empty.
                        LookupCount = 2;
                        CodedList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_Unit.Click += delegate
                {
                    try
                    {
                        LookupCount = 3;
                        CodedList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_Fleet.Click += delegate
                {
                    try
                    {
                        LookupCount = 4;
                        CodedList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_Upload.Click += delegate
                {
                    try
                    {
                        AlertTypeCount = 1;
                        // Upload asks for confirmation only when the view model holds at least one
                        // activity; with none, the tap does nothing.
                        if (ViewModel.objBelriniaActivityList != null && ViewModel.objBelriniaActivityList.Count > 0)
                        {
                            AlertDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_Delete.Click += delegate
                {
                    try
                    {
                        // Delete is offered only while an existing entry is open for editing.
                        if (ViewModel.IsEditActivityLog)
                        {
                            AlertTypeCount = 2;
                            AlertDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                btn_clear.Click += delegate
                {
                    try
                    {
                        // Clears the hours box and hides the QA button before cmdClear resets the
                        // view model's fields, then drops the crew list and resets the button
                        // label.
                        Hours_txt.Text = "";
                        btn_qaform.Visibility = ViewStates.Gone;
                        ViewModel.cmdClear.Execute();
                        objInsInspectorList = null;
                        RenameInsBtn();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };

                // The approval and hold options are shown only when AppGlobal.Is2018 is 2 or more.
                if (AppGlobal.Is2018 >= 2)
                {
                    ApprovalLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    ApprovalLayout.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Each handler added here is removed in OnPause, so resume and pause cycles do not stack
        /// duplicate subscriptions. The approval and hold radio Click handlers are not removed
        /// there, so they gain one more subscription on every resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // New dialog objects are created on every resume, since OnPause dismissed the
                // previous ones.
                dialog = new Android.App.Dialog(this);
                objProgressDialog = new ProgressDialog(this);

                StartDateTime_txt.TextChanged += StartDateTime_txt_TextChanged;
                StartDateHrs_txt.TextChanged += StartDateHrs_txt_TextChanged;
                EndDateTime_txt.TextChanged += EndDateTime_txt_TextChanged;
                EndDateHrs_txt.TextChanged += EndDateHrs_txt_TextChanged;
                Hours_txt.TextChanged += Hours_txt_TextChanged;
                btn_qaform.Click += btn_qaform_Click;
                // The view model reports each operation through a Start and Finish event pair:
                // Start shows a progress dialog, Finish dismisses it and refreshes the screen.
                ViewModel.evtActivityLogErrorAlert += ViewModel_evtActivityLogErrorAlert;
                ViewModel.evtLoadActivityLogStart += ViewModel_evtLoadActivityLogStart;
                ViewModel.evtLoadActivityLogFinish += ViewModel_evtLoadActivityLogFinish;
                ViewModel.evtSaveActivityLogStart += ViewModel_evtSaveActivityLogStart;
                ViewModel.evtSaveActivityLogFinish += ViewModel_evtSaveActivityLogFinish;
                ViewModel.evtUploadActivityLogStart += ViewModel_evtUploadActivityLogStart;
                ViewModel.evtUploadActivityLogFinish += ViewModel_evtUploadActivityLogFinish;
                ViewModel.evtClearActivityLogStart += ViewModel_evtClearActivityLogStart;
                ViewModel.evtClearActivityLogFinish += ViewModel_evtClearActivityLogFinish;
                ViewModel.evtDeleteActivityLogStart += ViewModel_evtDeleteActivityLogStart;
                ViewModel.evtDeleteActivityLogFinish += ViewModel_evtDeleteActivityLogFinish;
                ViewModel.evtHoursActivityLogFinish += ViewModel_evtHoursActivityLogFinish;
                ViewModel.evtEnableQAFormButton += ViewModel_evtEnableQAFormButton;
                ViewModel.evtActivityStatusEnable += ViewModel_evtActivityStatusEnable;
                ViewModel.evtActivityStatusDisable += ViewModel_evtActivityStatusDisable;
                ViewModel.evtStatusYes += ViewModel_evtStatusYes;
                ViewModel.evtStatusNo += ViewModel_evtStatusNo;
                approval_yes.Click += radio_Approval_Yes_Click;
                approval_no.Click += radio_Approval_No_Click;
                hold_yes.Click += radio_Hold_Yes_Click;
                hold_no.Click += radio_Hold_No_Click;

                btn_addInspectors.Click += Btn_addInspectors_Click;

                // evtdeleteMailId is a static event on the adapter type, so the subscription is
                // shared across instances; it is removed again in OnPause.
                InspectorgridAdapter.evtdeleteMailId += InspectorgridAdapter_evtdeleteMailId;

                // Upload stays disabled until bindinglist finds at least one activity after the
                // load.
                btn_Upload.Enabled = false;
                // Loading raises evtLoadActivityLogStart and then evtLoadActivityLogFinish, which
                // show the progress dialog and bind the list.
                ViewModel.cmdLoadActivityLog.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Status No hides the approval layout; when Is2018 is 2 or more the radios are still set
        /// to approval No and hold Yes.
        /// </summary>
        private void ViewModel_evtStatusNo()
        {
            try
            {
                ApprovalLayout.Visibility = ViewStates.Gone;
                if (AppGlobal.Is2018 >= 2)
                {
                    approval_yes.Checked = false;
                    approval_no.Checked = true;
                    hold_yes.Checked = true;
                    hold_no.Checked = false;
                }
            }
            catch (Exception)
            {
                // Errors here are passed back to whatever raised the event rather than shown in an
                // alert.
                throw;
            }
        }

        /// <summary>
        /// Status Yes shows the layout with approval Yes and hold No when Is2018 is 2 or more, and
        /// hides it otherwise.
        /// </summary>
        private void ViewModel_evtStatusYes()
        {
            if (AppGlobal.Is2018 >= 2)
            {
                ApprovalLayout.Visibility = ViewStates.Visible;
                approval_yes.Checked = true;
                approval_no.Checked = false;
                hold_yes.Checked = false;
                hold_no.Checked = true;
            }
            else
            {
                ApprovalLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The approval and hold pairs mirror each other: approval Yes equals hold No
        /// (ApprovalStatus 2) and approval No equals hold Yes (ApprovalStatus 1). Each of the four
        /// handlers sets all four radios, so a tap in either group updates both.
        /// </summary>
        private void radio_Approval_Yes_Click(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            try
            {
                if (radioButton.Checked == true)
                {
                    approval_yes.Checked = true;
                    approval_no.Checked = false;
                    hold_yes.Checked = false;
                    hold_no.Checked = true;
                    ViewModel.ApprovalStatus = Convert.ToInt16(2);
                }
                else
                {
                    // Reached only if the tapped radio reports unchecked after the click; the
                    // state is left as it was and an alert is shown.
                    ViewModel.ActivityLogErrorAlert(".....unknown.....");
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void radio_Approval_No_Click(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            try
            {
                if (radioButton.Checked == true)
                {
                    approval_yes.Checked = false;
                    approval_no.Checked = true;
                    hold_yes.Checked = true;
                    hold_no.Checked = false;
                    // Approval No is stored as status 1, the same value hold Yes stores.
                    ViewModel.ApprovalStatus = Convert.ToInt16(1);
                }
                else
                {
                    ViewModel.ActivityLogErrorAlert(".....unknown.....");
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// Hold Yes is the same state as approval No, status 1.
        /// </summary>
        private void radio_Hold_Yes_Click(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            try
            {
                if (radioButton.Checked == true)
                {
                    approval_yes.Checked = false;
                    approval_no.Checked = true;
                    hold_yes.Checked = true;
                    hold_no.Checked = false;
                    ViewModel.ApprovalStatus = Convert.ToInt16(1);
                }
                else
                {
                    ViewModel.ActivityLogErrorAlert(".....unknown.....");
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Hold No is the same state as approval Yes, status 2.
        /// </summary>
        private void radio_Hold_No_Click(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            try
            {
                if (radioButton.Checked == true)
                {
                    approval_yes.Checked = true;
                    approval_no.Checked = false;
                    hold_yes.Checked = false;
                    hold_no.Checked = true;
                    ViewModel.ApprovalStatus = Convert.ToInt16(2);
                }
                else
                {
                    ViewModel.ActivityLogErrorAlert(".....unknown.....");
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Hides the layout, unchecks all four radios and sets ApprovalStatus to Int16.MinValue, a
        /// value none of the radio handlers stores.
        /// </summary>
        private void ViewModel_evtActivityStatusDisable()
        {
            ApprovalLayout.Visibility = ViewStates.Gone;
            ViewModel.ApprovalStatus = Int16.MinValue;
            approval_yes.Checked = false;
            approval_no.Checked = false;
            hold_yes.Checked = false;
            hold_no.Checked = false;
        }

        /// <summary>
        /// Enabling sets ApprovalStatus to 1, the approval No and hold Yes state, in both branches;
        /// the radios show that state only when Is2018 is 2 or more, otherwise the layout is
        /// hidden.
        /// </summary>
        private void ViewModel_evtActivityStatusEnable()
        {
            if (AppGlobal.Is2018 >= 2)
            {
                ApprovalLayout.Visibility = ViewStates.Visible;
                ViewModel.ApprovalStatus = Convert.ToInt16(1);
                hold_yes.Checked = true;
                approval_no.Checked = true;
                hold_no.Checked = false;
                approval_yes.Checked = false;
            }
            else
            {
                ApprovalLayout.Visibility = ViewStates.Gone;
                ViewModel.ApprovalStatus = Convert.ToInt16(1);
            }
        }

        /// <summary>
        /// Dismisses open dialogs so none outlives the paused window, removes the subscriptions
        /// made in OnResume, and finishes the activity if a back action set IsBackCalled.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                StartDateTime_txt.TextChanged -= StartDateTime_txt_TextChanged;
                StartDateHrs_txt.TextChanged -= StartDateHrs_txt_TextChanged;
                EndDateTime_txt.TextChanged -= EndDateTime_txt_TextChanged;
                EndDateHrs_txt.TextChanged -= EndDateHrs_txt_TextChanged;
                Hours_txt.TextChanged -= Hours_txt_TextChanged;
                btn_qaform.Click -= btn_qaform_Click;
                ViewModel.evtActivityLogErrorAlert -= ViewModel_evtActivityLogErrorAlert;
                ViewModel.evtLoadActivityLogStart -= ViewModel_evtLoadActivityLogStart;
                ViewModel.evtLoadActivityLogFinish -= ViewModel_evtLoadActivityLogFinish;
                ViewModel.evtSaveActivityLogStart -= ViewModel_evtSaveActivityLogStart;
                ViewModel.evtSaveActivityLogFinish -= ViewModel_evtSaveActivityLogFinish;
                ViewModel.evtUploadActivityLogStart -= ViewModel_evtUploadActivityLogStart;
                ViewModel.evtUploadActivityLogFinish -= ViewModel_evtUploadActivityLogFinish;
                ViewModel.evtClearActivityLogStart -= ViewModel_evtClearActivityLogStart;
                ViewModel.evtClearActivityLogFinish -= ViewModel_evtClearActivityLogFinish;
                ViewModel.evtDeleteActivityLogStart -= ViewModel_evtDeleteActivityLogStart;
                ViewModel.evtDeleteActivityLogFinish -= ViewModel_evtDeleteActivityLogFinish;
                ViewModel.evtHoursActivityLogFinish -= ViewModel_evtHoursActivityLogFinish;
                ViewModel.evtEnableQAFormButton -= ViewModel_evtEnableQAFormButton;
                ViewModel.evtActivityStatusEnable -= ViewModel_evtActivityStatusEnable;
                ViewModel.evtActivityStatusDisable -= ViewModel_evtActivityStatusDisable;
                ViewModel.evtStatusYes -= ViewModel_evtStatusYes;
                ViewModel.evtStatusNo -= ViewModel_evtStatusNo;
                btn_addInspectors.Click -= Btn_addInspectors_Click;
                InspectorgridAdapter.evtdeleteMailId -= InspectorgridAdapter_evtdeleteMailId;

                // Finish runs only after a back action; an ordinary pause keeps the activity
                // alive.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the combined date and time picker. DTTMType, set by the calling button, decides
        /// which picker is disabled and, through UpdateDateDisplay, which view-model field the OK
        /// button writes.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Any picker still open is dismissed first, so only the newest one can write back.
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.View_DateTime);
                // Fixed widths of 550 and 575 are used for DeviceSize 7 in portrait and for
                // DeviceSize 6; every other case wraps its content.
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
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btn_back);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.DatePicker_view);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.TimePicker_view);

                // DatePicker months run from 0 to 11, hence the minus one here and the plus one
                // when the value is read back.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // The time picker uses 24-hour display and opens on the current hour and minute.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;
                btn_mlok = (Button)datetimedialog.FindViewById(Resource.Id.btn_mlok);
                btn_mlcancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_mlcancel);

                // Modes 1 and 2 edit only the time, so the date picker stays on today.
                if (DTTMType == 1)
                {
                    datePicker1.Enabled = false;
                }

                if (DTTMType == 2)
                {
                    datePicker1.Enabled = false;
                }

                // Modes 3 and 4 edit only the date, so the time picker stays on the current time.
                if (DTTMType == 3)
                {
                    timePicker1.Enabled = false;
                }
                if (DTTMType == 4)
                {
                    timePicker1.Enabled = false;
                }
                btn_mlok.Click += delegate
                {
                    try
                    {
                        // Builds date from both pickers with seconds at zero. Example: day 15,
                        // month index 2 and time 09:30 give the 15th day of month 3 at 09:30:00.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };
                // Cancel closes the dialog without touching date or the view model.
                btn_mlcancel.Click += delegate
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows the QA form button only when the view model holds at least one QA form type for
        /// the chosen activity.
        /// </summary>
        private void ViewModel_evtEnableQAFormButton()
        {
            try
            {
                if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                {
                    btn_qaform.Visibility = ViewStates.Visible;
                }
                else
                {
                    btn_qaform.Visibility = ViewStates.Gone;
                }
                // Text is green when CurrentMasterID is above zero and red for zero or below.
                btn_qaform.SetTextColor(ViewModel.CurrentMasterID > 0 ? Color.Green : Color.Red);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
            finally
            {
                // The progress dialog is dismissed even if updating the button failed.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }
        /// <summary>
        /// With several QA form types the user picks one through the shared lookup in mode 5; with
        /// exactly one it opens directly; with none, or no list, the tap does nothing.
        /// </summary>
        private void btn_qaform_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewModel.objCodedList != null)
                {
                    if (ViewModel.objCodedList.Count > 1)
                    {
                        LookupCount = 5;
                        CodedList();
                    }
                    else if (ViewModel.objCodedList.Count == 1)
                    {
                        // CodeValue must hold a whole number; a non-numeric value throws here and
                        // is shown as an alert.
                        ViewModel.FormTypeID = long.Parse(ViewModel.objCodedList[0].CodeValue);
                        // The current permit is cleared before the QA form opens.
                        AppGlobal.CurrentPermit = null;
                        ViewModel.cmdQAFormClicked.Execute();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Any change to the end time recalculates the hours.
        /// </summary>
        private void EndDateHrs_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                CalculateHours();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void EndDateTime_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // The end time button is usable only once an end date is set.
                if (!string.IsNullOrEmpty(ViewModel.ActivityEndDt))
                {
                    btn_endtime.Enabled = true;
                }
                else
                {
                    btn_endtime.Enabled = false;
                }
                // The end date is checked first; a rejected end date is cleared, so CalculateHours
                // then finds it empty and does nothing.
                ValidateDateDiff();
                CalculateHours();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void StartDateHrs_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // Choosing an end date requires both a start date and a start time.
                if (!string.IsNullOrEmpty(ViewModel.ActivityStartDt) && !string.IsNullOrEmpty(ViewModel.ActivityStartTime))
                {
                    btn_enddate.Enabled = true;
                }
                else
                {
                    btn_enddate.Enabled = false;
                }
                CalculateHours();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds a fresh inspector dialog on every tap, showing objInsInspectorList; entries are
        /// chosen through the search lookup, added with Add, and handed to the view model on Close.
        /// </summary>
        private void Btn_addInspectors_Click(object sender, EventArgs e)
        {
            try
            {
                InspectorsDialog = new Android.App.Dialog(this);
                InspectorsDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                InspectorsDialog.SetContentView(Resource.Layout.View_SelectInspectors);
                InspectorsDialog.SetCanceledOnTouchOutside(false);
                grid_inspectors = InspectorsDialog.FindViewById<GridView>(Resource.Id.grid_inspectors);
                btn_close = (Button)InspectorsDialog.FindViewById(Resource.Id.btn_close);
                btn_searchInspectors = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_searchInspectors);
                btn_add = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_add);
                btn_clear = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_clear);
                txt_addInspectors = InspectorsDialog.FindViewById<EditText>(Resource.Id.txt_addInspectors);
                btn_add.Click += delegate
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(txt_addInspectors.Text))
                        {
                            // A new list is created only when none exists yet.
                            if (objInsInspectorList == null)
                            {
                                objInsInspectorList = new InsInspectorList();
                            }
                            // Typed text alone is not enough: the entry added is objInsInspector,
                            // set only by tapping a lookup row, so with no pick the "Require Entry
                            // missing" alert is raised.
                            if (objInsInspector == null)
                            {
                                ViewModel.ActivityLogErrorAlert("Require Entry missing");
                            }
                            else if (objInsInspectorList.Find(objInsInspector.PFID))
                            {
                                // An inspector whose PFID is already in the list is rejected,
                                // whatever name it carries.
                                ViewModel.ActivityLogErrorAlert("Inspector name already exist");
                            }
                            else
                            {
                                objInsInspectorList.Add(objInsInspector);
                            }
                            // The box is emptied and the grid rebound after each attempt with
                            // text, whether the entry was added or not.
                            txt_addInspectors.Text = string.Empty;
                            gridInspectorBinding();
                        }
                        else
                        {
                            ViewModel.ActivityLogErrorAlert("Require Entry missing");
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                };
                // The grid is bound once on opening, so inspectors already in the list show at
                // once.
                gridInspectorBinding();
                txt_addInspectors.Text = string.Empty;
                // Clear only empties the box and the pending pick; the list keeps its entries.
                btn_clear.Click += delegate
                {
                    Clear();
                };
                // Close publishes the list to the view model, even when it is null, before
                // dismissing the dialog.
                btn_close.Click += delegate
                {
                    ViewModel.objInsInspectorList = objInsInspectorList;
                    Clear();
                    InspectorsDialog.Dismiss();
                };
                // Search builds a new lookup dialog on each tap and fills it from the view model's
                // inspector list.
                btn_searchInspectors.Click += delegate
                {
                    try
                    {
                        LookUpDialog = new Android.App.Dialog(this);
                        LookUpDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        LookUpDialog.SetContentView(Resource.Layout.View_LookUp);
                        LookUpDialog.SetCanceledOnTouchOutside(false);
                        grid_lookupInspectors = LookUpDialog.FindViewById<GridView>(Resource.Id.grid_lookup);
                        // This call fills ViewModel.objCodedListPF, which both the adapter and the
                        // item-click handler read by position.
                        ViewModel.InspectorCodedList();
                        if (ViewModel.objCodedListPF != null && ViewModel.objCodedListPF.Count > 0)
                        {
                            grid_lookupInspectors.Adapter = new LookupControl(this, ViewModel.objCodedListPF, 3);
                        }
                        else
                        {
                            grid_lookupInspectors.Adapter = null;
                        }
                        // Removing before adding keeps exactly one click subscription on the grid.
                        grid_lookupInspectors.ItemClick -= Grid_lookupInspectors_ItemClick;
                        grid_lookupInspectors.ItemClick += Grid_lookupInspectors_ItemClick;
                        if (LookUpDialog != null)
                        {
                            LookUpDialog.Dismiss();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ActivityLogErrorAlert(ex.Message);
                    }
                    // Show sits outside the try, so the lookup opens even when filling the grid
                    // failed, with no rows.
                    LookUpDialog.Show();
                };
                InspectorsDialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Turns the tapped lookup row into the pending inspector: PFID from CodeID, name from
        /// Description, PF code from CodeValue, with jurisdiction and creator taken from the
        /// logged-on user. The entry joins the list only when Add is tapped.
        /// </summary>
        private void Grid_lookupInspectors_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (LookUpDialog != null)
                {
                    LookUpDialog.Dismiss();
                }
                // Position indexes objCodedListPF, the same list the lookup adapter was built
                // from.
                txt_addInspectors.Text = ViewModel.objCodedListPF[e.Position].Description;
                objInsInspector = new InsInspector();
                objInsInspector.PFID = Convert.ToInt64(ViewModel.objCodedListPF[e.Position].CodeID);
                objInsInspector.Name = ViewModel.objCodedListPF[e.Position].Description;
                objInsInspector.PFCode = ViewModel.objCodedListPF[e.Position].CodeValue;
                objInsInspector.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objInsInspector.CreatedPFID = AppGlobal.objCurLogOn.PFID;
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);

            }
        }

        /// <summary>
        /// Rebinds the inspector grid: a new adapter for a non-empty list, no adapter for null or
        /// empty, then refreshes the count on the main button.
        /// </summary>
        private void gridInspectorBinding()
        {
            try
            {
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    grid_inspectors.Adapter = new InspectorgridAdapter(this, objInsInspectorList);
                }
                else
                {
                    grid_inspectors.Adapter = null;
                }
                RenameInsBtn();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);

            }
        }


        /// <summary>
        /// Resets the dialog's text box and drops the pending pick, leaving objInsInspectorList as
        /// it is.
        /// </summary>
        private void Clear()
        {
            txt_addInspectors.Text = string.Empty;
            objInsInspector = null;
        }
        /// <summary>
        /// Raised by the inspector grid adapter with the row position of the delete tap; a
        /// confirmation is shown first, and any error while building it is ignored.
        /// </summary>
        private void InspectorgridAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                RemoveDialog = new Android.App.Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.View_Alert);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                var txt_message = (TextView)RemoveDialog.FindViewById(Resource.Id.txt_message);
                txt_message.Text = "Are you sure you want to remove?";
                var linear_alertmessage = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.linear_alertmessage);
                var linear_message = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.linear_message);
                linear_alertmessage.Visibility = ViewStates.Visible;
                linear_message.Visibility = ViewStates.Gone;
                Button btn_yes = (Button)RemoveDialog.FindViewById(Resource.Id.btn_yes);
                Button btn_no = (Button)RemoveDialog.FindViewById(Resource.Id.btn_no);
                // Yes removes the entry at Position by its PFID, pushes the shortened list to the
                // view model and rebinds the grid.
                btn_yes.Click += delegate
                {
                    objInsInspector = objInsInspectorList[Position];
                    objInsInspectorList.Remove(objInsInspectorList[Position].PFID);
                    ViewModel.objInsInspectorList = objInsInspectorList;
                    gridInspectorBinding();
                    if (RemoveDialog != null)
                    {
                        RemoveDialog.Dismiss();
                    }
                };
                // No cancels the dialog and leaves the list unchanged.
                btn_no.Click += delegate
                {
                    RemoveDialog.Cancel();
                };
                RemoveDialog.Show();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The from-time button works only once a start date exists; the start date is then checked
        /// against the end date and the hours recalculated.
        /// </summary>
        private void StartDateTime_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ActivityStartDt))
                {
                    btn_fromtime.Enabled = true;
                }
                else
                {
                    btn_fromtime.Enabled = false;
                }
                ValidateDateDiff();
                CalculateHours();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Accepts the typed hours only if they fit the pattern; otherwise the box is cleared and
        /// an alert shown.
        /// </summary>
        private void Hours_txt_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // The pattern allows an optional leading £ sign, digits, an optional dot, more
                // digits, an optional colon and up to two digits. "2.5", "02:30" and the empty
                // string pass; "abc", "1.2.3" and "1:234" fail.
                if (System.Text.RegularExpressions.Regex.IsMatch(Hours_txt.Text, @"^\£?[\d]*\.?[\d]*\:?\d{0,2}$"))
                {
                    ViewModel.Hours = Hours_txt.Text;
                }
                else
                {
                    // Clearing the box raises TextChanged again with empty text, which matches the
                    // pattern and sets ViewModel.Hours to empty.
                    Hours_txt.Text = string.Empty;
                    ViewModel.ActivityLogErrorAlert("Please enter valid Time format");
                }
            }
            catch (Exception ex)
            {
                // On any exception both the view model value and the box are cleared.
                ViewModel.Hours = null;
                Hours_txt.Text = null;
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// After a load the hours box and QA button are reset and the list rebound.
        /// </summary>
        private void ViewModel_evtLoadActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Hours_txt.Text = "";
                btn_qaform.Visibility = ViewStates.Gone;
                bindinglist();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Any earlier progress dialog is closed before a new one is shown, so objProgressDialog
        /// refers to the one on screen.
        /// </summary>
        private void ViewModel_evtLoadActivityLogStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // The last argument makes the progress indicator indeterminate.
                objProgressDialog = ProgressDialog.Show(this, " Activity Log ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Copies the view model's hours into the box once it reports the hours step finished.
        /// </summary>
        private void ViewModel_evtHoursActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Null, empty and "00:00" all leave the box blank.
                if (ViewModel.Hours == null || ViewModel.Hours == "00:00" || ViewModel.Hours == "")
                {
                    Hours_txt.Text = "";
                }
                else if (!string.IsNullOrEmpty(ViewModel.ActivityStartDt) && !string.IsNullOrEmpty(ViewModel.ActivityStartTime) && !string.IsNullOrEmpty(ViewModel.ActivityEndDt) && !string.IsNullOrEmpty(ViewModel.ActivityEndTime))
                {
                    // When editing a saved entry, the box is refilled from the stored activity's
                    // Hours rather than from ViewModel.Hours; stored Hours of zero or less leave
                    // the box unchanged.
                    if (ViewModel.IsEditActivityLog)
                    {
                        if (ViewModel.objIsEditBelriniaActivity != null)
                        {
                            // The stored Hours value is divided by 60 below, so it is read as a
                            // count of minutes.
                            if (ViewModel.objIsEditBelriniaActivity.Hours > 0)
                            {
                                if (!string.IsNullOrEmpty(ViewModel.Hours) && ViewModel.Hours.Contains(":"))
                                {
                                    float wholeHours = ViewModel.objIsEditBelriniaActivity.Hours / 60;
                                    string[] hr = wholeHours.ToString().Split(':');
                                    if (hr[0] != null)
                                    {
                                        double iHrInMinut = Convert.ToDouble(hr[0]) * 60;
                                        double miutes = ViewModel.objIsEditBelriniaActivity.Hours - iHrInMinut;
                                        Hours_txt.Text = hr[0] + ":" + miutes.ToString();
                                    }
                                }
                                else
                                {
                                    // Shows decimal hours: 90 stored minutes gives 1.5, printed as
                                    // "1.5" under a culture with a dot separator.
                                    float decimalHours = (float.Parse(ViewModel.objIsEditBelriniaActivity.Hours.ToString())) / 60;
                                    Hours_txt.Text = decimalHours.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new entry shows the view model's hours text as it is.
                        Hours_txt.Text = ViewModel.Hours;
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtDeleteActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Hours_txt.Text = "";
                btn_qaform.Visibility = ViewStates.Gone;
                // The form is reset through cmdClear before the list is rebound from the view
                // model.
                ViewModel.cmdClear.Execute();
                bindinglist();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtDeleteActivityLogStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Activity Log  ", "deleting...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Clearing needs no rebind; only the progress dialog is closed.
        /// </summary>
        private void ViewModel_evtClearActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtClearActivityLogStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Activity Log  ", "clearing...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtUploadActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Hours_txt.Text = "";
                btn_qaform.Visibility = ViewStates.Gone;
                // Upload is disabled here; bindinglist below enables it again only if the view
                // model's list still has entries.
                btn_Upload.Enabled = false;
                bindinglist();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtUploadActivityLogStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Activity Log  ", "uploading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// After a save the form is reset and the list rebound, so the new entry shows in the grid.
        /// </summary>
        private void ViewModel_evtSaveActivityLogFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                ViewModel.cmdClear.Execute();
                bindinglist();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtSaveActivityLogStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Activity Log  ", "Saving...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Formats the span between two times as hours and minutes. It returns "00:00" when the end
        /// is not after the start, "00.00" if the arithmetic throws, and null if anything else
        /// fails. The parameters are passed by ref but are not changed.
        /// </summary>
        public string CalculateHoursWorked(ref DateTime dStartTime, ref DateTime dEndTime)
        {
            // The default and the inner-failure result use a dot, unlike the colon of normal
            // results.
            string CalculateHoursWorked = "00.00";
            try
            {
                TimeSpan TSElapsed;
                long TicksElapsed;
                int MinutesWorked;
                long RemainderMinutes = 0;
                int iHrs = 0;
                TSElapsed = dEndTime - dStartTime;
                TicksElapsed = TSElapsed.Ticks;
                MinutesWorked = 0;
                try
                {
                    if (TicksElapsed > 0)
                    {
                        // A tick is 100 ns, so ticks times 100 is nanoseconds, divided by 10^9
                        // seconds and by 60 whole minutes, truncated. Example: 09:00 to 10:45 is
                        // 63,000,000,000 ticks, giving 6,300 seconds and 105 minutes.
                        MinutesWorked = (int)((TicksElapsed * 100) / (long)Math.Pow(10, 9) / 60);
                        // Under an hour only the minutes are padded: 45 minutes gives "00:45".
                        if (MinutesWorked < 60)
                            CalculateHoursWorked = "00:" + MinutesWorked.ToString().PadLeft(2, '0');
                        else
                        {
                            // 105 minutes splits into 1 hour with remainder 45, giving "01:45";
                            // hours pad to at least two digits, so 600 minutes gives "10:00".
                            iHrs = Convert.ToInt32(Math.DivRem((long)MinutesWorked, 60, out RemainderMinutes));
                            CalculateHoursWorked = iHrs.ToString().PadLeft(2, '0') + ":" + RemainderMinutes.ToString().PadLeft(2, '0');
                        }
                    }
                    else
                    {
                        // A zero or negative span, such as an end time before the start, gives
                        // "00:00".
                        CalculateHoursWorked = "00:00";
                    }
                }
                catch (Exception)
                {
                    CalculateHoursWorked = "00.00";
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
                // Returning null makes the caller store null in ViewModel.Hours, and
                // CalculateHours then blanks the box.
                return null;
            }
            return CalculateHoursWorked;
        }
        /// <summary>
        /// Fills ViewModel.Hours and the hours box from the four date and time strings, and does
        /// nothing until all four are set. Same-day entries take the span between the times;
        /// entries over several days repeat the daily time window on each day.
        /// </summary>
        private void CalculateHours()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ActivityStartDt) && !string.IsNullOrEmpty(ViewModel.ActivityStartTime) && !string.IsNullOrEmpty(ViewModel.ActivityEndDt) && !string.IsNullOrEmpty(ViewModel.ActivityEndTime))
                {
                    // Dates are stored as "MM-dd-yy" strings, so they are parsed with the
                    // invariant culture, which reads the month first.
                    if (Convert.ToDateTime(ViewModel.ActivityStartDt, CultureInfo.InvariantCulture) == Convert.ToDateTime(ViewModel.ActivityEndDt, CultureInfo.InvariantCulture))
                    {
                        // Equal time strings give "00:00" without parsing.
                        if (ViewModel.ActivityStartTime == ViewModel.ActivityEndTime)
                        {
                            ViewModel.Hours = "00:00";
                        }
                        else
                        {
                            // Time-only strings such as "08:00" parse, with the current culture,
                            // to that time on today's date, so the span stays under a day.
                            var StartTime = Convert.ToDateTime(ViewModel.ActivityStartTime);
                            var EndTime = Convert.ToDateTime(ViewModel.ActivityEndTime);

                            double t1 = (Convert.ToDateTime(ViewModel.ActivityEndTime) - Convert.ToDateTime(ViewModel.ActivityStartTime)).TotalMinutes;
                            // Same-day spans go through CalculateHoursWorked, so an end time
                            // before the start gives "00:00" here.
                            ViewModel.Hours = CalculateHoursWorked(ref StartTime, ref EndTime);
                        }
                    }
                    else
                    {
                        try
                        {
                            // When the dates differ but the end is earlier, nothing is computed
                            // and ViewModel.Hours keeps its previous value.
                            if (DateTime.Parse(ViewModel.ActivityEndDt, CultureInfo.InvariantCulture) > DateTime.Parse(ViewModel.ActivityStartDt, CultureInfo.InvariantCulture))
                            {
                                TimeSpan diff = Convert.ToDateTime(ViewModel.ActivityEndTime) - Convert.ToDateTime(ViewModel.ActivityStartTime);
                                TimeSpan diffDay = Convert.ToDateTime(ViewModel.ActivityEndDt, CultureInfo.InvariantCulture) - Convert.ToDateTime(ViewModel.ActivityStartDt, CultureInfo.InvariantCulture);
                                var hrsDifference = diff.TotalHours;
                                var MinDifference = diff.TotalMinutes;
                                double totalDays = diffDay.TotalDays + 1;
                                // For a multi-day range, the same daily time window is counted on
                                // every day, inclusive of both ends. Example: 08:00 to 10:00 from
                                // day 1 to day 3 gives diff = 120 minutes and totalDays = 3, so
                                // 360 minutes, shown as "06:00" in hours and minutes.
                                double totalminutes = Convert.ToDouble(diff.TotalMinutes * totalDays);
                                totalminutes = Math.Round(totalminutes);
                                // A window whose end time is before its start time gives a
                                // negative total, which leaves Hours empty.
                                ViewModel.Hours = totalminutes > 0 ? ((long)totalminutes / 60).ToString().PadLeft(2, '0') + ":" + ((long)totalminutes % 60).ToString().PadLeft(2, '0') : "";
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ActivityLogErrorAlert(ex.Message);
                        }
                    }
                    // Writing the box raises Hours_txt_TextChanged, which checks the text against
                    // its pattern and copies it back into ViewModel.Hours.
                    if (!string.IsNullOrEmpty(ViewModel.Hours))
                    {
                        Hours_txt.Text = ViewModel.Hours;
                    }
                    else
                    {
                        Hours_txt.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Rejects an end date earlier than the start date; equal dates pass. It acts only when
        /// both dates are set.
        /// </summary>
        private void ValidateDateDiff()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ActivityStartDt) && !string.IsNullOrEmpty(ViewModel.ActivityEndDt))
                {
                    DateTime dValue = Convert.ToDateTime(ViewModel.ActivityStartDt, CultureInfo.InvariantCulture);
                    if (Convert.ToDateTime(ViewModel.ActivityEndDt, CultureInfo.InvariantCulture) >= dValue)
                    {
                        ValidDate = true;
                    }
                    else
                    {
                        // On rejection the end date, the hours and the box are cleared, so a later
                        // CalculateHours finds the end date empty and stops.
                        ViewModel.ActivityLogErrorAlert("Activity end date should not be less than activity date!");
                        ViewModel.ActivityEndDt = "";
                        Hours_txt.Text = "";
                        ViewModel.Hours = "";
                        ValidDate = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows an OK-only alert, closing any progress dialog and earlier alert first.
        /// </summary>
        private void ViewModel_evtHydrantInsError()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                Errordialog = new Android.App.Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.View_Alert);
                Errordialog.SetCanceledOnTouchOutside(false);
                var txt_message = (TextView)Errordialog.FindViewById(Resource.Id.txt_message);
                var linear_alertmessage = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_alertmessage);
                var linear_message = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_message);
                linear_alertmessage.Visibility = ViewStates.Gone;
                linear_message.Visibility = ViewStates.Visible;
                Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                btn_ok.Click += delegate
                {
                    Errordialog.Dismiss();
                };
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Copies date into the view-model field chosen by DTTMType: times as "HH:mm", for example
        /// "14:05", in modes 1 and 2, and dates as "MM-dd-yy" in modes 3 and 4. Any other mode
        /// writes nothing.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // DateTime.MinValue is treated as no date picked, and nothing is written.
                if (date != DateTime.MinValue)
                {
                    if (DTTMType == 1)
                    {
                        ViewModel.ActivityStartTime = date.ToString("HH:mm");
                    }
                    else if (DTTMType == 2)
                    {
                        ViewModel.ActivityEndTime = date.ToString("HH:mm");
                    }

                    if (DTTMType == 3)
                    {
                        ViewModel.ActivityStartDt = date.ToString("MM-dd-yy");
                    }
                    else if (DTTMType == 4)
                    {
                        ViewModel.ActivityEndDt = date.ToString("MM-dd-yy");
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);

            }
        }

        /// <summary>
        /// Callback of the date pickers built in OnCreateDialog; it stores the picked date and
        /// writes it through UpdateDateDisplay using the current DTTMType.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                date = e.Date;
                UpdateDateDisplay();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Formats hour and minute as "H:mm" and writes the result to the start or end time chosen
        /// by Time. Example: hour 9 and minute 5 give "9:05"; hour 14 and minute 30 give "14:30".
        /// </summary>
        private void UpdateTimeDisplay()
        {
            try
            {
                string time = string.Format("{0}:{1}", hour.ToString(), minute.ToString().PadLeft(2, '0'));
                if (hour > 24 && minute > 0)
                {
                    date = date.AddDays(1);
                    if (Time == 1)
                    {
                        ViewModel.ActivityStartTime = minute.ToString();
                    }
                    else if (Time == 2)
                    {
                        ViewModel.ActivityEndTime = minute.ToString();
                    }
                    UpdateDateDisplay();
                }
                else
                {
                    if (Time == 1)
                    {
                        ViewModel.ActivityStartTime = time;
                    }
                    else if (Time == 2)
                    {
                        ViewModel.ActivityEndTime = time;
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Callback of the time pickers built in OnCreateDialog; it stores the picked time and
        /// passes it to UpdateTimeDisplay.
        /// </summary>
        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            try
            {
                hour = e.HourOfDay;
                minute = e.Minute;
                UpdateTimeDisplay();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Dialog factory used by Activity.ShowDialog: the date pickers open on date with its month
        /// turned zero-based, and the time pickers on hour and minute.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case TIME_DIALOG_ID:
                    // false selects 12-hour display in these pickers, unlike the 24-hour picker in
                    // ShowDateTimeDialog.
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
                case TIME_DIALOG:
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
            }
            // Any other id yields no dialog.
            return null;
        }

        /// <summary>
        /// Reports whether a network is usable and stores the answer in
        /// AppGlobal.IsNetworkReachable. Any exception is logged and reported as no network.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ZENDATROLog.Debug("Login", "Checking Netwok work availablity");
                ConnectivityManager CM = (ConnectivityManager)this.GetSystemService(Context.ConnectivityService);
                NetworkInfo.State wifi = CM.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo info = CM.ActiveNetworkInfo;
                // && binds tighter than ||: the test passes when the active network is connected,
                // or when Wi-Fi alone reports Connected.
                if (info != null && info.IsConnected || (wifi == NetworkInfo.State.Connected))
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
            catch (System.Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the shared lookup dialog for the kind in LookupCount and fills it with coded
        /// values; a row tap goes to OnListItemClick. The dialog is shown only when the fetched
        /// list has entries.
        /// </summary>
        public void CodedList()
        {
            try
            {
                // The previous lookup dialog is closed before a new one replaces it.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.View_Lookup);
                dialog.OnCreatePanelView(Resource.Menu.menu_alert);

                TextView myMsg = new TextView(this);
                myMsg.Text = " Activity Log ";
                myMsg.SetPadding(10, 5, 0, 5);
                myMsg.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.command_bar_background_portrait);
                dialog.Window.SetTitle(myMsg.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                // objCodedList is reset first, so a branch that fetches nothing does not leave the
                // previous lookup's entries in place.
                objCodedList = new CodedList();
                objCodedVM = new CodedVM();
                // DeviceSize 7 gets a fixed width of 500; other sizes wrap their content.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                // Each kind is fetched from the view model by its list name.
                if (LookupCount == 1)
                {
                    objCodedList = ViewModel.GetCodedList("ACTIVITYLOGCATEGORY");
                }
                else if (LookupCount == 2)
                {
                    // Activity types need a chosen category; without one an alert is raised and
                    // the dialog reference is dropped.
                    if (string.IsNullOrEmpty(ViewModel.CategoryCode))
                    {
                        ViewModel.ActivityLogErrorAlert("Please select the Category Code");
                        dialog = null;
                    }
                    else
                    {
                        objCodedList = ViewModel.GetCodedList("ACTIVITYTYPE");
                    }
                }
                else if (LookupCount == 3)
                {
                    objCodedList = ViewModel.GetCodedList("UNIT");
                }
                else if (LookupCount == 4)
                {
                    objCodedList = ViewModel.GetCodedList("FLEET");
                }
                else
                {
                    // Mode 5 and any other value reuse the QA form list the view model already
                    // holds.
                    objCodedList = ViewModel.objCodedList;
                }
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView grid = (GridView)dialog.FindViewById(Resource.Id.grid_lookup);
                    grid.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    // Removing before adding keeps a single ItemClick subscription on the grid.
                    grid.ItemClick -= OnListItemClick;
                    grid.ItemClick += OnListItemClick;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Applies a tapped lookup row to the view-model property matching LookupCount, then closes
        /// the lookup.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes objCodedList, the list the open lookup was built from.
                Coded codedList = objCodedList[e.Position];
                if (LookupCount == 1)
                {
                    // A new category also sets AppGlobal.CategoryID, clears the chosen activity
                    // type and hides the QA button, so a type picked under the previous category
                    // is not kept.
                    ViewModel.CategoryCode = codedList.CodeValue;
                    ViewModel.CategoryDesc = codedList.Description;
                    AppGlobal.CategoryID = codedList.CodeValue;
                    ViewModel.ActivtyTypeCode = "";
                    ViewModel.ActivtyTypeDesc = "";
                    btn_qaform.Visibility = ViewStates.Gone;
                }
                else if (LookupCount == 2)
                {
                    // Changing the type of an edited entry whose CurrentMasterID is above zero is
                    // held back: the pick is parked in ActivityCode and ActivityDesc and this
                    // exact text is raised, which the alert handler turns into a Yes/No prompt.
                    if (ViewModel.objIsEditBelriniaActivity != null && ViewModel.CurrentMasterID > 0 && ViewModel.objIsEditBelriniaActivity.ActivityType != codedList.CodeValue)
                    {
                        ActivityCode = codedList.CodeValue;
                        ActivityDesc = codedList.Description;
                        ViewModel.ActivityLogErrorAlert("Are you sure do you want to change the Activity Type saved QA Forms will be deleted?");
                    }
                    else
                    {
                        ViewModel.ActivtyTypeCode = codedList.CodeValue;
                        ViewModel.ActivtyTypeDesc = codedList.Description;
                        // Otherwise the type is set at once and the view model runs the status
                        // check and then the QA form availability check, in that order.
                        ViewModel.cmdStatusCheck.Execute();
                        ViewModel.cmdCheckQAFormAvailable.Execute();
                    }
                    
                }
                else if (LookupCount == 3)
                {
                    ViewModel.UnitCode = codedList.CodeValue;
                    ViewModel.UnitDesc = codedList.Description;
                }
                else if (LookupCount == 4)
                {
                    ViewModel.FleetCode = codedList.CodeValue;
                    ViewModel.FleetDesc = codedList.Description;
                }
                else if (LookupCount == 5)
                {
                    // Mode 5 opens the chosen QA form; CodeValue must parse as a whole number.
                    ViewModel.FormTypeID = long.Parse(codedList.CodeValue);
                    ViewModel.cmdQAFormClicked.Execute();
                }
                else
                {
                    ViewModel.ActivityLogErrorAlert("Values not Found");
                }
                // Dismiss is skipped when any step above throws, leaving the lookup open.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);

            }
        }

        /// <summary>
        /// Builds the activity list as table rows in code: one row plus a one-pixel separator per
        /// activity, with column widths chosen by DeviceSize and Orientation. Rows get
        /// ActivityLog_Click, and the progress dialog is dismissed in finally whatever happens.
        /// </summary>
        public void binding()
        {
            try
            {
                objSelectViewHolder = null;
                objSelectViewHolder = new ViewBindHolder();
                pnxactivitylist = null;
                pnxactivitylist = ViewModel.objBelriniaActivityList;
                objSelectViewHolder.list_si.RefreshDrawableState();
                objSelectViewHolder.list_si.RemoveAllViewsInLayout();
                objSelectViewHolder.list_si.RemoveAllViews();
                objSelectViewHolder.list_si.SetBackgroundColor(Color.White);
                int rowCount = 0;
                if (pnxactivitylist != null && pnxactivitylist.Count > 0)
                {
                    rowCount = pnxactivitylist.Count;
                    objSelectViewHolder.list_row = new TableRow[rowCount];
                    objSelectViewHolder.txt_datetime = new TextView[rowCount];
                    objSelectViewHolder.txt_category = new TextView[rowCount];
                    objSelectViewHolder.txt_activitytype = new TextView[rowCount];
                    objSelectViewHolder.txt_summary = new TextView[rowCount];
                    objSelectViewHolder.edit_activityLog = new Button[rowCount];
                    Android.Views.View[] list_layout_views = new Android.Views.View[objSelectViewHolder.list_si.ChildCount];
                    for (int i = 0; i < pnxactivitylist.Count; i++)
                    {
                        objSelectViewHolder.list_row[i] = new TableRow(objSelectViewHolder.list_si.Context);
                        objSelectViewHolder.linerow = new TableRow(objSelectViewHolder.list_si.Context);

                        objSelectViewHolder.list_row[i].SetBackgroundColor(Color.White);
                        objSelectViewHolder.txt_datetime[i] = new TextView(objSelectViewHolder.list_row[i].Context);
                        objSelectViewHolder.txt_datetime[i].TextSize = 18;
                        objSelectViewHolder.txt_datetime[i].SetTextColor(Android.Graphics.Color.Black);
                        objSelectViewHolder.txt_datetime[i].SetSingleLine(true);
                        objSelectViewHolder.txt_category[i] = new TextView(objSelectViewHolder.list_row[i].Context);
                        objSelectViewHolder.txt_category[i].TextSize = 18;
                        objSelectViewHolder.txt_category[i].SetSingleLine(true);
                        objSelectViewHolder.txt_category[i].SetTextColor(Android.Graphics.Color.Black);
                        objSelectViewHolder.txt_activitytype[i] = new TextView(objSelectViewHolder.list_row[i].Context);
                        objSelectViewHolder.txt_activitytype[i].TextSize = 18;
                        objSelectViewHolder.txt_activitytype[i].SetTextColor(Android.Graphics.Color.Black);
                        objSelectViewHolder.txt_summary[i] = new TextView(objSelectViewHolder.list_row[i].Context);
                        objSelectViewHolder.txt_summary[i].TextSize = 18;
                        objSelectViewHolder.txt_summary[i].SetTextColor(Android.Graphics.Color.Black);
                        objSelectViewHolder.edit_activityLog[i] = new Button(objSelectViewHolder.list_row[i].Context);
                        objSelectViewHolder.edit_activityLog[i].SetBackgroundResource(Resource.Drawable.information);

                        // Dates show as month-day-year with a four-digit year and 24-hour time.
                        objSelectViewHolder.txt_datetime[i].Text = pnxactivitylist[i].ActivityDttm.ToString("MM-dd-yyyy HH:mm");
                        objSelectViewHolder.txt_category[i].Text = pnxactivitylist[i].CategoryDesc;
                        objSelectViewHolder.txt_activitytype[i].Text = pnxactivitylist[i].ActivityDesc;
                        objSelectViewHolder.txt_summary[i].Text = pnxactivitylist[i].Subject;
                        objSelectViewHolder.txt_datetime[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        objSelectViewHolder.txt_category[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        objSelectViewHolder.txt_activitytype[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        objSelectViewHolder.txt_summary[i].SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                        // DeviceSize above 7 uses wider columns, wider still when Orientation is
                        // 1; smaller devices use the narrowest set.
                        if (AppGlobal.DeviceSize > 7)
                        {
                            if (AppGlobal.Orientation == 1)
                            {
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_datetime[i], 250, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_category[i], 250, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_activitytype[i], 250, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_summary[i], 450, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.edit_activityLog[i], 30, 35);
                                objSelectViewHolder.txt_datetime[i].SetX(5);
                                objSelectViewHolder.txt_category[i].SetX(10);
                                objSelectViewHolder.txt_activitytype[i].SetX(10);
                                objSelectViewHolder.txt_summary[i].SetX(20);
                                objSelectViewHolder.edit_activityLog[i].SetX(5);
                            }
                            else
                            {
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_datetime[i], 200, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_category[i], 175, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_activitytype[i], 150, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_summary[i], 200, 45);
                                objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.edit_activityLog[i], 30, 35);
                                objSelectViewHolder.txt_datetime[i].SetX(5);
                                objSelectViewHolder.txt_category[i].SetX(10);
                                objSelectViewHolder.txt_activitytype[i].SetX(10);
                                objSelectViewHolder.txt_summary[i].SetX(20);
                                objSelectViewHolder.edit_activityLog[i].SetX(5);
                            }
                        }
                        else
                        {
                            objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_datetime[i], 155, 45);
                            objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_category[i], 155, 45);
                            objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_activitytype[i], 110, 45);
                            objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.txt_summary[i], 120, 45);
                            objSelectViewHolder.list_row[i].AddView(objSelectViewHolder.edit_activityLog[i], 25, 35);
                            objSelectViewHolder.txt_datetime[i].SetX(5);
                            objSelectViewHolder.txt_category[i].SetX(5);
                            objSelectViewHolder.txt_activitytype[i].SetX(5);
                            objSelectViewHolder.txt_summary[i].SetX(5);
                            objSelectViewHolder.edit_activityLog[i].SetX(5);
                        }
                        objSelectViewHolder.linerow.SetBackgroundColor(Color.LightGray);
                        // Each activity row is followed by a grey one-pixel separator row.
                        objSelectViewHolder.list_si.AddView(objSelectViewHolder.list_row[i], TableLayout.LayoutParams.MatchParent, 20);
                        objSelectViewHolder.linerow.SetPadding(0, 1, 0, 0);
                        objSelectViewHolder.list_si.AddView(objSelectViewHolder.linerow, TableLayout.LayoutParams.MatchParent, 1);
                        // The -= and += pair keeps one Click subscription per row.
                        objSelectViewHolder.list_row[i].Click -= ActivityLog_Click;
                        objSelectViewHolder.list_row[i].Click += ActivityLog_Click;
                    }
                }
                else
                {
                    ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + rowCount.ToString());
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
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
        /// Binds the grid to the view model's current activity list and enables Upload when it has
        /// entries; a null or empty list clears the grid, disables Upload and shows
        /// ViewModel.ErrorMsg.
        /// </summary>
        public void bindinglist()
        {
            try
            {
                pnxactivitylist = null;
                pnxactivitylist = ViewModel.objBelriniaActivityList;
                if (pnxactivitylist != null && pnxactivitylist.Count > 0)
                {
                    objActivityLogAdapter = new ActivityLogAdapter(this, pnxactivitylist);
                    gv_actlog.Adapter = objActivityLogAdapter;
                    // -= before += keeps one ItemClick subscription however many times the list is
                    // rebound.
                    gv_actlog.ItemClick -= OnList_ItemClick;
                    gv_actlog.ItemClick += OnList_ItemClick;
                    btn_Upload.Enabled = true;
                }
                else
                {
                    btn_Upload.Enabled = false;
                    gv_actlog.Adapter = null;
                    // The alert shows whatever ErrorMsg holds; the alert handler skips showing it
                    // when that text is empty.
                    ViewModel.ActivityLogErrorAlert(ViewModel.ErrorMsg);
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Opens the tapped activity for editing: sets edit mode and the index, runs
        /// cmdEditActivityLog, then takes the entry's crew list from the view model.
        /// </summary>
        protected void OnList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (pnxactivitylist != null)
                {
                    if (pnxactivitylist.Count > 0)
                    {
                        // The grid position is used directly as the index into the view model's
                        // list.
                        ViewModel.IsEditActivityLog = true;
                        ViewModel.CurrentActivityIndex = e.Position;
                        ViewModel.cmdEditActivityLog.Execute();

                        // An entry without crew leaves objInsInspectorList null, which clears the
                        // screen's list too.
                        if (ViewModel.objInsInspectorList != null && ViewModel.objInsInspectorList.Count > 0)
                        {
                            objInsInspectorList = ViewModel.objInsInspectorList;
                            RenameInsBtn();
                        }
                        else
                        {
                            objInsInspectorList = null;
                            RenameInsBtn();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Finds the index of the tapped row by reference in list_row and opens that activity. If
        /// no row matches, CurrentActivityIndex keeps its previous value and that entry opens.
        /// </summary>
        private void ActivityLog_Click(object sender, EventArgs e)
        {
            try
            {
                ViewModel.IsEditActivityLog = true;
                if (pnxactivitylist != null && pnxactivitylist.Count > 0)
                {
                    for (int i = 0; i < pnxactivitylist.Count; i++)
                    {
                        if (objSelectViewHolder.list_row[i] == sender)
                        {
                            ViewModel.CurrentActivityIndex = i;
                        }
                    }
                }
                ViewModel.cmdEditActivityLog.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same as ActivityLog_Click, but matches the sender against the per-row edit buttons.
        /// </summary>
        private void edit_activityLogClick(object sender, EventArgs e)
        {
            try
            {
                ViewModel.IsEditActivityLog = true;
                if (pnxactivitylist != null && pnxactivitylist.Count > 0)
                {
                    for (int i = 0; i < pnxactivitylist.Count; i++)
                    {
                        if (objSelectViewHolder.edit_activityLog[i] == sender)
                        {
                            ViewModel.CurrentActivityIndex = i;
                        }
                    }
                }
                ViewModel.cmdEditActivityLog.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows ViewModel.ErrorMsg in an alert. Two exact texts, the save-without-QA-form question
        /// and the activity-type change warning, get Yes/No buttons wired to their follow-up
        /// actions; any other text gets a single OK. Those texts must match the strings raised
        /// elsewhere in this class character for character.
        /// </summary>
        private void ViewModel_evtActivityLogErrorAlert()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Any older alert is closed first, so only the latest message stays open.
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                Errordialog = new Android.App.Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.View_Alert);
                Errordialog.SetCanceledOnTouchOutside(false);
                var txt_message = (TextView)Errordialog.FindViewById(Resource.Id.txt_message);
                txt_message.Text = ViewModel.ErrorMsg;
                var linear_alertmessage = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_alertmessage);
                var linear_message = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_message);
                if (ViewModel.ErrorMsg == "Do you want to add activity without QA Form?")
                {
                    linear_alertmessage.Visibility = ViewStates.Visible;
                    linear_message.Visibility = ViewStates.Gone;
                    Button btn_yes = (Button)Errordialog.FindViewById(Resource.Id.btn_yes);
                    Button btn_no = (Button)Errordialog.FindViewById(Resource.Id.btn_no);
                    btn_yes.Click += delegate
                    {
                        // Yes closes the prompt and then saves.
                        Errordialog.Dismiss();
                        ViewModel.cmdSaveActivity.Execute();
                    };
                    btn_no.Click += delegate
                    {
                        Errordialog.Dismiss();
                    };
                }
                else if (ViewModel.ErrorMsg == "Are you sure do you want to change the Activity Type saved QA Forms will be deleted?")
                {
                    linear_alertmessage.Visibility = ViewStates.Visible;
                    linear_message.Visibility = ViewStates.Gone;
                    Button btn_yes = (Button)Errordialog.FindViewById(Resource.Id.btn_yes);
                    Button btn_no = (Button)Errordialog.FindViewById(Resource.Id.btn_no);
                    // Yes applies the parked type code and description and runs
                    // cmdResetQAAnswersOnEdit.
                    btn_yes.Click += delegate
                    {
                        try
                        {
                            if (Errordialog != null)
                            {
                                Errordialog.Dismiss();
                            }
                            ViewModel.ActivtyTypeCode = ActivityCode;
                            ViewModel.ActivtyTypeDesc = ActivityDesc;
                            ViewModel.cmdResetQAAnswersOnEdit.Execute();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ActivityLogErrorAlert(ex.Message);
                        }
                    };
                    // No closes the prompt and leaves the previous activity type in place.
                    btn_no.Click += delegate
                    {
                        Errordialog.Dismiss();
                    };
                }
                else
                {
                    linear_alertmessage.Visibility = ViewStates.Gone;
                    linear_message.Visibility = ViewStates.Visible;
                    Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                    btn_ok.Click += delegate
                    {
                        Errordialog.Dismiss();
                    };
                }
                // An empty message builds the dialog but never shows it.
                if (ViewModel.ErrorMsg != "")
                {
                    Errordialog.Show();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only written to the debug log, not alerted.
                ZENDATROLog.Debug(ex.Message);
            }
        }
        /// <summary>
        /// Shows the upload or delete confirmation chosen by AlertTypeCount.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (callalertdialog != null)
                {
                    callalertdialog.Dismiss();
                }

                callalertdialog = new Android.App.Dialog(this);
                callalertdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                callalertdialog.SetContentView(Resource.Layout.View_Alert);
                callalertdialog.SetCanceledOnTouchOutside(false);
                TextView alert = (TextView)callalertdialog.FindViewById(Resource.Id.txt_message);
                Button btn_yes = (Button)callalertdialog.FindViewById(Resource.Id.btn_yes);
                Button btn_no = (Button)callalertdialog.FindViewById(Resource.Id.btn_no);

                if (AlertTypeCount == 1)
                {
                    alert.Text = " Activity log details ready to be uploaded, Do you really want to upload ? ";
                }
                else if (AlertTypeCount == 2)
                {
                    alert.Text = " Are you sure want to delete the activity log details ? ";
                }
                btn_yes.Click += delegate
                {
                    callalertdialog.Dismiss();
                    if (AlertTypeCount == 1)
                    {
                        // The network is checked only when Yes is tapped; without one the upload
                        // is skipped and an alert shown.
                        AppGlobal.IsNetworkReachable = DetectNetwork();
                        if (AppGlobal.IsNetworkReachable)
                            ViewModel.cmdUploadActivity.Execute();
                        else
                            ViewModel.ActivityLogErrorAlert("Network not reachable !");
                    }
                    else
                    {
                        // Any value other than 1 deletes.
                        ViewModel.cmdDeleteActivity.Execute();
                    }
                    // After Yes the crew list is dropped whichever action ran, and the button
                    // label is reset.
                    objInsInspectorList = null;
                    RenameInsBtn();
                };

                // No cancels without running any command.
                btn_no.Click += delegate
                {
                    callalertdialog.Cancel();
                };
                callalertdialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);

            }
        }
        /// <summary>
        /// Labels the add-inspectors button with the list size: null or empty shows the plain
        /// label, and three entries give "Add Multiple PF's (3)".
        /// </summary>
        public void RenameInsBtn()
        {
            if (objInsInspectorList == null || objInsInspectorList.Count == 0)
            {
                btn_addInspectors.Text = "Add Multiple PF's";
            }
            else
            {
                btn_addInspectors.Text = "Add Multiple PF's (" + objInsInspectorList.Count.ToString() + ")";
            }
        }
        /// <summary>
        /// The base call runs first and by default finishes the activity; IsBackCalled then makes
        /// OnPause call Finish as well, and cmdBack lets the view model react.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ActivityLogErrorAlert(ex.Message);
            }
        }

        #region Binding The Coded Data to Spinner

        /// <summary>
        /// List adapter for coded values in the lookup dialogs, giving one Listrow_Lookup row per
        /// item.
        /// </summary>
        public class SelectlookupAdapter : BaseAdapter<Coded>
        {
            private CodedList items;
            int TypeCount = 0;
            IMvxAndroidView objactivity;
            /// <summary>
            /// TypeCount picks the row text: 2 shows code and description, any other value only the
            /// description.
            /// </summary>
            public SelectlookupAdapter(IMvxAndroidView objactivity, CodedList items, int TypeCount)
                : base()
            {
                this.objactivity = objactivity;
                this.items = items;
                this.TypeCount = TypeCount;
            }
            /// <summary>
            /// Item ids are the positions, so they change when the list changes.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }
            public override Coded this[int position]
            {
                get { return items[position]; }
            }
            public override int Count
            {
                get { return items.Count; }
            }
            /// <summary>
            /// Reuses convertView when Android supplies one, reading its holder from the tag stored
            /// when it was created; otherwise inflates a new row through the MvvmCross view.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Coded item = items[position];
                ViewHolder holder = null;

                View view = convertView;
                if (view == null) // no view to re-use, create new
                {
                    holder = new ViewHolder();

                    view = objactivity.BindingInflate(Resource.Layout.Listrow_Lookup, null);

                    holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_inspecttype);
                    holder.txt_dueDttm = view.FindViewById<TextView>(Resource.Id.txt_dueDttm);

                    // The holder is stored under a keyed tag, and the reuse branch must read it
                    // with the same key.
                    view.SetTag(Resource.Layout.Listrow_Lookup, holder);
                }
                else
                {
                    holder = (ViewHolder)convertView.GetTag(Resource.Layout.Listrow_Lookup);
                }
                if (TypeCount == 2)
                {
                    // Example: code "A1" and description "Audit" show as "A1___Audit".
                    holder.txt_inspecttype.Text = item.CodeValue + "___" + item.Description;
                }
                else
                {
                    holder.txt_inspecttype.Text = item.Description;
                }
                return view;
            }
            /// <summary>
            /// Holds the row's text views so reuse skips FindViewById; txt_dueDttm is looked up but
            /// not filled by this adapter.
            /// </summary>
            public class ViewHolder : Java.Lang.Object
            {
                public TextView txt_inspecttype, txt_dueDttm;
            }
        }
        #endregion
    }
}
