/*
 * Runs the permit inspection screen. It ties the layout's date, time, pass/fail, failure-reason,
 * signature and inspector controls to a PermitInspectionViewModel, and uses a second
 * PermitInspectionReportViewModel for mailing the report. Button and check-box handlers set
 * view-model properties and execute its commands; results come back as view-model events, which
 * OnResume attaches and OnPause detaches, and their handlers refill the form, show progress or
 * message dialogs, or open the returned PDF. Before the done, print, QA and history actions run,
 * the drawn signature is turned into Base64 PNG text. Finalizing goes through a confirmation
 * dialog and the print-certificate command, then either an in-app viewer or a PDF in the Download
 * folder, after which the form's inputs are locked.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using Android.Content.PM;
using ZENDATRO.Phoenix.Object.Inspection;
using SignatureControl;
using System.IO;
using Android.Graphics;
using System.Text.RegularExpressions;
using System.Linq;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Registers the screen as an activity. The soft keyboard starts hidden, and when it opens the
    /// window pans instead of resizing, so measured view sizes such as the signature area's width
    /// and height stay the same while text is typed.
    /// </summary>
    [Activity(Label = "PermitInspection_Screen", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden, Theme = "@style/Remote.AppTheme")]
    public class PermitInspection : BaseView<PermitInspectionViewModel>
    {
        
        /// <summary>
        /// Start date, start time, next-due date and failure-reason text boxes. UpdateDateDisplay,
        /// UpdateTimeDisplay and the load-finish handler write the date and time text, and
        /// UpdateDateDisplay parses the start-time text back with TimeSpan.Parse, so that text must
        /// stay in an H:mm or HH:mm form.
        /// </summary>
        EditText et_startdate, et_starttime, et_nextinsduedesc, et_pinsreason;
        Button btn_pinsstartdate, btn_nextinsdue, btn_pstarttime, btn_pfailedreason, btn_add, btn_delete;
        /// <summary>
        /// Pass and Fail are kept mutually exclusive by their click handlers and by the load-finish
        /// handler; chk_signreq mirrors ViewModel.SignatureRequired, 1 when checked and 0 when not.
        /// </summary>
        CheckBox chk_pass, chk_fail, chk_signreq;
        EditText txt_emailid;
        GridView List_pi;
        CodedList bindcodelist;
        Intent intent;
        /// <summary>
        /// The field named dialog is shared by several pop-ups: the coded-list lookup, the
        /// inspector lookup and the print options. Opening one of them dismisses or replaces
        /// another. OnPause dismisses and nulls it, and OnResume creates a fresh one.
        /// </summary>
        Android.App.Dialog dialog, Sendmaildialog, Printdialog, Errordialog, Mailboxdialog, RemoveDialog;
        Android.App.ProgressDialog objProgressDialog;
        Android.App.Dialog datetimedialog;
        Button btn_inspectionHistory;

        TextView txt_VIGridCount, txt_VIDivision,txt_pcamt,txt_signrequired;
        /// <summary>
        /// Holds the last value confirmed in the date/time dialog or the legacy date picker, with
        /// both date and time parts; DTTMType and Isstrattime decide which part is used and where
        /// it goes.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Ids understood by OnCreateDialog: 0 and 2 both build a date picker dialog seeded from
        /// date, and 1 builds a time picker dialog seeded from hour and minute.
        /// </summary>
        const int DATE_DIALOG_ID = 0, DATE_DIALOG = 2, TIME_DIALOG_ID = 1;
        /// <summary>
        /// Seeded from the current time in OnCreate and overwritten by TimePickerCallback; read by
        /// OnCreateDialog and by the branch test in UpdateTimeDisplay.
        /// </summary>
        int hour;
        int minute;
        /// <summary>
        /// Recorded by HandleDateSet from the legacy date picker; month keeps the picker's 0-based
        /// value.
        /// </summary>
        int year;
        int month;
        int day;
        /// <summary>
        /// Isstrattime is set true by the start-date button and false by the next-due button; the
        /// start-time button leaves it as it was. UpdateDateDisplay uses it to send a picked date
        /// to the start date or to the next-due field.
        /// </summary>
        bool Isstrattime,IsLoad;
        /// <summary>
        /// Set to 1 by the failure-reason button before the coded list is requested; CodedList
        /// reveals its sort and search panels only when this is 2.
        /// </summary>
        int CodeType;
        private GridView lv_checklist;
        /// <summary>
        /// Local copy of the view model's failure-reason list, refreshed by
        /// ViewModel_evtReasonAdded. The Pass handler checks it to decide whether to ask before
        /// failure data is dropped, and row taps index into it.
        /// </summary>
        InsPermitInsReasonList objInsPermitInsReasonList;
        RetrieveNameList objRetrieveNameList;
        RetrieveName objRetrieveName;
        GridView grid_mailname;
        /// <summary>
        /// Second view model used for the mail dialog: the recipient list, adding addresses,
        /// syncing contacts and sending the report. Its events are wired in OnResume next to the
        /// main view model's.
        /// </summary>
        PermitInspectionReportViewModel objPermitInspectionReportViewModel;
        /// <summary>
        /// Drawing surface for the applicant's signature. It is created on the first OnResume, and
        /// a saved signature image can temporarily replace it in the layout until the clear button
        /// puts it back.
        /// </summary>
        private CaptureSignatureView _capture;
        private LinearLayout layout;
        Button btn_clear, done_btn, print_btn, btn_qaform;
        private EditText editText4;
        /// <summary>
        /// Static, and copied into CaptureSignatureView's static _paint in OnCreate, so every
        /// capture view created afterwards in the process draws with these stroke settings.
        /// </summary>
        private static Paint _paint;
        /// <summary>
        /// True while a saved signature image from the view model is shown in place of the capture
        /// view. The clear button reads it to skip ClearCanvas and then resets it.
        /// </summary>
        bool IsSignature = false;
        bool IsBackCalled = false;
        bool IsShowReport = false;
        String[] BuildVersion;
        bool IsSendMailFromUI = false;
        /// <summary>
        /// Set when the mail dialog opens. From then on the message dialog in
        /// ViewModel_evtPermitInsError takes its text from the report view model's ErrorMsg instead
        /// of the main one.
        /// </summary>
        bool isPermitReport = false;
        /// <summary>
        /// Next-due date saved as MM/dd/yyyy when Pass is chosen, so that checking Fail again can
        /// put it back into the next-due field after show_chk_pass has cleared it.
        /// </summary>
        String strNextDueDate;
        InsInspector objInsInspector;
        InsInspectorList objInsInspectorList;
        Dialog InspectorsDialog;
        Button btn_addInspectors,btn_addd,btn_clearr,btn_closee,btncancell;
        Button btn_addInsPectors;
        GridView grid_inspectors,grid_lookupInspectors;
        EditText txt_addInspectors;
        Button btn_Dateok, btn_Datecancel;
        Button button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        int DateType = 0;
        /// <summary>
        /// Mode of the shared date/time dialog: 1 for the start date, 2 for the start time, 3 for
        /// the next-due date, and 0 until a button is pressed. It decides which picker is disabled
        /// and what the OK button updates.
        /// </summary>
        short DTTMType = 0;
        String[] arrayMail;
        /// <summary>
        /// objCoded is the selection array handed to EmailAdapter by binding(); objCodedEmailList
        /// holds the contacts that have a non-empty Description, and the EmailAdapter handler
        /// indexes it by row position.
        /// </summary>
        Coded[] objCoded;
        CodedList objCodedEmailList;
        /// <summary>
        /// Set by CallReportPrint just before a PDF is shown. The next OnResume clears it and
        /// executes cmdCancelClicked, so returning from the report runs the cancel command once.
        /// </summary>
        bool IsResumeCalled = false;

        /// <summary>
        /// Inflates the screen's layout; a failure is reported through the view model's error alert
        /// instead of escaping to the caller.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.PermitInspection);
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
           // Installs a VM policy built with no detections for the whole process before base setup
           // runs, so the file Uri that CallReportPrint hands to a viewer on older builds is not
           // checked by the previous policy.
           StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                // The screen is built only for a logged-on user. Otherwise control goes to
                // LoginView.DoLogin, and none of the controls, handlers or the initial load below
                // are set up.
                if (AppGlobal.objCurLogOn != null)
                {
                    // Orientation 1 locks to landscape and 0 to portrait, both following the
                    // sensor; any other value keeps the activity's default orientation.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_VIDivision);
                    txt_pcamt = FindViewById<TextView>(Resource.Id.view002);
                    txt_signrequired = FindViewById<TextView>(Resource.Id.view001);
                    et_startdate = FindViewById<EditText>(Resource.Id.PIS_I1_Startdate);
                    et_starttime = FindViewById<EditText>(Resource.Id.PIS_I1_Starttime);
                    et_nextinsduedesc = FindViewById<EditText>(Resource.Id.PIS_I2_Nextdueon);
                    chk_pass = FindViewById<CheckBox>(Resource.Id.PI_Pass);
                    chk_fail = FindViewById<CheckBox>(Resource.Id.PI_Fail);
                    chk_signreq = FindViewById<CheckBox>(Resource.Id.sign_req);
                    btn_pinsstartdate = FindViewById<Button>(Resource.Id.PIS_Date);
                    btn_pstarttime = FindViewById<Button>(Resource.Id.PIS_Time);
                    btn_nextinsdue = FindViewById<Button>(Resource.Id.PIS_I2_Calendar);
                    btn_pfailedreason = FindViewById<Button>(Resource.Id.PI_F_Failedreason);
                    btn_qaform = FindViewById<Button>(Resource.Id.qaform);
                    done_btn = FindViewById<Button>(Resource.Id.done_btn);
                    print_btn = FindViewById<Button>(Resource.Id.print_btn);
                    btn_add = FindViewById<Button>(Resource.Id.PI_F_V_Add);
                    btn_delete = FindViewById<Button>(Resource.Id.PI_F_V_Del);
                    btn_clear = FindViewById<Button>(Resource.Id.clear_btn);
                    layout = FindViewById<LinearLayout>(Resource.Id.signarea);
                    editText4 = FindViewById<EditText>(Resource.Id.PIS_RC_Inspectorname);
                    et_pinsreason = FindViewById<EditText>(Resource.Id.PIS_I2_Failedreason);
                    // The failure-reason, add and delete buttons start hidden; the Fail handler
                    // and ViewModel_evtReasonAdded reveal them when Fail is checked.
                    btn_pfailedreason.Visibility = ViewStates.Invisible;
                    btn_add.Visibility = ViewStates.Invisible;
                    btn_delete.Visibility = ViewStates.Invisible;


                    // Progress counter text. For example, InspectionsDone 3 and TotalInspections
                    // 10 show "Inspections : 3/10".
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    txt_VIDivision.Text = AppGlobal.FireDeptName;
                    date = DateTime.Today;
                    // Hour and minute seed OnCreateDialog's time picker. Parsing the "HH" and "mm"
                    // formats gives 0–23 and 0–59.
                    hour = Convert.ToInt32(DateTime.Now.ToString("HH"));
                    minute = Convert.ToInt32(DateTime.Now.ToString("mm"));
                    btn_addInsPectors = FindViewById<Button>(Resource.Id.btn_addIspectors);
                    List_pi = FindViewById<GridView>(Resource.Id.listView4);
                    btn_inspectionHistory = FindViewById<Button>(Resource.Id.btn_inspHis);


                    objPermitInspectionReportViewModel = new PermitInspectionReportViewModel();

                    // If no signature text is stored yet, the drawn one is captured first so the
                    // done command sees it. When AppGlobal.IsSignature is false, CallSingnature
                    // stores nothing and the command runs with SignatureBytes empty.
                    done_btn.Click += delegate
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();
                            }
                            ViewModel.cmdDoneClicked.Execute();
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    };
                    // Finalizing needs a pass or fail choice, and when SignatureRequired is 1 it
                    // also needs a signature. Example: signature required, AppGlobal.IsSignature
                    // false, Pass checked; CallSingnature stores nothing, SignatureBytes stays
                    // empty, and "Required entry missing!" appears instead of the confirmation.
                    // The text in editText4 does not change which capture step runs.
                    print_btn.Click += delegate
                    {
                        try
                        {
                            if (ViewModel.SignatureRequired == 1)
                            {
                                if (!string.IsNullOrEmpty(editText4.Text))
                                {
                                    if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                                    {
                                        CallSingnature();
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                                    {
                                        CallSingnature();
                                    }
                                }
                                // This test runs after the capture attempt, so a signature drawn
                                // but not yet converted still counts; an empty SignatureBytes
                                // blocks finalizing.
                                if (!string.IsNullOrEmpty(ViewModel.SignatureBytes))
                                {
                                    if (chk_fail.Checked == false && chk_pass.Checked == false)
                                    {
                                        ViewModel.PermitInsErrorAlert("Required entry missing!");
                                    }
                                    else
                                    {
                                        AlertDialog();
                                    }
                                }
                                else
                                {
                                    ViewModel.PermitInsErrorAlert("Required entry missing!");
                                }
                            }
                            else
                            {
                                // Without a required signature, only the pass/fail choice is
                                // checked before AlertDialog asks for confirmation.
                                if (chk_fail.Checked == false && chk_pass.Checked == false)
                                {
                                    ViewModel.PermitInsErrorAlert("Required entry missing!");
                                }
                                else
                                {
                                    AlertDialog();
                                }

                            }
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    };
                    // Captures any drawn signature so it is not lost when the QA form opens, and
                    // clears AppGlobal.IsFromHydrant before executing the QA command.
                    btn_qaform.Click += delegate
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();
                            }

                            AppGlobal.IsFromHydrant = false;
                            ViewModel.cmdQAFormClicked.Execute();
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    };
                    // Puts the capture view back into the signature area, which also replaces a
                    // saved signature image shown by the load-finish handler. It empties
                    // SignatureBytes and AppGlobal.IsSignature, so the next action captures the
                    // canvas again.
                    btn_clear.Click += delegate
                    {
                        try
                        {
                            layout.RemoveAllViewsInLayout();
                            layout.RemoveAllViews();
                            ViewModel.SignatureBytes = "";
                            layout.AddView(_capture as View);
                            AppGlobal.IsSignature = false;

                            // The canvas is wiped only when no saved image was on display. Either
                            // way IsSignature ends false, so a second clear does wipe the canvas.
                            if (!IsSignature)
                            {
                                _capture.ClearCanvas();
                            }
                            IsSignature = false;
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    };

                    // Start-date mode: the time picker is disabled, and Isstrattime true sends the
                    // picked date to the start date and StartDttm.
                    btn_pinsstartdate.Click += delegate
                    {
                        try
                        {
                            DTTMType = 1;
                            Isstrattime = true;
                            ShowDateTimeDialog();
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }

                    };
                    // Start-time mode: Isstrattime is not touched, because UpdateDateDisplay
                    // recognises this case by DTTMType 2 alone.
                    btn_pstarttime.Click += delegate
                        {
                            try
                            {

                                DTTMType = 2;
                                ShowDateTimeDialog();
                            }
                            catch (Exception eMsg)
                            {
                                ViewModel.PermitInsErrorAlert(eMsg.Message);
                            }
                            
                        };
                    // Next-due mode: Isstrattime false makes UpdateDateDisplay write the picked
                    // date into the next-due field rather than the start date.
                    btn_nextinsdue.Click += delegate
                    {
                        try
                        {

                            Isstrattime = false;
                            DTTMType = 3;
                            ShowDateTimeDialog();
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    
                    };
                    // The click has already toggled Pass, so Fail is unchecked and the reason
                    // button hidden before deciding whether to confirm.
                    chk_pass.Click += delegate
                    {
                        try
                        {

                            chk_fail.Checked = false;
                            btn_pfailedreason.Visibility = ViewStates.Gone;
                            // show_chk_pass discards the failure reasons, so the user must confirm
                            // when some exist. With none, the switch happens at once.
                            if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                            {
                                Errordialog = new Android.App.Dialog(this);
                                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                                Errordialog.SetContentView(Resource.Layout.customalert);
                                Errordialog.SetCanceledOnTouchOutside(false);
                                TextView txt_chkpassalert = Errordialog.FindViewById<TextView>(Resource.Id.al_text1);
                                txt_chkpassalert.Text = "If you Select Pass, Failed Data Will be reset. Do you want to Proceed?";
                                LinearLayout layout3 = Errordialog.FindViewById<LinearLayout>(Resource.Id.select);
                                LinearLayout layout4 = Errordialog.FindViewById<LinearLayout>(Resource.Id.select1);
                                layout3.Visibility = ViewStates.Visible;
                                layout4.Visibility = ViewStates.Gone;
                                Button btn_pickImage = Errordialog.FindViewById<Button>(Resource.Id.x_ok);
                                Button btncancel = Errordialog.FindViewById<Button>(Resource.Id.sel_cancel);

                                // OK re-asserts the Pass state and runs show_chk_pass, which
                                // clears the reason list, notes and next-due date.
                                btn_pickImage.Click += delegate
                                {
                                    chk_pass.Checked = true;
                                    chk_fail.Checked = false;
                                    show_chk_pass();
                                    if (Errordialog != null)
                                    {
                                        Errordialog.Dismiss();
                                    }


                                };
                                // Cancel restores the Fail state that the tap on Pass had just
                                // undone; the failure data stays as it was.
                                btncancel.Click += delegate
                                {
                                    chk_pass.Checked = false;
                                    chk_fail.Checked = true;
                                    Errordialog.Cancel();
                                };

                                Errordialog.Show();

                            }
                            else
                            {
                                this.show_chk_pass();
                            }



                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }

                    };
                    // Forces Fail on and Pass off, and sets IsPass to 0 before anything else, so
                    // the later enable checks all see Fail checked.
                    chk_fail.Click += delegate
                    {
                        try
                        {
                            btn_pfailedreason.Visibility = ViewStates.Visible;
                            chk_pass.Checked = false;
                            chk_fail.Checked = true;
                            ViewModel.IsPass = 0;
                            // Because Fail is set checked just above, the reason button, next-due
                            // calendar and reason field are all enabled here.
                            btn_pfailedreason.Enabled = ((chk_fail.Checked) ? true : false);
                            btn_nextinsdue.Enabled = ((chk_fail.Checked) ? true : false);
                            et_pinsreason.Enabled = ((chk_fail.Checked) ? true : false);
                          
                            if(chk_fail.Checked)
                            {
                                btn_pfailedreason.Visibility = ViewStates.Visible;
                                btn_add.Visibility = ViewStates.Visible;

                                // An empty next-due date gets back the value saved by
                                // show_chk_pass, so switching Pass then Fail keeps the date. If
                                // Pass was never chosen, strNextDueDate is still null.
                                if (ViewModel.NextInsDt == "")
                                {
                                    et_nextinsduedesc.Text = strNextDueDate;
                                }
                            }
                           
                            // Delete stays hidden until a reason row is tapped.
                            // ViewModel_evtReasonAdded then rebinds the reason grid for the Fail
                            // state and clears any selection.
                            btn_delete.Visibility = ViewStates.Invisible;
                            ViewModel_evtReasonAdded();
                        }
                        catch (Exception eMsg)
                        {
                            ViewModel.PermitInsErrorAlert(eMsg.Message);
                        }
                    };
                    // Mirrors the check box into SignatureRequired, which the print handler reads,
                    // and colours the label red while a signature is required.
                    chk_signreq.Click += delegate
                     {
                         try
                         {
                             if (chk_signreq.Checked)
                             {
                                 ViewModel.SignatureRequired = 1;

                                 txt_signrequired.SetTextColor(Android.Graphics.Color.Red);
                             }
                             else
                             {
                                 ViewModel.SignatureRequired = 0;
                                 txt_signrequired.SetTextColor(Android.Graphics.Color.Black);
                             }
                         }
                         catch (Exception eMsg)
                         {
                             ViewModel.PermitInsErrorAlert(eMsg.Message);
                         }
                     };
                    // Requests the coded list for this fixed code value. The list arrives through
                    // evtNotifyCodedList, whose handler opens the lookup dialog. CodeType 1 leaves
                    // that dialog's sort and search panels at their layout defaults, and a tapped
                    // row becomes FailReasonCode and FailReasonDesc.
                    btn_pfailedreason.Click += delegate
                        {
                            try
                            {
                                ViewModel.CodedValue = "4523";
                                CodeType = 1;
                                ViewModel.cmdGetCodedList.Execute();
                            }
                            catch (Exception eMsg)
                            {
                                ViewModel.PermitInsErrorAlert(eMsg.Message);
                            }
                        
                        };
                    // Starts loading the permit. Handlers for the load events are attached in
                    // OnResume, which the activity lifecycle runs after OnCreate, so the form is
                    // filled by load events raised once the screen has resumed.
                    ViewModel.cmdLoadPermitClicked.Execute();
                    #region Signature

                    // Black, anti-aliased, round-capped and round-joined strokes 8 pixels wide.
                    // Copying the paint into the static CaptureSignatureView._paint makes it apply
                    // to the capture view that OnResume creates.
                    _paint = new Paint
                    {
                        AntiAlias = true,
                        Dither = true,
                        Color = Android.Graphics.Color.Argb(255, 0, 0, 0)

                    };
                    _paint.SetStyle(Paint.Style.Stroke);

                    _paint.StrokeJoin = Paint.Join.Round;
                    _paint.StrokeCap = Paint.Cap.Round;
                    _paint.StrokeWidth = 8;
                    SignatureControl.CaptureSignatureView._paint = _paint;




                    #endregion
                }
                else
                {
                    // Without a logged-on user, nothing on this screen is initialised and the
                    // login flow is started instead.
                    LoginView.DoLogin();
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
            
        }
        /// <summary>
        /// Builds a fresh date/time dialog for the current DTTMType. Its OK button composes date
        /// from both pickers and passes it on according to the mode.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Any earlier instance is dismissed, so only one date/time dialog is on screen,
                // and the click handlers below belong to the new instance's buttons.
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.datetime_pop);
                // Width depends on AppGlobal.DeviceSize and Orientation: 550 for size 7 in
                // portrait, 575 for size 6, otherwise -2, the WRAP_CONTENT value. Height is
                // WRAP_CONTENT in every case.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, -2);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, -2);
                }
                else
                {
                    datetimedialog.Window.SetLayout(-2, -2);
                }
        
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Both pickers open on the current date and time, not on the last chosen value.
                // DatePicker months run 0–11, so the .NET month is reduced by one; March, month 3,
                // is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year,DateTime.Now.Month - 1,DateTime.Now.Day);
                // The time picker shows 24-hour time, so CurrentHour ranges 0–23 and matches the
                // HH:mm text used elsewhere.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.ok_btn);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.cancel_btn);

                // Mode 1 and mode 3 disable the time picker and mode 2 disables the date picker;
                // the disabled picker still supplies its value when OK builds date.
                if (DTTMType == 1)
                {
                    timePicker1.Enabled = false;
                }
                if(DTTMType==2)
                {
                    datePicker1.Enabled = false;
                }
                if (DTTMType == 3)
                {
                    timePicker1.Enabled = false;

                }
                btn_Dateok.Click += delegate
                {
                    try
                    {
                        // Month + 1 converts the picker's 0-based month back, and seconds are
                        // zeroed. For example, picker month 11 becomes .NET month 12, and 14:05 on
                        // the time picker gives a time of 14:05:00.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        // Start-date mode shows the date, rebuilds StartDttm with the shown start
                        // time, and then executes cmdCalculateNextDueDate from the new start.
                        if (DTTMType == 1)
                        {
                            UpdateDateDisplay();
                            timePicker1.Enabled = false;
                            ViewModel.cmdCalculateNextDueDate.Execute();
                        }
                        // Start-time mode: UpdateTimeDisplay writes the time text and then calls
                        // UpdateDateDisplay, which copies the time part of date into StartDttm
                        // while keeping its day.
                        if (DTTMType == 2)
                        {
                            datePicker1.Enabled = false;
                            UpdateTimeDisplay();

                        }
                        // Next-due mode: with Isstrattime false from the next-due button,
                        // UpdateDateDisplay writes the picked date into the next-due field as
                        // MM-dd-yy.
                        if (DTTMType == 3)
                        {
                            UpdateDateDisplay();
                            timePicker1.Enabled = false;
                        }
                        datetimedialog.Dismiss();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };
                // Cancel discards the pickers' values; date and all fields stay as they were.
                btn_Datecancel.Click += delegate
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };



                datetimedialog.Show();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// The field is written only when NextInsDt is non-empty, so an empty value from this event
        /// leaves the shown due date as it was.
        /// </summary>
        private void ViewModel_EvtNextDueDt()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.NextInsDt))
                {
                    et_nextinsduedesc.Text = ViewModel.NextInsDt;
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Puts the form into the Pass state. IsPass becomes 1; the failure reason, notes and
        /// next-due field are cleared; the reason list is dropped; and the reason grid is rebound
        /// empty.
        /// </summary>
        private void show_chk_pass()
        {
            try
            {
                ViewModel.IsPass = 1;
                ViewModel.FailReasonCode = "";
                ViewModel.FailReasonDesc = "";

                btn_nextinsdue.Enabled = false;
                // The next-due date is kept in strNextDueDate before the field is cleared.
                // Convert.ToDateTime parses with the current culture, and text it cannot read
                // throws into the catch, which skips the remaining resets.
                if (ViewModel.NextInsDt != null && ViewModel.NextInsDt != "")
                {
                    DateTime dtDate = Convert.ToDateTime(ViewModel.NextInsDt);
                    strNextDueDate = dtDate.ToString("MM/dd/yyyy");
                }
                et_nextinsduedesc.Text = "";
                ViewModel.Notes = "";
                et_pinsreason.Enabled = false;
                btn_pfailedreason.Visibility = ViewStates.Gone;
                btn_add.Visibility = ViewStates.Gone;

                // Nulling the view model's list and refreshing copies null into
                // objInsPermitInsReasonList, so the Pass confirmation is not asked again until
                // reasons are added.
                ViewModel.objInsPermitInsReasonList = null;
                ViewModel_evtReasonAdded();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        private void btn_add_Click(object sender, EventArgs arg)
        {
        }
        /// <summary>
        /// Turns the drawn signature into Base64 PNG text in ViewModel.SignatureBytes, along with
        /// the name typed in editText4, but only while AppGlobal.IsSignature is true. The flag is
        /// then reset, so a second call without new drawing changes nothing. PNG is lossless, so
        /// the quality argument of 100 does not alter the output.
        /// </summary>
        private void CallSingnature()
        {
            MemoryStream stream = null;
            String bytes = "";
            try
            {
                if (AppGlobal.IsSignature)
                {
                    _capture.CanvasBitmap();
                    stream = new MemoryStream();
                    this._capture.CanvasBitmap().Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
                    bytes = Convert.ToBase64String(stream.ToArray());
                    ViewModel.SignatureBytes = bytes;
                    ViewModel.ApplicantNameForSignature = editText4.Text;
                    AppGlobal.IsSignature = false;
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
            finally
            {
                stream = null;
                bytes = "";
            }
        }
        /// <summary>
        /// Runs on every return to the foreground and rebuilds what OnPause tore down: the progress
        /// dialog, the shared dialog and all event subscriptions.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // A fresh progress dialog and shared dialog are made on each resume, because
                // OnPause dismisses and nulls both.
                objProgressDialog = new ProgressDialog(this);
                dialog = new Android.App.Dialog(this);
                // The capture view is created and added to the signature area on the first resume
                // only, so drawing from before a pause is kept.
                if (_capture == null)
                {
                    _capture = new CaptureSignatureView(this);
                    layout.AddView(_capture as View);
                }

                // Every view-model, adapter and button handler attached here is detached in
                // OnPause. C# delegate removal matches on target and method, so the new delegate
                // instances built there remove these, and repeated pause/resume cycles do not
                // stack duplicate handlers.
                ViewModel.evtNotifyCodedList += new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtPermitInsError += new BelriniaNotification(ViewModel_evtPermitInsError);
                ViewModel.evtPermitInsLoadStart += new BelriniaNotification(ViewModel_evtPermitInsLoadStart);
                ViewModel.evtPermitInsLoadFinish += new BelriniaNotification(ViewModel_evtPermitInsLoadFinish);
                ViewModel.evtRptDataRecived += new BelriniaNotification(ViewModel_evtRptDataRecived);
                ViewModel.evtPermitInsStart += new BelriniaNotification(ViewModel_evtPermitInsStart);
                ViewModel.evtReasonAdded += new BelriniaNotification(ViewModel_evtReasonAdded);
                ViewModel.evtNextDueDt += new BelriniaNotification(ViewModel_EvtNextDueDt);
                ViewModel.evtPermitInsPrintCerStart += new BelriniaNotification(ViewModel_evtPermitInsPrintCerStart);
                ViewModel.evtPermitInsPrintCerFinish += new BelriniaNotification(ViewModel_evtPermitInsPrintCerFinish);

                // EmailAdapter and InspectorgridAdapter raise static events, so this activity
                // receives their row actions only between this subscription and the matching
                // removal in OnPause.
                EmailAdapter.evtViewContactAdapterCall += new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);
                btn_inspectionHistory.Click += Btn_inspectionHistory_Click;
                
                // The report view model's mail-id event rebinds the recipient grid; its
                // send-finished event is handled by the same method that closes the print progress
                // dialog.
                objPermitInspectionReportViewModel.evtMailID += new BelriniaNotification(ViewModel_evtDeleteCompleted);
                objPermitInspectionReportViewModel.evtDeleteText += new BelriniaNotification(ViewModel_evtDeleteText);
                objPermitInspectionReportViewModel.evtPermitInsError += new BelriniaNotification(ViewModel_evtPermitInsError);
                objPermitInspectionReportViewModel.evtPermitInsLoadStart += new BelriniaNotification(ViewModel_evtPermitInsLoadStart);
                objPermitInspectionReportViewModel.evtPermitContactFinished += new BelriniaNotification(ViewModel_evtPermitContactFinished);
                objPermitInspectionReportViewModel.evtPermitEmailSendFinished += new BelriniaNotification(ViewModel_evtPermitInsPrintCerFinish);
                btn_addInsPectors.Click += Btn_addInsPectors_Click;
                ViewModel.evtAddInspectorsDtls += new BelriniaNotification(ViewModel_evtAddInspectorsDtls);
                InspectorgridAdapter.evtdeleteMailId += new deleteMailId(InspectorgridAdapter_evtdeleteMailId);
                // Set by CallReportPrint before the PDF opens, so this branch runs once on the
                // return from the report and executes the cancel command.
                if (IsResumeCalled)
                {
                    IsResumeCalled = false;
                    this.ViewModel.cmdCancelClicked.Execute();
                }

                try
                {

                    // AppGlobal.Is2018 equal to the PartialNJ2020 enum value is checked first and
                    // hides the additional-inspectors button. Values 3 and 2 show it and load the
                    // inspector list with cmdLoadInspectorList. Any other value hides it. Errors
                    // here go to DoNotAllowNavagation rather than the error alert.
                    if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                    {
                        if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                        {
                            btn_addInsPectors.Visibility = ViewStates.Gone;

                        }
                        else
                        {
                            btn_addInsPectors.Visibility = ViewStates.Visible;
                            ViewModel.cmdLoadInspectorList.Execute();
                        }
                    }

                    else if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == 3)
                    {
                        btn_addInsPectors.Visibility = ViewStates.Visible;
                        ViewModel.cmdLoadInspectorList.Execute();
                    }
                    else if (AppGlobal.Is2018 >= 2 && AppGlobal.Is2018 == 2)
                    {
                        btn_addInsPectors.Visibility = ViewStates.Visible;
                        ViewModel.cmdLoadInspectorList.Execute();
                    }
                   else
                   {
                       btn_addInsPectors.Visibility = ViewStates.Gone;

                   }
                   
                }
                catch (Exception eMsg)
                {
                    ViewModel.DoNotAllowNavagation(eMsg.Message);
                }

            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }

        /// <summary>
        /// Adopts the view model's inspector list as the local copy and shows its size on the
        /// button; for example, two inspectors give "Additional Inspectors (2) ", and an empty or
        /// null list gives the plain caption.
        /// </summary>
        private void ViewModel_evtAddInspectorsDtls()
        {
            try
            {
                objInsInspectorList = ViewModel.objInsInspectorList;
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                }
                else
                {
                    btn_addInsPectors.Text = "Additional Inspectors";
                    
                }
            }
            catch(Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        /// <summary>
        /// Opens the additional-inspectors dialog. A lookup pick fills objInsInspector and the name
        /// box, Add appends that pick to objInsInspectorList unless the PFID is already there, and
        /// Close saves the list with InsertInspectorToLocalDB. A new dialog with new button
        /// handlers is built on each click.
        /// </summary>
        private void Btn_addInsPectors_Click(object sender, EventArgs e)
        {
            try
            {
                InspectorsDialog = new Dialog(this);
                InspectorsDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                InspectorsDialog.SetContentView(Resource.Layout.InspectionContacts);
                InspectorsDialog.SetCanceledOnTouchOutside(false);
                btn_closee = (Button)InspectorsDialog.FindViewById(Resource.Id.buttonClose);
                btn_addInspectors = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_addContacts);
                btn_addd = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_add);
                btn_clearr = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_clear);
                grid_inspectors = InspectorsDialog.FindViewById<GridView>(Resource.Id.listname);
                txt_addInspectors = InspectorsDialog.FindViewById<EditText>(Resource.Id.name_txt);
                btn_addd.Click += delegate
                {
                    try
                    {
                        // Text alone is not enough: the entry added is objInsInspector, filled by
                        // Grid_lookupInspectors_ItemClick. If a name was typed without a lookup
                        // pick, objInsInspector is null, reading its PFID throws, and the message
                        // goes to DoNotAllowNavagation.
                        if (!string.IsNullOrEmpty(txt_addInspectors.Text))
                        {

                            if (objInsInspectorList == null)
                            {
                                objInsInspectorList = new InsInspectorList();

                            }
                            // Duplicates are detected by PFID only, so two picks of the same
                            // inspector are rejected even if the names differ.
                            if (objInsInspectorList.Find(objInsInspector.PFID))
                            {
                                ViewModel.DoNotAllowNavagation("Inspector name already exist");
                            }
                            else
                            {
                                objInsInspectorList.Add(objInsInspector);
                                ViewModel.objInsInspectorList = objInsInspectorList;
                            }
                            // gridInspectorBinding also runs clear(), emptying the name box and
                            // dropping the pick, so each lookup choice is added at most once.
                            gridInspectorBinding();


                        }
                        else
                        {
                            ViewModel.DoNotAllowNavagation("Require Entry missing");
                        }
                    }

                    catch (Exception eMsg)
                    {
                        ViewModel.DoNotAllowNavagation(eMsg.Message);
                    }

                };

                // The dialog opens with the inspectors already held in objInsInspectorList, such
                // as those loaded through evtAddInspectorsDtls.
                gridInspectorBinding();
                txt_addInspectors.Text = string.Empty;
                // The save runs first. The finally block still copies the list to the view model,
                // clears the pick, refreshes the caption and closes the dialog when the save
                // throws; the rethrown exception then leaves the click handler.
                btn_closee.Click += delegate
                {
                    try
                    {
                        ViewModel.InsertInspectorToLocalDB.Execute();

                    }

                    catch (Exception)
                    {
                        throw;
                    }

                    finally
                    {
                        ViewModel.objInsInspectorList = objInsInspectorList;
                        clear();
                     
                        if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                        {
                            btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                        }
                        else
                        {
                            btn_addInsPectors.Text = "Additional Inspectors";
                           

                        }

                        InspectorsDialog.Dismiss();
                    }





                };

                btn_clearr.Click += delegate
                {
                    clear();

                };
                // Fills ViewModel.objCodedList with InspectorCodedList and shows it in the shared
                // dialog using LookupControl mode 3. The handler is removed before it is added, so
                // the grid has exactly one ItemClick subscription.
                btn_addInspectors.Click += delegate
                {
                    try
                    {
                        dialog = new Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        dialog.SetContentView(Resource.Layout.mailaddresslistbox);
                        dialog.SetCanceledOnTouchOutside(false);
                        grid_lookupInspectors = dialog.FindViewById<GridView>(Resource.Id.LookupView);
                        ViewModel.InspectorCodedList();
                        if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                        {
                            grid_lookupInspectors.Adapter = new LookupControl(this, ViewModel.objCodedList, 3);
                        }
                        else
                        {
                            grid_lookupInspectors.Adapter = null;

                        }
                        grid_lookupInspectors.ItemClick -= Grid_lookupInspectors_ItemClick;
                        grid_lookupInspectors.ItemClick += Grid_lookupInspectors_ItemClick;
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                    }
                    
                    catch (Exception eMsg)
                    {
                        ViewModel.DoNotAllowNavagation(eMsg.Message);
                    }

                    // Show is called after the try block, so the lookup dialog still opens,
                    // possibly empty, when filling it failed.
                    dialog.Show();

                };

                InspectorsDialog.Show();
            }

            catch (Exception eMsg)
            {
                ViewModel.DoNotAllowNavagation(eMsg.Message);
            }


        }

        /// <summary>
        /// Empties the name box and drops the pending lookup pick. Add therefore needs a new pick
        /// after each bind, close or clear.
        /// </summary>
        private void clear()
        {
            txt_addInspectors.Text = string.Empty;
            objInsInspector = null;
        }

        /// <summary>
        /// Rebinds the inspector grid and refreshes the button caption in the same format as
        /// ViewModel_evtAddInspectorsDtls. A null or empty list removes the adapter, and the
        /// trailing clear() resets the pending pick.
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
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                }
                else
                {
                    btn_addInsPectors.Text = "Additional Inspectors";
                }
                clear();
            }
            catch (Exception eMsg)
            {
                ViewModel.DoNotAllowNavagation(eMsg.Message);
            }


        }

        /// <summary>
        /// Maps the tapped coded row to a new InsInspector: CodeID parsed as Int64 becomes PFID,
        /// Description becomes Name, CodeValue becomes PFCode, and the jurisdiction and creator
        /// come from the current logon. The shared lookup dialog is dismissed first, and the name
        /// appears in the box for Add.
        /// </summary>
        private void Grid_lookupInspectors_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {

                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                txt_addInspectors.Text = ViewModel.objCodedList[e.Position].Description;
                objInsInspector = new InsInspector();
                objInsInspector.PFID = Convert.ToInt64(ViewModel.objCodedList[e.Position].CodeID);
                objInsInspector.Name = ViewModel.objCodedList[e.Position].Description;
                objInsInspector.PFCode = ViewModel.objCodedList[e.Position].CodeValue;
                objInsInspector.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objInsInspector.CreatedPFID = AppGlobal.objCurLogOn.PFID;
            }

            catch (Exception eMsg)
            {
                ViewModel.DoNotAllowNavagation(eMsg.Message);
            }
        }


        /// <summary>
        /// Asks before removing the inspector at Position. Removal is by PFID, then the view model
        /// copy, grid and caption are refreshed, and the pick is cleared. An exception while
        /// building the dialog is caught and ignored.
        /// </summary>
        void InspectorgridAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.customalert);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView txt_conetxt1 = (TextView)RemoveDialog.FindViewById(Resource.Id.al_text1); txt_conetxt1.Text = "Are you sure you want to remove?";
                LinearLayout select = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.select);
                LinearLayout select1 = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.select1);
                select.Visibility = ViewStates.Visible;
                select1.Visibility = ViewStates.Gone;

                Button btn_ok = (Button)RemoveDialog.FindViewById(Resource.Id.x_ok);
                Button btn_cancel = (Button)RemoveDialog.FindViewById(Resource.Id.sel_cancel);

                btn_ok.Click += delegate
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
                btn_cancel.Click += delegate
                {
                    RemoveDialog.Cancel();
                };

                RemoveDialog.Show();
            }
            catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// Subscribed to the report view model's evtMailID. It clears InvalidMailId and rebinds the
        /// mail dialog's recipient grid from objRetrieveNameList. grid_mailname exists only after
        /// MailAlertDialog has run; before that, the rebinding throws into the error alert.
        /// </summary>
        private void ViewModel_evtDeleteCompleted()
        {
            try
            {
                objPermitInspectionReportViewModel.InvalidMailId = string.Empty;
                string permitmailaddress = string.Empty;


                if (objPermitInspectionReportViewModel.objRetrieveNameList != null && objPermitInspectionReportViewModel.objRetrieveNameList.Count > 0)
                {
                    grid_mailname.Adapter = new EmailTextAdapter(this, objPermitInspectionReportViewModel.objRetrieveNameList);
                }
                else
                {
                    grid_mailname.Adapter = null;

                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        /// <summary>
        /// Empties the typed address box after an address has been added; it depends on
        /// txt_emailid, which MailAlertDialog creates.
        /// </summary>
        private void ViewModel_evtDeleteText()
        {
            try
            {
                txt_emailid.Text = String.Empty;
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        void EmailTextAdapter_evtdeleteMailId(int Position)
        {
        }

        /// <summary>
        /// Captures any drawn signature before opening the inspection history, so the signature is
        /// not lost when the screen is left.
        /// </summary>
        void Btn_inspectionHistory_Click(object sender, EventArgs e)
        {
            try
            {

                if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    CallSingnature();
                }



                ViewModel.cmdPermitInshistory.Execute();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Position indexes objCodedEmailList, the filtered contact list built by binding(). "Add"
        /// stores that contact in the same slot of EmailAdapter.objMulticoded; any other status
        /// empties the slot. The recipient list is then rebuilt from every filled slot. Example:
        /// rows 0 and 2 ticked, then row 2 unticked, leaves only row 0.
        /// </summary>
        void EmailAdapter_evtViewContactAdapterCall(int Position, string Status)
        {
            try
            {
                if (Status == "Add")
                {
                    EmailAdapter.objMulticoded[Position] = objCodedEmailList[Position];
                }
                else
                {
                    EmailAdapter.objMulticoded[Position] = null;
                }

                // Each filled slot becomes a RetrieveName whose MailID is the contact's
                // Description and whose Name is its CodeValue; the OK button in LoadData passes
                // the rebuilt list to the report view model.
                if (EmailAdapter.objMulticoded != null && EmailAdapter.objMulticoded.Length >= 1)
                {
                    objRetrieveNameList = new RetrieveNameList();

                    for (int i = 0; i < EmailAdapter.objMulticoded.Length; i++)
                    {
                        if (EmailAdapter.objMulticoded[i] != null)
                        {
                            objPermitInspectionReportViewModel.objRetrieveName = new RetrieveName();
                            objPermitInspectionReportViewModel.objRetrieveName.MailID = EmailAdapter.objMulticoded[i].Description;
                            objPermitInspectionReportViewModel.objRetrieveName.Name = EmailAdapter.objMulticoded[i].CodeValue;
                            objRetrieveNameList.Add(objPermitInspectionReportViewModel.objRetrieveName);
                        }

                    }
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }

        /// <summary>
        /// Undoes OnResume: closes open dialogs and detaches every handler, so that nothing reaches
        /// this activity while it is in the background.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Both dialogs are nulled, so null checks elsewhere skip them and OnResume creates
                // new ones.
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

                ViewModel.evtNotifyCodedList -= new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtPermitInsError -= new BelriniaNotification(ViewModel_evtPermitInsError);
                ViewModel.evtPermitInsLoadStart -= new BelriniaNotification(ViewModel_evtPermitInsLoadStart);
                ViewModel.evtPermitInsLoadFinish -= new BelriniaNotification(ViewModel_evtPermitInsLoadFinish);
                ViewModel.evtRptDataRecived -= new BelriniaNotification(ViewModel_evtRptDataRecived);
                ViewModel.evtPermitInsStart -= new BelriniaNotification(ViewModel_evtPermitInsStart);
                ViewModel.evtReasonAdded -= new BelriniaNotification(ViewModel_evtReasonAdded);
                ViewModel.evtNextDueDt -= new BelriniaNotification(ViewModel_EvtNextDueDt);
                ViewModel.evtPermitInsPrintCerStart -= new BelriniaNotification(ViewModel_evtPermitInsPrintCerStart);
                ViewModel.evtPermitInsPrintCerFinish -= new BelriniaNotification(ViewModel_evtPermitInsPrintCerFinish);
                EmailAdapter.evtViewContactAdapterCall -= new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);

                objPermitInspectionReportViewModel.evtMailID -= new BelriniaNotification(ViewModel_evtDeleteCompleted);
                objPermitInspectionReportViewModel.evtMailID -= new BelriniaNotification(ViewModel_evtDeleteCompleted);
                objPermitInspectionReportViewModel.evtDeleteText -= new BelriniaNotification(ViewModel_evtDeleteText);
                objPermitInspectionReportViewModel.evtPermitInsError -= new BelriniaNotification(ViewModel_evtPermitInsError);
                objPermitInspectionReportViewModel.evtPermitInsLoadStart -= new BelriniaNotification(ViewModel_evtPermitInsLoadStart);
                objPermitInspectionReportViewModel.evtPermitContactFinished -= new BelriniaNotification(ViewModel_evtPermitContactFinished);
                objPermitInspectionReportViewModel.evtPermitEmailSendFinished -= new BelriniaNotification(ViewModel_evtPermitInsPrintCerFinish);

                btn_addInsPectors.Click -= Btn_addInsPectors_Click;
                ViewModel.evtAddInspectorsDtls -= new BelriniaNotification(ViewModel_evtAddInspectorsDtls);
                EmailTextAdapter.evtdeleteMailId -= new deleteMailId(EmailTextAdapter_evtdeleteMailId);
                InspectorgridAdapter.evtdeleteMailId -= new deleteMailId(InspectorgridAdapter_evtdeleteMailId);
                btn_inspectionHistory.Click -= Btn_inspectionHistory_Click;
                // When IsBackCalled is set, the activity is finished as it pauses, and the flag is
                // cleared first.
                if (IsBackCalled)
                {
                    IsBackCalled = false;
                    Finish();
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Asks before finalizing. OK clears the send-email flag and the ToEmail address, captures
        /// a missing signature and executes cmdPrintCertificateClicked; the dialog closes in the
        /// finally block whether the command succeeds or throws. Cancel only closes the dialog.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                Printdialog = new Dialog(this);
                Printdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Printdialog.SetContentView(Resource.Layout.customalert);
                Printdialog.SetCanceledOnTouchOutside(false);
                TextView txt_conetxt1 = (TextView)Printdialog.FindViewById(Resource.Id.al_text1); txt_conetxt1.Text = "This process will finalize the inspection Do you want to proceed?";
                LinearLayout layout3 = (LinearLayout)Printdialog.FindViewById(Resource.Id.select);
                LinearLayout layout4 = (LinearLayout)Printdialog.FindViewById(Resource.Id.select1);
                layout3.Visibility = ViewStates.Visible;
                layout4.Visibility = ViewStates.Gone;

                Button btn_pickImage = (Button)Printdialog.FindViewById(Resource.Id.x_ok);
                Button btncancel = (Button)Printdialog.FindViewById(Resource.Id.sel_cancel);

                btn_pickImage.Click += delegate
                {
                    try
                    {
                        ViewModel.IsSendEmail = false;
                        ViewModel.ToEmail = "";
                        if (!string.IsNullOrEmpty(editText4.Text))
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();
                            }
                        }
                        ViewModel.cmdPrintCertificateClicked.Execute();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                    finally
                    {
                        if (Printdialog != null)
                        {
                            Printdialog.Dismiss();
                        }
                    }
                };
                btncancel.Click += delegate
                {
                    try
                    {
                        if (Printdialog != null)
                        {
                            Printdialog.Dismiss();
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }

                };

                Printdialog.Show();
                // The shared dialog is dismissed once the confirmation is showing, so it is not
                // left open beneath it.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Offers post-finalize options in the shared dialog: preview runs CallReportPrint, mail
        /// opens MailAlertDialog on top, and done resets ViewInspectionsViewModel.isCounted and
        /// executes cmdBack. ViewModel_evtRptDataRecived shows it on older Android builds when no
        /// email is being sent.
        /// </summary>
        public void PrintAlertDialog()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Android.App.Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.printdialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_printdailog = (TextView)dialog.FindViewById(Resource.Id.al_text1);
                Button btn_printPreview = (Button)dialog.FindViewById(Resource.Id.printPreview1);
                Button btn_mail = (Button)dialog.FindViewById(Resource.Id.mailButton1);
                Button btn_done = (Button)dialog.FindViewById(Resource.Id.sel_cancel);

                btn_printPreview.Click += delegate
                {
                    try
                    {
                        CallReportPrint();

                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };
                btn_mail.Click += delegate
                {
                    try
                    {
                        MailAlertDialog();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };
                btn_done.Click += delegate
                {
                    try
                    {
                        ViewModel.IsSendEmail = false;

                        ViewInspectionsViewModel.isCounted = false;
                        ViewModel.cmdBack.Execute();
                        dialog.Cancel();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }

                };

                dialog.Show();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Builds the mail dialog. Recipients live in the report view model's objRetrieveNameList
        /// and are shown in grid_mailname. They come from typed text, the applicant's default
        /// address or the contact picker; Send executes cmdDoSendPermitEmail.
        /// </summary>
        public void MailAlertDialog()
        {
            try
            {

                Sendmaildialog = null;
                String MailID = String.Empty;
                // Switches the message handler to the report view model's ErrorMsg for the rest of
                // the activity's life.
                isPermitReport = true;
                if (Sendmaildialog != null)
                {
                    Sendmaildialog.Dismiss();
                }

                Sendmaildialog = new Dialog(this);
                Sendmaildialog.Window.RequestFeature(WindowFeatures.NoTitle);

                Sendmaildialog.SetContentView(Resource.Layout.Noticemail);
                Sendmaildialog.SetCanceledOnTouchOutside(false);
                TextView txt_noticemail = Sendmaildialog.FindViewById<TextView>(Resource.Id.noticeemail);
                Button btn_send = Sendmaildialog.FindViewById<Button>(Resource.Id.mailButton1);
                Button close = Sendmaildialog.FindViewById<Button>(Resource.Id.sel_cancel);
                Button btn_emailadd = Sendmaildialog.FindViewById<Button>(Resource.Id.mail_Send);
                Button loaddefault = Sendmaildialog.FindViewById<Button>(Resource.Id.mni_LoadDefault);
                txt_emailid = Sendmaildialog.FindViewById<EditText>(Resource.Id.emailid);
                Button loadcontact = Sendmaildialog.FindViewById<Button>(Resource.Id.btn_emailadd);
                Button btn_mailboxcontact = Sendmaildialog.FindViewById<Button>(Resource.Id.button2);
                Button clear = Sendmaildialog.FindViewById<Button>(Resource.Id.btn_clear);
                grid_mailname = Sendmaildialog.FindViewById<GridView>(Resource.Id.grid_emaillist);

                // The applicant's address is shown as the notice address; Send closes the dialog
                // afterwards only when this text is not empty.
                if (!string.IsNullOrEmpty(ViewModel.ApplicantEmail))
                {
                    txt_noticemail.Text = ViewModel.ApplicantEmail;
                }

                // Loading contacts is offered only when PermitInspectionViewModel.StreetID is
                // positive.
                if (PermitInspectionViewModel.StreetID > 0)
                {
                    loadcontact.Visibility = ViewStates.Visible;
                }
                else
                {
                    loadcontact.Visibility = ViewStates.Gone;
                }

                // Closing clears the report view model's ToEmailID; the recipient list itself is
                // kept for the next time the dialog opens.
                close.Click += delegate
                {

                    objPermitInspectionReportViewModel.ToEmailID = "";
                    if (Sendmaildialog != null)
                    {
                        Sendmaildialog.Dismiss();
                    }
                    Sendmaildialog.Dismiss();
                };
                btn_send.Click += delegate
                {

                    try
                    {
                        // Recipients are joined with ";" to test for at least one address: MailIDs
                        // A and B give "A;B". A single recipient with an empty MailID joins to an
                        // empty string and triggers the alert, while two empty MailIDs join to ";"
                        // and count as non-empty.
                        if (!string.IsNullOrEmpty(string.Join(";", objPermitInspectionReportViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToArray())))
                        {
                            objPermitInspectionReportViewModel.cmdDoSendPermitEmail.Execute();
                        }
                        else
                        {
                            ViewModel.PermitInsErrorAlert("Email should not be empty");
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                    // The dialog is closed here only when a notice address is shown; otherwise it
                    // stays open, and the message handler closes it on the exact "Email sent
                    // successfully" text.
                    if (!(string.IsNullOrEmpty(txt_noticemail.Text)))
                    {
                        if (Sendmaildialog != null)
                        {
                            Sendmaildialog.Dismiss();
                        }
                    }
                };
                // Clears the typed box and restores the applicant's address in the notice label;
                // the recipient list is left unchanged.
                loaddefault.Click += delegate
                {
                    try
                    {
                        txt_emailid.Text = string.Empty;
                        txt_noticemail.Text = string.Empty;
                        if (!string.IsNullOrEmpty(ViewModel.ApplicantEmail))
                        {
                            txt_noticemail.Text = ViewModel.ApplicantEmail;
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };
                clear.Click += delegate
                {
                    // Reset is offered only when the joined list is non-empty and is not exactly
                    // the applicant's address; a list holding only that default entry joins to
                    // ApplicantEmail, and the tap does nothing. Confirming replaces the list with
                    // an empty one, and DefaultEmailList puts the default address back.
                    string ALLMail = string.Join(";", objPermitInspectionReportViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToArray());
                    if (!string.IsNullOrEmpty(ALLMail) && ALLMail != ViewModel.ApplicantEmail)
                    {
                        RemoveDialog = new Dialog(this);
                        RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        RemoveDialog.SetContentView(Resource.Layout.customalert);
                        RemoveDialog.SetCanceledOnTouchOutside(false);
                        TextView txt_Permitconetxt = RemoveDialog.FindViewById<TextView>(Resource.Id.al_text1);
                        txt_Permitconetxt.Text = "Do you want to reset?";
                        LinearLayout layout3 = RemoveDialog.FindViewById<LinearLayout>(Resource.Id.select);
                        LinearLayout layout4 = RemoveDialog.FindViewById<LinearLayout>(Resource.Id.select1);
                        layout3.Visibility = ViewStates.Visible;
                        layout4.Visibility = ViewStates.Gone;
                        Button btn_btndelete = RemoveDialog.FindViewById<Button>(Resource.Id.x_ok);
                        Button btn_btndeletecancel = RemoveDialog.FindViewById<Button>(Resource.Id.sel_cancel);

                        btn_btndelete.Click += delegate
                        {
                            objPermitInspectionReportViewModel.objRetrieveNameList = new RetrieveNameList();
                            DefaultEmailList();
                            if (RemoveDialog != null)
                            {
                                RemoveDialog.Dismiss();
                            }
                        };
                        btn_btndeletecancel.Click += delegate
                        {
                            RemoveDialog.Cancel();
                        };

                        RemoveDialog.Show();

                    }
                };

                // AddEmailName fills the report view model's arrayMail from the typed text. Each
                // entry becomes a RetrieveName in a new list, which is handed over as
                // objRetrieveNameMultiList before cmdAddEmail runs, and the box is then cleared.
                // An empty arrayMail leaves objRetrieveNameMultiList as it was.
                btn_emailadd.Click += (sender, e) =>
                {
                    try
                    {
                        objRetrieveNameList = new RetrieveNameList();
                        if (!string.IsNullOrEmpty(txt_emailid.Text))
                        {

                            objPermitInspectionReportViewModel.AddEmailName(txt_emailid.Text);
                            for (int i = 0; i < objPermitInspectionReportViewModel.arrayMail.Length; i++)
                            {
                                objRetrieveName = new RetrieveName();
                                objRetrieveName.MailID = objPermitInspectionReportViewModel.arrayMail[i];
                                objRetrieveNameList.Add(objRetrieveName);
                                objPermitInspectionReportViewModel.objRetrieveNameMultiList = objRetrieveNameList;
                            }
                            objPermitInspectionReportViewModel.cmdAddEmail.Execute();
                            ViewModel_evtDeleteText();
                        }
                        else
                        {
                            ViewModel.PermitInsErrorAlert("Please Add Email Id");
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }

                };
                // Opens the contact picker; the ticked contacts are added through the same
                // cmdAddEmail path as typed addresses.
                btn_mailboxcontact.Click += (sender, e) =>
                {
                    try
                    {
                        LoadData();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }

                };

                // Syncs contacts through the report view model; the outcome is shown by
                // ViewModel_evtPermitContactFinished through the shared message dialog.
                loadcontact.Click += (sender, e) =>
                {
                    try
                    {
                        objPermitInspectionReportViewModel.cmdSyncContacts.Execute();
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }
                };

               

                // The applicant's address is placed in the list and the grid is bound before the
                // dialog first appears.
                DefaultEmailList();

                Sendmaildialog.Show();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }



        }
        /// <summary>
        /// Adds ApplicantEmail once, marked DefaultMailID, unless an entry with the same MailID
        /// already exists; C# string == compares ordinally, so differently cased copies count as
        /// distinct. It then rebinds the grid. The report view model's list and its inner list must
        /// be non-null, or the call throws into the error alert.
        /// </summary>
        private void DefaultEmailList()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ApplicantEmail) && !string.IsNullOrEmpty(ViewModel.ApplicantEmail))
                {
                    if (!objPermitInspectionReportViewModel.objRetrieveNameList.objRetrieveNameList.Exists(x => x.MailID == ViewModel.ApplicantEmail))
                    {
                        objPermitInspectionReportViewModel.objRetrieveName = new RetrieveName();
                        objPermitInspectionReportViewModel.objRetrieveName.MailID = ViewModel.ApplicantEmail.ToString();
                        objPermitInspectionReportViewModel.objRetrieveName.DefaultMailID = true;
                        if (objPermitInspectionReportViewModel.objRetrieveName != null)
                        {
                            objPermitInspectionReportViewModel.objRetrieveNameList.Add(objPermitInspectionReportViewModel.objRetrieveName);
                        }
                    }
                }
                if (objPermitInspectionReportViewModel.objRetrieveNameList != null && objPermitInspectionReportViewModel.objRetrieveNameList.Count > 0)
                {
                    grid_mailname.Adapter = new EmailTextAdapter(this, objPermitInspectionReportViewModel.objRetrieveNameList);
                }
                else
                {
                    grid_mailname.Adapter = null;

                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Matches a local part of word characters, hyphens and dots, then "@", then either a
        /// bracketed start of four dotted numbers or dot-terminated domain labels, ending in 2–4
        /// letters or 1–3 digits and an optional "]".
        /// </summary>
        public bool IsValidEmail(string ToEmailID)
        {
            return Regex.IsMatch(ToEmailID, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
        /// <summary>
        /// Contact picker. When ViewModel.objPermitContactsEmailList has entries, binding() lists
        /// them, and OK passes the ticked ones, which the EmailAdapter handler collects into
        /// objRetrieveNameList, to cmdAddEmail with EnteredMailID emptied. With no contacts, OK
        /// gets no handler and only Cancel closes the dialog. Exceptions while building the dialog
        /// are ignored.
        /// </summary>
        private void LoadData()
        {
            try
            {
                Mailboxdialog = new Dialog(this);
                Mailboxdialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                Mailboxdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Mailboxdialog.SetCanceledOnTouchOutside(false);
                Mailboxdialog.SetContentView(Resource.Layout.listbox);
                Mailboxdialog.Window.SetBackgroundDrawableResource(Resource.Drawable.button_roundopu);
                Button btn_ok = Mailboxdialog.FindViewById<Button>(Resource.Id.ok_btn);
                Button btn_selectcancel = Mailboxdialog.FindViewById<Button>(Resource.Id.btn_mail_sel_cancel);
                btn_selectcancel.Visibility = ViewStates.Visible;



                // DeviceSize above 10 gets a fixed width of 1000 pixels; smaller devices use -1,
                // the MATCH_PARENT value. Height is WRAP_CONTENT either way.
                if (AppGlobal.DeviceSize > 10)
                {
                    Mailboxdialog.Window.SetLayout(1000, -2);

                }
                else
                {
                    Mailboxdialog.Window.SetLayout(-1, -2);

                }


                LinearLayout layout2 = Mailboxdialog.FindViewById<LinearLayout>(Resource.Id.selectth);
                layout2.Visibility = ViewStates.Gone;
                if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    binding();
                    btn_ok.Click += delegate
                    {
                        try
                        {
                            // With nothing ticked, OK just closes the dialog and the recipient
                            // list is not changed.
                            if (objRetrieveNameList != null && objRetrieveNameList.Count > 0)
                            {
                                objPermitInspectionReportViewModel.EnteredMailID = string.Empty;
                                objPermitInspectionReportViewModel.objRetrieveNameMultiList = objRetrieveNameList;
                                objPermitInspectionReportViewModel.cmdAddEmail.Execute();
                            }

                            if (Mailboxdialog != null)
                            {
                                Mailboxdialog.Dismiss();
                            }
                        }
                        catch (Exception)
                        {
                            Mailboxdialog.Dismiss();
                        }
                    };
                }
                btn_selectcancel.Click += delegate
                {
                    try
                    {
                        if (Mailboxdialog != null)
                        {
                            Mailboxdialog.Dismiss();
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                };

                Mailboxdialog.Show();
            }
            catch (Exception)
            {
            }




        }
        /// <summary>
        /// Resets the selection: objRetrieveNameList is emptied, and EmailAdapter.objMulticoded
        /// gets one slot per contact, including contacts filtered out. Example: 5 contacts, 2 with
        /// an empty Description, gives 3 rows and arrays of length 5, so slots 3 and 4 stay null.
        /// Callers must pass a non-null contact list, as LoadData checks.
        /// </summary>
        public void binding()
        {
            try
            {
                AppGlobal.selectMail = false;
                lv_checklist = Mailboxdialog.FindViewById<GridView>(Resource.Id.grid_emaillist);
                objRetrieveNameList = new RetrieveNameList();
                EmailAdapter.objMulticoded = new Coded[ViewModel.objPermitContactsEmailList.Count];
                if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    objCodedEmailList = new CodedList();
                    // A new selection array is made on every call, so ticks from an earlier
                    // opening of the picker are not carried over.
                    objCoded = null;
                    if (objCoded == null)
                    {
                        objCoded = new Coded[ViewModel.objPermitContactsEmailList.Count];
                    }
                    for (int i = 0; i < ViewModel.objPermitContactsEmailList.Count; i++)
                    {
                        // Contacts without a Description have no address to show and are left out,
                        // which is why row positions refer to objCodedEmailList rather than the
                        // full contact list.
                        if (!string.IsNullOrEmpty(ViewModel.objPermitContactsEmailList[i].Description))
                        {
                            objCodedEmailList.Add(ViewModel.objPermitContactsEmailList[i]);
                        }
                    }
                    if (objCodedEmailList != null && objCodedEmailList.Count > 0)
                    {
                        lv_checklist.Adapter = new EmailAdapter(this, objCodedEmailList, objCoded);
                    }
                    else
                    {
                        lv_checklist.Adapter = null;
                        objCodedEmailList = null;
                    }
                }
                else
                {
                    lv_checklist.Adapter = null;
                    objCoded = null;
                }
            }
            catch (Exception)
            {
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
        #region Event Fire
        /// <summary>
        /// Replaces any progress dialog with an indeterminate, non-cancelable one whose text is
        /// ViewModel.ErrorMsg; exceptions here are ignored.
        /// </summary>
        void ViewModel_evtPermitInsPrintCerStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true, false);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Closes the progress dialog. It is also attached to the report view model's send-finished
        /// event, so a finished email send ends the spinner the same way.
        /// </summary>
        void ViewModel_evtPermitInsPrintCerFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Refreshes the failure-reason grid after reasons change and clears the entry fields and
        /// selection. DeleteReason becomes Int32.MinValue, while row taps set it to 0 or more, so
        /// the two cannot be confused; the add icon returns to its enabled image. Reasons are
        /// listed only while Fail is checked.
        /// </summary>
        void ViewModel_evtReasonAdded()
        {
            try
            {
                objInsPermitInsReasonList = null;
                objInsPermitInsReasonList = ViewModel.objInsPermitInsReasonList;
                ViewModel.FailReasonCode = "";
                ViewModel.FailReasonDesc = "";
                ViewModel.Notes = "";
                ViewModel.DeleteReason = Int32.MinValue;
                btn_add.SetBackgroundResource(Resource.Drawable.icon_add);
                if (chk_fail.Checked)
                {
                    btn_pfailedreason.Visibility = ViewStates.Visible;
                    btn_add.Visibility = ViewStates.Visible;
                    btn_delete.Visibility = ViewStates.Invisible;
                    if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                    {
                        List_pi.Adapter = new ViewPermitInspectionAdapter(this, objInsPermitInsReasonList);
                        // Removing before adding keeps exactly one ItemClick handler, however many
                        // times this refresh runs.
                        List_pi.ItemClick -= OnGridListItemClick;
                        List_pi.ItemClick += OnGridListItemClick;
                    }
                    else
                    {
                        // With no reasons, or with Fail unchecked, the adapter is removed and the
                        // grid is painted white.
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                    }
                }
                else
                {
                    List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                    List_pi.Adapter = null;
                }

            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Loads the tapped reason into the entry fields and records its index in DeleteReason for
        /// deletion. It shows Delete and switches the add icon to its disabled image until the next
        /// refresh.
        /// </summary>
        private void OnGridListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (objInsPermitInsReasonList != null && objInsPermitInsReasonList.Count > 0)
                {
                    ViewModel.FailReasonDesc = objInsPermitInsReasonList[e.Position].ReasonDesc;
                    ViewModel.FailReasonCode = objInsPermitInsReasonList[e.Position].Reason;
                    ViewModel.Notes = objInsPermitInsReasonList[e.Position].Notes;
                    ViewModel.DeleteReason = e.Position;
                    btn_delete.Visibility = ViewStates.Visible;
                    btn_add.SetBackgroundResource(Resource.Drawable.icon_add_disable);
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Replaces any progress dialog with an indeterminate, non-cancelable one showing
        /// ViewModel.ErrorMsg; exceptions here are ignored.
        /// </summary>
        void ViewModel_evtPermitInsStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true, false);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Chooses how to show the returned report by Android version. "4.4.2" splits to 4, 4 and 2
        /// and counts as 4.4 or newer, so CallReportPrint runs; "4.3" goes to the older path. "5"
        /// alone passes on the first number; "4" alone has no second part, throws, and lands in the
        /// error alert.
        /// </summary>
        void ViewModel_evtRptDataRecived()
        {
            try
            {
                this.BuildVersion = AppGlobal.androidBuildVersion.Split('.');
                if ((Convert.ToInt32(BuildVersion[0]) > 4) || ((Convert.ToInt32(BuildVersion[0]) == 4) && (Convert.ToInt32(BuildVersion[1]) >= 4)))
                {
                    CallReportPrint();
                }
                else
                {
                    // On older builds the QA state is reset when a PDF exists, and the print
                    // options dialog is offered unless an email send is in progress.
                    if (!string.IsNullOrEmpty(ViewModel.PDFRpt))
                    {
                        AppGlobal.IsQASaved = false;
                        QuestionForm.objBelriniaQAAnsList = null;
                    }
                    if (!ViewModel.IsSendEmail)
                    {
                        PrintAlertDialog();
                    }
                }
               
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Fills the form once the permit has loaded: start date and time, pass/fail state,
        /// signature-required flag, next-due date, reason grid, saved signature image and applicant
        /// name. It also closes the load progress dialog.
        /// </summary>
        void ViewModel_evtPermitInsLoadFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // A closing amount containing "DUE" in any letter case is shown in red.
                if (!string.IsNullOrEmpty(ViewModel.InsPermitCloseAmt) && ViewModel.InsPermitCloseAmt.ToUpper().Contains("DUE"))
                {
                    txt_pcamt.SetTextColor(global::Android.Graphics.Color.Red);
                }
                // A positive CurrentAnsMaterID colours the QA button green; unsaved QA answers are
                // dropped from QuestionForm's list.
                if (AppGlobal.CurrentAnsMaterID > 0)
                {
                    btn_qaform.SetTextColor(Android.Graphics.Color.ParseColor("#286905"));
                }
                if (!AppGlobal.IsQASaved)
                {
                    QuestionForm.objBelriniaQAAnsList = null;
                }
                // A stored start time fills the date as MM-dd-yy and the time as HH:mm. A stored
                // 00:00 shows the current time instead, but only in the text box;
                // ViewModel.StartDttm keeps midnight. Without a stored start, the current date and
                // time are shown and written to StartDttm.
                if ((ViewModel.objInsPermitInspection != null) && (ViewModel.objInsPermitInspection.StartDttm != DateTime.MinValue))
                {
                    et_startdate.Text = ViewModel.StartDttm.ToString("MM-dd-yy");
                    et_starttime.Text = ViewModel.StartDttm.ToString("HH:mm");
                    if (et_starttime.Text == "00:00")
                    {
                        et_starttime.Text = DateTime.Now.ToString("HH:mm");
                    }
                    // IsPass 1 checks Pass and 0 checks Fail; any other value leaves both
                    // unchecked and the reason and calendar buttons as they were.
                    chk_pass.Checked = (ViewModel.IsPass == 1);
                    chk_fail.Checked = (ViewModel.IsPass == 0);
                    if (chk_pass.Checked)
                    {
                        chk_fail.Checked = false;
                        btn_pfailedreason.Enabled = false;
                        ViewModel.FailReasonCode = "";
                        ViewModel.FailReasonDesc = "";
                        btn_nextinsdue.Enabled = false;
                    }
                    else if (chk_fail.Checked)
                    {
                        chk_fail.Checked = true;
                        btn_pfailedreason.Enabled = true;

                        btn_nextinsdue.Enabled = true;
                    }

                }
                else
                {
                    et_startdate.Text = DateTime.Now.ToString("MM-dd-yy");
                    et_starttime.Text = DateTime.Now.ToString("HH:mm");
                    ViewModel.StartDttm = DateTime.Now;
                }
                isSignatureRequired();
                // A saved re-inspection value from the loaded record takes precedence over the
                // view model's computed NextInsDt.
                if ((ViewModel.objInsPermitInspection != null) && !string.IsNullOrEmpty(ViewModel.objInsPermitInspection.ReInsDttm))
                {
                    et_nextinsduedesc.Text = ViewModel.objInsPermitInspection.ReInsDttm;
                }
                else
                {
                    et_nextinsduedesc.Text = ViewModel.NextInsDt;
                }
                ViewModel_evtReasonAdded();
                ImageView imageView = null;
                byte[] b;
                Bitmap bitmapPhoto;
                imageView = null;
                // A saved signature is decoded from Base64 and shown as an image scaled to the
                // signature area. If the area has not been measured yet, its size is 0 and a fixed
                // 575×155 is used. IsSignature records that the image, not the capture view, is
                // displayed.
                if (!string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    IsSignature = true;
                    imageView = new ImageView(this);
                    byte[] imageBytes = Convert.FromBase64String(ViewModel.SignatureBytes);
                    Bitmap bitmap = global::Android.Graphics.BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    if ((layout.Width > 0) && (layout.Height > 0))
                    {
                        imageView.SetImageBitmap(Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, layout.Width, layout.Height, false));
                    }
                    else
                    {
                        imageView.SetImageBitmap(Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, 575, 155, false));
                    }
                    layout.RemoveAllViews();
                    layout.RemoveAllViewsInLayout();
                    layout.AddView(imageView as View);
                    b = null;
                    bitmapPhoto = null;
                }
                // The applicant name is restored so that a later capture stores it alongside the
                // new signature.
                editText4.Text = ViewModel.ApplicantNameForSignature;
                if (!ViewModel.IsQAFormAvailable)
                {
                    btn_qaform.Enabled = false;
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Copies the loaded isSignature flag into SignatureRequired and the check box: 1 means
        /// required with a red label, and any other value means not required with a black label.
        /// </summary>
        private void isSignatureRequired()
        {
            try
            {
                if (ViewModel.isSignature == 1)
                {
                    chk_signreq.Checked = true;
                    ViewModel.SignatureRequired = 1;

                    txt_signrequired.SetTextColor(Android.Graphics.Color.Red);

                }
                else
                {
                    chk_signreq.Checked = false;
                    ViewModel.SignatureRequired = 0;
                    txt_signrequired.SetTextColor(Android.Graphics.Color.Black);
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Replaces any progress dialog with an indeterminate, non-cancelable one showing
        /// ViewModel.ErrorMsg.
        /// </summary>
        void ViewModel_evtPermitInsLoadStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (isPermitReport)
                {
                    objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true, false);
                }
                else
                {
                    objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true, false);

                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// A finished contact sync is reported through the same message dialog as errors.
        /// </summary>
        void ViewModel_evtPermitContactFinished()
        {
            try
            {
                ViewModel_evtPermitInsError();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Shared message handler for both view models' error events and for the contact-sync
        /// result. It closes the print confirmation, progress and previous message dialogs, then
        /// shows a single-button dialog with the current message.
        /// </summary>
        void ViewModel_evtPermitInsError()
        {
            try
            {
                if (Printdialog != null)
                {
                    Printdialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                // Once the inspection is uploaded, the done button becomes "Home" and the QA,
                // pass, fail and failure-reason controls are disabled.
                if (ViewModel.IsUpload)
                {
                    done_btn.Text = "Home";
                    btn_qaform.Enabled = false;
                    chk_pass.Enabled = false;
                    chk_fail.Enabled = false;
                    btn_pfailedreason.Enabled = false;
                }
                Errordialog = new Android.App.Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.customalert);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txt_conetxt1 = (TextView)Errordialog.FindViewById(Resource.Id.al_text1);
                txt_conetxt1.Text = ViewModel.ErrorMsg;
                LinearLayout select = (LinearLayout)Errordialog.FindViewById(Resource.Id.select);
                LinearLayout select1 = (LinearLayout)Errordialog.FindViewById(Resource.Id.select1);
                select1.Visibility = ViewStates.Visible;
                select.Visibility = ViewStates.Gone;
                Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.go);
                // After the mail dialog has been opened, the text comes from the report view
                // model's ErrorMsg.
                if (isPermitReport)
                {
                    txt_conetxt1.Text = objPermitInspectionReportViewModel.ErrorMsg;

                }
                btn_ok.Click += delegate
                {
                    if (Errordialog != null)
                    {
                        Errordialog.Dismiss();
                    }
                    // The mail dialog closes only on this exact message text from the report view
                    // model.
                    if (objPermitInspectionReportViewModel.ErrorMsg == "Email sent successfully")
                    {
                        if (Sendmaildialog != null)
                        {
                            Sendmaildialog.Dismiss();
                        }
                    }
                    ViewInspectionsViewModel.isCounted = false;
                    // While an email send is flagged, acknowledging the message executes cmdBack.
                    if (ViewModel.IsSendEmail)
                    {
                        ViewModel.cmdBack.Execute();
                    }
                };



                // The dialog appears only when the main view model's ErrorMsg is non-empty, even
                // when the shown text came from the report view model.
                if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                {
                    Errordialog.Show();
                }
            }
            catch (Exception eMsg)
            {
                // A failure while building the message dialog is written to the debug log instead
                // of raising another alert.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(eMsg.Message);
            }
        }
        /// <summary>
        /// Closes the progress and message dialogs and applies the same upload lockdown as the
        /// error handler, then asks for finalize confirmation. OK captures a missing signature and
        /// executes cmdPrintCertificateClicked, and the dialog closes afterwards even when the
        /// command throws.
        /// </summary>
        void ViewModel_evtPermitInsPrintError()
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
                if (ViewModel.IsUpload)
                {
                    done_btn.Text = "Home";
                    btn_qaform.Enabled = false;
                    chk_pass.Enabled = false;
                    chk_fail.Enabled = false;
                    btn_pfailedreason.Enabled = false;
                }
                Errordialog = new Android.App.Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.customalert);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txt_Permitconetxt = Errordialog.FindViewById<TextView>(Resource.Id.al_text1);
                txt_Permitconetxt.Text = "This process will finalize the inspection Do you want to proceed?";
                LinearLayout layout3 = Errordialog.FindViewById<LinearLayout>(Resource.Id.select);
                LinearLayout layout4 = Errordialog.FindViewById<LinearLayout>(Resource.Id.select1);
                layout3.Visibility = ViewStates.Visible;
                layout4.Visibility = ViewStates.Gone;

                Button btn_btnok = Errordialog.FindViewById<Button>(Resource.Id.x_ok);
                Button btn_btncancel = Errordialog.FindViewById<Button>(Resource.Id.sel_cancel);

                btn_btnok.Click += delegate
                {
                    try
                    {
                        ViewModel.IsSendEmail = false;
                        ViewModel.ToEmail = "";
                        if (!string.IsNullOrEmpty(editText4.Text))
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();
                            }
                            ViewModel.cmdPrintCertificateClicked.Execute();

                        }
                        else
                        {
                            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                            {
                                CallSingnature();

                            }
                            ViewModel.cmdPrintCertificateClicked.Execute();
                        }
                    }
                    catch (Exception eMsg)
                    {
                        ViewModel.PermitInsErrorAlert(eMsg.Message);
                    }

                    if (Errordialog != null)
                    {
                        Errordialog.Dismiss();
                    }
                };
                btn_btncancel.Click += delegate
                {
                    Errordialog.Cancel();
                };

                Errordialog.Show();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Opens the coded-list lookup once the view model has the list ready.
        /// </summary>
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        #endregion Event Fire
        /// <summary>
        /// The base call runs first, which by default finishes the activity; the cancel command
        /// runs afterwards.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                this.ViewModel.cmdCancelClicked.Execute();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Shows the finalized report and locks the form. The Base64 PDF from the view model is
        /// written to PermitResult.pdf in the external Download folder, then opened through
        /// cmdOpenReport or an external viewer, depending on the Android version.
        /// </summary>
        private void CallReportPrint()
        {

            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                // The same lockdown as after an upload: the done button becomes "Home" and the QA,
                // pass, fail and failure-reason controls are disabled.
                done_btn.Text = "Home";
                btn_qaform.Enabled = false;
                chk_pass.Enabled = false;
                chk_fail.Enabled = false;
                btn_pfailedreason.Enabled = false;
                // The folder is created when missing, and any previous PermitResult.pdf is deleted
                // first. An empty PDFRpt therefore leaves no file rather than an old report.
                string directoryPath = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download";
                string pdfPath = directoryPath + Java.IO.File.Separator + "PermitResult" + ".pdf";
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                if (File.Exists(pdfPath))
                {
                    File.Delete(pdfPath);
                }
                if (!string.IsNullOrEmpty(ViewModel.PDFRpt))
                {
                    AppGlobal.IsQASaved = false;
                    QuestionForm.objBelriniaQAAnsList = null;
                    // Set before the report opens, so the next OnResume runs the cancel command.
                    IsResumeCalled = true;
                    File.WriteAllBytes(pdfPath, Convert.FromBase64String(ViewModel.PDFRpt));
                    var f = new Java.IO.File(pdfPath);
                    var uri = Android.Net.Uri.FromFile(f);
                    f.Dispose();
                    this.BuildVersion = AppGlobal.androidBuildVersion.Split('.');
                    ViewInspectionsViewModel.isCounted = false;
                    // On Android 4.4 or newer, the Base64 text goes to AppGlobal.PDFRpt for
                    // cmdOpenReport. Older builds send an ActionView intent for the file Uri with
                    // the application/pdf type and the ClearTop flag.
                    if ((Convert.ToInt32(BuildVersion[0]) > 4) || ((Convert.ToInt32(BuildVersion[0]) == 4) && (Convert.ToInt32(BuildVersion[1]) >= 4)))
                    {
                        AppGlobal.PDFRpt = ViewModel.PDFRpt;
                        ViewModel.cmdOpenReport.Execute();
                    }
                    else
                    {
                        intent = new Intent(Intent.ActionView);
                        intent.SetDataAndType(uri, "application/pdf");
                        intent.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(intent);
                    }
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
            finally
            {
                // The progress dialog is dismissed again after either path, including when writing
                // or opening the file throws.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

            }
        }
        /// <summary>
        /// Shows ViewModel.CodedList in the shared dialog after closing any previous shared dialog
        /// and the progress dialog. Rows and the tap handler are bound only when the list has
        /// entries; an empty list still shows the dialog, without rows.
        /// </summary>
        public void CodedList()
        {
            try
            {
                bindcodelist = null;
                bindcodelist = ViewModel.CodedList;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.lockupcontrol);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.alert_background);
                dialog.SetTitle("Coded Details");
                dialog.Window.SetLayout(-2, -2);
                EditText edittext = dialog.FindViewById<EditText>(Resource.Id.etdescriptoin);
                EditText edittext1 = dialog.FindViewById<EditText>(Resource.Id.sortingdescription);

                // Only CodeType 2 reveals the sort and search panels; the failure-reason button
                // sets 1.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.sortingleft).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.Searchleft).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.sortingright).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                if (bindcodelist != null && bindcodelist.Count > 0)
                {
                    GridView gridView = (GridView)dialog.FindViewById(Resource.Id.LookupView);
                    gridView.Adapter = new LookupControl(this, bindcodelist, 2);

                    gridView.ItemClick -= OnCodedListItemClick;
                    gridView.ItemClick += OnCodedListItemClick;
                }
                dialog.Show();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }

        /// <summary>
        /// Sets the failure reason from the tapped row. bindcodelist is the list that was bound, so
        /// a later reassignment of ViewModel.CodedList does not shift positions.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded coded = bindcodelist[e.Position];
                ViewModel.FailReasonCode = coded.CodeValue;
                ViewModel.FailReasonDesc = coded.Description;
                dialog.Dismiss();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Formats the picked time with the hour unpadded and two-digit minutes, such as 9:05 or
        /// 14:30. The branch depends on the hour and minute fields from OnCreate or
        /// TimePickerCallback: hour above 24 with a positive minute moves date forward a day and
        /// shows the minute alone. Both paths end in UpdateDateDisplay.
        /// </summary>
        private void UpdateTimeDisplay()
        {
            try
            {
                string mytime = String.Format("{0}:{1}", date.Hour.ToString(), date.Minute.ToString().PadLeft(2, '0'));
                if (hour > 24 && minute > 0)
                {
                    date = date.AddDays(1);
                    et_starttime.Text = minute.ToString();
                    UpdateDateDisplay();
                }
                else
                {
                    et_starttime.Text = mytime;
                    UpdateDateDisplay();
                }
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }

        }
        /// <summary>
        /// Receives the legacy time picker's choice from OnCreateDialog. The fields are updated
        /// first because UpdateTimeDisplay reads them.
        /// </summary>
        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {

            hour = e.HourOfDay;
            minute = e.Minute;


            UpdateTimeDisplay();

        }

        /// <summary>
        /// With Isstrattime true, date modes update the start date and keep the shown start time;
        /// a start-time pick keeps the start date and sets only the time part of StartDttm.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                if (Isstrattime || DTTMType == 2)
                {
                    if (DTTMType != 2)
                    {
                        et_startdate.Text = (date).ToString("MM-dd-yy");
                        ViewModel.StartDttm = date.Date;
                        if (!string.IsNullOrEmpty(et_starttime.Text))
                        {
                            // TimeSpan.Parse reads the shown time text; for example, "14:30" adds
                            // 14 hours 30 minutes to midnight of the picked day. Unparsable text
                            // throws to the catch, after StartDttm already holds the bare date.
                            ViewModel.StartDttm = ViewModel.StartDttm.Add(TimeSpan.Parse(et_starttime.Text, System.Globalization.CultureInfo.InvariantCulture));
                        }

                    }
                    else
                    {
                        // For a start-time pick the date part of StartDttm is kept. Picking 14:30
                        // when StartDttm is a day at 08:00 gives the same day at 14:30.
                        ViewModel.StartDttm = ViewModel.StartDttm.Date.Add(date.TimeOfDay);
                    }


                }
                else
                {
                    // When Isstrattime is false this writes the picked date into the next-due
                    // field; start-time picks are handled above.
                    et_nextinsduedesc.Text = (date).ToString("MM-dd-yy");
                    if (DTTMType == 2)
                    {
                        ViewModel.StartDttm = Convert.ToDateTime(date.ToString("MM-dd-yy HH:mm"));
                    }
                }

            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Receives the legacy date picker's choice. e.Date already holds the date as a DateTime,
        /// while MonthOfYear stays 0-based; UpdateDateDisplay then routes it by Isstrattime and
        /// DTTMType.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                date = e.Date;
                year = e.Year;
                month = e.MonthOfYear;
                day = e.DayOfMonth;

                UpdateDateDisplay();
            }
            catch (Exception eMsg)
            {
                ViewModel.PermitInsErrorAlert(eMsg.Message);
            }
        }
        /// <summary>
        /// Builds legacy dialogs by id. Ids 0 and 2 give identical date pickers seeded from date,
        /// with the month reduced by one for the 0-based picker. Id 1 gives a 12-hour time picker
        /// seeded from hour and minute. Any other id returns null.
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
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
            }
            return null;
        }

    }
}
