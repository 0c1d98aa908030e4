/*
 * Runs the report screen for the registration held in AppGlobal.SelectedRegistrationData: a
 * header, a grid of report forms, and an area for choosing email recipients. OnResume subscribes
 * this activity to view-model events and to static adapter events, then asks the view model to
 * load the form list. OnPause removes every one of those subscriptions and dismisses the open
 * dialogs. Tapping a form asks for its report parameters. Each parameter is then filled by a
 * date-time picker, a typed value or a checkbox lookup into ArrParams, which OK hands to the view
 * model. Send checks connectivity before asking for the report, and a received base64 PDF is
 * written to the Download folder and opened in an external viewer.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Net;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The keyboard starts hidden and the window pans rather than resizes when the keyboard
    /// appears, so the header and grids keep their size.
    /// </summary>
    [Activity(Label = "Inspection_View", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class InsReportView : BaseView<InspectionReportViewModel>
    {
        /// <summary>
        /// Holds the label that AllRepositoryList.GetValue returns for key 7410002. When it is
        /// empty the header falls back to the "System ID#" prefix.
        /// </summary>
        private string StateRegNo = string.Empty;
        #region Fields
        TextView txt_insrsltbusinessname, txt_insrsltlocation, txt_VIDivision, txt_sstateregno, txt_VIGridCount, txt_VIUserName, txt_selectemail, txt_addemail, txt_noticemail;
        TextView txt_insrsltcontact;
        Dialog dialog;
        Intent intent;
        CheckBox chk_sendmail;
        EditText txt_emailid;
        Button btn_add, btn_send, btn_clear, btn_addemail, mapback_btn, btn_cancel, btn_syncContact;
        /// <summary>
        /// One spinner is shared by every long operation. CallProgressDialog replaces it, and the
        /// event handlers cancel it when their work ends; it is null only between OnPause and the
        /// next OnResume.
        /// </summary>
        ProgressDialog PrintProgress;
        FrmRepositoryList objFrmRepositoryList;
        /// <summary>
        /// The usage code from GetFieldUsage for the same key as StateRegNo. It picks the header
        /// colour: 'M' red, 'Y' black, 'N' silver, and any other value dark blue.
        /// </summary>
        char lblStateRegNo;
        GridView tl_violation, lv_reportparam;
        RepositoryAdapter objRepositoryAdapter;
        List<Coded> objcodedList = new List<Coded>();
        /// <summary>
        /// Name of the form last tapped in the repository grid. It becomes the title of the
        /// parameter dialog built in CreateRptParam.
        /// </summary>
        public static string FormName = string.Empty;
        /// <summary>
        /// Last date chosen for a date parameter. It starts as today in OnCreate and seeds the
        /// DatePickerDialog created in OnCreateDialog.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Values entered in the parameter dialog, one slot per entry of ParamList, indexed by the
        /// adapter position that raised the prompt. Slots that are never filled stay null.
        /// </summary>
        string[] ArrParams;
        string[] ParamList;
        Dialog bindingData;
        /// <summary>
        /// Set by the back, map-back and cancel buttons. OnPause finishes the activity only when
        /// this is true, and the error alert resets it to false.
        /// </summary>
        private bool IsBackCalled;
        /// <summary>
        /// Selection array passed to EmailAdapter. binding reuses it while it is non-null, and the
        /// send-mail checkbox resets it to null so the next picker starts with a fresh array.
        /// </summary>
        Coded[] objCoded;
        GridView lv_checklist;
        /// <summary>
        /// Coded entries whose Description is non-empty. The positions reported by EmailAdapter
        /// index into this list, not into ViewModel.objCodedList.
        /// </summary>
        CodedList objCodedEmailList;
        GridView grid_mailname;
        RetrieveName objRetrieveName;
        /// <summary>
        /// The selection being built locally, by the contact picker or by btn_add. It reaches the
        /// view model only when assigned to objRetrieveNameMultilist before cmdAddEmail runs.
        /// </summary>
        RetrieveNameList objRetrieveNameList;
        private Dialog Errordialog, RemoveDialog;
        /// <summary>
        /// Set just before the PDF viewer is launched, so that the OnResume after returning skips
        /// one repository reload and clears the flag.
        /// </summary>
        public bool IsReportClicked = false;
        TextView textView11;
        string text_mail = string.Empty;
        /// <summary>
        /// Fixed choices for lookup parameters. Checked entries are joined with commas into the
        /// parameter field, and that text is split on commas to restore the checks.
        /// </summary>
        public string[] reportDetails = new string[] { "Construction Official", "Fire Subcode Official", "Department of Public Works", "Municipal Utility Authority", "Zoning Official", "Property Maintenance Official" };
        string[] arrayMail;
        /// <summary>
        /// The parameter EditText that raised the latest prompt. Date and lookup results are
        /// written into its Text.
        /// </summary>
        EditText objSender;
        /// <summary>
        /// Parameter index of the latest prompt, used as the ArrParams slot when a date is saved.
        /// </summary>
        int ItemCount;
        Button btn_Dateok;
        Button btn_Datecancel;
        Button button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;
        /// <summary>
        /// txt_inspecttype and select_chk are rebuilt together by referralBinding with one element
        /// per reportDetails entry at the same index. LookupDone_Click reads the checkboxes by that
        /// index.
        /// </summary>
        public TextView[] txt_inspecttype;
        public CheckBox[] select_chk;
        private TableLayout list_si;
        private TableRow list_row, linerow;
        private LinearLayout linear_bindvalues, Line;
        /// <summary>
        /// The only dialog id OnCreateDialog answers; any other id gets null.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        #endregion

        /// <summary>
        /// Inflates the report layout. Every FindViewById in OnCreate looks up ids from this
        /// layout, and a failure is passed to ProcessError instead of being thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.report_inspectionview);
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                // Without a selected registration the screen has nothing to show, so control goes
                // to the login instead.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks sensor landscape and 0 locks sensor portrait. Any other
                    // value leaves the activity's default orientation.
                    if (AppGlobal.Orientation == 1)
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    else if (AppGlobal.Orientation == 0)
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    txt_sstateregno = FindViewById<TextView>(Resource.Id.viewinspection_stateregno);
                    txt_VIDivision = FindViewById<TextView>(Resource.Id.viewinspection_division);
                    txt_insrsltbusinessname = FindViewById<TextView>(Resource.Id.viewinspection_businessname);
                    txt_insrsltlocation = FindViewById<TextView>(Resource.Id.viewinspection_location);
                    txt_VIUserName = FindViewById<TextView>(Resource.Id.viewinspection_username);
                    textView11 = FindViewById<TextView>(Resource.Id.textView11);
                    // The same screen serves registrations and inspections. Only this heading
                    // tells them apart, based on AppGlobal.IsfromRegistration.
                    textView11.Text = (AppGlobal.IsfromRegistration) ? "Registration Report" : "Inspection Report";

                    chk_sendmail = FindViewById<CheckBox>(Resource.Id.viewinspection_chk_sendmail);
                    txt_selectemail = FindViewById<TextView>(Resource.Id.textView9);
                    txt_addemail = FindViewById<TextView>(Resource.Id.txt_ins_rlt_email_title);
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.viewinspection_grid_count);
                    txt_noticemail = FindViewById<TextView>(Resource.Id.txt_ins_rlt_noticemail);
                    txt_emailid = FindViewById<EditText>(Resource.Id.txt_ins_rlt_email);
                    txt_insrsltcontact = FindViewById<TextView>(Resource.Id.viewinspection_contact);
                    btn_add = FindViewById<Button>(Resource.Id.btn_ins_rlt_add);
                    btn_send = FindViewById<Button>(Resource.Id.btn_ins_rlt_send);
                    btn_clear = FindViewById<Button>(Resource.Id.btn_ins_rlt_clear);
                    btn_syncContact = FindViewById<Button>(Resource.Id.btn_ins_rlt_sync);
                    btn_addemail = FindViewById<Button>(Resource.Id.btn_ins_rlt_addontact);
                    mapback_btn = FindViewById<Button>(Resource.Id.map_backbutton);
                    btn_cancel = FindViewById<Button>(Resource.Id.btn_ins_rlt_cancel);
                    tl_violation = FindViewById<GridView>(Resource.Id.tl_violate_repos);
                    grid_mailname = FindViewById<GridView>(Resource.Id.grid_mailname);
                    btn_clear.Enabled = true;
                    date = DateTime.Today;
                    // This plain text and the dark blue colour below are placeholders. Both are
                    // replaced a few lines further on by the underlined text and the usage-based
                    // colour.
                    txt_sstateregno.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_VIDivision.Text = AppGlobal.FireDeptName;
                    txt_VIUserName.Text = AppGlobal.PFName;
                    txt_insrsltbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    // The parts are joined with ", ". For example, Location "5 Elm", City "Avon"
                    // and State "NJ" give "5 Elm, Avon, NJ". A null part becomes empty but its
                    // separator stays.
                    txt_insrsltlocation.Text = (AppGlobal.SelectedRegistrationData.Location) + (", ")
                        + (AppGlobal.SelectedRegistrationData.City) + (", ")
                    + (AppGlobal.SelectedRegistrationData.State);
                    // For example, 3 done out of 5 gives "Inspections : 3/5".
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                    txt_sstateregno.SetTextColor(Android.Graphics.Color.DarkBlue);
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // The text is underlined through HTML because tapping it navigates to
                    // registration details. With an empty label and RegNo 42 the markup is
                    // "<u>System ID#  42</u>", with two spaces; otherwise the label replaces the
                    // prefix.
                    if (string.IsNullOrEmpty(StateRegNo))
                        txt_sstateregno.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    else
                        txt_sstateregno.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    if (lblStateRegNo == 'M')
                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Red);
                    else if (lblStateRegNo == 'Y')
                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Black);
                    else if (lblStateRegNo == 'N')
                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Silver);
                    else
                        txt_sstateregno.SetTextColor(Android.Graphics.Color.DarkBlue);
                    // The email controls start disabled, and IsSendEmail starts false, until the
                    // send-mail checkbox is checked. chk_sendmail_Click switches all of them
                    // together.
                    btn_addemail.Enabled = false;ViewModel.IsSendEmail = false;
                    btn_clear.Enabled = false;
                    btn_syncContact.Enabled = false;
                    // The edit box's background follows the checkbox: an editable frame when
                    // checked, a dark frame when not.
                    txt_emailid.SetBackgroundResource((chk_sendmail.Checked) ? Android.Resource.Drawable.EditboxBackground : Android.Resource.Drawable.EditboxDropdownDarkFrame);
                    // Shows TotalBalance in red, or nothing when TotalBalanceIsNull is set.
                    txt_insrsltcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_insrsltcontact.SetTextColor(Android.Graphics.Color.Red);
                    
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // The dialogs are recreated on every resume because OnPause dismisses them and
                // sets them to null.
                PrintProgress = new ProgressDialog(this);
                dialog = new Dialog(this);
                bindingData = new Dialog(this);
                // Web-service events are initialised before this screen subscribes to the view
                // model's events.
                ViewModel.InitializeWSEvents();
                // Each subscription here has a matching removal in OnPause. Removing with a new
                // delegate works because delegates to the same method on the same instance compare
                // equal. A subscription added without its removal would run twice after the next
                // resume.
                ViewModel.evtErrorAlert += new BelriniaNotification(ViewModel_evtErrorAlert);
                ViewModel.evtRepositoryDataReceived += new BelriniaNotification(ViewModel_evtRepositoryDataReceived);
                ViewModel.evtDownloadStart += new BelriniaNotification(ViewModel_evtDownloadStart);
                ViewModel.evtRptParamsRecivedStart += new BelriniaNotification(ViewModel_evtRptParamsRecivedStart);
                ViewModel.evtRptParamsRecivedEnd += new BelriniaNotification(ViewModel_evtRptParamsRecivedEnd);
                ViewModel.evtRptDataRecived += new BelriniaNotification(ViewModel_evtRptDataRecived);
                txt_sstateregno.Click += new EventHandler(txt_sstateregno_Click);
                chk_sendmail.Click += new EventHandler(chk_sendmail_Click);
                btn_send.Click += new EventHandler(btn_send_Click);
                btn_add.Click += new EventHandler(btn_add_Click);
                btn_clear.Click += new EventHandler(btn_clear_Click);
                ViewModel.evtCodedlookupstarted += new BelriniaNotification(ViewModel_evtCodedlookupstarted);
                ViewModel.evtCodedlookupEnd += new BelriniaNotification(ViewModel_evtCodedlookupEnd);
                btn_addemail.Click += new EventHandler(btn_addemail_Click);
                ViewModel.evtContactsLoadedStart += new BelriniaNotification(ViewModel_evtContactsLoadedStart);
                mapback_btn.Click += new EventHandler(mapback_btn_Click);
                btn_cancel.Click += new EventHandler(btn_cancel_Click);
                // These events are static on the adapter classes and outlive this activity.
                // Removing them in OnPause keeps a paused or finished activity from receiving
                // them.
                RepositoryAdapter.evtAddLookupControl += new ViewInspectionAdapterCall(RepositoryAdapter_evtAddLookupControl);
                EmailAdapter.evtViewContactAdapterCall += new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);   // added this line for unselecting the mail id
                EmailAdapter.evtViewContactAdapter += new ViewContactAdapter(EmailAdapter_evtViewContactAdapter);
                ParamAdapter.evtPromptAdapterCall += new PromptAdapterCall(ParamAdapter_evtQAFormPromptLookUP);
                EmailTextAdapter.evtdeleteMailId += new deleteMailId(EmailTextAdapter_evtdeleteMailId);
                ViewModel.evtMailID += new BelriniaNotification(ViewModel_evtDeleteCompleted);
                ViewModel.evtDeleteText += new BelriniaNotification(ViewModel_evtDeleteText);
                // After returning from the PDF viewer, IsReportClicked is true, so the reload is
                // skipped once and the flag is cleared. Any other resume reloads the repository.
                if (!IsReportClicked)
                {
                    ViewModel.cmdLoadRepository.Execute();
                }
                else
                    IsReportClicked = false;
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }

        }

        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Dialogs are dismissed and set to null so that no window stays attached to a
                // paused activity. OnResume creates them again.
                if (dialog != null)
                {
                    dialog.Dismiss(); dialog = null;
                }
                if (bindingData != null)
                {
                    bindingData.Dismiss(); bindingData = null;
                }
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss(); PrintProgress = null;
                }
                // This mirrors the subscriptions in OnResume in the same order, so the events
                // handled there reach this activity only while it is resumed.
                ViewModel.evtErrorAlert -= new BelriniaNotification(ViewModel_evtErrorAlert);
                ViewModel.evtRepositoryDataReceived -= new BelriniaNotification(ViewModel_evtRepositoryDataReceived);
                ViewModel.evtDownloadStart -= new BelriniaNotification(ViewModel_evtDownloadStart);
                ViewModel.evtRptParamsRecivedStart -= new BelriniaNotification(ViewModel_evtRptParamsRecivedStart);
                ViewModel.evtRptParamsRecivedEnd -= new BelriniaNotification(ViewModel_evtRptParamsRecivedEnd);
                ViewModel.evtRptDataRecived -= new BelriniaNotification(ViewModel_evtRptDataRecived);
                txt_sstateregno.Click -= new EventHandler(txt_sstateregno_Click);
                chk_sendmail.Click -= new EventHandler(chk_sendmail_Click);
                btn_send.Click -= new EventHandler(btn_send_Click);
                btn_add.Click -= new EventHandler(btn_add_Click);
                btn_clear.Click -= new EventHandler(btn_clear_Click);
                ViewModel.evtCodedlookupstarted -= new BelriniaNotification(ViewModel_evtCodedlookupstarted);
                ViewModel.evtCodedlookupEnd -= new BelriniaNotification(ViewModel_evtCodedlookupEnd);
                btn_addemail.Click -= new EventHandler(btn_addemail_Click);
                ViewModel.evtContactsLoadedStart -= new BelriniaNotification(ViewModel_evtContactsLoadedStart);
                mapback_btn.Click -= new EventHandler(mapback_btn_Click);
                btn_cancel.Click -= new EventHandler(btn_cancel_Click);
                RepositoryAdapter.evtAddLookupControl -= new ViewInspectionAdapterCall(RepositoryAdapter_evtAddLookupControl);
                EmailAdapter.evtViewContactAdapterCall -= new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);
                EmailAdapter.evtViewContactAdapter -= new ViewContactAdapter(EmailAdapter_evtViewContactAdapter);
                ParamAdapter.evtPromptAdapterCall -= new PromptAdapterCall(ParamAdapter_evtQAFormPromptLookUP);
                EmailTextAdapter.evtdeleteMailId -= new deleteMailId(EmailTextAdapter_evtdeleteMailId);
                ViewModel.evtMailID -= new BelriniaNotification(ViewModel_evtDeleteCompleted);
                ViewModel.evtDeleteText -= new BelriniaNotification(ViewModel_evtDeleteText);
                // The email picker grid belongs to a dialog that is now gone, so its managed
                // reference is released and cleared.
                if (lv_checklist != null)
                    lv_checklist.Dispose();
                lv_checklist = null;
                // A pause caused by launching the PDF viewer or by a system interruption keeps the
                // activity alive. Only a back or cancel request finishes it.
                if (IsBackCalled == true)
                {
                    Finish();
                }
            }
            catch (Exception oEx)
            {
                ViewModel.ProcessError(oEx.Message);
            }
        }


        /// <summary>
        /// Reset asks for confirmation only when the joined recipient list is non-empty and differs
        /// from the default ToEmail[0]. A list holding just "a@x" joins to "a@x" and, if that
        /// equals ToEmail[0], nothing happens. A list with "a@x" and "b@y" joins to "a@x;b@y" and
        /// shows the dialog.
        /// </summary>
        private void btn_clear_Click(Object e, EventArgs arg)
        {
            try
            {
                if (!string.IsNullOrEmpty(string.Join(";", ViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray())))
                {
                    if (string.Join(";", ViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray()) != ViewModel.ToEmail[0])
                    {
                        RemoveDialog = new Dialog(this);
                        RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        RemoveDialog.SetContentView(Resource.Layout.customerpopup);
                        RemoveDialog.SetCanceledOnTouchOutside(false);
                        ((TextView)RemoveDialog.FindViewById(Resource.Id.txtGridsi)).Text = "Do you want to reset?";
                        LinearLayout EMailLayout1 = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.buttonlayout);
                        LinearLayout DefaultAlertLayout = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.okay_activeIndicator);
                        EMailLayout1.Visibility = ViewStates.Visible;
                        DefaultAlertLayout.Visibility = ViewStates.Gone;
                        Button yesEmailConfirm = (Button)RemoveDialog.FindViewById(Resource.Id.btn_yes);
                        Button noEmailConfirm = (Button)RemoveDialog.FindViewById(Resource.Id.btn_no);
                        yesEmailConfirm.Click += (object yesEmailSender, EventArgs yesEmailE) =>
                        {
                            // Replacing the list drops every recipient. DefaultEmailList then adds
                            // the default address back and refreshes the grid.
                            ViewModel.objRetrieveNameList = new RetrieveNameList();
                            DefaultEmailList();
                            if (RemoveDialog != null)
                                RemoveDialog.Dismiss();

                        };

                        noEmailConfirm.Click += (object noEmailSender, EventArgs noEmailE) =>
                        {
                            RemoveDialog.Cancel();
                        };
                        RemoveDialog.Show();
                    }
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        /// <summary>
        /// Each address that ends up in ViewModel.arrayMail after AddEmailName becomes a
        /// RetrieveName with only MailID set. The whole list is then passed as
        /// objRetrieveNameMultilist before cmdAddEmail runs.
        /// </summary>
        private void btn_add_Click(Object e, EventArgs arg)
        {
            try
            {
                objRetrieveNameList = new RetrieveNameList();
                if (!string.IsNullOrEmpty(txt_emailid.Text))
                {
                    ViewModel.AddEmailName(txt_emailid.Text);
                    for (int i = 0; i < ViewModel.arrayMail.Length; i++)
                    {
                        objRetrieveName = new RetrieveName();
                        objRetrieveName.MailID = ViewModel.arrayMail[i];
                        objRetrieveNameList.Add(objRetrieveName);
                        ViewModel.objRetrieveNameMultilist = objRetrieveNameList;
                    }
                    ViewModel.cmdAddEmail.Execute();
                }
                else
                {
                    // An empty box is reported as an error instead of adding anything.
                    ViewModel.ProcessError("Please Add Email");
                }
                // Cancels any spinner that is still showing after the add.
                if (PrintProgress != null)
                    this.PrintProgress.Cancel();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void btn_send_Click(Object e, EventArgs arg)
        {
            try
            {
                // The report is requested only when DetectNetwork finds Wi-Fi or an active
                // connection. Otherwise the user gets the offline message and no request is made.
                if (DetectNetwork())
                {
                    ViewModel.cmdGeneratedRPT.Execute();
                }
                else
                {
                    ViewModel.ProcessError("The inspection is saved Locally, But not able to send to the server at this moment. Check N/W connectivity and upload again");
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }
        private void chk_sendmail_Click(Object e, EventArgs arg)
        {
            try
            {
                // The checkbox alone drives the label colours, the enabled state of the email
                // input and its buttons, and ViewModel.IsSendEmail.
                txt_selectemail.SetTextColor(chk_sendmail.Checked ? Color.ParseColor("#C90202") : Color.Black);
                txt_addemail.SetTextColor(chk_sendmail.Checked ? Color.ParseColor("#C90202") : Color.Black);
                txt_emailid.Enabled = chk_sendmail.Checked ? true : false;
                btn_add.Enabled = chk_sendmail.Checked ? true : false;
                ViewModel.IsSendEmail = chk_sendmail.Checked ? true : false;
                btn_addemail.Enabled = chk_sendmail.Checked ? true : false;
                btn_clear.Enabled = chk_sendmail.Checked ? true : false;
                btn_syncContact.Enabled = chk_sendmail.Checked ? true : false;
                // Unchecking clears the recipient string in the view model, the notice text and
                // the typed address. The list in the grid is left as it is.
                if (!chk_sendmail.Checked)
                {
                    ViewModel.ToEmailID = "";
                    txt_noticemail.Text = "";
                    txt_emailid.Text = "";
                }
                // Setting objCoded to null makes binding allocate a new selection array the next
                // time the contact picker opens.
                objCoded = null;
                txt_emailid.SetBackgroundResource((chk_sendmail.Checked) ? Android.Resource.Drawable.EditboxBackground : Android.Resource.Drawable.EditboxDropdownDarkFrame);
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void txt_sstateregno_Click(object e, EventArgs arg)
        {
            try
            {
                // The underlined header acts as a link to the registration's details.
                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }

        #region Navigation Bar Events
        void mapback_btn_Click(Object obj, EventArgs args)
        {
            // The map-back and cancel buttons only set the flag. The activity finishes in OnPause
            // when it is next paused.
            IsBackCalled = true;
        }

        void btn_cancel_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        #endregion

        protected override void OnStart()
        {
            base.OnStart();
        }

        void ViewModel_evtContactsLoadedStart()
        {
            try
            {
                // Shows the shared spinner while contacts load.
                CallProgressDialog();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void btn_addemail_Click(object sender, EventArgs e)
        {
            try
            {
                // Requests the coded contact list. The lookup start and end events handled below
                // show the spinner and then open the picker dialog.
                ViewModel.cmdGetCoded.Execute();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void ViewModel_evtCodedlookupstarted()
        {
            try
            {
                // ErrorMsg also supplies the spinner's text, so setting it here makes
                // CallProgressDialog show "loading...".
                ViewModel.ErrorMsg = "loading...";
                CallProgressDialog();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void ViewModel_evtCodedlookupEnd()
        {
            try
            {
                // Stops the spinner before the picker dialog opens over the screen.
                if (PrintProgress != null)
                    this.PrintProgress.Cancel();
                LoadData();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void LoadData()
        {
            try
            {
                // Only one dialog is kept in the dialog field, so any earlier one is dismissed
                // before this one replaces it.
                if (dialog != null)
                    dialog.Dismiss();
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.report_emaillayout);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Borderframe);
                // The width depends on DeviceSize: above 10 gives 1000 px, 0 gives 800 px, and
                // anything else gives -1, which matches the parent width. The height -2 wraps the
                // content; for example, DeviceSize 7 gives a full-width dialog.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, -2);
                }
                else if (AppGlobal.DeviceSize == 0)
                {
                    dialog.Window.SetLayout(800, -2);
                }
                else
                {
                    dialog.Window.SetLayout(-1, -2);
                }
                LinearLayout pop = dialog.FindViewById<LinearLayout>(Resource.Id.popup);
                Button layout_submit = dialog.FindViewById<Button>(Resource.Id.btn_emailsubmit);
                // This layout hides its popup section and shows the submit button.
                pop.Visibility = ViewStates.Gone;
                layout_submit.Visibility = ViewStates.Visible;
                // Only when entries exist does binding fill the grid and Done commit the choice.
                // With no entries, the only way to close the dialog is submit.
                if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                {
                    binding();
                    Button Dialog_Done = dialog.FindViewById<Button>(Resource.Id.btn_alert_done);
                    Dialog_Done.Click += (object sender, EventArgs e) =>
                    {
                        try
                        {
                            // A non-empty selection clears the typed address and EnteredMailID,
                            // then hands the list to the view model for cmdAddEmail. An empty
                            // selection just closes the dialog.
                            if (objRetrieveNameList != null && objRetrieveNameList.Count > 0)
                            {
                                txt_emailid.Text = string.Empty;
                                ViewModel.EnteredMailID = string.Empty;
                                ViewModel.objRetrieveNameMultilist = objRetrieveNameList;
                                ViewModel.cmdAddEmail.Execute();
                            }
                            if (dialog != null)
                                dialog.Dismiss();
                        }
                        catch (Exception err)
                        {
                            dialog.Dismiss();
                            ViewModel.ProcessError(err.Message);
                        }
                    };
                }
                // Submit closes the dialog without committing anything.
                layout_submit.Click += (object sender, EventArgs e) =>
                {
                    if (dialog != null)
                        dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void EmailAdapter_evtViewContactAdapterCall(int Position, string Status)
        {
            try
            {
                // "Add" stores the tapped entry in its objMulticoded slot, and any other status
                // clears that slot.
                if (Status == "Add")
                {
                    EmailAdapter.objMulticoded[Position] = objCodedEmailList[Position];
                    ViewModel.objRetrieveName = new RetrieveName();
                    ViewModel.objRetrieveName.MailID = objCodedEmailList[Position].Description;
                    ViewModel.objRetrieveName.Name = objCodedEmailList[Position].CodeValue;
                    objRetrieveNameList.Add(ViewModel.objRetrieveName);
                }
                else
                {
                    EmailAdapter.objMulticoded[Position] = null;
                }
                // The local selection is rebuilt from every non-null slot in index order, so it
                // mirrors the checked boxes. For example, slots [A, null, C] give the list A, C.
                if (EmailAdapter.objMulticoded != null && EmailAdapter.objMulticoded.Length > 0)
                {
                    objRetrieveNameList = new RetrieveNameList();
                    for (int i = 0; i < EmailAdapter.objMulticoded.Length; i++)
                    {
                        if (EmailAdapter.objMulticoded[i] != null)
                        {
                            ViewModel.objRetrieveName = new RetrieveName();
                            ViewModel.objRetrieveName.MailID = EmailAdapter.objMulticoded[i].Description;
                            ViewModel.objRetrieveName.Name = EmailAdapter.objMulticoded[i].CodeValue;
                            objRetrieveNameList.Add(ViewModel.objRetrieveName);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        public void binding()
        {
            try
            {
                // Resets the single-choice flag, the local selection and objMulticoded before the
                // grid is rebuilt.
                AppGlobal.selectMail = false;
                lv_checklist = dialog.FindViewById<GridView>(Resource.Id.grid_email);
                objRetrieveNameList = new RetrieveNameList();
                // LoadData calls this only when objCodedList is non-empty, and this Count relies
                // on that. The array is sized to the full list, so every position in the filtered
                // list fits.
                EmailAdapter.objMulticoded = new Coded[ViewModel.objCodedList.Count];
                if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                {
                    objCodedEmailList = new CodedList();
                    if (objCoded == null)
                    {
                        objCoded = new Coded[ViewModel.objCodedList.Count];
                    }
                    // Only entries with a Description are offered. For example, 5 coded entries
                    // with 2 blank descriptions give 3 rows, while objMulticoded still has 5
                    // slots.
                    for (int i = 0; i < ViewModel.objCodedList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(ViewModel.objCodedList[i].Description))
                            objCodedEmailList.Add(ViewModel.objCodedList[i]);
                    }
                    if (objCodedEmailList != null && objCodedEmailList.Count > 0)
                        lv_checklist.Adapter = new EmailAdapter(this, objCodedEmailList, objCoded);
                    else
                    {
                        // When every description is blank, no adapter is set and the filtered list
                        // is set to null.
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
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtErrorAlert()
        {
            try
            {
                // Clearing IsBackCalled means a pause while the alert is up does not finish the
                // activity.
                IsBackCalled = false;
                // The picker, the spinner and any earlier alert are dismissed, so the new alert is
                // the only dialog on screen.
                if (dialog != null)
                    dialog.Dismiss();
                if (PrintProgress != null)
                    PrintProgress.Dismiss();
                if (Errordialog != null)
                    Errordialog.Dismiss();

                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.customerpopup);
                Errordialog.SetCanceledOnTouchOutside(false);
                ((TextView)Errordialog.FindViewById(Resource.Id.txtGridsi)).Text = ViewModel.ErrorMsg;

                // The shared popup layout has two button rows. Here only the single Okay row is
                // visible.
                LinearLayout EMailLayout = (LinearLayout)Errordialog.FindViewById(Resource.Id.buttonlayout);
                LinearLayout DefaultAlertLayout = (LinearLayout)Errordialog.FindViewById(Resource.Id.okay_activeIndicator);
                EMailLayout.Visibility = ViewStates.Gone;
                DefaultAlertLayout.Visibility = ViewStates.Visible;
                Button Okay = (Button)Errordialog.FindViewById(Resource.Id.btn_Okay);
                Okay.Click += (object sender, EventArgs e) =>
                {
                    if (Errordialog != null)
                        Errordialog.Cancel();
                };
                Errordialog.Show();
            }
            catch (Exception err)
            {
                // Failures while building the alert are only written to the debug log, not passed
                // to ProcessError.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(err.Message);
            }
        }

        void ViewModel_evtRptParamsRecivedStart()
        {
            try
            {
                CallProgressDialog();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtDownloadStart()
        {
            try
            {
                CallProgressDialog();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtRepositoryDataReceived()
        {
            try
            {
                // Fills the form grid first, then puts the default recipient into the email list.
                LoadRepository();
                DefaultEmailList();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void DefaultEmailList()
        {
            try
            {
                // The local selection and the view model's current entry are cleared. The entry is
                // set again only when both default fields exist.
                objRetrieveNameList = new RetrieveNameList();
                ViewModel.objRetrieveName = null;
                // ToEmail[0] is the default address and ToEmail[1] its name. If either is empty,
                // no default entry is made.
                if (!string.IsNullOrEmpty(ViewModel.ToEmail[0]) && !string.IsNullOrEmpty(ViewModel.ToEmail[1]))
                {
                    ViewModel.objRetrieveName = new RetrieveName();
                    ViewModel.objRetrieveName.MailID = ViewModel.ToEmail[0].ToString();
                    ViewModel.objRetrieveName.Name = ViewModel.ToEmail[1].ToString();
                    ViewModel.objRetrieveName.DefaultMailID = true;
                }

                // The default is added only when no entry with the same MailID already exists, so
                // repeated loads do not duplicate it.
                if (ViewModel.objRetrieveName != null && !ViewModel.objRetrieveNameList.objRetrieveNameList.Any(x => x.MailID == ViewModel.objRetrieveName.MailID))
                {
                    ViewModel.objRetrieveNameList.Add(ViewModel.objRetrieveName);
                    ViewModel.objRetrieveNameMultilist = ViewModel.objRetrieveNameList;
                }
                // Refreshes the recipient grid through the same handler the view model raises.
                ViewModel_evtDeleteCompleted();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtDeleteText()
        {
            try
            {
                txt_emailid.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void ViewModel_evtDeleteCompleted()
        {
            try
            {
                if (ViewModel.objRetrieveNameList != null && ViewModel.objRetrieveNameList.Count > 0)
                {
                    // Rebuilds the recipient grid from the view model's list, or removes the
                    // adapter when the list is empty.
                    grid_mailname.Adapter = new EmailTextAdapter(this, ViewModel.objRetrieveNameList);
                }
                else
                {
                    grid_mailname.Adapter = null;
                }
                // An address the view model rejected is put back into the box once for editing,
                // then cleared so later refreshes do not bring it back.
                txt_emailid.Text = ViewModel.InvalidMailId;
                ViewModel.InvalidMailId = string.Empty;
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void EmailTextAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.customerpopup);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView txt_delete = (TextView)RemoveDialog.FindViewById(Resource.Id.txtGridsi);
                // The tapped entry becomes ViewModel.objRetrieveName before the dialog opens, and
                // it is still the current entry when Yes runs cmdDodelete.
                ViewModel.objRetrieveName = ViewModel.objRetrieveNameList[Position];
                txt_delete.Text = "Do you want to remove " + ViewModel.objRetrieveName.MailID;
                LinearLayout EMailLayout1 = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.buttonlayout);
                LinearLayout DefaultAlertLayout = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.okay_activeIndicator);
                EMailLayout1.Visibility = ViewStates.Visible;
                DefaultAlertLayout.Visibility = ViewStates.Gone;
                Button yesEmailConfirm = (Button)RemoveDialog.FindViewById(Resource.Id.btn_yes);
                Button noEmailConfirm = (Button)RemoveDialog.FindViewById(Resource.Id.btn_no);
                yesEmailConfirm.Click += (object yesEmailSender, EventArgs yesEmailE) =>
                {
                    // Yes runs the delete and closes the dialog. No only cancels the dialog.
                    ViewModel.cmdDodelete.Execute();
                    if (RemoveDialog != null)
                        RemoveDialog.Dismiss();

                };
                noEmailConfirm.Click += (object noEmailSender, EventArgs noEmailE) =>
                {
                    RemoveDialog.Cancel();
                };
                RemoveDialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Stays at int.MinValue until a contact is tapped, then holds the last tapped position.
        /// </summary>
        int FPosition = int.MinValue;

        void EmailAdapter_evtViewContactAdapter(int Position, object Sender)
        {
            try
            {
                FPosition = Position;
                // Keeps one checkbox checked at a time through the static chk_sender. A later tap
                // unchecks the previous box before checking the new one, and both paths record the
                // address in AppGlobal.selectedMailId.
                if (EmailAdapter.chk_sender == null)
                {
                    EmailAdapter.chk_sender = (CheckBox)Sender;
                    AppGlobal.selectedMailId = objCodedEmailList[Position].Description;
                    AppGlobal.selectMail = true;
                }
                else
                {
                    EmailAdapter.chk_sender.Checked = false;
                    EmailAdapter.chk_sender = (CheckBox)Sender;
                    EmailAdapter.chk_sender.Checked = true;
                    AppGlobal.selectedMailId = objCodedEmailList[Position].Description;
                    AppGlobal.selectMail = true;
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtRptParamsRecivedEnd()
        {
            try
            {
                // Stops the spinner, then opens the parameter dialog for the returned parameters.
                if (PrintProgress != null)
                    PrintProgress.Cancel();
                CreateRptParam();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        void ViewModel_evtRptDataRecived()
        {
            try
            {
                // A true SecurityScreenPermission blocks the report with "Access Denied"; only
                // false lets the PDF be shown.
                if (ViewModel.SecurityScreenPermission)
                    ViewModel.ProcessError("Access Denied for this Report");
                else
                    CallReportPrint();
            }
            catch (Exception oEx)
            {
                ViewModel.ProcessError(oEx.Message);
            }
        }

     
        #region Stop State
        protected override void OnStop()
        {
            base.OnStop();
        }
        #endregion

        #region OnDestroy
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion

        #region DateTimePicker
        // updates the date in the TextView
        private void UpdateDateDisplay()
        {
            try
            {
                // Writes the date as MM/dd/yy, so any time part is dropped, into the prompting
                // field and into ArrParams at ItemCount.
                objSender.Text = date.ToString("MM/dd/yy");
                SaveParamList(objSender.Text, ItemCount);
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Called by the DatePickerDialog created in OnCreateDialog.
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // The picker counts months from 0, so March becomes 2 here.
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        #endregion

        #region Binding ParamFile

        private void CreateRptParam()
        {
            try
            {
                int count = 0;
                // The first entry of ViewModel.ParamList is skipped. For example, a length of 4
                // gives 3 parameters, with ParamList holding entries 1 to 3 and ArrParams holding
                // 3 nulls. A length of 1 or less shows no dialog.
                if (ViewModel.ParamList != null && ViewModel.ParamList.Length > 1)
                {
                    count = ViewModel.ParamList.Length - 1;
                    ArrParams = new string[count];
                    ParamList = new string[count];
                    for (int i = 1; i < ViewModel.ParamList.Length; i++)
                    {
                        ParamList[i - 1] = ViewModel.ParamList[i];
                    }
                    try
                    {
                        if (bindingData != null)
                            bindingData.Dismiss();
                        bindingData = new Dialog(this);
                        bindingData.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                        bindingData.Window.RequestFeature(WindowFeatures.NoTitle);
                        bindingData.SetCanceledOnTouchOutside(false);
                        bindingData.SetContentView(Resource.Layout.inspection_paramdialog);
                        bindingData.Window.SetBackgroundDrawableResource(Resource.Drawable.Borderframe);
                        Button Ok = bindingData.FindViewById<Button>(Resource.Id.btn_alert_done);
                        Button Title = bindingData.FindViewById<Button>(Resource.Id.btn_alter_cancel); //using this cancel button name as title button
                        lv_reportparam = bindingData.FindViewById<GridView>(Resource.Id.grid_param);
                        Title.Text = FormName;
                        // OK only hands the current ArrParams to the view model and closes the
                        // dialog. Slots the user never filled stay null.
                        Ok.Click += (object sender, EventArgs e) =>
                        {
                            ViewModel.ArrParams = ArrParams;
                            if (bindingData != null)
                                bindingData.Dismiss();
                        };
                        lv_reportparam.Adapter = new ParamAdapter(this, ParamList);
                    }
                    catch (Exception err)
                    {
                        ViewModel.ProcessError(err.Message);
                    }
                    // The dialog is shown even if building it failed, after that error has been
                    // reported.
                    bindingData.Show();
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }

        }

        private void ParamAdapter_evtQAFormPromptLookUP(int SelectItemCount, string Type, object sender, string Value)
        {
            try
            {
                // The field is replaced only when a sender comes with the prompt. ItemCount is
                // updated on every prompt.
                if (sender != null)
                {
                    objSender = (EditText)sender;
                }
                ItemCount = SelectItemCount;
                if (Type == "0")  // DateTime
                {
                    ShowDateTimeDialog();
                }
                else if (Type == "1") // Integer
                {
                    SaveParamList(Value, SelectItemCount);
                }
                else if (Type == "2") // String
                {
                    SaveParamList(Value, SelectItemCount);
                }
                else if (Type == "3") // LookUp
                {
                    LookupControls();
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }

        }

        private void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                    datetimedialog.Dismiss();
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.paramdatetime);
                // The width depends on size and orientation: DeviceSize 7 in portrait gives 550
                // px, DeviceSize 6 gives 575 px, and anything else wraps the content.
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
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.tl_btnok);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.tl_tl_calenders);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.tl_timepicker);

                // Both pickers open at the current moment, and the DatePicker's month is again
                // 0-based.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);

                timePicker1.SetIs24HourView((Java.Lang.Boolean.True));
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_alert_done);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.paramdate_cancel);

                btn_Dateok.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        // Month + 1 turns the picker's 0-based month back into a DateTime month,
                        // and seconds are set to 0. The hour and minute are then lost in the
                        // MM/dd/yy text.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception err)
                    {
                        ViewModel.ProcessError(err.Message);
                    }
                };
                // Cancel closes the picker without changing date or ArrParams.
                btn_Datecancel.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception err)
                    {
                        ViewModel.ProcessError(err.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        #endregion

        private void LookupControls()
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.inspectionview_ReferralDialog);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Borderframe);
                // The checkbox rows are built from the field's current text before the dialog
                // shows, so earlier choices appear already checked.
                referralBinding();
                dialog.Show();
                Button Dialog_Done = dialog.FindViewById<Button>(Resource.Id.btn_alert_done);
                Button Dialog_Cance = dialog.FindViewById<Button>(Resource.Id.paramdate_cancel);
                Dialog_Done.Click += new EventHandler(LookupDone_Click);
                Dialog_Cance.Click += new EventHandler(LookupCancel_Click);
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void LookupDone_Click(object Sender, EventArgs eve)
        {
            // The field is cleared first, so only the current checks survive.
            objSender.Text = "";
            try
            {
                if (reportDetails != null && reportDetails.Length > 0)
                {
                    // Checked options are appended in reportDetails order with commas. For
                    // example, checking the first and third gives "Construction
                    // Official,Department of Public Works", and checking none leaves the text
                    // empty.
                    for (int i = 0; i < reportDetails.Length; i++)
                    {
                        if (select_chk[i].Checked == true)
                        {
                            if (string.IsNullOrEmpty(objSender.Text))
                            {
                                objSender.Text = reportDetails[i];
                            }
                            else
                            {
                                objSender.Text = objSender.Text + "," + reportDetails[i];
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
                dialog.Dismiss();
            }
            // The dialog closes after a success as well as after an error.
            dialog.Dismiss();
        }

        private void LookupCancel_Click(object Sender, EventArgs eve)
        {
            dialog.Dismiss();
        }

        public void referralBinding()
        {
            try
            {
                list_si = dialog.FindViewById<TableLayout>(Resource.Id.paramlistinspection);
                list_si.SetBackgroundColor(Android.Graphics.Color.White);
                int arrcont = 0;
                // AppGlobal.CurrentDueList is replaced with a new, empty list whenever the lookup
                // opens.
                AppGlobal.CurrentDueList = new InsDueList();

                string[] ReceivedInspectionDueList;
                // Previously chosen options come from splitting the field on commas. An option is
                // pre-checked only when its text matches a piece exactly.
                if (!string.IsNullOrEmpty(objSender.Text))
                    ReceivedInspectionDueList = objSender.Text.Split(',');
                else
                    ReceivedInspectionDueList = null;
                if (reportDetails != null && reportDetails.Length > 0)
                {
                    arrcont = reportDetails.Length;
                    txt_inspecttype = new TextView[arrcont];
                    select_chk = new CheckBox[arrcont];
                    for (int i = 0; i < reportDetails.Length; i++)
                    {
                        list_row = new TableRow(list_si.Context);
                        linear_bindvalues = new LinearLayout(list_row.Context);
                        Line = new LinearLayout(list_row.Context);
                        linerow = new TableRow(list_si.Context);
                        list_row.SetBackgroundColor(Android.Graphics.Color.White);
                        select_chk[i] = new CheckBox(list_row.Context);
                        txt_inspecttype[i] = new TextView(list_row.Context);
                        txt_inspecttype[i].TextSize = 18;
                        txt_inspecttype[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_inspecttype[i].Text = reportDetails[i];
                        select_chk[i].Checked = false;
                        if (ReceivedInspectionDueList != null)
                        {
                            for (int rep = 0; rep < ReceivedInspectionDueList.Length; rep++)
                            {
                                if (txt_inspecttype[i].Text == ReceivedInspectionDueList[rep])
                                {
                                    select_chk[i].Checked = true;
                                }
                            }
                        }
                        // Cell sizes are in pixels. DeviceSize 7 gives 50 and 350 wide at 45 high,
                        // with the text shifted 30. Above 10 gives 80 and 400 wide with wrapped
                        // height, and anything else gives 80 and 400 at 45 high. Both of the last
                        // two shift the text 60.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            linear_bindvalues.AddView(select_chk[i], 50, 45);
                            linear_bindvalues.AddView(txt_inspecttype[i], 350, 45);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(30);
                        }
                        else
                        {
                            if (AppGlobal.DeviceSize > 10)
                            {
                                linear_bindvalues.AddView(select_chk[i], 80, -2);
                                linear_bindvalues.AddView(txt_inspecttype[i], 400, -2);
                            }
                            else
                            {
                                linear_bindvalues.AddView(select_chk[i], 80, 45);
                                linear_bindvalues.AddView(txt_inspecttype[i], 400, 45);
                            }
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }
                        // Each option row is followed by a 1-pixel light grey row that acts as a
                        // divider.
                        linerow.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        list_row.AddView(linear_bindvalues, -1, -1);
                        linerow.AddView(Line, -1, 1);
                        list_si.AddView(list_row, -1, 25);
                        list_si.AddView(linerow, -1, 1);
                    }
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
            finally
            {
                // The temporary row fields are cleared and the table's managed reference is
                // disposed. The next call looks the table up again in the new dialog.
                linear_bindvalues = null;
                Line = null;
                list_row = null;
                linerow = null;
                if (list_si != null) list_si.Dispose();
            }
        }

        private void SaveParamList(string ParamTypes, int Position)
        {
            try
            {
                // If no parameter dialog has been built, ArrParams is null, or the position is
                // past its end. Either error goes to ProcessError instead of being thrown.
                ArrParams[Position] = ParamTypes;
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void CallProgressDialog()
        {
            try
            {
                // Each call creates a new spinner and makes it PrintProgress. Its message comes
                // from ErrorMsg only when that is non-empty, and it is 300 by 300, centred and
                // kept open on outside touches.
                PrintProgress = new ProgressDialog(this);
                PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                    PrintProgress.SetMessage(ViewModel.ErrorMsg);
                PrintProgress.Window.SetLayout(300, 300);
                PrintProgress.Window.SetGravity(GravityFlags.Center);
                PrintProgress.SetCanceledOnTouchOutside(false);
                PrintProgress.Show();
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void CallReportPrint()
        {
            try
            {
                if (PrintProgress != null)
                    PrintProgress.Cancel();
                // An empty PDFRpt means no report was returned, so one of the messages below is
                // shown instead.
                if (!string.IsNullOrEmpty(ViewModel.PDFRpt))
                {
                    String filepath = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download";
                    String pdfFilePath = filepath + Java.IO.File.Separator + "InspectionResult.pdf";
                    // The Download folder under external storage is created if needed. Any earlier
                    // InspectionResult.pdf is deleted, so only the latest report is kept.
                    if (!Directory.Exists(filepath))
                    {
                        Directory.CreateDirectory(filepath);
                    }
                    if (File.Exists(pdfFilePath))
                    {
                        File.Delete(pdfFilePath);
                    }
                    // Set before the viewer starts, so the OnResume that follows its return skips
                    // the repository reload.
                    IsReportClicked = true;
                    File.WriteAllBytes(pdfFilePath, Convert.FromBase64String(ViewModel.PDFRpt));
                    Java.IO.File f = new Java.IO.File(pdfFilePath);
                    Android.Net.Uri p = Android.Net.Uri.FromFile(f);
                    f.Dispose();
                    intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(p, "application/pdf");
                    // A message that arrives together with a PDF is shown as a long toast while
                    // the viewer opens.
                    intent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                        Android.Widget.Toast.MakeText(this.ApplicationContext, ViewModel.ErrorMsg, Android.Widget.ToastLength.Long).Show();
                }
                else
                {
                    // A server message about a missing parameter value is replaced by a fixed
                    // explanation. Any other message is shown as is, and no message becomes "No
                    // records found".
                    if (!string.IsNullOrEmpty(ViewModel.ErrorMsg) && ViewModel.ErrorMsg.Contains("user-defined value for the report parameter"))
                    {
                        ViewModel.ProcessError("This report requires a default or user-defined value for the report parameter 'Violations'. To run or subscribe to this report, you must provide a parameter value.");
                    }
                    else if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                        ViewModel.ProcessError(ViewModel.ErrorMsg);
                    else
                        ViewModel.ProcessError("No records found");
                }
            }
            catch (Exception err)
            {
                if (PrintProgress != null)
                    PrintProgress.Dismiss();
                ViewModel.ProcessError(err.Message);
            }
            finally
            {
                // The spinner is cancelled whether the report opened, a message was shown or an
                // exception was caught.
                if (PrintProgress != null)
                    PrintProgress.Cancel();
            }
        }

        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager objConnMangr1 = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                // The result is true when the active network is connected or the Wi-Fi state is
                // Connected. It is also stored in AppGlobal.IsNetworkReachable, and exceptions are
                // rethrown to the caller.
                NetworkInfo.State objWifiState = objConnMangr1.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo objMobileInfo = objConnMangr1.ActiveNetworkInfo;
                if (((objMobileInfo != null) && objMobileInfo.IsConnected) || (objWifiState == NetworkInfo.State.Connected))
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
            catch (Exception oEx)
            {
                throw oEx;
            }
        }

        private void LoadRepository()
        {
            try
            {
                objFrmRepositoryList = ViewModel.objFrmRepositoryList;
                // An empty or null form list leaves the grid's current adapter in place.
                if (objFrmRepositoryList != null && objFrmRepositoryList.Count > 0)
                {
                    objRepositoryAdapter = new RepositoryAdapter(this, objFrmRepositoryList);
                    tl_violation.Adapter = objRepositoryAdapter;
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }

        private void RepositoryAdapter_evtAddLookupControl(int position)
        {
            try
            {
                if (objFrmRepositoryList != null && objFrmRepositoryList.Count > 0)
                {
                    // A FormID of zero or less is sent as 0. FormName is kept for the parameter
                    // dialog's title.
                    ViewModel.SelectedFormID = 0;
                    ViewModel.SelectedFormID = (objFrmRepositoryList[position].FormID > 0) ? objFrmRepositoryList[position].FormID : 0;
                    FormName = objFrmRepositoryList[position].FormName;
                    // Only updates AppGlobal.IsNetworkReachable. The parameter request runs
                    // whatever the result.
                    DetectNetwork();
                    ViewModel.cmdGetRPTParams.Execute();
                }
            }
            catch (Exception err)
            {
                ViewModel.ProcessError(err.Message);
            }
        }


        #region BACKKEY

        public override void OnBackPressed()
        {
            // base.OnBackPressed runs first. The flag and cmdBack follow, and any exception they
            // throw is ignored.
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch
            {

            }
        }

        #endregion

    }
}
