/*
 * Android activity that edits one hydrant's specification through its view model. Checkboxes write
 * their state straight into the view model. Lookup buttons open a grid of coded values, and date
 * buttons open a date/time picker; the choice is written back to a view model property. Three
 * short fields record which button opened a dialog so the shared dialog handlers know which
 * property to fill. Load, save, upload and error events from the view model, subscribed in
 * OnResume and removed in OnPause, drive the progress and error dialogs and enable or disable the
 * Delete, Upload and Start buttons.
 */
using System;
using Android.App;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard starts hidden, and the window pans rather than resizes when it opens, so
    /// the layout keeps its size while text is typed.
    /// </summary>
    [Activity(Label = "HydrantSpecificationView", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class HydrantSpecificationView : BaseView<HydrantSpecificationViewModel>
    {
        /// <summary>
        /// Progress dialog reused by the load, save and upload start handlers; each handler
        /// dismisses the old one before showing a new one.
        /// </summary>
        ProgressDialog objProgressDialog;
        /// <summary>
        /// Error popup rebuilt on each view model error event; kept as a field so OnPause and the
        /// upload-completed handler can dismiss it.
        /// </summary>
        Dialog Errordialog;
        /// <summary>
        /// Shared by the upload/delete confirmation and the coded-list picker, so opening either
        /// one closes whichever of the two was showing.
        /// </summary>
        Dialog dialog;

        /// <summary>
        /// Each of these mirrors one boolean flag on the view model: clicks write the flag, and the
        /// load-finish handler writes the flag back into the box.
        /// </summary>
        CheckBox chk_outofsvrc, chk_dryhydrant, chk_private, chk_restrict, chk_streekmarker;
        TextView Custom1_Label, Custom2_Label;
        /// <summary>
        /// Dialog ids that OnCreateDialog maps to a DatePickerDialog; every id builds the same
        /// picker seeded from the date field.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int DATE_DIALOG_TestDT = 1;
        const int DATE_DIALOG_FromDT = 2;
        const int DATE_DIALOG_ToDT = 3;
        const int DATE_DIALOG_PDT = 4;
        /// <summary>
        /// Last picked date and time; the date-dialog handlers set it and UpdateDateDisplay reads
        /// it.
        /// </summary>
        DateTime date;

        /// <summary>
        /// Which date field the picker fills: 1 installed, 2 test, 3 permit from, 4 permit to, 5
        /// paint date. A date button sets it before the dialog opens, and UpdateDateDisplay reads
        /// it when OK is pressed.
        /// </summary>
        short DTTMType;
        /// <summary>
        /// Which coded list is open: 1 model, 2 hydrant class, 3 orifice type, 4 paint color, 5
        /// alternate water, 6 company. CodedList uses it to load the list, and the grid click
        /// handler uses it to pick the property to fill.
        /// </summary>
        short LookupCount;
        Button btn_dateins, btn_TestDateTime, btn_fromdttm, btn_todttm, btn_PaintedDate2,
                btn_upload, btn_model, btn_HydrantClass, btn_orifice, btn_PaintedDate1, btn_AlternateWater,
                btn_date, btn_ACDelete;
        /// <summary>
        /// Purpose of the confirmation dialog: 1 upload, 2 delete. It is set before AlertDialog is
        /// called and read again when Yes is pressed.
        /// </summary>
        short AlertType;
        Button btn_ACSave;

        Button btn_StartIns, btn_available, btn_HydrantSpecify, btn_HydrantMap, btn_HydrantGraph;

        /// <summary>
        /// Row holding the out-of-service reason; shown only while the hydrant is marked out of
        /// service.
        /// </summary>
        LinearLayout linearreason;

        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        /// <summary>
        /// Date/time picker popup; rebuilt on each open, so its button handlers never stack up
        /// across openings.
        /// </summary>
        Dialog datetimedialog;

        /// <summary>
        /// The list bound to the open lookup grid; the item-click handler indexes into it by
        /// position, so it must stay the same list until the dialog closes.
        /// </summary>
        CodedList objCodedList;
        CodedVM objCodedVM;

        /// <summary>
        /// Sets the screen layout. The view lookups in OnCreate depend on this layout already being
        /// in place when they run.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.Hydrant_Specification);
        
        }

        /// <summary>
        /// Runs only when a user is logged on; otherwise it hands off to the login flow. It finds
        /// the views, sets the starting button states and attaches every click handler. The view
        /// model events are wired later, in OnResume.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                // With no current logon nothing is bound, and the else branch calls
                // LoginView.DoLogin instead.
                if (AppGlobal.objCurLogOn != null)
                {

                    // Orientation 1 locks to landscape and 0 to portrait, each still following the
                    // sensor within that orientation; any other value leaves the default.
                    if (AppGlobal.Orientation == 1)
                    {
                        // Landscape Mode
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        // Portrait Mode
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }


                    // Created up front so later Dismiss calls, as in OnPause, have a non-null
                    // object even before any event has shown one.
                    objProgressDialog = new ProgressDialog(this);
                    Errordialog = new Dialog(this);
                    dialog = new Dialog(this);

                    chk_outofsvrc = FindViewById<CheckBox>(Resource.Id.chk_status);
                    chk_dryhydrant = FindViewById<CheckBox>(Resource.Id.chk_dryhydrant);
                    chk_private = FindViewById<CheckBox>(Resource.Id.chk_private);
                    chk_restrict = FindViewById<CheckBox>(Resource.Id.chk_restrict);
                    chk_streekmarker = FindViewById<CheckBox>(Resource.Id.chk_streekmarker);

                    btn_dateins = FindViewById<Button>(Resource.Id.btn_datetimeins);
                    btn_TestDateTime = FindViewById<Button>(Resource.Id.btn_TestDateTime);
                    btn_fromdttm = FindViewById<Button>(Resource.Id.btn_fromdttm);
                    btn_todttm = FindViewById<Button>(Resource.Id.btn_todttm);
                    btn_PaintedDate2 = FindViewById<Button>(Resource.Id.btn_PaintedDate2);
                    btn_date = FindViewById<Button>(Resource.Id.btn_Utilities);
                    btn_model = FindViewById<Button>(Resource.Id.btn_Model);
                    btn_HydrantClass = FindViewById<Button>(Resource.Id.btn_HydrantClass);
                    btn_orifice = FindViewById<Button>(Resource.Id.btn_orifice);
                    btn_PaintedDate1 = FindViewById<Button>(Resource.Id.btn_PaintedDate1);
                    btn_AlternateWater = FindViewById<Button>(Resource.Id.btn_AlternateWater);

                    btn_ACDelete = FindViewById<Button>(Resource.Id.btn_ACdelete);
                    btn_upload = FindViewById<Button>(Resource.Id.btn_upload);
                    btn_ACSave = FindViewById<Button>(Resource.Id.btn_ACSave);

                    btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);

                    btn_available = FindViewById<Button>(Resource.Id.btn_available);

                    Custom1_Label = FindViewById<TextView>(Resource.Id.txt_Special);

                    Custom2_Label = FindViewById<TextView>(Resource.Id.txt_CusLabel2);


                    // Delete, Upload and Start begin greyed out and disabled; the load-finish and
                    // save-finish handlers decide later whether to enable them.
                    btn_ACDelete.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_upload.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_StartIns.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    linearreason = FindViewById<LinearLayout>(Resource.Id.linear_OutofService_Resaon);

                    btn_HydrantSpecify = FindViewById<Button>(Resource.Id.btn_HydrantSpecify);
                    btn_HydrantMap = FindViewById<Button>(Resource.Id.btn_HydrantMap);
                    btn_HydrantGraph = FindViewById<Button>(Resource.Id.btn_HydrantGraph);


                    btn_ACDelete.Enabled = false;
                    btn_upload.Enabled = false;
                    btn_StartIns.Enabled = false;

                    btn_available.SetTextColor(Android.Graphics.Color.White);
                    // The starting color follows the view model's out-of-service flag: red when
                    // true, the normal fill otherwise.
                    btn_available.SetBackgroundResource(ViewModel.IsOutOfService == true ? Resource.Drawable.bg_rounded_conner_fill_red : Resource.Drawable.bg_rounded_conner_fill);

                    // Dark gray marks the specification tab as the current one among the map and
                    // graph tabs.
                    btn_HydrantSpecify.SetBackgroundColor(Android.Graphics.Color.ParseColor("#a9a9a9"));//DarkGray

                    date = DateTime.Now;

                    // The save button's caption comes from the view model rather than from the
                    // layout.
                    btn_ACSave.Text = ViewModel.BtnSaveText;


                    btn_HydrantMap.Click += delegate
                    {
                        try
                        {
                            ViewModel.Vm_gotoHydrantMap();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_HydrantGraph.Click += delegate
                    {
                        try
                        {
                            ViewModel.Vm_gotoHydrantGraph();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    // Upload first checks connectivity; without a network the user gets an error
                    // alert, and the confirmation dialog never opens.
                    btn_upload.Click += delegate
                    {
                        try
                        {
                            AlertType = 1;
                            if (DetectNetwork() == true)
                            {
                                AlertDialog();
                            }
                            else
                            ViewModel.HydrantInsErrorAlert("Network not reachable !");
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    // Every lookup button follows the same pattern: set LookupCount, then open
                    // CodedList, which reads it. Reversing the two steps would load the previous
                    // list.
                    btn_model.Click += delegate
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

                    btn_HydrantClass.Click += delegate
                    {
                        try
                        {
                            LookupCount = 2;
                            CodedList();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_orifice.Click += delegate
                    {
                        try
                        {
                            LookupCount = 3;
                            CodedList();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_PaintedDate1.Click += delegate
                    {
                        try
                        {
                            LookupCount = 4;
                            CodedList();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_AlternateWater.Click += delegate
                    {
                        try
                        {
                            LookupCount = 5;
                            CodedList();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    // This button opens the company list (LookupCount 6).
                    btn_date.Click += delegate
                    {
                        try
                        {
                            LookupCount = 6;
                            CodedList();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    // Every date button sets DTTMType and resets date to now before the picker
                    // opens, so UpdateDateDisplay writes to the right field.
                    btn_dateins.Click += delegate
                    {
                        try
                        {
                            DTTMType = 1;
                            date = DateTime.Now;
                            // Show Date Dialog
                            ShowDateTimeDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_TestDateTime.Click += delegate
                    {
                        try
                        {
                            DTTMType = 2;
                            date = DateTime.Now;
                            // Show Date Dialog
                            ShowDateTimeDialog();

                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_fromdttm.Click += delegate
                    {
                        try
                        {
                            DTTMType = 3;
                            date = DateTime.Now;
                            // Show Date Dialog
                            ShowDateTimeDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_todttm.Click += delegate
                    {
                        try
                        {
                            DTTMType = 4;
                            date = DateTime.Now;
                            // Show Date Dialog
                            ShowDateTimeDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };

                    btn_PaintedDate2.Click += delegate
                    {
                        try
                        {
                            DTTMType = 5;
                            date = DateTime.Now;
                            // Show Date Dialog
                            ShowDateTimeDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };


                    // The button's own text holds the toggle state. "Available" switches to out of
                    // service, and "UnAvailable" switches back; any other text does nothing.
                    btn_available.Click += delegate
                    {
                        try
                        {
                            if (btn_available.Text == "Available")
                            {
                                chk_outofsvrc.Checked = true;
                                // The checkbox is set first and the view model flag is read from
                                // it, so the box and the flag cannot disagree.
                                ViewModel.IsOutOfService = chk_outofsvrc.Checked == true ? true : false;
                                btn_available.Text = "UnAvailable";
                                // The reason row appears only while the hydrant is marked out of
                                // service.
                                linearreason.Visibility = ViewModel.IsOutOfService == true ? ViewStates.Visible : ViewStates.Invisible;
                                btn_available.SetTextColor(Android.Graphics.Color.White);
                                btn_available.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_red_disable);
                            }
                            else if (btn_available.Text == "UnAvailable")
                            {
                                chk_outofsvrc.Checked = false;
                                ViewModel.IsOutOfService = chk_outofsvrc.Checked == true ? true : false;
                                btn_available.Text = "Available";
                                linearreason.Visibility = ViewModel.IsOutOfService == true ? ViewStates.Visible : ViewStates.Invisible;
                                btn_available.SetTextColor(Android.Graphics.Color.White);
                                btn_available.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill);
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };


                    // out Of Service - Check Status
                    chk_outofsvrc.Click += delegate
                    {
                        // Ticking the box directly keeps the availability button's text,
                        // background and the reason row in step with the new flag, as the button's
                        // own handler does.
                        try
                        {
                            ViewModel.IsOutOfService = chk_outofsvrc.Checked == true ? true : false;
                            btn_available.Text = ViewModel.IsOutOfService == true ? "UnAvailable" : "Available";
                            btn_available.SetTextColor(ViewModel.IsOutOfService == true ? Android.Graphics.Color.Red : Android.Graphics.Color.Green);
                            btn_available.SetTextColor(Android.Graphics.Color.White);
                            btn_available.SetBackgroundResource(ViewModel.IsOutOfService == true ? Resource.Drawable.bg_rounded_conner_fill_red : Resource.Drawable.bg_rounded_conner_fill);
                            linearreason.Visibility = ViewModel.IsOutOfService == true ? ViewStates.Visible : ViewStates.Invisible;


                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };// Click  

                    chk_dryhydrant.Click += delegate
                    {
                        try
                        {
                            // Each remaining checkbox writes only its own flag to the view model
                            // and changes no other widget.
                            ViewModel.IsDryHydrant = chk_dryhydrant.Checked == true ? true : false;
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };// Click

                    chk_private.Click += delegate
                    {
                        try
                        {
                            ViewModel.IsPrivate = chk_private.Checked == true ? true : false;
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };//Click  

                    chk_restrict.Click += delegate
                    {
                        try
                        {
                            ViewModel.IsRestricted = chk_restrict.Checked == true ? true : false;
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };// Click  

                    chk_streekmarker.Click += delegate
                    {
                        try
                        {
                            ViewModel.IsMarker = chk_streekmarker.Checked == true ? true : false;
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };// Click  


                    // Unlike upload, delete asks for confirmation without checking the network
                    // first.
                    btn_ACDelete.Click += delegate
                    {
                        try
                        {
                            AlertType = 2;
                            AlertDialog();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.HydrantInsErrorAlert(ex.Message);
                        }
                    };
                }
                else
                {
                    // No logged-on user: nothing on this screen is wired, and the login screen
                    // takes over.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }


        }

        /// <summary>
        /// Builds a new untitled date/time popup, seeds both pickers with the current date and
        /// time, and wires OK and Cancel. OK builds the date field from the pickers and passes it
        /// to UpdateDateDisplay, which uses DTTMType.
        /// </summary>
        void ShowDateTimeDialog()
        {
            try
            {
                // Any earlier picker is closed first, so at most one is showing.
                if (datetimedialog != null)
                    datetimedialog.Dismiss();

                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.datetimepickerlayout);
                // Fixed widths of 550 for DeviceSize 7 in portrait and 575 for DeviceSize 6; every
                // other case wraps to the content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {

                    datetimedialog.Window.SetLayout(550, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, LinearLayout.LayoutParams.WrapContent);
                }


                else
                    datetimedialog.Window.SetLayout(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.ProxBtnOk);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.ProxdatePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.ProxtimePicker1);

                // Android's DatePicker months run 0 to 11, so the .NET month is lowered by one:
                // March (3) is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.ProxbtnYes);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.ProxbtnNo);

                // For installed, test and paint dates (1, 2, 5) the time picker is disabled, but
                // its seeded current time is still read on OK. For permit from and to (3, 4) both
                // pickers stay usable.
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
                    datePicker1.Enabled = true;
                }
                else if (DTTMType == 4)
                {
                    datePicker1.Enabled = true;
                }
                else if (DTTMType == 5)
                {
                    timePicker1.Enabled = false;
                }




                // These handlers belong to a fresh dialog each time, so a single OK press runs
                // once.
                btn_Dateok.Click += delegate
                {
                    try
                    {
                        // The picker month is raised by one back to .NET's 1 to 12 (picker 2
                        // becomes March), and seconds are zeroed.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (Int32)timePicker1.CurrentHour,
                                               (Int32)timePicker1.CurrentMinute, 0);

                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.HydrantInsErrorAlert(ex.Message);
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
                        ViewModel.HydrantInsErrorAlert(ex.Message);
                    }
                };


                // Touching outside does not close the popup, so only OK or Cancel dismisses it.
                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Shows a yes/no confirmation whose wording depends on AlertType; Yes later runs the
        /// matching view model command.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.delete);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt = (TextView)dialog.FindViewById(Resource.Id.txt_dia);

                Button yes = (Button)dialog.FindViewById(Resource.Id.ProxbtnYes);
                Button no = (Button)dialog.FindViewById(Resource.Id.ProxbtnNo);

                // Any AlertType other than 1 or 2 keeps the layout's default text.
                if (AlertType == 1)
                {
                    txt.Text = " Hydrant inspection changes ready to be uploaded, Do you really want to upload ? ";
                }
                else if (AlertType == 2)
                {
                    txt.Text = "Do you really want to delete the Hydrant ?";
                }



                // The handlers are attached to buttons of the newly inflated dialog, so they fire
                // once per showing.
                yes.Click += dialogYesClickListener1;
                no.Click += dialogNoClickListener1;

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Runs the upload command for AlertType 1 or the delete command for AlertType 2, after
        /// closing the dialog. AlertType is read now, not when the dialog opened, so it must not
        /// change in between.
        /// </summary>
        void dialogYesClickListener1(object sender, EventArgs e)
        {
            dialog.Dismiss();

            if (AlertType == 1)
            {
                ViewModel.cmdHydrantUpload.Execute();
            }
            else if (AlertType == 2)
            {
                ViewModel.cmdDeleteDeviceHydrant.Execute();
            }
        }

        /// <summary>
        /// Cancel, unlike Dismiss, also fires the dialog's cancel notification.
        /// </summary>
        void dialogNoClickListener1(object sender, EventArgs e)
        {
            dialog.Cancel();
        }

        /// <summary>
        /// Closes every dialog still attached to this activity and detaches all seven view model
        /// event handlers. The detaching pairs with the attaching in OnResume, so handlers never
        /// pile up across pause/resume cycles.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                if (Errordialog != null)
                    Errordialog.Dismiss();

                if (dialog != null)
                    dialog.Dismiss();

                ViewModel.evtHydratLoadStart -= ViewModel_evtHydratLoadStart;
                ViewModel.evtHydratLoadFinish -= ViewModel_evtHydratLoadFinish;
                ViewModel.evtHydratSaveStart -= ViewModel_evtHydratSaveStart;
                ViewModel.evtHydratSaveFinish -= ViewModel_evtHydratSaveFinish;
                ViewModel.evtHydrantInsError -= ViewModel_evtHydrantInsError;
                ViewModel.evtUploadStart -= ViewModel_evtUploadStart;
                ViewModel.evtUploadCompleted -= ViewModel_evtUploadCompleted;
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Attaches the view model event handlers each time the screen returns to the foreground.
        /// When an existing hydrant is being edited, it reloads the values, which refreshes the
        /// widgets through the load events.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                // Attaching happens before the load command runs, so the load start and finish
                // events reach this screen.
                ViewModel.evtHydratLoadStart += ViewModel_evtHydratLoadStart;
                ViewModel.evtHydratLoadFinish += ViewModel_evtHydratLoadFinish;
                ViewModel.evtHydratSaveStart += ViewModel_evtHydratSaveStart;
                ViewModel.evtHydratSaveFinish += ViewModel_evtHydratSaveFinish;
                ViewModel.evtHydrantInsError += ViewModel_evtHydrantInsError;
                ViewModel.evtUploadStart += ViewModel_evtUploadStart;
                ViewModel.evtUploadCompleted += ViewModel_evtUploadCompleted;                

                // Only the edit flow reloads here; the add flow starts from whatever the view
                // model already holds.
                if (AppGlobal.IsEditHydrant == true)
                {
                    ViewModel.cmdLoadHydrantValues.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }
        private void ViewModel_evtLoadCustomColor()
        {

        }

        /// <summary>
        /// Opens a grid of coded values for the lookup chosen by LookupCount. Selecting an item
        /// writes its code and description to the matching view model property and closes the
        /// dialog.
        /// </summary>
        public void CodedList()
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();

                // The shared dialog is replaced, so an open confirmation dialog is closed by the
                // Dismiss above.
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.activity_codedList);
                dialog.OnCreatePanelView(Resource.Layout.Custom_Codedlist);
                TextView txt = new TextView(this);
                txt.Text = " Hyndrant Inspection ";
                txt.SetPadding(10, 5, 0, 5);
                txt.TextSize = 22;

                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.bg_rounded_conner_fill_red);

                dialog.Window.SetTitle(txt.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));

                // These fresh objects are replaced by the loader result for LookupCount 1 to 6;
                // any other value leaves an empty list.
                objCodedList = new CodedList();
                objCodedVM = new CodedVM();

                // DeviceSize 7 gets a width of 500 and every other size gets 600; the height wraps
                // to the content.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, LinearLayout.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(600, LinearLayout.LayoutParams.WrapContent);
                }

                if (LookupCount == 1)
                {
                    objCodedList = ViewModel.LoadModelCoded();
                }
                else if (LookupCount == 2)
                {
                    objCodedList = ViewModel.LoadHydrantClassCoded();
                }
                else if (LookupCount == 3)
                {
                    objCodedList = ViewModel.LoadOrificeTypeCoded();
                }
                else if (LookupCount == 4)
                {
                    objCodedList = ViewModel.LoadPaintColorCoded();
                }
                else if (LookupCount == 5)
                {
                    objCodedList = ViewModel.LoadAlwaterCoded();
                }
                else if (LookupCount == 6)
                {
                    objCodedList = ViewModel.GetCompanyCodedList();
                }


                // A null or empty list still shows the dialog, but with no adapter or click
                // handler on the grid.
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.gv_codedList);
                    gv_PfDetails.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    // The handler is attached to the grid of this dialog instance only, so it is
                    // not added twice.
                    gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                }

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }
        /// <summary>
        /// Maps the tapped position back to the Coded entry and copies its values into the view
        /// model fields for the current LookupCount. For models, classes, orifices, colors and
        /// alternate water, both CodeValue and Description are stored.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes objCodedList, the same list handed to the adapter in
                // CodedList.
                Coded coded = objCodedList[e.Position];

                if (LookupCount == 1)
                {
                    ViewModel.Model = coded.CodeValue;
                    ViewModel.ModelDesc = coded.Description;
                }
                else if (LookupCount == 2)
                {
                    ViewModel.HydrantClass = coded.CodeValue;
                    ViewModel.HydrantClassDesc = coded.Description;
                }
                else if (LookupCount == 3)
                {
                    ViewModel.OrificeType = coded.CodeValue;
                    ViewModel.OrificeTypeDesc = coded.Description;
                }
                else if (LookupCount == 4)
                {
                    ViewModel.Color = coded.CodeValue;
                    ViewModel.ColorDesc = coded.Description;
                }
                else if (LookupCount == 5)
                {
                    ViewModel.AltWater = coded.CodeValue;
                    ViewModel.AltWaterDesc = coded.Description;
                }
                else if (LookupCount == 6)
                {
                    // For companies the ID comes from Custom1 instead of CodeValue.
                    ViewModel.CompanyID = coded.Custom1;
                    ViewModel.Company = coded.CodeValue.Length > 4 ? coded.CodeValue.Substring(0, 3) : coded.CodeValue;
                    ViewModel.CompanyDesc = coded.Description;
                }

                // The shared dialog closes after the choice is stored.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }


        /// <summary>
        /// Writes the picked date, formatted as two-digit month, day and year joined by hyphens,
        /// into the view model field selected by DTTMType. A date after the start of today is
        /// replaced by the current date.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // MinValue is treated as no date, and no field changes.
                if (date != DateTime.MinValue)
                {
                    // The right side is today at midnight, because the short date string drops the
                    // time. A future day, or even today with a time after midnight, takes the else
                    // branch; both give today's date string. Only earlier days are written as
                    // picked.
                    if (Convert.ToDateTime(date) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        if (DTTMType == 1)
                        {
                            ViewModel.sDateInstalledDttm = date.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 2)
                        {
                            ViewModel.sTestDttm = date.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 3)
                        {
                            ViewModel.sPermitFrmDttm = date.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 4)
                        {
                            ViewModel.sPermitToDttm = date.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 5)
                        {
                            ViewModel.sPaintDttm = date.ToString("MM-dd-yy");
                        }
                    }
                    else
                    {
                        // Same field choice as above, but with the current date in place of the
                        // picked one.
                        if (DTTMType == 1)
                        {
                            ViewModel.sDateInstalledDttm = DateTime.Now.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 2)
                        {
                            ViewModel.sTestDttm = DateTime.Now.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 3)
                        {
                            ViewModel.sPermitFrmDttm = DateTime.Now.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 4)
                        {
                            ViewModel.sPermitToDttm = DateTime.Now.ToString("MM-dd-yy");
                        }
                        else if (DTTMType == 5)
                        {
                            ViewModel.sPaintDttm = DateTime.Now.ToString("MM-dd-yy");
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
        /// Callback for the DatePickerDialog built in OnCreateDialog. It stores the chosen date and
        /// sends it through the same formatting and field choice as the custom picker.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
        /// <summary>
        /// Each known id builds a DatePickerDialog from the date field, with its month lowered by
        /// one for Android; an unknown id returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_TestDT:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_FromDT:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_ToDT:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_PDT:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        /// <summary>
        /// Replaces any open progress dialog with an indeterminate "uploading" one.
        /// </summary>
        private void ViewModel_evtUploadStart()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();


                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Specification  ", "uploading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes any error and progress dialogs, then reruns the load command OnResume uses, so
        /// the screen is refilled after upload.
        /// </summary>
        private void ViewModel_evtUploadCompleted()
        {
            try
            {
                try
                {
                    if (Errordialog != null)
                        Errordialog.Dismiss();

                    if (objProgressDialog != null)
                        objProgressDialog.Dismiss();

                    ViewModel.cmdLoadHydrantValues.Execute();
                }
                catch (Exception ex)
                {
                    ViewModel.HydrantInsErrorAlert(ex.Message);
                }

            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// Shows a "loading" progress dialog, closing an earlier one first so only one is tracked
        /// in the field.
        /// </summary>
        private void ViewModel_evtHydratLoadStart()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Specification  ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes the progress dialog and copies the loaded view model state into the widgets: the
        /// checkboxes, the availability button and reason row, the action buttons and the two
        /// custom labels.
        /// </summary>
        private void ViewModel_evtHydratLoadFinish()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                // The checkboxes are set in code, and only their click handlers write back to the
                // view model.
                chk_outofsvrc.Checked = ViewModel.IsOutOfService == true ? true : false;
                chk_dryhydrant.Checked = ViewModel.IsDryHydrant == true ? true : false;
                chk_private.Checked = ViewModel.IsPrivate == true ? true : false;
                chk_restrict.Checked = ViewModel.IsRestricted == true ? true : false;
                chk_streekmarker.Checked = ViewModel.IsMarker == true ? true : false;

                btn_available.Text = ViewModel.IsOutOfService == true ? "UnAvailable" : "Available";
                btn_available.SetBackgroundResource(ViewModel.IsOutOfService == true ? Resource.Drawable.bg_rounded_conner_fill_red : Resource.Drawable.bg_rounded_conner_fill);

                linearreason.Visibility = ViewModel.IsOutOfService == true ? ViewStates.Visible : ViewStates.Invisible;


                // With DeviceDB 1, Delete and Upload are enabled and Start is disabled; any other
                // value gives the reverse.
                if (ViewModel.DeviceDB == 1)
                {
                    btn_ACDelete.SetBackgroundResource(Resource.Drawable.bg_rounded_corner_blue_fill);

                    btn_upload.SetBackgroundResource(Resource.Drawable.bg_rounded_corner_blue_fill);

                    btn_StartIns.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_ACDelete.Enabled = true;
                    btn_upload.Enabled = true;
                    btn_StartIns.Enabled = false;

                }
                else
                {
                    btn_ACDelete.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_upload.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_StartIns.SetBackgroundResource(Resource.Drawable.bg_rounded_corner_blue_fill);

                    btn_ACDelete.Enabled = false;
                    btn_upload.Enabled = false;
                    btn_StartIns.Enabled = true;
                }

                // code for Custom Labels and Colors...

                if (!string.IsNullOrEmpty(ViewModel.CustomLabel1))
                {
                    Custom1_Label.Text = ViewModel.CustomLabel1;
                }

                // Usage 'M' shows the label in red, 'Y' shows it in black, 'N' hides it and keeps
                // its space, and any other code only sets black text.
                if (ViewModel.CustomLabel1FieldUsage == 'M')
                {
                    Custom1_Label.SetTextColor(Android.Graphics.Color.Red);
                    Custom1_Label.Text = ViewModel.CustomLabel1;
                }
                else if (ViewModel.CustomLabel1FieldUsage == 'Y')
                {
                    Custom1_Label.SetTextColor(Android.Graphics.Color.Black);
                    Custom1_Label.Text = ViewModel.CustomLabel1;
                }
                else if (ViewModel.CustomLabel1FieldUsage == 'N')
                {
                    Custom1_Label.Visibility = ViewStates.Invisible;
                }
                else
                {
                    Custom1_Label.SetTextColor(Android.Graphics.Color.Black);
                }

                if (!string.IsNullOrEmpty(ViewModel.CustomLabel2))
                {
                    Custom2_Label.Text = ViewModel.CustomLabel2;
                }

                if (ViewModel.CustomLabel2FieldUsage == 'M')
                {
                    Custom2_Label.SetTextColor(Android.Graphics.Color.Red);
                    Custom2_Label.Text = ViewModel.CustomLabel2;
                }
                else if (ViewModel.CustomLabel2FieldUsage == 'Y')
                {
                    Custom2_Label.SetTextColor(Android.Graphics.Color.Black);
                    Custom2_Label.Text = ViewModel.CustomLabel2;
                }
                else if (ViewModel.CustomLabel2FieldUsage == 'N')
                {
                    Custom2_Label.Visibility = ViewStates.Invisible;
                }
                else
                {
                    Custom2_Label.SetTextColor(Android.Graphics.Color.Black);
                }

            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Shows a "Saving" progress dialog, replacing any open one.
        /// </summary>
        private void ViewModel_evtHydratSaveStart()
        {
            try
            {

                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Specification  ", "Saving...", true);
            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// After a save, Delete and Upload are enabled only when the hydrant is new or in the
        /// device database, and a registration is selected.
        /// </summary>
        private void ViewModel_evtHydratSaveFinish()
        {
            try
            {

                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                // If the first condition holds but SelectedRegistration is 0 or less, the buttons
                // keep their current state; the disabling branch runs only when the first
                // condition is false.
                if (AppGlobal.IsAddHydrant == true || ViewModel.DeviceDB == 1)
                {
                    if (AppGlobal.SelectedRegistration > 0)
                    {
                        btn_ACDelete.SetBackgroundResource(Resource.Drawable.bg_rounded_corner_blue_fill);

                        btn_upload.SetBackgroundResource(Resource.Drawable.bg_rounded_corner_blue_fill);

                        btn_ACDelete.Enabled = true;
                        btn_upload.Enabled = true;
                    }
                }
                else
                {
                    btn_ACDelete.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_upload.SetBackgroundResource(Resource.Drawable.bg_rounded_conner_fill_disable);

                    btn_ACDelete.Enabled = false;
                    btn_upload.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ViewModel.HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Closes the progress and any earlier error popup, then shows the view model's ErrorMsg in
        /// the delete layout with only its OK row visible.
        /// </summary>
        private void ViewModel_evtHydrantInsError()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                if (Errordialog != null)
                    Errordialog.Dismiss();

                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.delete);
                Errordialog.SetCanceledOnTouchOutside(false);

                TextView txt = (TextView)Errordialog.FindViewById(Resource.Id.txt_dia);
                txt.Text = ViewModel.ErrorMsg;

                // The same layout serves the confirmation dialog, so the yes/no row is hidden and
                // the single OK row is shown.
                LinearLayout lbtn_yesno = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_ConMgsg);
                LinearLayout lbtn_ok = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_okMsg);
                lbtn_yesno.Visibility = ViewStates.Gone;
                lbtn_ok.Visibility = ViewStates.Visible;

                Button btn_Ok = (Button)Errordialog.FindViewById(Resource.Id.ProxbtnOk);

                btn_Ok.Click += delegate
                {
                    Errordialog.Dismiss();
                };

                Errordialog.Show();
            }
            catch (Exception ex)
            {
                // A failure here is only logged; it does not go back through HydrantInsErrorAlert.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }

        }

        /// <summary>
        /// Reports the device as online when the active connection is connected or Wi-Fi is
        /// connected. It stores the result in AppGlobal.IsNetworkReachable as well as returning it.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
                var status = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                var activeConnection = connectivityManager.ActiveNetworkInfo;

                // Either condition is enough: an active cellular connection passes even with Wi-Fi
                // down.
                if ((activeConnection != null && activeConnection.IsConnected) || status == Android.Net.NetworkInfo.State.Connected)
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
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// After the normal back handling, the view model's back command also runs; any exception
        /// from it is swallowed.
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
    }
}
