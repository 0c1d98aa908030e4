/*
 * Shows a list of report forms from the view model, collects report parameters for the chosen
 * form, builds a list of email recipients and opens the generated report as a PDF. OnResume
 * subscribes to view-model events, static adapter events and button clicks, and OnPause removes
 * the same handlers and dismisses the open dialogs, so the two must stay paired. Tapping a form
 * runs the parameter command. Parameter rows fill ArrParams through SaveParamList. The send button
 * runs the report command, and CallReportPrint writes the returned Base64 PDF to storage and hands
 * it to a viewer. Chosen contacts are staged in objRetrieveNameList and then merged into
 * ViewModel.objRetrievePermitNameList, which drives the recipient grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using RemoteInspection.VM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Net;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Starts with the soft keyboard hidden and pans the window instead of resizing it when the
    /// keyboard opens.
    /// </summary>
    [Activity(Label = "PermitInspection_Screen", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class PermitReport : BaseView<PermitInspectionMultiReportViewModel>
    {
        /// <summary>
        /// View references bound once in OnCreate and reused by every handler below.
        /// </summary>
        TextView txt_insrsltbusinessname, txt_insrsltlocation, txt_VIDivision, txt_sstateregno,
        txt_VIGridCount, txt_VIUserName, txt_selectemail, txt_addemail, txt_noticemail, txt_insrsltcontact;
        string StateRegNo = string.Empty;
        Dialog dialog;
        /// <summary>
        /// Recorded by EmailAdapter_evtViewContactAdapter as the last tapped contact row;
        /// int.MinValue until a row is tapped.
        /// </summary>
        int FPosition=int.MinValue;
        List<Coded> objcodedList = new List<Coded>();
        Intent intent;
        /// <summary>
        /// Static, so it is shared by every instance of this screen. It is set when a form row is
        /// tapped and becomes the caption of the parameter dialog's cancel button.
        /// </summary>
        public static string FormName = string.Empty;
        CheckBox chk_sendmail;
        EditText txt_emailid;
        Button btn_add, btn_send, btn_clear, btn_addemail, mapback_btn, btn_cancel, btn_syncContact;
        ProgressDialog PrintProgress;
        /// <summary>
        /// Cached from the view model in LoadRepository; positions raised by the repository adapter
        /// index into this list.
        /// </summary>
        FrmRepositoryList objFrmRepositoryList;
        char lblStateRegNo;
        GridView tl_violation, lv_reportparam;
        RepositoryPermitAdapter objRepositoryAdapter;
        /// <summary>
        /// The only id OnCreateDialog answers; any other id returns null.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Last picked date, starting at today. UpdateDateDisplay formats it into the active
        /// parameter field.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Both arrays are sized in CreateRptParam to the view model's ParamList length minus one.
        /// ParamList holds the names shown in the dialog, and ArrParams holds the entered values at
        /// the same positions.
        /// </summary>
        string[] ArrParams, ParamList;
        Dialog bindingData;
        /// <summary>
        /// Set by the back and cancel buttons and by OnBackPressed. OnPause finishes the activity
        /// when it is set, and ViewModel_evtErrorAlert clears it.
        /// </summary>
        bool IsBackCalled = false;
        /// <summary>
        /// Selection array passed to EmailAdapter. binding keeps it across openings while it is
        /// non-null, and chk_sendmail_Click nulls it so the next binding starts a fresh one.
        /// </summary>
        Coded[] objCoded;
        GridView lv_checklist;
        /// <summary>
        /// Copy of the view model's contact list holding only entries with a non-empty Description.
        /// Contact adapter positions index into this filtered list, not the view-model list.
        /// </summary>
        CodedList objPermitContactsEmailList;
        string text_mail=string.Empty;
        GridView grid_mailname;
        /// <summary>
        /// Staging area for contacts ticked in the picker. binding resets it, and the picker's OK
        /// button merges it into the view model's committed list.
        /// </summary>
        RetrievePermitName objRetrieveName;
        RetrievePermitNameList objRetrieveNameList;
        Dialog Errordialog, RemoveDialog;
        /// <summary>
        /// Set just before the PDF viewer is launched, so the following OnResume skips reloading
        /// the repository once and then clears the flag.
        /// </summary>
        public bool IsReportClicked = false;
        TextView textView11;
        /// <summary>
        /// Inflates the report layout whose view ids OnCreate looks up.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                this.SetContentView(Resource.Layout.FormPermitReport);
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Binds the views, applies the stored orientation and fills the header from AppGlobal. All
        /// email controls start disabled until the send-mail checkbox is ticked.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                // AppGlobal.Orientation 1 locks to sensor landscape and 0 to sensor portrait; any
                // other value leaves the orientation unchanged.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                txt_sstateregno = FindViewById<TextView>(Resource.Id.txt_sstateregno);
                txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_VIDivision);
                txt_insrsltbusinessname = FindViewById<TextView>(Resource.Id.txt_insrsltbusinessname);
                txt_insrsltlocation = FindViewById<TextView>(Resource.Id.txt_insrsltlocation);
                txt_VIUserName = FindViewById<TextView>(Resource.Id.txt_VIUserName);
                textView11 = FindViewById<TextView>(Resource.Id.textView11);
                textView11.Text = "Permit Inspection Report";
                chk_sendmail = FindViewById<CheckBox>(Resource.Id.chk_sendmail);
                txt_selectemail = FindViewById<TextView>(Resource.Id.txt_selectemail);
                txt_addemail = FindViewById<TextView>(Resource.Id.txt_addemail);
                txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                txt_noticemail = FindViewById<TextView>(Resource.Id.txt_noticemail);
                txt_emailid = FindViewById<EditText>(Resource.Id.txt_emailid);
                txt_insrsltcontact = FindViewById<TextView>(Resource.Id.txt_insrsltcontact);
                btn_add = FindViewById<Button>(Resource.Id.btn_add);
                btn_send = FindViewById<Button>(Resource.Id.btn_send);
                btn_clear = FindViewById<Button>(Resource.Id.btn_clear);
                btn_syncContact = FindViewById<Button>(Resource.Id.btn_syncContact);
                btn_addemail = FindViewById<Button>(Resource.Id.btn_addemail);
                mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                btn_cancel = FindViewById<Button>(Resource.Id.btn_cancel);
                tl_violation = FindViewById<GridView>(Resource.Id.tl_violation);
                grid_mailname = FindViewById<GridView>(Resource.Id.grid_mailname);
                // btn_clear is set enabled here and disabled a few lines below, so it starts
                // disabled.
                btn_clear.Enabled = true;
                date=DateTime.Today;
               
                txt_VIDivision.Text = AppGlobal.FireDeptName;
                txt_VIUserName.Text = AppGlobal.PFName;
                btn_addemail.Enabled = false;
                // Email sending starts off. chk_sendmail_Click is the only shown place that turns
                // it back on.
                ViewModel.IsSendEmail = false;
                btn_clear.Enabled = false;
                btn_syncContact.Enabled = false;
                // The entry box background follows the checkbox: the editable drawable when
                // checked, the plain box drawable otherwise.
                txt_emailid.SetBackgroundResource(chk_sendmail.Checked ? Android.Resource.Drawable.EditText : Android.Resource.Drawable.EditboxBackgroundNormal);
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Recreates the dialogs that OnPause nulled, then subscribes every handler. Each
        /// subscription here has a matching removal in OnPause, and adding one without the other
        /// would fire the handler twice after the next resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                PrintProgress = new ProgressDialog(this);
                dialog = new Dialog(this);
                bindingData = new Dialog(this);
                // The view model's web-service events are initialised before the handlers below
                // attach to them.
                ViewModel.InitializeWSEvents();
                this.ViewModel.evtErrorAlert += ViewModel_evtErrorAlert;
                ViewModel.evtRepositoryDataReceived += ViewModel_evtRepositoryDataReceived;
                ViewModel.evtDownloadStart += ViewModel_evtDownloadStart;
                ViewModel.evtRptParamsRecivedStart += ViewModel_evtRptParamsRecivedStart;
                ViewModel.evtRptParamsRecivedEnd += ViewModel_evtRptParamsRecivedEnd;
                ViewModel.evtRptDataRecived += ViewModel_evtRptDataRecived;
                ViewModel.evtSyncContactRecived += ViewModel_evtSyncContactRecived;
                chk_sendmail.Click += (chk_sendmail_Click);
                btn_send.Click += (btn_send_Click);
                btn_add.Click += (btn_add_Click);
                btn_clear.Click += (btn_clear_Click);
                btn_addemail.Click += (btn_addemail_Click);
                mapback_btn.Click += (mapback_btn_Click);
                btn_cancel.Click += (btn_cancel_Click);


                // Only while no recipient list exists: runs the default-mail command, then seeds
                // the list with the applicant email when one is set. With a null ApplicantEmail
                // the list stays null and the new staging list is not stored.
                if (ViewModel.objRetrievePermitNameList == null)
                {
                    ViewModel.cmdDoDefaultMail.Execute();
                    objRetrieveNameList = new RetrievePermitNameList();
                    if (ViewModel.ApplicantEmail != null) {
                        objRetrieveName = new RetrievePermitName();
                        objRetrieveName.MailID = ViewModel.ApplicantEmail;
                        objRetrieveNameList.Add(objRetrieveName);
                        ViewModel.objRetrievePermitNameList = objRetrieveNameList;
                    }
                }

                // These adapter events are static, so they outlive this activity. The OnPause
                // removals are what stop a paused screen from still receiving adapter calls.
                RepositoryPermitAdapter.evtAddLookupControl += new ViewInspectionAdapterCall(RepositoryAdapter_evtAddLookupControl);
                EmailAdapter.evtViewContactAdapterCall += new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);
                EmailAdapter.evtViewContactAdapter += new ViewContactAdapter(EmailAdapter_evtViewContactAdapter);
                PermitParamAdapter.evtPromptAdapterCall += new PromptAdapterCall(ParamAdapter_evtQAFormPromptLookUP);
                EmailPermitTextAdapter.evtdeleteMailId += new deleteMailId(EmailTextAdapter_evtdeleteMailId);
                // Both evtDeleteMail and evtMailID redraw the recipient grid through
                // ViewModel_evtDeleteCompleted.
                ViewModel.evtDeleteMail += new BelriniaNotification(ViewModel_evtDeleteCompleted);
                ViewModel.evtDeleteText += new BelriniaNotification(ViewModel_evtDeleteText);
                ViewModel.evtMailID += new BelriniaNotification(ViewModel_evtDeleteCompleted);
                // After returning from the PDF viewer the repository grid is kept as it was, and
                // the flag is consumed here.
                if (!IsReportClicked)
                {
                    ViewModel.cmdLoadRepository.Execute();
                }
                else {
                    IsReportClicked = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Dismisses and nulls the three dialogs so that later null checks skip them, then removes
        /// every handler added in OnResume. Removal with freshly created delegates works because C#
        /// delegate equality compares target and method.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                if (bindingData != null)
                {
                    bindingData.Dismiss();
                    bindingData = null;
                }

                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                    PrintProgress = null;
                }

                this.ViewModel.evtErrorAlert -= ViewModel_evtErrorAlert;
                ViewModel.evtRepositoryDataReceived -= ViewModel_evtRepositoryDataReceived;
                ViewModel.evtDownloadStart -= ViewModel_evtDownloadStart;
                ViewModel.evtRptParamsRecivedStart -= ViewModel_evtRptParamsRecivedStart;
                ViewModel.evtRptParamsRecivedEnd -= ViewModel_evtRptParamsRecivedEnd;
                ViewModel.evtRptDataRecived -= ViewModel_evtRptDataRecived;
                ViewModel.evtSyncContactRecived -= ViewModel_evtSyncContactRecived;
                chk_sendmail.Click -= (chk_sendmail_Click);
                btn_send.Click -= (btn_send_Click);
                btn_add.Click -= (btn_add_Click);
                btn_clear.Click -= (btn_clear_Click);
                btn_addemail.Click -= (btn_addemail_Click);
                mapback_btn.Click -= (mapback_btn_Click);
                btn_cancel.Click -= (btn_cancel_Click);

                RepositoryPermitAdapter.evtAddLookupControl -= new ViewInspectionAdapterCall(RepositoryAdapter_evtAddLookupControl);
                EmailAdapter.evtViewContactAdapterCall -= new ViewContactAdapterCall(EmailAdapter_evtViewContactAdapterCall);
                EmailAdapter.evtViewContactAdapter -= new ViewContactAdapter(EmailAdapter_evtViewContactAdapter);
                PermitParamAdapter.evtPromptAdapterCall -= new PromptAdapterCall(ParamAdapter_evtQAFormPromptLookUP);
                EmailPermitTextAdapter.evtdeleteMailId -= new deleteMailId(EmailTextAdapter_evtdeleteMailId);
                ViewModel.evtDeleteMail -= new BelriniaNotification(ViewModel_evtDeleteCompleted);
                ViewModel.evtMailID -= new BelriniaNotification(ViewModel_evtDeleteCompleted);
                ViewModel.evtDeleteText -= new BelriniaNotification(ViewModel_evtDeleteText);
                // The contact picker's grid wrapper is disposed and dropped; binding looks it up
                // again the next time the picker opens.
                if (lv_checklist != null)
                {
                    lv_checklist.Dispose();
                }
                lv_checklist = null;

                // A back or cancel request is completed here by finishing the activity.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation before resetting recipients. It does so only when the joined
        /// MailIDs are non-empty and differ from the applicant email alone. Example: recipients
        /// [applicant] join to the applicant address, so no dialog appears; [applicant, other] join
        /// to "applicant;other", so the dialog appears.
        /// </summary>
        void btn_clear_Click(object e, EventArgs arg)
        {
            try
            {

                try
                {
                    string strValue = ViewModel.objRetrievePermitNameList == null ? string.Empty : string.Join(";", ViewModel.objRetrievePermitNameList.objRetrievePermitNameList.Select(x => x.MailID).ToList<string>().ToArray());

                    if (!string.IsNullOrEmpty(strValue) && strValue != ViewModel.ApplicantEmail)
                    {
                        RemoveDialog = new Dialog(this);
                        RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        RemoveDialog.SetContentView(Resource.Layout.pconfirm);
                        RemoveDialog.SetCanceledOnTouchOutside(false);
                        TextView textView2 = (TextView)RemoveDialog.FindViewById(Resource.Id.TextView01);
                        textView2.Text = "Do you want to reset?";
                        LinearLayout linshow = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.ll_show);
                        LinearLayout linhide = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.ll_hide);
                        // The pconfirm layout is shared with the error dialog. Showing ll_show and
                        // hiding ll_hide selects its two-button OK/Cancel form.
                        linshow.Visibility = ViewStates.Visible;
                        linhide.Visibility = ViewStates.Gone;
                        Button button1 = (Button)RemoveDialog.FindViewById(Resource.Id.OKButton);
                        Button Button2 = (Button)RemoveDialog.FindViewById(Resource.Id.CancButton);
                        button1.Click += button1_Click4;
                        Button2.Click += Button4_Click;
                        RemoveDialog.Show();
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.ProcessError(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Confirmed reset: replaces the recipient list with an empty one, then DefaultEmailList
        /// redraws the grid. An empty list clears the grid's adapter.
        /// </summary>
        void button1_Click4(object c, EventArgs e)
        {
            ViewModel.objRetrievePermitNameList = new RetrievePermitNameList();
            DefaultEmailList();
            if (RemoveDialog != null)
            {
                RemoveDialog.Dismiss();
            }
        }  
        void Button4_Click(object c, EventArgs e)
        {
            RemoveDialog.Cancel();
        }                                                                                            


        /// <summary>
        /// Adds typed addresses. After ViewModel.AddEmailName, each entry of ViewModel.arrayMail
        /// becomes a RetrievePermitName in a fresh list that is stored as
        /// objRetrievePermitNameMultiList before cmdAddEmail runs. Empty input is reported as an
        /// error instead.
        /// </summary>
        void btn_add_Click(object e, EventArgs arg)
        {
            try
            {
                objRetrieveNameList = new RetrievePermitNameList();
                if (!string.IsNullOrEmpty(txt_emailid.Text))
                {
                    ViewModel.AddEmailName(txt_emailid.Text);
                    for (int i = 0; i < ViewModel.arrayMail.Length; i++)
                    {
                        objRetrieveName = new RetrievePermitName();
                        objRetrieveName.MailID = ViewModel.arrayMail[i];
                        objRetrieveNameList.Add(objRetrieveName);
                        ViewModel.objRetrievePermitNameMultiList = objRetrieveNameList;
                    }
                    ViewModel.cmdAddEmail.Execute();
                    txt_emailid.Text = string.Empty;
                }
                else
                {
                    ViewModel.ProcessError("Please Add Email");
                }
                // Closes any spinner still showing, whichever branch ran.
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Generates the report only when DetectNetwork finds a connection; otherwise it reports
        /// the offline message. DetectNetwork rethrows its own failures, and they land in this
        /// catch.
        /// </summary>
        void btn_send_Click(object e, EventArgs arg)
        {
            try
            {
                
                if (DetectNetwork())
                {
                    ViewModel.cmdGeneratedRPT.Execute();
                }
                else
                {
                    ViewModel.ProcessError("The inspection is saved Locally, But not able to send to the server at this moment. Check N/W connectivity and upload again");
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// The checkbox state drives every email control and ViewModel.IsSendEmail together.
        /// Unchecking also clears ToEmailID, the notice text and the entry box.
        /// </summary>
        void chk_sendmail_Click(object e, EventArgs arg)
        {
            try
            {
                txt_selectemail.SetTextColor(chk_sendmail.Checked ? Color.ParseColor("#C90202") : Color.Black);
                txt_addemail.SetTextColor(chk_sendmail.Checked ? Color.ParseColor("#C90202") : Color.Black);
                txt_emailid.Enabled = chk_sendmail.Checked ? true : false;
                btn_add.Enabled = chk_sendmail.Checked ? true : false;
                ViewModel.IsSendEmail = chk_sendmail.Checked ? true : false;
                btn_addemail.Enabled = chk_sendmail.Checked ? true : false;
                btn_clear.Enabled = chk_sendmail.Checked ? true : false;
                btn_syncContact.Enabled = chk_sendmail.Checked ? true : false;
                if (!chk_sendmail.Checked)
                {
                    this.ViewModel.ToEmailID = "";
                    txt_noticemail.Text = "";
                    txt_emailid.Text = "";
                }
                // Dropping the selection array makes the next binding allocate a new one, so ticks
                // from before the toggle are not shown again.
                objCoded = null;
                txt_emailid.SetBackgroundResource(chk_sendmail.Checked ? Android.Resource.Drawable.EditText : Android.Resource.Drawable.EditboxBackgroundNormal);
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void txt_sstateregno_Click(object e, EventArgs arg)
        {
            try
            {
                this.ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }

        /// <summary>
        /// Only raises the flag; the activity finishes in its next OnPause.
        /// </summary>
        void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        void btn_cancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        void ViewModel_evtContactsLoadedStart()
        {
            try
            {
                CallProgressDialog();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the contact picker dialog.
        /// </summary>
        void btn_addemail_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void ViewModel_evtCodedlookupstarted()
        {
            try
            {
                this.ViewModel.ErrorMsg = "loading...";
                CallProgressDialog();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Closes the spinner, then opens the contact picker.
        /// </summary>
        void ViewModel_evtCodedlookupEnd()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }
                LoadData();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Builds the contact picker in the shared dialog field. Any dialog already in that field
        /// is dismissed first. Width depends on AppGlobal.DeviceSize: above 10 uses 1000 px, 0 uses
        /// 800 px, and other sizes use the full width.
        /// </summary>
        void LoadData()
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
                dialog.SetContentView(Resource.Layout.ReferralEmailMultiple);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.balck_listbackground);

                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 0)
                {
                    dialog.Window.SetLayout(800, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.WrapContent);
                }
                // Hides the manual email row, so this dialog offers only the contact list.
                dialog.FindViewById<LinearLayout>(Resource.Id.linemailIDID).Visibility = ViewStates.Gone;
                Button bck = dialog.FindViewById<Button>(Resource.Id.btnCancel);
                bck.Visibility = ViewStates.Visible;
                // When there are no contacts, binding is skipped and OK gets no handler, so only
                // Cancel closes the dialog.
                if (ViewModel.objPermitContactsEmailList != null && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    binding();
                    Button ok = dialog.FindViewById<Button>(Resource.Id.btnOk);
                    // OK merges the ticked contacts that binding and the adapter events staged in
                    // objRetrieveNameList. Each contact whose MailID already exists in the
                    // committed list is skipped and raises an "already exist" error, one per
                    // duplicate. If nothing is committed yet, the staging list itself becomes the
                    // committed list. cmdAddEmail runs only when something was staged.
                    ok.Click += (object c, EventArgs e) =>
                    {
                        try
                        {
                            int j = objRetrieveNameList.Count;
                           


                            if (objRetrieveNameList != null && j > 0)
                            {
                                txt_emailid.Text = string.Empty;
                                ViewModel.EnteredMailID = string.Empty;
                                if (ViewModel.objRetrievePermitNameList != null)
                                {
                                    for (int i = 0; i < j; ++i)
                                    {
                                        if (!ViewModel.objRetrievePermitNameList.ExistsMailId(objRetrieveNameList[i].MailID))
                                        {
                                            ViewModel.objRetrievePermitNameList.Add(objRetrieveNameList[i]);
                                        }
                                        else
                                        {
                                            ViewModel.ProcessError("Email id already Exist");
                                        }
                                    }
                                }
                                else
                                {
                                    ViewModel.objRetrievePermitNameList = objRetrieveNameList;
                                }
                                ViewModel.cmdAddEmail.Execute();
                            }

                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        }
                        catch (Exception ex)
                        {
                            dialog.Dismiss();
                            ViewModel.ProcessError(ex.Message);
                        }
                    };
                }

                // Cancel only closes the dialog. The staged ticks are discarded because binding
                // resets objRetrieveNameList on the next opening.
                bck.Click += (object c, EventArgs e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Keeps EmailAdapter.objMulticoded in step with the ticks. "Add" puts the filtered contact
        /// at Position into its slot, and any other status empties that slot. The staging list is
        /// then rebuilt from the non-null slots in order. Example: with 0 and 2 ticked, unticking 0
        /// leaves [null, null, c2], so only c2 is staged. MailID comes from Description and Name
        /// from CodeValue.
        /// </summary>
        void EmailAdapter_evtViewContactAdapterCall(int Position, string Status)
        {

            try
            {

                if (Status == "Add")
                {
                    EmailAdapter.objMulticoded[Position] = objPermitContactsEmailList[Position];
                    ViewModel.objRetrievePermitName = new RetrievePermitName();
                    this.ViewModel.objRetrievePermitName.MailID = objPermitContactsEmailList[Position].Description;
                    this.ViewModel.objRetrievePermitName.Name = objPermitContactsEmailList[Position].CodeValue;
                    // This append is superseded by the rebuild below whenever objMulticoded is
                    // non-empty.
                    objRetrieveNameList.Add(ViewModel.objRetrievePermitName);
                }

                else
                {
                    EmailAdapter.objMulticoded[Position] = null;
                }
                if (EmailAdapter.objMulticoded != null && EmailAdapter.objMulticoded.Length != 0)
                {
                    objRetrieveNameList = new RetrievePermitNameList();
                    for (int k = 0; k < EmailAdapter.objMulticoded.Length; k++)
                    {
                        if (EmailAdapter.objMulticoded[k] != null)
                        {
                            ViewModel.objRetrievePermitName = new RetrievePermitName();
                            this.ViewModel.objRetrievePermitName.MailID = EmailAdapter.objMulticoded[k].Description;
                            this.ViewModel.objRetrievePermitName.Name = EmailAdapter.objMulticoded[k].CodeValue;
                            objRetrieveNameList.Add(ViewModel.objRetrievePermitName);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }

        }

        /// <summary>
        /// Prepares the picker. It clears AppGlobal.selectMail, resets the staging list and sizes
        /// objMulticoded to the unfiltered contact count, which is never smaller than the filtered
        /// count, so adapter positions stay in range. Only contacts with a Description are shown.
        /// If none remain, the grid adapter and the filtered list are set to null.
        /// </summary>
        public void binding()
        {
            try
            {
                AppGlobal.selectMail = false;
                lv_checklist = dialog.FindViewById<GridView>(Resource.Id.lsit_checklist);
                objRetrieveNameList = new RetrievePermitNameList();
                EmailAdapter.objMulticoded = new Coded[ViewModel.objPermitContactsEmailList.Count];

                if ((ViewModel.objPermitContactsEmailList != null) && ViewModel.objPermitContactsEmailList.Count > 0)
                {
                    objPermitContactsEmailList = new CodedList();
                    // An existing selection array is reused, so ticks survive reopening until
                    // chk_sendmail_Click nulls it.
                    if (this.objCoded == null)
                    {
                        this.objCoded = new Coded[ViewModel.objPermitContactsEmailList.Count];
                    }
                    int i = 0;
                    for (; i < ViewModel.objPermitContactsEmailList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(ViewModel.objPermitContactsEmailList[i].Description))
                            objPermitContactsEmailList.Add(ViewModel.objPermitContactsEmailList[i]);
                    }

                    if (objPermitContactsEmailList != null && objPermitContactsEmailList.Count > 0)
                    {
                        this.lv_checklist.Adapter = new EmailAdapter(this, objPermitContactsEmailList, objCoded);
                    }
                    else
                    {
                        this.lv_checklist.Adapter = null;
                        objPermitContactsEmailList = null;
                    }
                    this.txt_emailid.Text = "";
                }

                else
                {
                    this.lv_checklist.Adapter = null;
                    this.objCoded = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in a single-button dialog. It first clears IsBackCalled and
        /// dismisses the picker, the spinner and any earlier error dialog. Its own failures are
        /// logged rather than passed to ProcessError.
        /// </summary>
        void ViewModel_evtErrorAlert()
        {
            try
            {
                IsBackCalled = false;
                if (this.dialog != null)
                {
                    this.dialog.Dismiss();
                }
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.pconfirm);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView textView1 = (TextView)Errordialog.FindViewById(Resource.Id.TextView01);
                textView1.Text = ViewModel.ErrorMsg;
                LinearLayout linshow = (LinearLayout)Errordialog.FindViewById(Resource.Id.ll_show);
                LinearLayout linhide = (LinearLayout)Errordialog.FindViewById(Resource.Id.ll_hide);
                // The reverse of the confirm layout: ll_show is hidden and ll_hide shown, leaving
                // only the single close button.
                linshow.Visibility = ViewStates.Gone;
                linhide.Visibility = ViewStates.Visible;
                Button button3 = (Button)Errordialog.FindViewById(Resource.Id.cButton);
                button3.Click += button3_Click;
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        void button3_Click(object c, EventArgs e)
        {
            if (Errordialog != null)
            {
                Errordialog.Cancel();
            }
        }

        void ViewModel_evtRptParamsRecivedStart()
        {
            try
            {
                CallProgressDialog();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void ViewModel_evtDownloadStart()
        {
            try
            {
                CallProgressDialog();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// New repository data fills the form grid and redraws the recipient grid.
        /// </summary>
        void ViewModel_evtRepositoryDataReceived()
        {
            try
            {
                LoadRepository();
                DefaultEmailList();

            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Resets the staging list and reuses the delete-completed handler to redraw the recipient
        /// grid from the view model.
        /// </summary>
        void DefaultEmailList()
        {
            try {
                objRetrieveNameList = new RetrievePermitNameList();
                 ViewModel_evtDeleteCompleted();

            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }



        void ViewModel_evtDeleteText()
        {
            try
            {

                this.txt_emailid.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Binds the recipient grid to the committed list, or clears it when that list is null or
        /// empty. ViewModel.mailContact is copied into the entry box and then emptied, so each
        /// value is shown once.
        /// </summary>
        void ViewModel_evtDeleteCompleted()
        {
            try {
                if (ViewModel.objRetrievePermitNameList != null && ViewModel.objRetrievePermitNameList.Count > 0)
                {
                    {
                        this.grid_mailname.Adapter = new EmailPermitTextAdapter(this, ViewModel.objRetrievePermitNameList);
                    }
                }
                else
                {
                    this.grid_mailname.Adapter = null;
                }
                this.txt_emailid.Text = ViewModel.mailContact;
                ViewModel.mailContact = string.Empty;
            }
            catch (Exception ex)
            {

                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Asks before removing a recipient. Position indexes the committed list that backs
        /// grid_mailname, and the matching entry is placed in ViewModel.objRetrievePermitName
        /// before the confirm shows.
        /// </summary>
        void EmailTextAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.pconfirm);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView textView2 = (TextView)RemoveDialog.FindViewById(Resource.Id.TextView01);
                ViewModel.objRetrievePermitName = new RetrievePermitName();
                ViewModel.objRetrievePermitName = ViewModel.objRetrievePermitNameList[Position];
                textView2.Text = "Do you want to remove " + ViewModel.objRetrievePermitName.MailID;
                LinearLayout linshow = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.ll_show);
                LinearLayout linhide = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.ll_hide);
                linshow.Visibility = ViewStates.Visible;
                linhide.Visibility = ViewStates.Gone;
                Button button1 = (Button)RemoveDialog.FindViewById(Resource.Id.OKButton);
                Button Button2 = (Button)RemoveDialog.FindViewById(Resource.Id.CancButton);
                button1.Click += button1_Click5;
                Button2.Click += Button5_Click;
                RemoveDialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Keeps one contact checkbox selected at a time. The first tap only records the checkbox;
        /// later taps uncheck the previously recorded one and check the new one. In both cases the
        /// tapped contact's Description becomes AppGlobal.selectedMailId.
        /// </summary>
        void EmailAdapter_evtViewContactAdapter(int Position,object Sender)
        {
            try
            {
                FPosition = Position;
                if (EmailAdapter.chk_sender == null)
                {
                    EmailAdapter.chk_sender = (CheckBox)Sender;
                    AppGlobal.selectedMailId = objPermitContactsEmailList[Position].Description;
                    AppGlobal.selectMail = true;
                }
                else
                {
                    EmailAdapter.chk_sender.Checked = false;
                    EmailAdapter.chk_sender = (CheckBox)Sender;
                    EmailAdapter.chk_sender.Checked = true;
                    AppGlobal.selectedMailId = objPermitContactsEmailList[Position].Description;
                    AppGlobal.selectMail = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Closes the spinner, then builds the parameter dialog from the view model's ParamList.
        /// </summary>
        void ViewModel_evtRptParamsRecivedEnd()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }
                CreateRptParam();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void ViewModel_evtSyncContactRecived()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// When SecurityScreenPermission is true the report is refused with an access message;
        /// otherwise the PDF is written and opened.
        /// </summary>
        void ViewModel_evtRptDataRecived()
        {
            try
            {
                if (this.ViewModel.SecurityScreenPermission)
                    ViewModel.ProcessError("Access Denied for this Report");
                else
                    CallReportPrint();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Confirmed removal runs the view model's delete command and closes the dialog.
        /// </summary>
        void button1_Click5(object c, EventArgs e)
        {
            ViewModel.cmdDoDelte.Execute();
            if (RemoveDialog != null)
            {
                RemoveDialog.Dismiss();
            }
        }

        void Button5_Click(object c, EventArgs e)
        {
            RemoveDialog.Cancel();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Writes date into the field that raised the prompt using MM/dd/yy, which drops any time
        /// part, then stores the same text at ItemCount in ArrParams.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                this.objSender.Text = date.ToString("MM/dd/yy");
                this.SaveParamList(this.objSender.Text, ItemCount);
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            this.date = e.Date;
            this.UpdateDateDisplay();
        }

        /// <summary>
        /// DatePickerDialog takes a zero-based month, hence Month - 1.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                return new DatePickerDialog(this, HandleDateSet, this.date.Year, this.date.Month - 1, this.date.Day);
            }
            return null;
        }

        /// <summary>
        /// Builds the parameter dialog when the view model's ParamList has more than one entry,
        /// skipping its first entry. Example: a length of 4 gives arrays of 3, and entries 1..3
        /// land at 0..2. With zero or one entry no dialog is shown and ArrParams keeps its previous
        /// value.
        /// </summary>
        void CreateRptParam()
        {
            try
            {
                int i = 0;
                if (ViewModel.ParamList != null && ViewModel.ParamList.Length > 1)
                {
                    i = ViewModel.ParamList.Length - 1;
                    this.ArrParams = new string[i];

                    this.ParamList = new string[i];
                    for (int count = 1; count < ViewModel.ParamList.Length; count++)
                    {
                        ParamList[count - 1] = ViewModel.ParamList[count];
                    }
                    try
                    {


                        if (bindingData != null)
                        {
                            bindingData.Dismiss();
                        }

                        bindingData = new Dialog(this);
                        bindingData.Window.SetSoftInputMode(SoftInput.StateHidden);
                        bindingData.Window.RequestFeature(WindowFeatures.NoTitle);
                        bindingData.SetCanceledOnTouchOutside(false);
                        bindingData.SetContentView(Resource.Layout.crystalreports);
                        bindingData.Window.SetBackgroundDrawableResource(Resource.Drawable.balck_listbackground);

                        Button ok = bindingData.FindViewById<Button>(Resource.Id.btnOk);
                        Button bck = bindingData.FindViewById<Button>(Resource.Id.btnCancel);
                        lv_reportparam = bindingData.FindViewById<GridView>(Resource.Id.lv_reportparam);
                        bck.Text = FormName;
                        // OK hands ArrParams to the view model as is. Parameters that were never
                        // filled stay null in it.
                        ok.Click += (object c, EventArgs e) =>
                        {
                            if (this.ArrParams != null)
                            {
                                ViewModel.ArrParams = this.ArrParams;
                            }
                            if (bindingData != null)
                            {
                                bindingData.Dismiss();
                            }
                        };
                        this.lv_reportparam.Adapter = new PermitParamAdapter(this, ParamList);
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ProcessError(ex.Message);
                    }
                    bindingData.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Set by ParamAdapter_evtQAFormPromptLookUP: the ArrParams index and the field that
        /// receive a date or lookup result.
        /// </summary>
        int ItemCount;
        EditText objSender;
        #region DateTime dialog
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;

        #endregion

        /// <summary>
        /// Dispatches a parameter row's prompt by Type. "0" opens the date/time picker, "1" and "2"
        /// store Value directly, "3" opens the multi-select lookup, and any other type is ignored.
        /// A null sender keeps the previously recorded field.
        /// </summary>
        void ParamAdapter_evtQAFormPromptLookUP(int SelectItemCount, string Type, object sender, string Value)
        {
            try
            {

                if (sender != null)
                {
                    objSender = (EditText)sender;
                }

                this.ItemCount = SelectItemCount;
                if (Type == "0")
                {
                    ShowDateTimeDialog();
                }
                else if (Type == "1")
                {
                    this.SaveParamList(Value, SelectItemCount);
                }
                else if (Type == "2")
                {
                    this.SaveParamList(Value, SelectItemCount);
                }
                else if (Type == "3")
                {
                    LookupControls();

                }

            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

       

        /// <summary>
        /// Builds the date/time picker in its own dialog field, preset to now. Width is 550 px for
        /// size 7 in landscape, 575 px for size 6, and wrap-content otherwise.
        /// </summary>
        void ShowDateTimeDialog()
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
                datetimedialog.SetContentView(Resource.Layout.datepickerlist);
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 1)
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 6)
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                else
                    datetimedialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.textView1);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Android's DatePicker months run 0 to 11, so the current month is passed as Month
                // - 1 and converted back with + 1 when OK is tapped.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btnOk);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);
                btn_Dateok.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        // Seconds are set to zero. The hour and minute are kept in date, but
                        // UpdateDateDisplay writes only the date part.
                        this.date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        this.UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ProcessError(ex.Message);
                    }
                };
                btn_Datecancel.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ProcessError(ex.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the multi-select lookup in the shared dialog field. Its rows are built by
        /// referralBinding before Show, and the OK and cancel handlers are attached after it.
        /// </summary>
        void LookupControls()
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
                dialog.SetContentView(Resource.Layout.Violationlist);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.balck_listbackground);
                referralBinding();
                dialog.Show();

                {
                    Button ok = dialog.FindViewById<Button>(Resource.Id.btnOk);
                    Button bck = dialog.FindViewById<Button>(Resource.Id.btn_Datecancel);

                    ok.Click += new EventHandler(OnOkBtnClick);
                    bck.Click += new EventHandler(OnBackBtnClick);
                }


            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }
        /// <summary>
        /// Fixed labels of the lookup. Checkbox i always stands for reportDetails[i], and the
        /// chosen labels are stored in the field as comma-joined text.
        /// </summary>
        public string[] reportDetails = new string[] { "Construction Official", "Fire Subcode Official", "Department of Public Works", "Municipal Utility Authority", "Zoning Official", "Property Maintenance Official" };
        public TextView[] txt_inspecttype;
        public CheckBox[] select_chk;

        TableLayout list_si;
        TableRow list_row;
        TableRow linerow;
        LinearLayout linear_bindvalues;
        LinearLayout Line;
        /// <summary>
        /// Rebuilds the lookup rows, pre-checking each label that exactly matches one of the
        /// comma-split parts of the current field text. Example: "Zoning Official,Construction
        /// Official" checks rows 0 and 4. Parts are not trimmed, so "A, B" would not match B.
        /// </summary>
        public void referralBinding()
        {
            try
            {
                list_si = dialog.FindViewById<TableLayout>(Resource.Id.lsit_checklist);
                list_si.SetBackgroundColor(Color.White);
                int count = 0;
                // Each opening of the lookup replaces AppGlobal.CurrentDueList with a new, empty
                // list.
                AppGlobal.CurrentDueList = new InsDueList();
                string[] arrValue = null;
                if (!string.IsNullOrEmpty(objSender.Text))
                {
                    arrValue = (!string.IsNullOrEmpty(objSender.Text)) ? objSender.Text.Split(',') : null;
                }
                if (reportDetails != null && reportDetails.Length > 0)
                {
                    count = reportDetails.Length;
                    txt_inspecttype = new TextView[count];
                    select_chk = new CheckBox[count];
                    for (int i = 0; i < reportDetails.Length; i++)
                    {
                        list_row = new TableRow(list_si.Context);
                        linear_bindvalues = new LinearLayout(list_row.Context);
                        Line = new LinearLayout(list_row.Context);
                        linerow = new TableRow(list_si.Context);
                        list_row.SetBackgroundColor(Color.White);
                        select_chk[i] = new CheckBox(list_row.Context);
                        txt_inspecttype[i] = new TextView(list_row.Context);
                        txt_inspecttype[i].TextSize = 18;
                        txt_inspecttype[i].SetTextColor(Color.Black);
                        txt_inspecttype[i].Text = reportDetails[i];
                        select_chk[i].Checked = false;
                        if (arrValue != null)
                        {
                            for (int j = 0; j < arrValue.Length; j++)
                            {
                                if (txt_inspecttype[i].Text == arrValue[j])
                                {
                                    select_chk[i].Checked = true;
                                }
                            }
                        }
                        // Row sizing depends on AppGlobal.DeviceSize. Size 7 uses 50/350 px cells,
                        // 45 px high, with smaller offsets. Above 10 uses 80/400 px with
                        // wrap-content height, and other sizes use 80/400 px at 45 px.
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
                                linear_bindvalues.AddView(select_chk[i], 80, ViewGroup.LayoutParams.WrapContent);
                                linear_bindvalues.AddView(txt_inspecttype[i], 400, ViewGroup.LayoutParams.WrapContent);
                            }
                            else
                            {
                                linear_bindvalues.AddView(select_chk[i], 80, 45);
                                linear_bindvalues.AddView(txt_inspecttype[i], 400, 45);
                            }
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }

                        linerow.SetBackgroundColor(Color.LightGray);
                        list_row.AddView(linear_bindvalues, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        linerow.AddView(Line, ViewGroup.LayoutParams.MatchParent, 1);
                        // Each label row is followed by a 1 px light-gray separator row.
                        list_si.AddView(list_row, ViewGroup.LayoutParams.MatchParent, 25);
                        list_si.AddView(linerow, ViewGroup.LayoutParams.MatchParent, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
            finally
            {
                // Only the field references are dropped and the list_si wrapper disposed; the rows
                // already added remain in the dialog.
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
        /// Rewrites the field from the checked boxes in reportDetails order, comma-joined without
        /// spaces, then closes the dialog on both paths. Example: boxes 1 and 5 give "Fire Subcode
        /// Official,Property Maintenance Official".
        /// </summary>
        void OnOkBtnClick(object Sender, EventArgs eve)
        {
            objSender.Text = "";
            try
            {
                if (reportDetails != null && reportDetails.Length > 0)
                {
                    for (int i = 0; i < reportDetails.Length; i++)
                    {
                        if (select_chk[i].Checked)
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
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
                dialog.Dismiss();
            }
            dialog.Dismiss();
        }

        void OnBackBtnClick(object Sender, EventArgs eve)
        {
            dialog.Dismiss();
        }

        /// <summary>
        /// Writes a value at Position in ArrParams. A null array or an index outside it is reported
        /// through ProcessError.
        /// </summary>
        private void SaveParamList(string ParamTypes, int Position)
        {
            try
            {
                this.ArrParams[Position] = ParamTypes;
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Replaces PrintProgress with a new centred 300x300 spinner that touches outside cannot
        /// close. ViewModel.ErrorMsg, when set, becomes its message.
        /// </summary>
        void CallProgressDialog()
        {
            try
            {
                PrintProgress = new ProgressDialog(this);
                PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                {
                    PrintProgress.SetMessage(ViewModel.ErrorMsg);
                }
                PrintProgress.Window.SetLayout(300, 300);
                PrintProgress.Window.SetGravity(GravityFlags.Center);
                PrintProgress.SetCanceledOnTouchOutside(false);
                PrintProgress.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }

        /// <summary>
        /// Closes the spinner, then chooses by the view-model state. A non-empty Base64 PDFRpt is
        /// written to Download/InspectionResult.pdf on external storage, replacing any older file,
        /// and opened with a PDF viewer intent. Otherwise a missing-parameter message is replaced
        /// by fixed text, any other ErrorMsg is shown as is, and with no message "No records found"
        /// is reported.
        /// </summary>
        void CallReportPrint()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }

                if (!string.IsNullOrEmpty(ViewModel.PDFRpt))
                {
                    string dir = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download";
                  
                    string full_file_path = dir + Java.IO.File.Separator + "InspectionResult.pdf";
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    if (System.IO.File.Exists(full_file_path))
                    {
                        System.IO.File.Delete(full_file_path);
                    }
                    // Set before the viewer starts, so the OnResume on return skips the repository
                    // reload.
                    IsReportClicked = true;
                    System.IO.File.WriteAllBytes(full_file_path, Convert.FromBase64String(ViewModel.PDFRpt));
                    Java.IO.File file = new Java.IO.File(full_file_path);
                    Android.Net.Uri path = Android.Net.Uri.FromFile(file);
                    file.Dispose();
                    intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(path, "application/pdf");
                    intent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    // A non-empty ErrorMsg is still shown as a toast after a successful open.
                    if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                    {
                        Toast.MakeText(ApplicationContext, ViewModel.ErrorMsg, ToastLength.Long).Show();
                    }

                }
                else if (!string.IsNullOrEmpty(ViewModel.ErrorMsg) && ViewModel.ErrorMsg.Contains("user-defined value for the report parameter"))
                {
                    ViewModel.ProcessError("This report requires a default or user-defined value for the report parameter 'Violations'. To run or subscribe to this report, you must provide a parameter value.");
                }
                else if (!string.IsNullOrEmpty(ViewModel.ErrorMsg))
                {
                    ViewModel.ProcessError(ViewModel.ErrorMsg);
                }
                else
                {
                    ViewModel.ProcessError("No records found");
                }
            }
            catch (Exception ex)
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
                ViewModel.ProcessError(ex.Message);
            }
            finally
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Cancel();
                }

            }
        }

        /// <summary>
        /// Counts the device as online when the active network is connected or the Wi-Fi network
        /// reports Connected. The result is also stored in AppGlobal.IsNetworkReachable, and any
        /// failure is rethrown to the caller.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                var objConnectivityManager = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                var strNetworkWifiCheck = objConnectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                var strNetworkInfo = objConnectivityManager.ActiveNetworkInfo;

                if ((strNetworkInfo != null && strNetworkInfo.IsConnected) || strNetworkWifiCheck == NetworkInfo.State.Connected)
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
        /// Caches the view model's form list and binds it to the grid. An empty or null list leaves
        /// the grid as it was.
        /// </summary>
        void LoadRepository()
        {
            try
            {
                objFrmRepositoryList = ViewModel.objFrmRepositoryList;
                if (objFrmRepositoryList != null && objFrmRepositoryList.Count > 0)
                {
                    objRepositoryAdapter = new RepositoryPermitAdapter(this, objFrmRepositoryList);
                    this.tl_violation.Adapter = objRepositoryAdapter;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }
        
        /// <summary>
        /// Selects a tapped form. SelectedFormID becomes its FormID, or 0 when that is not
        /// positive, and FormName becomes its name. DetectNetwork's return value is ignored here,
        /// so only AppGlobal.IsNetworkReachable is updated. Then the parameter command runs for the
        /// selected form.
        /// </summary>
        void RepositoryAdapter_evtAddLookupControl(int position)
        {
            try
            {
                if (objFrmRepositoryList != null && objFrmRepositoryList.Count > 0)
                {
                    ViewModel.SelectedFormID = 0;
                    ViewModel.SelectedFormID = objFrmRepositoryList[position].FormID > 0 ? objFrmRepositoryList[position].FormID : 0;
                    FormName = objFrmRepositoryList[position].FormName;
                    DetectNetwork();
                    ViewModel.cmdGetRPTParams.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ProcessError(ex.Message);
            }
        }


        /// <summary>
        /// The base call runs first. Then the back flag is set and the view model's back command
        /// runs, and any exception from them is swallowed.
        /// </summary>
        public override void OnBackPressed()
        {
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
    }
}
