/*
 * Shows a permit inspection report PDF inside a WebView and lets the user email it to a list of
 * addresses. OnCreate finds the views and configures the WebView. OnResume wires button clicks,
 * view-model events and static adapter events, starts the contact load and loads the PDF from the
 * Download folder into a bundled viewer page; OnPause removes the same handlers and finishes the
 * screen once back was requested. The mail flow opens a send dialog whose grid shows
 * ViewModel.objRetrieveNameList, filled from typed text, from a contacts picker whose ticked rows
 * collect in EmailAdapter.objMulticoded, or from the applicant address. Removals and resets go
 * through confirmation dialogs built on the InspAlert layout, and view-model errors surface in one
 * tracked error dialog that also closes the progress dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using global::RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens, and AdjustPan pans
    /// the window instead of resizing it, so the PDF view keeps its size when the keyboard appears.
    /// </summary>
    [Activity(Label = "PermitInspection_Screen", WindowSoftInputMode = Android.Views.SoftInput.StateAlwaysHidden | Android.Views.SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class PermitPdfViewer : BaseView<PermitInspectionReportViewModel>
    {
        /// <summary>
        /// Base folder for the PDF: the external storage root plus the Download directory.
        /// Printpdf, btn_pdfprint_Click and LoadReportData rebuild the same path as literal
        /// strings, so changing the folder or file name here alone does not move them.
        /// </summary>
        private string _documentsPath = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download";
        private string _pdfPath;
        private string _pdfFilePath;
        private string _pdfFileName = "PermitResult.pdf"; // File name
        private string _pdfURL = @"http://sal.aalto.fi/publications/pdf-files/eluu11_public.pdf"; //url
        private WebClient _webClient = new WebClient();

        WebView _webView;
        /// <summary>
        /// int.MinValue marks that no contact row has been tapped yet;
        /// EmailAdapter_evtViewContactAdapter overwrites it with the tapped row index.
        /// </summary>
        int FPosition = int.MinValue;
        GridView grid_mailname, grid_lookup;
        Dialog Mailboxdialog, Sendmaildialog;
        /// <summary>
        /// Sized to the full contact count in binding and handed to EmailAdapter together with the
        /// filtered contact list.
        /// </summary>
        private Coded[] objCoded;
        CodedList objCodedEmailList;
        GridView lv_checklist;

        Button btn_print, btn_mail, btn_pdfprint, btn_clear;

        TextView txt_VIGridCount, txt_VIDivision;
        ProgressDialog objProgressDialog;
        RetrieveNameList objRetrieveNameList;
        RetrieveName objRetrieveName;
        /// <summary>
        /// Set by the back button and by OnBackPressed; OnPause reads it to decide whether to
        /// finish the activity.
        /// </summary>
        bool IsBackCalled;
        private EditText txt_emailid;
        private Button mapback_btn;
        private Dialog RemoveDialog;
        string[] arrayMail;
        Dialog Errordialog;
        Coded objCoded1;
        Intent intent;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());

            base.OnCreate(savedInstanceState);
            try
            {
                // The lookups below depend on the PermitReport layout that OnViewModelSet
                // installs, which is why they come after the base call.
                _webView = FindViewById<WebView>(Resource.Id.webView);
                btn_print = FindViewById<Button>(Resource.Id.btn_VprintPdf);
                btn_mail = FindViewById<Button>(Resource.Id.btn_mail);
                mapback_btn = FindViewById<Button>(Resource.Id.btn_back);
                btn_pdfprint = FindViewById<Button>(Resource.Id.btn_print);
                var webSettings = _webView.Settings;
                // JavaScript plus file and content access are needed because the page shown is a
                // local HTML viewer that reads the PDF from a file path.
                webSettings.JavaScriptEnabled = true;
                webSettings.AllowFileAccess = true;
                webSettings.AllowContentAccess = true;
                webSettings.BuiltInZoomControls = true;
                _webView.SetWebChromeClient(new WebChromeClient());

                txt_VIGridCount = FindViewById<TextView>(Resource.Id.tv_viGridCount);
                txt_VIDivision = FindViewById<TextView>(Resource.Id.tv_viDivision);
                // For example, with InspectionsDone 3 and TotalInspections 10 the header reads
                // "Inspections : 3/10".
                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                txt_VIDivision.Text = AppGlobal.FireDeptName;
                txt_emailid = FindViewById<EditText>(Resource.Id.txt_emailid);
            }
            catch (Exception ex)
            {
                // A failure during setup is passed to the view model's error alert instead of
                // crashing the activity.
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewInspectionsViewModel.isCounted = false;

                // Every subscription made here is paired with a removal in OnPause. Adding one
                // here without removing it there makes the handler fire twice after the next pause
                // and resume, and the static adapter events would keep holding this activity.
                btn_print.Click += btn_print_Click;
                btn_mail.Click += btn_mail_Click;
                EmailAdapter.evtViewContactAdapterCall += EmailAdapter_evtViewContactAdapterCall;
                ViewModel.evtPermitInsError += ViewModel_evtPermitInsError;
                ViewModel.evtPermitInsLoadStart += ViewModel_evtPermitInsLoadStart;
                ViewModel.evtPermitEmailSendFinished += ViewModel_evtPermitEmailSendFinished;
                mapback_btn.Click += mapback_btn_Click;

                btn_pdfprint.Click += btn_pdfprint_Click;
                ViewModel.evtMailID += ViewModel_evtDeleteCompleted;
                ViewModel.evtDeleteText += ViewModel_evtDeleteText;
                ViewModel.evtPermitContactFinished += ViewModel_evtPermitContactFinished;
                // The handler for evtPermitContactFinished, subscribed just above, shows whatever
                // message the view model leaves in ErrorMsg.
                ViewModel.cmdDoLoadPermitEmailContacts.Execute();
                // Runs on every resume, so returning from the external PDF app reloads the file
                // into the WebView.
                LoadReportData();
                EmailAdapter.evtViewContactAdapter += EmailAdapter_evtViewContactAdapter;
                EmailTextAdapter.evtdeleteMailId += EmailTextAdapter_evtdeleteMailId;
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                btn_print.Click -= btn_print_Click;
                btn_mail.Click -= btn_mail_Click;
                EmailAdapter.evtViewContactAdapterCall -= EmailAdapter_evtViewContactAdapterCall;
                ViewModel.evtPermitInsError -= ViewModel_evtPermitInsError;
                ViewModel.evtPermitInsLoadStart -= ViewModel_evtPermitInsLoadStart;
                ViewModel.evtPermitEmailSendFinished -= ViewModel_evtPermitEmailSendFinished;
                mapback_btn.Click -= mapback_btn_Click;
                btn_pdfprint.Click -= btn_pdfprint_Click;
                ViewModel.evtMailID -= ViewModel_evtDeleteCompleted;
                ViewModel.evtDeleteText -= ViewModel_evtDeleteText;
                EmailAdapter.evtViewContactAdapter -= EmailAdapter_evtViewContactAdapter;
                EmailTextAdapter.evtdeleteMailId -= EmailTextAdapter_evtdeleteMailId;
                ViewModel.evtPermitContactFinished -= ViewModel_evtPermitContactFinished;
                // Finishing only when back was requested keeps the activity alive when it pauses
                // for other reasons, such as the PDF intent opening another app.
                if (IsBackCalled)
                {
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Sets _pdfFilePath from the Download folder and file name, creates the folder if it is
        /// missing, then points the WebView at the bundled PDFViewer page with that path as its
        /// file query parameter. The HUD is dismissed as soon as LoadUrl is issued, not when the
        /// page finishes rendering.
        /// </summary>
        private void DownloadPDFDocument()
        {
            try
            {
                AndHUD.Shared.Show(this, "Downloading PDF\nPlease Wait ..");

                // Create directory if it doesn't exist
                _pdfPath = _documentsPath;

                // OnPDFDownloadCompleted writes to _pdfFilePath, so this method must run before
                // that handler, or the handler has no path to write to.
                _pdfFilePath = Path.Combine(_pdfPath, _pdfFileName);

                if (!Directory.Exists(_pdfPath))
                {
                    Directory.CreateDirectory(_pdfPath);
                }
                else
                {
                    if (File.Exists(_pdfFilePath))
                    {
                        var pdfData = File.ReadAllBytes(_pdfFilePath);
                    }
                }

                _webView.LoadUrl("file:///android_asset/PDFViewer/index.html?file=" + _pdfFilePath);

                AndHUD.Shared.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Handles evtMailID by clearing InvalidMailId and rebinding the send dialog's grid to
        /// ViewModel.objRetrieveNameList, or clearing the grid when the list is null or empty.
        /// grid_mailname is assigned in MailAlertDialog, so this relies on the send dialog having
        /// been opened.
        /// </summary>
        private void ViewModel_evtDeleteCompleted()
        {
            try
            {
                ViewModel.InvalidMailId = string.Empty;
                if (ViewModel.objRetrieveNameList != null && ViewModel.objRetrieveNameList.Count > 0)
                {
                    grid_mailname.Adapter = new EmailTextAdapter(this, ViewModel.objRetrieveNameList);
                }
                else
                {
                    grid_mailname.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void ViewModel_evtDeleteText()
        {
            try
            {
                txt_emailid.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Forwards to the error dialog, so the contact load's outcome is shown through ErrorMsg.
        /// </summary>
        private void ViewModel_evtPermitContactFinished()
        {
            try
            {
                ViewModel_evtPermitInsError();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Builds the reset confirmation from the InspAlert layout, showing the two-button
        /// cancel/OK row and hiding the single-OK row. Confirming runs ClearOk_Click, which shrinks
        /// the list back to the applicant address.
        /// </summary>
        private void btn_clear_Click(object e, EventArgs arg)
        {
            try
            {
                try
                {
                    RemoveDialog = new Dialog(this);
                    RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    RemoveDialog.SetContentView(Resource.Layout.InspAlert);
                    RemoveDialog.SetCanceledOnTouchOutside(false);
                    TextView txtAsssignMsg = (TextView)RemoveDialog.FindViewById(Resource.Id.text_status);
                    txtAsssignMsg.Text = "Do you want to reset?";
                    LinearLayout layCancel = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnSyncCancel);
                    LinearLayout layOk = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnOk);
                    layCancel.Visibility = Android.Views.ViewStates.Visible;
                    layOk.Visibility = Android.Views.ViewStates.Gone;
                    Button btnOk = (Button)RemoveDialog.FindViewById(Resource.Id.button_ok);
                    Button btncancel = (Button)RemoveDialog.FindViewById(Resource.Id.button_cancel);
                    btnOk.Click += ClearOk_Click;
                    btncancel.Click += ClearCancel_Click;

                    RemoveDialog.Show();
                }
                catch (Exception ex)
                {
                    ViewModel.PermitInsErrorAlert(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Appends the applicant address as a default entry, then binds the grid to the whole list.
        /// Each call appends another entry, so the callers first empty or replace
        /// ViewModel.objRetrieveNameList to avoid listing the applicant twice.
        /// </summary>
        private void DefaultEmailList()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ApplicantEmail) && !string.IsNullOrEmpty(ViewModel.ApplicantEmail))
                {
                    ViewModel.objRetrieveName = new RetrieveName();
                    ViewModel.objRetrieveName.MailID = ViewModel.ApplicantEmail.ToString();
                    ViewModel.objRetrieveName.DefaultMailID = true;
                    if (ViewModel.objRetrieveName != null)
                    {
                        ViewModel.objRetrieveNameList.Add(ViewModel.objRetrieveName);
                    }
                }
                if (ViewModel.objRetrieveNameList != null && ViewModel.objRetrieveNameList.Count > 0)
                {
                    grid_mailname.Adapter = new EmailTextAdapter(this, ViewModel.objRetrieveNameList);
                }
                else
                {
                    grid_mailname.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Overwrites the file at _pdfFilePath with the downloaded bytes, then loads the viewer
        /// page and dismisses the HUD. If the download failed, reading e.Result throws, and the
        /// catch reports the message.
        /// </summary>
        private void OnPDFDownloadCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                var bytes = e.Result; // get the downloaded data

                File.WriteAllBytes(_pdfFilePath, bytes);

                if (File.Exists(_pdfFilePath))
                {
                    var pdfData = File.ReadAllBytes(_pdfFilePath);
                }
                _webView.LoadUrl("file:///android_asset/PDFViewer/index.html?file=" + _pdfFilePath);

                AndHUD.Shared.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Hands the saved PDF to whichever installed app handles the application/pdf type through
        /// an ACTION_VIEW intent. When the file does not exist, nothing happens and no message is
        /// shown.
        /// </summary>
        private void Printpdf()
        {
            try
            {
                string path = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download" + Java.IO.File.Separator + "PermitResult.pdf";
                if (File.Exists(path))
                {
                    Android.Net.Uri uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(uri, "application/pdf");
                    intent.SetFlags(ActivityFlags.ClearTop);

                    this.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Opens the contacts picker only when the view model holds at least one contact; otherwise
        /// it shows a "Contacts not availlable" alert. Any earlier picker is dismissed first, so
        /// only the newest one is tracked in Mailboxdialog.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    if (Mailboxdialog != null)
                    {
                        Mailboxdialog.Dismiss();
                    }
                    Mailboxdialog = new Dialog(this);
                    Mailboxdialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
                    Mailboxdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    Mailboxdialog.SetCanceledOnTouchOutside(false);
                    Mailboxdialog.SetContentView(Resource.Layout.EmailContacts);
                    Mailboxdialog.Window.SetBackgroundDrawableResource(Resource.Drawable.edittext_selector);

                    // SetLayout takes pixels: DeviceSize above 10 gives a 1000 px wide dialog,
                    // DeviceSize 0 gives 800 px, and any other value, for example 7 or a negative
                    // number, gives full width.
                    if (AppGlobal.DeviceSize > 10)
                    {
                        Mailboxdialog.Window.SetLayout(1000, WindowManagerLayoutParams.WrapContent);
                    }
                    else if (AppGlobal.DeviceSize == 0)
                    {
                        Mailboxdialog.Window.SetLayout(800, WindowManagerLayoutParams.WrapContent);
                    }
                    else
                    {
                        Mailboxdialog.Window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.WrapContent);
                    }

                    LinearLayout layaddbtn = Mailboxdialog.FindViewById<LinearLayout>(Resource.Id.otherlayout);
                    // Hides the area for adding other addresses, so this dialog only picks from
                    // the loaded contacts.
                    layaddbtn.Visibility = Android.Views.ViewStates.Gone;

                    Button btncancel = Mailboxdialog.FindViewById<Button>(Resource.Id.btn_emailcancel);
                    btncancel.Visibility = Android.Views.ViewStates.Visible;
                    if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                    {
                        // binding resets objRetrieveNameList and EmailAdapter.objMulticoded, so
                        // each opening starts with no contact ticked.
                        binding();
                        Button btnok = Mailboxdialog.FindViewById<Button>(Resource.Id.btn_emailok);
                        // Handlers are attached to the buttons of a freshly built dialog, so
                        // repeated openings do not stack handlers on the same button.
                        btnok.Click += btn_ok;
                    }

                    btncancel.Click += btn_cancel;
                    Mailboxdialog.Show();
                }
                else
                {
                    ViewModel.PermitInsErrorAlert("Contacts not availlable");
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Pushes the ticked contacts, which EmailAdapter_evtViewContactAdapterCall collects in
        /// objRetrieveNameList, to the view model's multi-list and runs cmdAddEmail after clearing
        /// EnteredMailID. The picker closes even when nothing was ticked, and also on failure.
        /// </summary>
        void btn_ok(object sender, EventArgs e)
        {
            try
            {
                if (objRetrieveNameList != null && objRetrieveNameList.Count > 0)
                {
                    ViewModel.EnteredMailID = string.Empty;
                    ViewModel.objRetrieveNameMultiList = objRetrieveNameList;
                    ViewModel.cmdAddEmail.Execute();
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
        }
        void btn_cancel(object sender, EventArgs e)
        {
            if (Mailboxdialog != null)
            {
                Mailboxdialog.Dismiss();
            }
        }
        public bool IsValidEmail(string ToEmailID)
        {
            return (Regex.IsMatch(ToEmailID, "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$"));
        }
        /// <summary>
        /// Builds the send dialog from the EmailSetup layout. The sync button is shown only when
        /// PermitInspectionViewModel.StreetID is above zero. The handlers go by control ID: btn_add
        /// runs btn_send_Click (send), btn_send runs btn_add_click (add typed addresses), btn_inbox
        /// runs btn_reset_Click, btn_mailcancel runs btn_inbox_click (contacts picker), and
        /// button_cancel runs BtnCancel_Click.
        /// </summary>
        public void MailAlertDialog()
        {
            try
            {
                Sendmaildialog = null;
                if (Sendmaildialog != null)
                {
                    Sendmaildialog.Dismiss();
                }
                Sendmaildialog = new Dialog(this);
                Sendmaildialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Sendmaildialog.SetContentView(Resource.Layout.EmailSetup);
                Sendmaildialog.SetCanceledOnTouchOutside(false);
                TextView txt_noticemail = (TextView)Sendmaildialog.FindViewById(Resource.Id.txt_noticemail);
                Button btn_add = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_add);
                Button btnCancel = (Button)Sendmaildialog.FindViewById(Resource.Id.button_cancel);
                Button btn_send = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_send);
                // From here on, txt_emailid refers to the dialog's text box rather than the one
                // from the activity layout, so btn_add_click reads from it and
                // ViewModel_evtDeleteText clears it.
                txt_emailid = (EditText)Sendmaildialog.FindViewById(Resource.Id.txt_emailid);
                Button btn_mailcancel = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_mailcancel);
                Button btn_clear = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_clear);
                Button btn_inbox = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_inbox);
                Button btn_sync = (Button)Sendmaildialog.FindViewById(Resource.Id.btn_syc);
                grid_mailname = Sendmaildialog.FindViewById<GridView>(Resource.Id.gridemail);
                if (PermitInspectionViewModel.StreetID > 0)
                {
                    btn_sync.Visibility = Android.Views.ViewStates.Visible;
                }
                else
                {
                    btn_sync.Visibility = Android.Views.ViewStates.Gone;
                }
                btn_add.Click += btn_send_Click;
                btnCancel.Click += BtnCancel_Click;
                btn_inbox.Click += btn_reset_Click;
                btn_send.Click += btn_add_click;
                btn_mailcancel.Click += btn_inbox_click;
                // Empties both fields, then puts the applicant address back into the notice field;
                // when ApplicantEmail is empty, the notice stays blank.
                btn_clear.Click += (sender, e) =>
                {
                    try
                    {
                        txt_noticemail.Text = string.Empty;
                        txt_emailid.Text = string.Empty;
                        if (!string.IsNullOrEmpty(ViewModel.ApplicantEmail))
                        {
                            txt_noticemail.Text = ViewModel.ApplicantEmail;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PermitInsErrorAlert(ex.Message);
                    }
                };
                btn_sync.Click += btn_sync_click;
                // Runs before Show, so the grid opens with the applicant address already listed
                // when there is one.
                DefaultEmailList();
                Sendmaildialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Collects only the contacts with a non-empty Description, the address, and binds them to
        /// EmailAdapter. The selection array is sized to the full contact count while the rows come
        /// from the filtered list, so it always has a slot for every row index. For example, with 5
        /// contacts of which 2 lack an address, there are 3 rows, the array has 5 slots, and only
        /// slots 0 to 2 are used.
        /// </summary>
        public void binding()
        {
            try
            {
                // Clears the single-selection flag that EmailAdapter_evtViewContactAdapter sets,
                // so a fresh picker starts with no selected address.
                AppGlobal.selectMail = false;
                lv_checklist = Mailboxdialog.FindViewById<GridView>(Resource.Id.gridemail);
                objRetrieveNameList = new RetrieveNameList();
                EmailAdapter.objMulticoded = new Coded[ViewModel.objPermitContactsEmailList.Count];
                if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    objCodedEmailList = new CodedList();
                    objCoded = null;
                    if (objCoded == null)
                    {
                        objCoded = new Coded[ViewModel.objPermitContactsEmailList.Count];
                    }
                    for (int i = 0; i < ViewModel.objPermitContactsEmailList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(ViewModel.objPermitContactsEmailList[i].Description))
                            objCodedEmailList.Add(ViewModel.objPermitContactsEmailList[i]);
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
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        protected override void OnViewModelSet()
        {
            try
            {
                // Installs the layout whose views OnCreate looks up.
                SetContentView(Resource.Layout.PermitReport);
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Stores the tapped entry in ViewModel.objRetrieveName, which is what cmdDodelete in
        /// RemoveOk_Click acts on, then asks for confirmation. Exceptions here, such as a position
        /// outside the list, are swallowed without any alert.
        /// </summary>
        private void EmailTextAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.InspAlert);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView txtAsssignMsg = (TextView)RemoveDialog.FindViewById(Resource.Id.text_status);
                ViewModel.objRetrieveName = ViewModel.objRetrieveNameList[Position];
                txtAsssignMsg.Text = "Do you want to remove " + ViewModel.objRetrieveName.MailID;
                LinearLayout layCancel = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnSyncCancel);
                LinearLayout layOk = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnOk);
                layCancel.Visibility = Android.Views.ViewStates.Visible;
                layOk.Visibility = Android.Views.ViewStates.Gone;
                Button btnOk = (Button)RemoveDialog.FindViewById(Resource.Id.button_ok);
                Button btncancel = (Button)RemoveDialog.FindViewById(Resource.Id.button_cancel);
                btnOk.Click += RemoveOk_Click;
                btncancel.Click += RemoveCancel_Click;
                RemoveDialog.Show();
            }
            catch (Exception)
            {
            }
        }
        private void mapback_btn_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the activity finishes later, when OnPause sees it.
            this.IsBackCalled = true;
        }
        private void btn_pdfprint_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download" + Java.IO.File.Separator + "PermitResult.pdf";
                if (File.Exists(path))
                {
                    Android.Net.Uri uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(uri, "application/pdf");
                    intent.SetFlags(ActivityFlags.ClearTop);

                    this.StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void ViewModel_evtPermitEmailSendFinished()
        {
            // Closes the progress dialog that evtPermitInsLoadStart opened once the send finishes.
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }

        }
        private void ViewModel_evtPermitInsLoadStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Any earlier progress dialog is closed first, so objProgressDialog always refers
                // to the one on screen. The indeterminate dialog uses ErrorMsg as its text.
                objProgressDialog = ProgressDialog.Show(this, " Permit Inspection  ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Keeps single selection through the static EmailAdapter.chk_sender: the first tap only
        /// remembers the checkbox, and later taps uncheck the remembered one and check the new one.
        /// For example, tapping row 2 and then row 4 leaves only row 4 checked, with selectedMailId
        /// set to row 4's address.
        /// </summary>
        private void EmailAdapter_evtViewContactAdapter(int Position, object Sender)
        {
            try
            {
                FPosition = Position;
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
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Replaces any earlier error dialog with one showing ErrorMsg and a single OK button. The
        /// finally block closes the progress dialog whether or not the error dialog could be built.
        /// </summary>
        private void ViewModel_evtPermitInsError()
        {
            try
            {
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.InspAlert);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txtAsssignMsg = (TextView)Errordialog.FindViewById(Resource.Id.text_status);
                txtAsssignMsg.Text = ViewModel.ErrorMsg;
                LinearLayout layCancel = (LinearLayout)Errordialog.FindViewById(Resource.Id.onBtnSyncCancel);
                LinearLayout layOk = (LinearLayout)Errordialog.FindViewById(Resource.Id.onBtnOk);
                layCancel.Visibility = Android.Views.ViewStates.Gone;
                layOk.Visibility = Android.Views.ViewStates.Visible;
                Button btnOk = (Button)Errordialog.FindViewById(Resource.Id.bt_ok);
                btnOk.Click += ErrorOk_Click;
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                // A failure while building the error dialog is only logged, not shown to the user.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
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
        /// Status "Add" stores the contact in the slot for its row; any other status empties the
        /// slot. The ticked list is then rebuilt from the non-empty slots in row order, with MailID
        /// taken from Description and Name from CodeValue. For example, ticking rows 0 and 2 and
        /// then unticking row 0 leaves only row 2's contact.
        /// </summary>
        private void EmailAdapter_evtViewContactAdapterCall(int Position, string Status)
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
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void btn_print_Click(object obj, EventArgs args)
        {
            try
            {
                Printpdf();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void btn_mail_Click(object obj, EventArgs args)
        {
            try
            {
                if (ViewModel.objRetrieveNameList != null && ViewModel.objRetrieveNameList.Count > 0)
                {
                    // Empties the inner recipient list before the dialog opens, so
                    // DefaultEmailList starts the dialog with only the applicant address.
                    ViewModel.objRetrieveNameList.objRetrieveNameList.Clear();
                }
                MailAlertDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void LoadReportData()
        {
            try
            {
                string path = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download" + Java.IO.File.Separator + "PermitResult.pdf";
                _webView.Settings.JavaScriptEnabled = true;//Enable javascript in webview
                _webView.Settings.AllowContentAccess = true;
                _webView.Settings.AllowFileAccess = true;
                _webView.Settings.PluginsEnabled = true;
                _webView.LoadUrl(string.Format("file:///android_asset/pdfjs/web/viewer.html?file={0}", string.Format("file:///" + path)));
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void btn_inbox_click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        private void btn_sync_click(object sender, EventArgs e)
        {
            try
            {
                // Runs the view model's contact sync; the sync button is only visible when a
                // street is set.
                ViewModel.cmdSyncContacts.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// An empty text box shows "Please Add Email Id" and changes nothing. Otherwise, after
        /// AddEmailName runs, each entry of ViewModel.arrayMail becomes a RetrieveName in a new
        /// list that is handed to the view model. cmdAddEmail then runs, and the text box is
        /// cleared.
        /// </summary>
        private void btn_add_click(object sender, EventArgs e)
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
                        ViewModel.objRetrieveNameMultiList = objRetrieveNameList;
                    }
                    ViewModel.cmdAddEmail.Execute();
                    ViewModel_evtDeleteText();
                }
                else
                {
                    ViewModel.PermitInsErrorAlert("Please Add Email Id");
                }
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        public override void OnBackPressed()
        {
            // The base call runs first; the progress dialog is then closed, the back flag is set
            // for OnPause, and cmdBack is run.
            base.OnBackPressed();
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                this.IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        void ClearOk_Click(object sender, EventArgs e)
        {
            // A fresh empty list followed by DefaultEmailList leaves only the applicant address,
            // or an empty grid when there is no applicant email.
            ViewModel.objRetrieveNameList = new RetrieveNameList();
            DefaultEmailList();
            if (RemoveDialog != null)
            {
                RemoveDialog.Dismiss();
            }
        }
        void ClearCancel_Click(object sender, EventArgs e)
        {
            RemoveDialog.Cancel();
        }
        void btn_send_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(string.Join(";", ViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray())))
                {
                    ViewModel.cmdDoSendPermitEmail.Execute();
                }
                else
                {
                    ViewModel.PermitInsErrorAlert("Email should not be empty");
                }

            }
            catch (Exception ex)
            {
                ViewModel.PermitInsErrorAlert(ex.Message);
            }
        }
        void BtnCancel_Click(object sender, EventArgs e)
        {
            // Clears ToEmailID before closing the send dialog.
            ViewModel.ToEmailID = "";
            if (Sendmaildialog != null)
            {
                Sendmaildialog.Dismiss();
            }
            Sendmaildialog.Dismiss();
        }
        void btn_reset_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when the joined list is non-empty and differs from the
            // applicant address. A list holding only the applicant address equals ApplicantEmail,
            // so clicking does nothing.
            string names = String.Join(";", ViewModel.objRetrieveNameList.objRetrieveNameList.Select(x => x.MailID).ToList().ToArray());
            if (!string.IsNullOrEmpty(names) && names != ViewModel.ApplicantEmail)
            {
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.InspAlert);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView txtAsssignMsg = (TextView)RemoveDialog.FindViewById(Resource.Id.text_status);
                txtAsssignMsg.Text = "Do you want to reset?";
                LinearLayout layCancel = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnSyncCancel);
                LinearLayout layOk = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.onBtnOk);
                layCancel.Visibility = Android.Views.ViewStates.Visible;
                layOk.Visibility = Android.Views.ViewStates.Gone;
                Button btnOk = (Button)RemoveDialog.FindViewById(Resource.Id.button_ok);
                Button btncancel = (Button)RemoveDialog.FindViewById(Resource.Id.button_cancel);
                btnOk.Click += ResetOk_Click;
                btncancel.Click += ResetCancel_Click;
                RemoveDialog.Show();
            }
        }
        void ResetOk_Click(object sender, EventArgs e)
        {
            // Like ClearOk_Click, this replaces the list and re-adds the applicant address as the
            // only default entry.
            ViewModel.objRetrieveNameList = new RetrieveNameList();
            DefaultEmailList();
            if (RemoveDialog != null)
            {
                RemoveDialog.Dismiss();
            }
        }
        void ResetCancel_Click(object sender, EventArgs e)
        {
            RemoveDialog.Cancel();
        }
        void RemoveOk_Click(object sender, EventArgs e)
        {
            // cmdDodelete acts on the entry stored in ViewModel.objRetrieveName by
            // EmailTextAdapter_evtdeleteMailId.
            ViewModel.cmdDodelete.Execute();
            if (RemoveDialog != null)
            {
                RemoveDialog.Dismiss();
            }
        }
        void RemoveCancel_Click(object sender, EventArgs e)
        {
            RemoveDialog.Cancel();
        }
        void ErrorOk_Click(object sender, EventArgs e)
        {
            if (Errordialog != null)
            {
                Errordialog.Dismiss();
            }
            // The send dialog also closes only when ErrorMsg exactly equals this text, so a
            // different success message from the view model would leave it open.
            if(ViewModel.ErrorMsg== "Email sent successfully" && Sendmaildialog !=null)
            {
                Sendmaildialog.Dismiss();
            }
        }
    }
}
