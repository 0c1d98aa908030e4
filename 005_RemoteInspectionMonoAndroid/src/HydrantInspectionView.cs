/*
 * Runs the hydrant inspection screen as an Android activity bound to HydrantInspectionViewModel,
 * turning taps into view model properties and commands and turning view model events into dialogs.
 * OnCreate binds the views and wires the buttons, OnResume subscribes to the view model's start,
 * finish and error events, and OnPause dismisses the dialogs and removes those subscriptions
 * again. Lookup buttons set LookupCount and open a grid of coded values through CodedList; the
 * picked item is written back according to the same LookupCount. Date and time buttons set
 * DTTMType (and Time) before ShowDateTimeDialog, and its OK button sends the picked value to
 * UpdateDateDisplay or UpdateTimeDisplay. The upload and new-inspection buttons set AlertTypeCount
 * before showing a yes/no dialog whose Yes button runs the matching command.
 */
namespace RemoteInspection.MonoAndroid
{
    using System;
    using System.Text;
    using Android.App;
    using Android.OS;
    using Android.Widget;
    using RemoteInspection.VM;
    using ZENDATRO.Phoenix.Object.Inspection;
    using Android.Content.PM;
    using Android.Views;

    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the activity gains focus, and
    /// AdjustPan pans the window instead of resizing it when the keyboard does open.
    /// </summary>
    [Activity(Label = "HydrantInspectionView", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class HydrantInspectionView : BaseView<HydrantInspectionViewModel>
    {
        /// <summary>
        /// Cleared to empty text in OnCreate.
        /// </summary>
        TextView txt_VIGridCount;
        TextView Header2_Label;
        /// <summary>
        /// Bound to the hydrant_dtls_8 layout in OnCreate, not to a view with its own name.
        /// </summary>
        LinearLayout linear_testresult;
        /// <summary>
        /// Section shown only while the activity type code is "37", toggled both on activity type
        /// selection and after a load finishes.
        /// </summary>
        LinearLayout hydrant_dtls_4;
        LinearLayout linear_colorpaint;
        /// <summary>
        /// The two paint-colour buttons both open the same lookup (LookupCount 9) and write the
        /// same view model properties.
        /// </summary>
        Button btn_date, btn_search, btn_due, btn_Qaform, btn_activitytype, btn_colorofpoint, btn_fromtime, btn_totime,btn_LatLong, btn_colorofpoint1, btn_quit;
        /// <summary>
        /// Dialog ids answered by OnCreateDialog: 0 and 2 give date pickers, 1 and 3 give time
        /// pickers.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int DATE_DIALOG = 2;
        /// <summary>
        /// Holds the coded-list lookup dialog; CodedList replaces it on every open after dismissing
        /// the previous one.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Holds the error message dialog, rebuilt on every error event and closed by ok_Click.
        /// </summary>
        Dialog Errordialog;
        EditText PF_txt1, PF_txt2, DateTime_txt, NextDue_txt;
        /// <summary>
        /// LookupCount picks the list in CodedList and the target in Gv_PfDetails_ItemClick (1
        /// inspector, 8 activity type, 9 paint colour, 10 fixed colour names). DTTMType picks
        /// picker setup and routing (1 activity date, 2 due date, 3 from time, 4 to time). Time
        /// picks which time property UpdateTimeDisplay writes (1 from, 2 to).
        /// </summary>
        short LookupCount, DTTMType, Time;
        const int TIME_DIALOG_ID = 1;
        const int TIME_DIALOG = 3;
        /// <summary>
        /// Shared working date: reset by the date buttons, rebuilt from the pickers on OK, and read
        /// by both display updaters.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Single progress dialog reference; each start handler dismisses the old one before
        /// showing a new one.
        /// </summary>
        ProgressDialog objProgressDialog;
        /// <summary>
        /// Time parts read by OnCreateDialog's time pickers and by UpdateTimeDisplay's day-rollover
        /// check.
        /// </summary>
        int hour, minute;
        Button btn_colorofbody;
        Button btn_upload;
        Button btn_newinspect;
        CheckBox ans1, ans11, ans2, ans22, ans3, ans33, ans4, ans44, ans5, ans55, ans6, ans66, ans7, ans77, ansFPB;
        /// <summary>
        /// Confirmation dialog built by AlertDialog; its Yes handler acts on AlertTypeCount.
        /// </summary>
        Dialog callalertdialog;
        /// <summary>
        /// 1 means the confirmation is for upload, 2 means it is for saving and starting a new
        /// inspection.
        /// </summary>
        int AlertTypeCount;
        /// <summary>
        /// Shared between CodedList, which fills it and builds the grid adapter from it, and the
        /// item click handler, which indexes it by grid position.
        /// </summary>
        CodedList objCodedList;
        CodedVM objCodedVM;
        Coded objcoded;
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;

        /// <summary>
        /// Only sets the layout; a failure is passed to the view model's error alert instead of
        /// escaping the method.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.hydrant_inspection);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Work done here is undone in OnPause, so each resume/pause cycle adds and removes exactly
        /// one handler per event and no handler is registered twice.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Fresh dialog objects give OnPause non-null references to dismiss even if nothing
                // was shown yet.
                dialog = new Dialog(this);
                objProgressDialog = new ProgressDialog(this);
                Errordialog = new Dialog(this);
                callalertdialog = new Dialog(this);
                // The header start and finish events are handled by the methods named CommonVal,
                // which only manage the progress dialog.
                this.ViewModel.evtLoadHydrantHeaderStart += new BelriniaNotification(ViewModel_evtLoadHydrantCommonValStart);
                this.ViewModel.evtLoadHydrantHeaderFinish += new BelriniaNotification(ViewModel_evtLoadHydrantCommonValFinish);
                this.ViewModel.evtLoadHydrantLoadStart += new BelriniaNotification(ViewModel_evtLoadHydrantLoadStart);
                this.ViewModel.evtLoadHydrantLoadFinish += new BelriniaNotification(ViewModel_evtLoadHydrantLoadFinish);
                this.ViewModel.evtHydrantInsError += new BelriniaNotification(ViewModel_evtHydrantInsError);
                this.ViewModel.evtHydrantUploadingStart += new BelriniaNotification(ViewModel_evtHydrantUploadingStart);
                this.ViewModel.evtHydrantUploadingFinish += new BelriniaNotification(ViewModel_evtHydrantUploadingFinish);
                this.ViewModel.evtDoSaveHydrantStart += new BelriniaNotification(ViewModel_evtDoSaveHydrantStart);
                this.ViewModel.evtDoSaveHydrantFinish += new BelriniaNotification(ViewModel_evtDoSaveHydrantFinish);
                // Hidden on every resume; they become visible again only in the save-finish
                // handler, or in the load-finish handler when IsFromHydrant is set.
                btn_Qaform.Visibility = ViewStates.Gone;
                Header2_Label.Visibility = ViewStates.Gone;
                // Uses a named method rather than a lambda so that OnPause can remove it with -=.
                ansFPB.Click += new EventHandler(ansFPB_Click);
              
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Dismissing here keeps dialogs from outliving the paused activity; Android reports a
        /// leaked window if an activity is destroyed while a dialog it owns is still showing.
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

                if (callalertdialog != null)
                {
                    callalertdialog.Dismiss();
                }

                // Removing with a new delegate instance works because C# delegates compare equal
                // when their target and method match.
                this.ViewModel.evtLoadHydrantHeaderStart -= new BelriniaNotification(ViewModel_evtLoadHydrantCommonValStart);
                this.ViewModel.evtLoadHydrantHeaderFinish -= new BelriniaNotification(ViewModel_evtLoadHydrantCommonValFinish);
                this.ViewModel.evtLoadHydrantLoadStart -= new BelriniaNotification(ViewModel_evtLoadHydrantLoadStart);
                this.ViewModel.evtLoadHydrantLoadFinish -= new BelriniaNotification(ViewModel_evtLoadHydrantLoadFinish);
                this.ViewModel.evtHydrantInsError -= new BelriniaNotification(ViewModel_evtHydrantInsError);
                this.ViewModel.evtHydrantUploadingStart -= new BelriniaNotification(ViewModel_evtHydrantUploadingStart);
                this.ViewModel.evtHydrantUploadingFinish -= new BelriniaNotification(ViewModel_evtHydrantUploadingFinish);
                this.ViewModel.evtDoSaveHydrantStart -= new BelriniaNotification(ViewModel_evtDoSaveHydrantStart);
                this.ViewModel.evtDoSaveHydrantFinish -= new BelriniaNotification(ViewModel_evtDoSaveHydrantFinish);
                ansFPB.Click -= new EventHandler(ansFPB_Click);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Views are bound and buttons wired only when a logged-on user exists; otherwise the login
        /// flow starts and none of the view fields are assigned.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.objCurLogOn != null)
                {
                    // Orientation 1 locks sensor landscape and 0 sensor portrait; any other value
                    // leaves the requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    // These lookups only find views in the layout set by SetContentView in
                    // OnViewModelSet.
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    linear_testresult = FindViewById<LinearLayout>(Resource.Id.hydrant_dtls_8);
                    hydrant_dtls_4 = FindViewById<LinearLayout>(Resource.Id.hydrant_dtls_4);
                    linear_colorpaint = FindViewById<LinearLayout>(Resource.Id.other_colorpaint);
                    PF_txt1 = FindViewById<EditText>(Resource.Id.P_F1_txt);
                    PF_txt2 = FindViewById<EditText>(Resource.Id.P_F2_txt);
                    DateTime_txt = FindViewById<EditText>(Resource.Id.Date_txt);
                    NextDue_txt = FindViewById<EditText>(Resource.Id.activity_dueby_txtdate);
                    btn_date = FindViewById<Button>(Resource.Id.btn_inspactivitydate);
                    btn_search = FindViewById<Button>(Resource.Id.btn_search);
                    btn_due = FindViewById<Button>(Resource.Id.btn_activity_dueby);
                    btn_activitytype = FindViewById<Button>(Resource.Id.btn_activitytype);
                    btn_colorofpoint = FindViewById<Button>(Resource.Id.btn_colorpt);
                    btn_colorofpoint1 = FindViewById<Button>(Resource.Id.btn_colorpt1);
                    btn_fromtime = FindViewById<Button>(Resource.Id.btn_fromtime);
                    btn_totime = FindViewById<Button>(Resource.Id.btn_totime);
                    btn_Qaform = FindViewById<Button>(Resource.Id.btn_hydrant_qaform);
                    Header2_Label = FindViewById<TextView>(Resource.Id.hydrantinspectionview_header2);
                    ansFPB = FindViewById<CheckBox>(Resource.Id.hyd_ans16);
                    btn_LatLong = this.FindViewById<Button>(Resource.Id.hyd_latlong_btn);
                    btn_quit = FindViewById<Button>(Resource.Id.btn_quit);
                    btn_upload = FindViewById<Button>(Resource.Id.btnvi_upload);
                    btn_newinspect = FindViewById<Button>(Resource.Id.btn_newinspect);

                    // The inspector lookup button starts disabled, so its LookupCount 1 handler
                    // runs only if something enables it.
                    btn_search.Enabled = false;
                    // In edit mode the activity type is locked and the quit button enabled with
                    // the blue background; otherwise quit is disabled with the other background.
                    // The new-inspection button is visible in both cases.
                    if (AppGlobal.IsEditHydrantInspection)
                    {
                        btn_activitytype.Enabled = false;
                        btn_quit.Enabled = true;
                        btn_quit.SetBackgroundResource(Resource.Drawable.bluebackspace_background);
                        btn_newinspect.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        btn_newinspect.Visibility = ViewStates.Visible;
                        btn_quit.Enabled = false;
                        btn_quit.SetBackgroundResource(Resource.Drawable.billingbackspace_background);
                    }
                    // The due date field and its picker button are both disabled from the start.
                    NextDue_txt.Enabled = false;
                    btn_due.Enabled = false;
                    txt_VIGridCount.Text = "";
                    date = DateTime.Now;
                    // The activity date defaults to today only when not already in a hydrant
                    // inspection. The slash in "MM/dd/yy" is the culture's date separator in .NET
                    // format strings, while UpdateDateDisplay writes "MM-dd-yy" with literal
                    // dashes.
                    if (!AppGlobal.IsHydrantInspection)
                    {
                        ViewModel.ActivityDttm = date.ToString("MM/dd/yy");
                    }
                    
                    // Formatting as "HH" and "mm" and parsing back yields the 24-hour hour 0–23
                    // and minute 0–59.
                    hour = Convert.ToInt32(DateTime.Now.ToString("HH"));
                    minute = Convert.ToInt32(DateTime.Now.ToString("mm"));
                    // Time is still 0 at this point, so this call writes neither the from-time nor
                    // the to-time property.
                    UpdateTimeDisplay();

                    // AlertTypeCount must be set before AlertDialog because both the message text
                    // and the Yes handler read it.
                    btn_upload.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                AlertTypeCount = 1;
                                AlertDialog();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };

                        

                    // The current hydrant id and the IsFromHydrant flag are stored globally before
                    // the command runs; the finish handlers use that flag to colour and show the
                    // QA form button.
                    btn_Qaform.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            AppGlobal.HydrantQAformID = ViewModel.HydrandID;
                            AppGlobal.IsFromHydrant = true;
                            ViewModel.cmdQAFormClicked.Execute();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    // Type 2 makes the Yes button mark IsNewInspection and run the save command.
                    btn_newinspect.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            AlertTypeCount = 2;
                            AlertDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }                 
                    };


                    try
                    {
                        // Runs the view model's navigation command to the hydrant details.
                        btn_LatLong.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                ViewModel.cmdDoNavigateToHydrantDetails.Execute();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };

                        // Each lookup handler sets LookupCount first because CodedList and the
                        // later item click both branch on it.
                        btn_search.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                LookupCount = 1;
                                CodedList();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };

                        btn_activitytype.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                LookupCount = 8;
                                CodedList();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };


                        // Both paint-colour buttons share lookup 9.
                        btn_colorofpoint.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                LookupCount = 9;
                                CodedList();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };


                        btn_colorofpoint1.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                LookupCount = 9;
                                CodedList();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };


                       
                        // The date buttons reset date to now before opening the dialog; the time
                        // buttons leave date as is, since OK rebuilds it from the pickers anyway.
                        btn_date.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                DTTMType = (short)1;
                                date = System.DateTime.Now;
                                ShowDateTimeDialog();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };

                        btn_due.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                DTTMType = (short)2;
                                date = System.DateTime.Now;
                                ShowDateTimeDialog();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };


                        // Time selects which property UpdateTimeDisplay writes, while DTTMType
                        // selects which picker is enabled and which updater OK calls.
                        btn_fromtime.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                Time = (short)1;
                                DTTMType = (short)3;
                                ShowDateTimeDialog();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };

                        btn_totime.Click += (object sender, EventArgs e) =>
                        {
                            try
                            {
                                Time = (short)2;
                                DTTMType = (short)4;
                                ShowDateTimeDialog();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.HydrantInsErrorAlert(ex.Message);
                            }
                        };
                    }
                    catch (Exception ex)
                    {
                        ViewModel.HydrantInsErrorAlert(ex.Message);
                    }



                }
                else
                {
                    // Without a logged-on user the login flow starts and the screen stays unbound.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Builds a new combined date/time dialog on every call, seeded with the current date and
        /// time, with only the picker relevant to DTTMType left enabled.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Closing the previous instance keeps only one picker dialog on screen.
                if(datetimedialog!=null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                // Window features must be requested before SetContentView adds content; Android
                // throws if they are requested afterwards.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                // Touching outside does not close it; only the OK and Cancel buttons do.
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.BelriniaDateTime);
                // SetLayout takes pixels: 550 wide for DeviceSize 7 in portrait, 575 wide for
                // DeviceSize 6, otherwise the window wraps its content.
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
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btn_Close);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.BelriniaDateTimePicker);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.PnxtimePicker1);

                // DatePicker months are zero-based, so .NET month 3 is passed as 2;
                // btn_Dateok_Click adds the 1 back.
                datePicker1.UpdateDate(System.DateTime.Now.Year, System.DateTime.Now.Month - 1, System.DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)System.DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)System.DateTime.Now.Minute;
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_DateOk);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_DateCancel);
                // Date types 1 and 2 disable the time picker, and time types 3 and 4 disable the
                // date picker, so OK reads the current value from the disabled one.
                if (DTTMType == 1)
                {
                    timePicker1.Enabled = false;
                }
                else if (DTTMType == 2)
                {
                    timePicker1.Enabled = false;
                }
                else if (DTTMType == 3)
                {
                    datePicker1.Enabled = false;
                    timePicker1.Enabled = true;
                }
                else if (DTTMType == 4)
                {
                    datePicker1.Enabled = false;
                    timePicker1.Enabled = true;
                }

                // The buttons belong to the dialog just created, so each dialog gets exactly one
                // OK and one Cancel subscription.
                btn_Dateok.Click += btn_Dateok_Click;
                btn_Datecancel.Click += btn_Datecancel_Click;

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Maps the checkbox state to 1 or 0 on IsFPB; the load-finish handler maps it back to the
        /// checkbox.
        /// </summary>
        void ansFPB_Click(object obj, EventArgs args)
        {
            try
            {
                if (ansFPB.Checked)
                {
                    ViewModel.IsFPB = 1;
                }
                else
                {
                    ViewModel.IsFPB = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

      
        #region CodedListView

        /// <summary>
        /// Builds a fresh lookup dialog, fills objCodedList according to LookupCount, and binds it
        /// to the grid only when it has items.
        /// </summary>
        public void CodedList()
        {
            try
            {
                // The previous lookup dialog is closed before the field is replaced.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.codedlist);
                dialog.OnCreatePanelView(2131296660);
                // The TextView only holds the title text passed to SetTitle; it is never added to
                // a view.
                TextView tv = new TextView(this);
                tv.Text = " Hyndrant Inspection ";
                tv.SetPadding(10, 5, 0, 5);
                tv.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.HeaderColor_background);
                dialog.Window.SetTitle(tv.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                // A new empty list is the starting point; LookupCount 1, 8 and 9 replace it with
                // the view model's list, and 10 appends to it.
                objCodedList = new CodedList();
                objCodedVM = new CodedVM();
                // DeviceSize 7 gets a fixed 500 by 600 pixel window; all other sizes wrap their
                // content.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                if (LookupCount == 1)
                {
                    objCodedList = ViewModel.LoadInspectorCodedList();
                }
                else if (LookupCount == 8)
                {
                    objCodedList = ViewModel.LoadActivityType();
                }
                else if (LookupCount == 9)
                {
                    objCodedList = ViewModel.LoadPaintColorCoded();
                }
                else if (LookupCount == 10)
                {
                    // These entries carry only a Description, which is all the LookupCount 10
                    // selection reads.
                    string[] items = { "Red", "Orange/Yellow", "Green", "Blue" };
                    foreach (string s in items)
                    {
                        objcoded = new Coded();
                        objcoded.Description = s;
                        objCodedList.Add(objcoded);
                    }
                }

                // When the list is null or empty the grid has no adapter and no click handler, but
                // the dialog is still shown.
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_PfDetails);
                    Gv_PfDetails.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    // The grid comes from the dialog just created, so it never holds an earlier
                    // subscription.
                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Writes the tapped coded value to the view model, or to the inspector text boxes,
        /// according to the LookupCount that opened the dialog, then closes the dialog.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Position indexes the same objCodedList the adapter was built from, so the tapped
                // row and the item read here match.
                Coded objCoded = objCodedList[e.Position];
                // For an inspector, the PFID goes to the view model and the code and description
                // go to the two text boxes.
                if (LookupCount == 1)
                {
                    ViewModel.ActivityPFID = objCoded.CreatedPFID;
                    PF_txt1.Text = objCoded.CodeValue;
                    PF_txt2.Text = objCoded.Description;
                }
                else if (LookupCount == 8)
                {
                    ViewModel.ActivityType = objCoded.CodeValue;
                    ViewModel.ActivityTypeDesc = objCoded.Description;
                    if (ViewModel.ActivityType == "37")
                    {
                        // Both branches clear the paint colour, so any change of activity type
                        // drops the previously chosen colour.
                        ViewModel.Color = "";
                        ViewModel.ColorDesc = "";
                        hydrant_dtls_4.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        ViewModel.Color = "";
                        ViewModel.ColorDesc = "";
                        hydrant_dtls_4.Visibility = ViewStates.Gone;
                    }
                }
                else if (LookupCount == 9)
                {
                    ViewModel.Color = objCoded.CodeValue;
                    ViewModel.ColorDesc = objCoded.Description;
                }

                else if (LookupCount == 10)
                {
                    ViewModel.An8 = objCoded.Description;
                }
                // Runs for every LookupCount, including values with no branch above.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }
        #endregion

        #region Date Picker
        /// <summary>
        /// Sets ActivityDttm only when DTTMType is 1, never letting it be later than today; other
        /// types and MinValue leave it unchanged.
        /// </summary>
        void UpdateDateDisplay()
        {
            try
            {
                if (date != DateTime.MinValue)
                {
                    // The right side is today at midnight, parsed back from the short date string.
                    // A past day picked at any time passes and is written; today picked at 10:30
                    // is later than today 00:00, so the else branch writes DateTime.Now, which
                    // still gives today's date.
                    if (Convert.ToDateTime(date) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        if (DTTMType == (short)1)
                        {

                            ViewModel.ActivityDttm = date.ToString("MM-dd-yy");
                        }
                    }
                    else
                    {
                        if (DTTMType == (short)1)
                        {
                            ViewModel.ActivityDttm = DateTime.Now.ToString("MM-dd-yy");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handler for the date picker dialogs from OnCreateDialog: stores the chosen date and runs
        /// the same date update as the OK button.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        #endregion

        #region Time Picker
        /// <summary>
        /// Writes the time held in date as text to the from or to property chosen by Time; when
        /// Time is neither 1 nor 2, nothing is written.
        /// </summary>
        void UpdateTimeDisplay()
        {
            try
            {
                // Text comes from date, not from the hour and minute fields: a date of 9:05 gives
                // "9:05", with the minute padded to two digits and the hour not padded.
                StringBuilder timeText = new StringBuilder(String.Format("{0}:{1}", date.Hour.ToString(), date.Minute.ToString().PadLeft(2, '0')));
                // When hour is above 24 and minute is non-zero, date moves forward one day, only
                // the minute count is stored, and the date update runs.
                if (hour > 24 && minute > 0)
                {
                    date = date.AddDays(1);
                    if (Time == (short)1)
                    {
                        ViewModel.ActivityFrmDttm = minute.ToString();
                    }
                    else if (Time == (short)2)
                    {
                        ViewModel.ActivityToDtm = minute.ToString();
                    }
                    UpdateDateDisplay();
                }
                else
                {
                    if (Time == (short)1)
                    {
                        ViewModel.ActivityFrmDttm = timeText.ToString();
                    }
                    else if (Time == (short)2)
                    {
                        ViewModel.ActivityToDtm = timeText.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Handler for the time picker dialogs from OnCreateDialog: stores the chosen hour and
        /// minute and refreshes the time.
        /// </summary>
        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            hour = e.HourOfDay;
            minute = e.Minute;
            UpdateTimeDisplay();
        }

        #endregion

        #region Create Date_Time dialog 

        /// <summary>
        /// Supplies the dialogs for the four constant ids, seeded from date and the hour and minute
        /// fields.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // date.Month is 1–12 but DatePickerDialog expects 0–11, hence the minus one.
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case TIME_DIALOG_ID:
                    // false selects a 12-hour picker, unlike the 24-hour picker in
                    // ShowDateTimeDialog.
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
                case TIME_DIALOG:
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
            }
            // Any other id gets no dialog.
            return null;
        }

        #endregion 

        #region ViewModel Events

        /// <summary>
        /// Each start event dismisses the current progress dialog and shows an indeterminate one
        /// whose message is the view model's ErrorMsg, so the view model sets that text before
        /// raising the event.
        /// </summary>
        private void ViewModel_evtDoSaveHydrantStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Inspection  ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtHydrantUploadingStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Inspection  ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtLoadHydrantLoadStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Inspection  ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes progress and returns the screen to its post-save state: activity type unlocked,
        /// QA form button and second header shown, and the new-inspection and saved flags cleared.
        /// </summary>
        private void ViewModel_evtDoSaveHydrantFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                // Green marks the QA form button only when the save followed a trip through the QA
                // form.
                if (AppGlobal.IsFromHydrant)
                {
                    btn_Qaform.SetTextColor(Android.Graphics.Color.Green);
                }

                // Cleared whether or not it was set, so the colour change applies once per QA form
                // visit.
                AppGlobal.IsFromHydrant = false;
                // Re-enables the activity type that edit mode disables in OnCreate.
                btn_activitytype.Enabled = true;                
                // Reset to false after saving data
                ViewModel.IsNewInspection = false;
                ViewModel.IsHydrantInspectionSaved = false;
                // Reverses the hiding done in OnResume.
                btn_Qaform.Visibility = ViewStates.Visible;
                Header2_Label.Visibility = ViewStates.Visible;                
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Upload finish only closes the progress dialog; the screen is left as it is.
        /// </summary>
        private void ViewModel_evtHydrantUploadingFinish()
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
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes progress and syncs view state that depends on loaded data: the FPB checkbox, the
        /// section for activity type "37", and the QA form button when returning from the QA form.
        /// </summary>
        private void ViewModel_evtLoadHydrantLoadFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                // Setting Checked from code does not raise Click, so this does not run
                // ansFPB_Click or write IsFPB back.
                if (ViewModel.IsFPB == 1)
                {
                    ansFPB.Checked = true;
                }
                else
                {
                    ansFPB.Checked = false;
                }

                if (ViewModel.ActivityType == "37")
                {
                    hydrant_dtls_4.Visibility = ViewStates.Visible;
                }
                else
                {
                    hydrant_dtls_4.Visibility = ViewStates.Gone;
                }

                // Dark green here, while the save-finish handler uses plain green.
                if (AppGlobal.IsFromHydrant)
                {
                    btn_Qaform.SetTextColor(Android.Graphics.Color.DarkGreen);
                    btn_Qaform.Visibility = ViewStates.Visible;
                    Header2_Label.Visibility = ViewStates.Visible;
                }
                // Reset after use so a later load does not repeat the QA form styling.
                AppGlobal.IsFromHydrant = false;
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        private void ViewModel_evtLoadHydrantCommonValStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Inspection  ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// The header finish event only closes the progress dialog.
        /// </summary>
        private void ViewModel_evtLoadHydrantCommonValFinish()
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
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// The base call runs first, then the view model's back command; any exception from that
        /// command is discarded without a message.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Closes progress and any open error or confirmation dialog, then shows a fresh OK-only
        /// message box with the view model's ErrorMsg.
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
                if (callalertdialog != null)
                {
                    callalertdialog.Dismiss();
                }
                // A new dialog is built each time because the previous instance was just
                // dismissed; NoTitle is requested before the content is set.
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.hydrant_MessageBox);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView ErrorMessage = (TextView)Errordialog.FindViewById(Resource.Id.MessageBox_msg2);
                ErrorMessage.Text = ViewModel.ErrorMsg;
                LinearLayout MessageYesNo = (LinearLayout)Errordialog.FindViewById(Resource.Id.MessageBox_MsgYesNo);
                LinearLayout MessageOk = (LinearLayout)Errordialog.FindViewById(Resource.Id.MessageBox_MsgOk);
                // The shared message box layout holds both button rows, and only the OK row is
                // kept here.
                MessageYesNo.Visibility = ViewStates.Gone;
                MessageOk.Visibility = ViewStates.Visible;
                Button ok = (Button)Errordialog.FindViewById(Resource.Id.MessageBox_OK);
                ok.Click += ok_Click;
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                // Failures here are only logged, not passed to HydrantInsErrorAlert as in the
                // other handlers.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Closes whichever error dialog the field currently refers to, which is the one just
        /// shown.
        /// </summary>
        void ok_Click(object sender, EventArgs e)
        {
            Errordialog.Dismiss();
        }

        /// <summary>
        /// Builds a yes/no confirmation from the same message box layout, with text chosen by
        /// AlertTypeCount; any other value leaves the layout's own text.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (callalertdialog != null)
                {
                    callalertdialog.Dismiss();
                }
                callalertdialog = new Dialog(this);
                callalertdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                callalertdialog.SetContentView(Resource.Layout.hydrant_MessageBox);
                callalertdialog.SetCanceledOnTouchOutside(false);
                TextView ErrorMessage = (TextView)callalertdialog.FindViewById(Resource.Id.MessageBox_msg2);
                Button MessageBoxYes = (Button)callalertdialog.FindViewById(Resource.Id.MessageBox_Yes);
                Button MessageBoxNo = (Button)callalertdialog.FindViewById(Resource.Id.MessageBox_No);
                if (AlertTypeCount == 1)
                {
                    ErrorMessage.Text = " Hydrant inspection ready to be uploaded, Do you really want to upload ? ";
                }
                else if (AlertTypeCount == 2)
                {
                    ErrorMessage.Text = " Save the unsaved Hydrant inspection data's and proceed further, Do you really want to continue ? ";
                }
                // The buttons come from the new dialog, so each dialog has one Yes and one No
                // subscription.
                MessageBoxYes.Click += MessageBoxYes_Click;
                MessageBoxNo.Click += MessageBoxNo_Click;
                callalertdialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }
        #endregion
        #region Button Events

        /// <summary>
        /// Rebuilds date from both pickers, sends it to the date or time updater according to
        /// DTTMType, then closes the dialog.
        /// </summary>
        void btn_Dateok_Click(object sender, EventArgs e)
        {
            try
            {
                // Picker month 2 becomes .NET month 3; seconds are always zero. If construction
                // throws, the dialog stays open and the error is reported.
                date = new DateTime(datePicker1.Year,
                                       datePicker1.Month + 1,
                                       datePicker1.DayOfMonth,
                                       (int)timePicker1.CurrentHour,
                                       (int)timePicker1.CurrentMinute,
                                       (int)0);
                // Type 2 also runs UpdateDateDisplay, which writes only for type 1, so a due-date
                // pick changes date but no view model property.
                if (DTTMType == (short)1)
                {
                    UpdateDateDisplay();
                }
                else if (DTTMType == (short)2)
                {
                    UpdateDateDisplay();
                }
                else if (DTTMType == (short)3)
                {
                    UpdateTimeDisplay();
                }
                else if (DTTMType == (short)4)
                {
                    UpdateTimeDisplay();
                }
                // Dismissed only after the update succeeds.
                datetimedialog.Dismiss();


            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Closes the picker without touching date or the view model.
        /// </summary>
        void btn_Datecancel_Click(object sender, EventArgs e)
        {
            try
            {
                datetimedialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

       

       

        /// <summary>
        /// Dismisses the confirmation, then runs the action chosen by AlertTypeCount at the time of
        /// the tap.
        /// </summary>
        void MessageBoxYes_Click(object sender, EventArgs e)
        {
            callalertdialog.Dismiss();
            if (AlertTypeCount == 1)
            {
                ViewModel.cmdDoHydrantInspectionUpload.Execute();
            }
            else if (AlertTypeCount == 2)
            {
                // The flag is set before the save command runs; the save-finish handler clears it
                // again.
                ViewModel.IsNewInspection = true;
                ViewModel.cmdSaveHydrantTestClicked.Execute();              
            }
        }

        void MessageBoxNo_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog like Dismiss; no cancel listener is set, so nothing else
            // runs.
            callalertdialog.Cancel();
        }

        #endregion
    }
}
