/*
 * Shows a question-and-answer form for the current permit, a hydrant or a registration, and
 * records the user's answers in a static answer list held on QuestionForm. OnResume attaches
 * view-model and QuestionForm handlers and runs the load command. When the load-finished event
 * fires, bindQAForm drops sections without questions, maps each prompt ID to the question
 * positions it shows or hides, and adds one QuestionForm view per question. Prompt events from
 * those views open a coded-list picker, a multi-select checklist, a date or date-time picker, or a
 * signature pad; each writes its result back as an answer and may toggle dependent questions.
 * OnPause detaches what OnResume and bindQAForm attached, and Done copies the answers to the view
 * model and runs its insert command.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.VM;
using SignatureControl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Keeps the soft keyboard hidden when the screen opens, and pans the window instead of
    /// resizing it when the keyboard appears.
    /// </summary>
    [Activity(Label = "PermitQAForm_Screen", 
    WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class PermitQAForm : BaseView<QAFormViewModel>
    {
        TextView txt_sectionheader;
        TextView txt_VIUserName;
        /// <summary>
        /// One progress dialog reused by the load and insert handlers. Each new Show first
        /// dismisses the previous one, and OnPause dismisses it.
        /// </summary>
        ProgressDialog objProgressDialog = null;
        /// <summary>
        /// Shared slot for the message dialog, the coded-list picker and the checklist. Each opener
        /// dismisses the previous instance, so only one of these is open at a time.
        /// </summary>
        private Dialog dialog;
      
        /// <summary>
        /// Holds either the date/time picker or the signature pad, so opening one of them dismisses
        /// the other.
        /// </summary>
        Dialog datetimedialog;
        /// <summary>
        /// Drawing surface of the open signature pad. SaveSingnature reads its bitmap, so it is the
        /// view created by the latest CallSignaturePad.
        /// </summary>
        private CaptureSignatureView _capture;

        /// <summary>
        /// Last value chosen in the date/time picker; UpdateDateDisplay reads it.
        /// </summary>
        DateTime date;

        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;
        int hour;
        int minute;
        /// <summary>
        /// Stroke style built in OnCreate and assigned to CaptureSignatureView's static _paint, so
        /// every signature view draws with it.
        /// </summary>
        private static Paint _paint;

        #region Button Objects
        Button done_btn;
        Button mapback_btn;
        Button cancel_btn;
        #endregion

        #region Grid View Objects
        GridView grid_qreview;
        #endregion
        string GetListHeight;
        public BelriniaQASectionList objBelriniaSectionList = null;
        public BelriniaQAQnsList objBelriniaQAQnsList = null;
        public BelriniaQAQnPromptList objBelriniaQAQnPromptList = null;

        /// <summary>
        /// Maps a prompt ID to the question positions that choosing that prompt shows or hides. A
        /// position is both the index in the question list and the child index in tempLayout.
        /// bindQAForm rebuilds this map on each bind.
        /// </summary>
        public Dictionary<Int64, List<PositionValue>> dictPromptQustn = null;

        /// <summary>
        /// The label and checkbox arrays are built by binding, index for index with objCodedList,
        /// and btn_Submit_Checked reads them by that index.
        /// </summary>
        public TextView[] txt_inspecttype;
        public CheckBox[] select_chk;
        /// <summary>
        /// Scratch views used only while binding builds its rows.
        /// </summary>
        private TableLayout list_si = null, list_addresschk;
        private TableRow list_row = null;
        private TableRow linerow = null;

        private LinearLayout linear_bindvalues = null, Line = null;

        /// <summary>
        /// Value and description fields of the question that raised the last lookup; the pickers
        /// write their results into these.
        /// </summary>
        private EditText objsender;
        private EditText objDescsender;
        /// <summary>
        /// Rows shown in the latest picker. OnListItemClick and btn_Submit_Checked index it by the
        /// tapped or checked position.
        /// </summary>
        private CodedList objCodedList = null;
        /// <summary>
        /// Prompts of the question that raised the last lookup. Index 0 is the default target when
        /// an answer has no more specific prompt.
        /// </summary>
        private List<BelriniaQAQnPrompt> objBelriniaQAQnPromptData;
        private TextView txt_piddesc;
        private TextView txt_pblotdesc;
        private TextView txt_padddesc;
        private TextView txt_pappdesc;
        private TextView txt_pid;
        private TextView txt_pblot;
        private TextView txt_paddress;
        private TextView txt_paplicant;
        private LinearLayout linear_permit;
        /// <summary>
        /// Set by back, cancel and map-back. OnPause then drops the shared answers and finishes the
        /// activity; done_btn_Click clears it again.
        /// </summary>
        private bool IsBackCalled = false;
        /// <summary>
        /// Holds one QuestionForm view per question, in question-list order, so child index i is
        /// question position i.
        /// </summary>
        private LinearLayout tempLayout;
        /// <summary>
        /// Set to 12 while the picker shows personnel codes, so that OnListItemClick writes
        /// CodeValue rather than Description. It is reset after the pick.
        /// </summary>
        private int QAformPFType = 0;
        /// <summary>
        /// Sets the screen layout; a failure is reported through the view model's error alert.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.PermitQAForm);                
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // A new form, registration ones too, starts with no answers from a form left
                // earlier; a pause keeps the answers given here.
                QuestionForm.objBelriniaQAAnsList = null;
                // Without a logged-on user, no views are looked up and the login screen is opened
                // instead. The answer reset above still happens.
                if (AppGlobal.objCurLogOn != null)
                {

                    // Orientation 1 forces landscape and 0 forces portrait; any other value leaves
                    // the activity's default.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                    }


                    // The "desc" fields receive the values and the plain fields are their
                    // captions. Note that txt_padddesc binds the id txt_paddress, while
                    // txt_paddress binds txt_paddress1.
                    txt_piddesc = FindViewById<TextView>(Resource.Id.txt_pitemdiscipline);
                    txt_pblotdesc = FindViewById<TextView>(Resource.Id.txt_pblotdesc);
                    txt_padddesc = FindViewById<TextView>(Resource.Id.txt_paddress);
                    txt_pappdesc = FindViewById<TextView>(Resource.Id.txt_papplicant);
                    txt_VIUserName = FindViewById<TextView>(Resource.Id.txt_userName);
                    linear_permit = FindViewById<LinearLayout>(Resource.Id.linear_permit);
                        txt_pid = FindViewById<TextView>(Resource.Id.txt_pitem);
                        txt_pblot = FindViewById<TextView>(Resource.Id.txt_pblot);
                        txt_paddress = FindViewById<TextView>(Resource.Id.txt_paddress1);
                        txt_paplicant = FindViewById<TextView>(Resource.Id.txt_papplicant1);


                    tempLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
                    // A registration form that has not been saved yet hides the whole permit
                    // header block.
                    if (AppGlobal.IsfromRegistration && !AppGlobal.IsQASaved && AppGlobal.IsfromRegistration)
                    {
                        linear_permit.Visibility = ViewStates.Gone;
                    }
                    txt_sectionheader = FindViewById<TextView>(Resource.Id.txt_Header_section);
                    grid_qreview = FindViewById<GridView>(Resource.Id.qa_grid);
                    done_btn = FindViewById<Button>(Resource.Id.done_btn);
                    mapback_btn = FindViewById<Button>(Resource.Id.map_back_btn);
                    cancel_btn = FindViewById<Button>(Resource.Id.cancel_btn);
                    // Black, 8-pixel, anti-aliased stroke with round joins and caps, used for
                    // signatures.
                    _paint = new Paint
                    {
                        AntiAlias = true,
                        Dither = true,
                        Color = Color.Argb(255, 0, 0, 0)
                    };
                    _paint.SetStyle(Paint.Style.Stroke);
                    _paint.StrokeJoin = Paint.Join.Round;
                    _paint.StrokeCap = Paint.Cap.Round;
                    _paint.StrokeWidth = 8;
                    SignatureControl.CaptureSignatureView._paint = _paint;

                    // For a hydrant, the header shows only the hydrant ID: the first caption is
                    // relabelled and the other captions are hidden.
                    if (AppGlobal.IsFromHydrant)
                    {
                        txt_piddesc.Text = AppGlobal.HydrantQAformID;
                        txt_pid.Text = "Hydrant ID";
                        txt_pblot.Visibility = ViewStates.Gone;
                        txt_paddress.Visibility = ViewStates.Gone;
                        txt_paplicant.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        // Without a current permit, only the captions are hidden; the description
                        // fields keep whatever the layout gives them.
                        if (AppGlobal.CurrentPermit != null)
                        {
                            try
                            {
                                // PermitNo is formatted by the counter helper only when it is
                                // positive; zero or less leaves the field empty. Block and lot are
                                // joined with a slash, so KBlock 12 and lot 4 show as 12/4.
                                txt_piddesc.Text = AppGlobal.CurrentPermit.PermitNo > 0 ? ZENDATRO.Global.Counter.GetFormattedNo(ZENDATRO.Global.CounterType.PermitNo, AppGlobal.CurrentPermit.PermitNo) : "";
                                txt_pblotdesc.Text = AppGlobal.CurrentPermit.KBlock + "/" + AppGlobal.CurrentPermit.lot;
                                txt_padddesc.Text = AppGlobal.CurrentPermit.Location;
                                txt_pappdesc.Text = AppGlobal.CurrentPermit.ApplicantName;
                                txt_VIUserName.Text = AppGlobal.PFName;
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else
                        {
                            try
                            {
                                txt_pid.Visibility = ViewStates.Gone;
                                txt_pblot.Visibility = ViewStates.Gone;
                                txt_paddress.Visibility = ViewStates.Gone;
                                txt_paplicant.Visibility = ViewStates.Gone;
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }

                }
                else
                {
                    LoginView.DoLogin();
                }

            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
            ZENDATROLog.Debug("PermitQAForm", "OnCreate Method calling completed");
        }
        /// <summary>
        /// Dismisses all three dialogs and detaches the view-model, QuestionForm and button
        /// handlers. A paused screen therefore receives no more load, insert, prompt or position
        /// events.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                // The QuestionForm events are reached through the type name, so they are static. A
                // handler left attached would keep this activity reachable and call into it after
                // it stops.
                ViewModel.evtQAInsertStart -= ViewModel_evtQAInsertStart;
                ViewModel.evtQAFormInsLoadFinish -= ViewModel_evtQAFormInsLoadFinish;
                ViewModel.evtQAFormInsLoadStart -= ViewModel_evtQAFormInsLoadStart;
                ViewModel.evtQAFormErrorAlert -= ViewModel_evtQAFormErrorAlert;
                QuestionForm.evtQAFormPrompt -= QNSAdapter_evtQAFormPrompt;
                QuestionForm.evtQAFormPromptLookUP -= QNSAdapter_evtQAFormPromptLookUP;
                QuestionForm.evtViewQAFormSignature -= QNSAdapter_evtViewQAFormSignature;
                QuestionForm.CustomEvent -= Question_evtPositionCall;

                done_btn.Click -= done_btn_Click;
                mapback_btn.Click -= mapback_btn_Click;
                cancel_btn.Click -= cancel_btn_Click;
                // The shared answer list is cleared when the activity is closing, and the coded
                // list on every pause. bindQAForm rebuilds them when the form loads again.
                if (IsFinishing || IsBackCalled)
                {
                    QuestionForm.objBelriniaQAAnsList = null;
                }
                AppGlobal.objQAFormCodedList = null;

                // Back, cancel and map-back only set the flag; the activity actually finishes
                // here, at the next pause.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only marks the screen for closing; OnPause drops the answers and finishes the activity.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// New progress and message dialogs are created on each resume, since OnPause dismissed the
        /// old ones. Handlers are attached before cmdDoLoadQAForm runs, so its start and finish
        /// events are caught.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                objProgressDialog = new ProgressDialog(this);
                dialog = new Dialog(this);
                ViewModel.evtQAInsertStart += ViewModel_evtQAInsertStart;
                ViewModel.evtQAFormInsLoadFinish += ViewModel_evtQAFormInsLoadFinish;
                ViewModel.evtQAFormInsLoadStart += ViewModel_evtQAFormInsLoadStart;
                ViewModel.evtQAFormErrorAlert += ViewModel_evtQAFormErrorAlert;
                QuestionForm.evtQAFormPrompt += QNSAdapter_evtQAFormPrompt;
                QuestionForm.evtQAFormPromptLookUP += QNSAdapter_evtQAFormPromptLookUP;
                QuestionForm.evtViewQAFormSignature += QNSAdapter_evtViewQAFormSignature;

                done_btn.Click += done_btn_Click;
                mapback_btn.Click += mapback_btn_Click;
                cancel_btn.Click += cancel_btn_Click;
                ViewModel.cmdDoLoadQAForm.Execute();

                // The personnel code list is also published on AppGlobal.objQAFormCodedList, which
                // OnPause clears again. The empty CodedList created first is replaced at once by
                // GetPFCodeList's result.
                PersonnelBL objPFbl = new PersonnelBL();
                objCodedList = new CodedList();
                objCodedList = objPFbl.GetPFCodeList();

                AppGlobal.objQAFormCodedList = objCodedList;
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        private void mapback_btn_Click(object sender, EventArgs e)
        {
            IsBackCalled = true;
        }
        /// <summary>
        /// Replaces any visible progress dialog with an indeterminate one whose message is the view
        /// model's ErrorMsg text.
        /// </summary>
        private void ViewModel_evtQAInsertStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, " QAForm  ",
                    ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// Shows ViewModel.ErrorMsg in the Message layout after closing the progress dialog and
        /// whatever occupies the shared dialog slot. Touching outside does not close it. Failures
        /// inside this handler are only written to the debug log.
        /// </summary>
        private void ViewModel_evtQAFormErrorAlert()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.Message);
                dialog.SetCanceledOnTouchOutside(false);
                ((TextView)dialog.FindViewById(Resource.Id.txt_Error_Message)).Text = ViewModel.ErrorMsg;
                LinearLayout layout_Ok = (LinearLayout)dialog.FindViewById(Resource.Id.layout_Ok);
                LinearLayout layout_Yes_No = (LinearLayout)dialog.FindViewById(Resource.Id.layout_Yes_No);
                layout_Ok.Visibility = ViewStates.Gone;
                layout_Yes_No.Visibility = ViewStates.Visible;
                Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_Ok);
                // btn_Ok_Click, attached to the view with id btn_Ok, dismisses this dialog.
                btn_ok.Click += btn_Ok_Click;
                dialog.Show();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Same as the insert-start handler: the old progress dialog is dismissed and one
        /// indeterminate dialog is shown.
        /// </summary>
        private void ViewModel_evtQAFormInsLoadStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, " QAForm  ",
                    ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// Hands the answers collected in QuestionForm's static list to the view model and runs the
        /// insert. IsBackCalled is cleared so that a pause during the insert keeps the answers.
        /// </summary>
        private void done_btn_Click(object sender, EventArgs args)
        {
            try
            {
                if (ViewModel.objBelriniaSection != null && true)
                {
                    ViewModel.objBelriniaQAAnsList = QuestionForm.objBelriniaQAAnsList;
                    this.IsBackCalled = false;
                    ViewModel.cmdDoInsertQAForm.Execute();
                }
                else
                {
                    ViewModel.QAFormErrorAlert("QA Form Not Available");
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message); 
            }
        }

        /// <summary>
        /// With a loaded section, the header reads number / name-version (FormNbr 12, FormName Fire
        /// and FormVersion 3 give "12 / Fire-3") and the questions are bound. The progress dialog
        /// is closed in every case through finally.
        /// </summary>
        private void ViewModel_evtQAFormInsLoadFinish()
        {
            try
            {
                if (ViewModel.objBelriniaSection != null)
                {
                    txt_sectionheader.Text = ViewModel.objBelriniaSection.FormNbr + " / " + ViewModel.objBelriniaSection.FormName + "-" + ViewModel.objBelriniaSection.FormVersion;
                    bindQAForm();
                }
                else
                {
                    ViewModel.QAFormErrorAlert("QA Form Not Available");
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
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
        /// Builds the question views from the view model's lists. With an empty or null section
        /// list, nothing is bound and the grid adapter is cleared.
        /// </summary>
        public void bindQAForm()
        {
            try
            {
                objBelriniaSectionList = null;
                objBelriniaSectionList = ViewModel.objBelriniaSectionList;
                List<BelriniaQAQnPrompt> promptItem = null;

                if (objBelriniaSectionList != null && objBelriniaSectionList.Count > 0)
                {
                    // Prompts and answers are prepared only when the view model has prompts.
                    if (ViewModel.objBelriniaQAQnPromptList != null && ViewModel.objBelriniaQAQnPromptList.Count > 0)
                    {
                        promptItem = new List<BelriniaQAQnPrompt>();
                        // A saved form rebuilds the answer list from the stored question/answer
                        // rows, stamping each row with the logged-on user's PFID. An unsaved form
                        // keeps any answers already entered, or starts an empty list.
                        if (AppGlobal.IsQASaved)
                        {
                            QuestionForm.objBelriniaQAAnsList = new BelriniaQAAnsList();
                            if (ViewModel.objBelriniaQAQnsWithAnsList != null && ViewModel.objBelriniaQAQnsWithAnsList.Count > 0)
                            {
                                for (int j = 0; j < ViewModel.objBelriniaQAQnsWithAnsList.Count; j++)
                                {
                                    BelriniaQAAns obj = new BelriniaQAAns();
                                    obj.QnID = ViewModel.objBelriniaQAQnsWithAnsList[j].QnID;
                                    obj.QnPromptID = ViewModel.objBelriniaQAQnsWithAnsList[j].QnPromptID;
                                    obj.Txt = ViewModel.objBelriniaQAQnsWithAnsList[j].Txt;
                                    obj.AnsType = ViewModel.objBelriniaQAQnsWithAnsList[j].AnsType;
                                    obj.JurisID = ViewModel.objBelriniaQAQnsWithAnsList[j].JurisID;
                                    obj.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                                    QuestionForm.objBelriniaQAAnsList.Add(obj);
                                }
                            }
                        }
                        else
                        {
                            if (QuestionForm.objBelriniaQAAnsList == null)
                            {
                                QuestionForm.objBelriniaQAAnsList = new BelriniaQAAnsList();
                            }
                        }
                        // promptItem is a separate list holding the same prompt objects; the
                        // per-question filtering below uses it.
                        for (int i = 0; i < ViewModel.objBelriniaQAQnPromptList.Count; i++)
                        {
                            promptItem.Add(ViewModel.objBelriniaQAQnPromptList[i]);
                        }
                    }

                    objBelriniaQAQnsList = null;

                    // The question and prompt-control lists are published on AppGlobal, and the
                    // section filter below reads the questions from there.
                    AppGlobal.objBelriniaQAQnsList = ViewModel.objBelriniaQAQnsList;
                    AppGlobal.objBelriniaQAQnPromptCtrlList = ViewModel.objBelriniaQAQnPromptCtrlList;

                    BelriniaQASectionList objBelriniaSectionBind = new BelriniaQASectionList();
                    objBelriniaSectionBind = ViewModel.objBelriniaSectionList;


                    // This loop walks backwards because sections are removed by index while it
                    // iterates; going forwards would skip the entry that moves into the removed
                    // slot. objBelriniaSectionBind refers to the same list object as
                    // ViewModel.objBelriniaSectionList, so sections with no questions are also removed
                    // from the view model's list.
                    for (int iCount = objBelriniaSectionBind.Count - 1; iCount >= 0; iCount--)
                    {
                        BelriniaQAQnsList objResultList = new BelriniaQAQnsList();
                        // The section ID is read from objBelriniaSectionList, which still refers to the
                        // same list as objBelriniaSectionBind at this point. Both therefore see the
                        // same shrinking list.
                        objResultList.objBelriniaQAQnsList = AppGlobal.objBelriniaQAQnsList.objBelriniaQAQnsList.Where(x => x.QASectionID == objBelriniaSectionList[iCount].QASectionID).ToList();
                        // A section is dropped when no published question carries its QASectionID.
                        if (objResultList.objBelriniaQAQnsList.Count <= 0)
                        {
                            objBelriniaSectionBind.objBelriniaQASectionList.RemoveAt(iCount);
                        }
                    }
                  
                    // Same list object again; the field keeps pointing at the filtered sections
                    // that are passed to each QuestionForm.
                    objBelriniaSectionList = objBelriniaSectionBind;
                    
                    ZENDATROLog.Debug("PermitQAForm", "OnResume Method calling...");

                    // Builds dictPromptQustn. For each question with two or more prompts, every
                    // control row of each of those prompts names a target question and an
                    // IsShowHide flag. The target's index in the question list becomes the
                    // position. For example, if prompt 501 has control rows for the questions at
                    // indexes 3 and 4, dictPromptQustn[501] holds two entries, with positions 3
                    // and 4.
                    BelriniaQAQnPromptCtrlList objBelriniaQAQnPromptCtrlList = AppGlobal.objBelriniaQAQnPromptCtrlList;                    
                    AppGlobal.PreviousQustID = 0;
                    dictPromptQustn = new Dictionary<Int64, List<PositionValue>>();
                    int noOfQustn = ViewModel.objBelriniaQAQnsList.Count;
                    for (int i = 0; i < noOfQustn; i++)
                    {
                        // Prompts are matched to the question by QnID, and control rows are then
                        // matched to each prompt by QnPromptID.
                        List<BelriniaQAQnPrompt> objBelriniaQAQnPromptList = promptItem.Where(x => x.QnID == ViewModel.objBelriniaQAQnsList[i].QnID).ToList();
                        int totalPompt = objBelriniaQAQnPromptList.Count;
                        // A question with fewer than two prompts gets no entries, so choosing its
                        // only prompt toggles nothing.
                        if (totalPompt < 2)
                        { continue; }
                        for (int j = 0; j < totalPompt; j++)
                        {
                            var result = objBelriniaQAQnPromptCtrlList.objBelriniaQAQnPromptCtrlList.Where(x => x.QnPromptID == objBelriniaQAQnPromptList[j].QnPromptID).ToList();
                            for (int k = 0; k < result.Count; k++)
                            {
                                BelriniaQAQns objpnxQAQns = ViewModel.objBelriniaQAQnsList.objBelriniaQAQnsList.Where(v => v.QnID == result[k].QnID).FirstOrDefault();
                                // IndexOf returns -1 when FirstOrDefault found no question with
                                // the control row's QnID.
                                int position = ViewModel.objBelriniaQAQnsList.objBelriniaQAQnsList.IndexOf(objpnxQAQns);

                                bool bShowHide = result[k].IsShowHide != 0;

                                PositionValue obj = new PositionValue() { Position = position, IsHide = result[k].IsShowHide };
                                // Several control rows for one prompt add to the same list, in
                                // control-list order.
                                if (dictPromptQustn.ContainsKey(result[k].QnPromptID))
                                {
                                    dictPromptQustn[result[k].QnPromptID].Add(obj);
                                }
                                else
                                {
                                    dictPromptQustn.Add(result[k].QnPromptID, new List<PositionValue>());
                                    dictPromptQustn[result[k].QnPromptID].Add(obj);
                                }
                            }
                        }
                    }

                    // Old question views are removed first, so a reload does not duplicate them.
                    // Views are then added in list order, which keeps child index i equal to
                    // question position i.
                    tempLayout.RemoveAllViews();
                    for (int i = 0; i < noOfQustn; i++)
                    {
                        QuestionForm question = new QuestionForm(this);

                        // Each view receives its question, all prompts, the shared answer list,
                        // the prompt-to-position map, the filtered sections and its own index.
                        question.QusetionObject(this, this.ViewModel.objBelriniaQAQnsList.objBelriniaQAQnsList[i], promptItem, QuestionForm.objBelriniaQAAnsList, dictPromptQustn, this.objBelriniaSectionList, i);

                        tempLayout.AddView(question);
                    }

                    // Questions flagged IsHide 1 start hidden by the same rule HideShowQuestion
                    // uses for IsHide 0. If the question's txtask view is visible, layout_qn stays
                    // and linear_ask becomes invisible; otherwise the whole child is Gone.
                    for (int i = 0; i < noOfQustn; i++)
                    {
                        if (ViewModel.objBelriniaQAQnsList.objBelriniaQAQnsList[i].IsHide == 1)
                        {
                            View child = tempLayout.GetChildAt(i);
                            if (child.FindViewById<View>(Resource.Id.txtask).Visibility == ViewStates.Visible)
                            {
                                child.FindViewById<LinearLayout>(Resource.Id.layout_qn).Visibility = ViewStates.Visible;
                                child.FindViewById<LinearLayout>(Resource.Id.linear_ask).Visibility = ViewStates.Invisible;
                            }
                            else
                            {
                                child.Visibility = ViewStates.Gone;
                            }

                        }
                    }

                    // Attached only after all question views exist, so position requests from
                    // QuestionForm find their children. OnPause removes it.
                    QuestionForm.CustomEvent += Question_evtPositionCall;
                    ZENDATROLog.Debug("PermitQAForm", "OnResume QAform calling completed...");
                }
                else
                {
                    grid_qreview.Adapter = null;
                }

            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// base.OnBackPressed runs first and by default finishes the activity. The flag then makes
        /// OnPause drop the answers, and cmdBack runs on the view model.
        /// </summary>
        public override void OnBackPressed()
        {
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
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the tapped position as a short toast; a tap on row 3 shows "3".
        /// </summary>
        protected void OnQAFormListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Toast.MakeText(this, e.Position.ToString(), ToastLength.Short).Show();
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Handles a lookup raised by a question view. It first remembers the prompts and the value
        /// and description fields that raised it, then chooses the UI by Type. Types 2, 6 and 12
        /// open a single-choice list, or the checklist when IsMultiple is 1. Types 8, 9 and 10 open
        /// the date/time dialog, and any other type does nothing.
        /// </summary>
        private void QNSAdapter_evtQAFormPromptLookUP(List<BelriniaQAQnPrompt> objBelriniaQAQnPrompt, int Type, object sender, object Descsender, int IsMultiple)
        {
            try
            {
                objBelriniaQAQnPromptData = objBelriniaQAQnPrompt;
                // The casts throw if either sender is not an EditText, and the catch reports that
                // through the error alert.
                objsender = (EditText)sender;
                objDescsender = (EditText)Descsender;
                if (Type == 2 || Type == 6 || Type == 12)
                {
                    if (IsMultiple != 1)
                    {
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                        dialog = new Dialog(this);
                        dialog.SetContentView(Resource.Layout.CustomLookupTitle);
                        dialog.OnCreatePanelView(Resource.Layout.CustomLookupTitle);
                        TextView text = new TextView(this);
                        text.Text = "  Coded List";
                        text.SetPadding(10, 5, 0, 5);
                        text.TextSize = 22;
                        dialog.Window.SetTitle(text.Text);
                        dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                        dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.custom_dialog_box);
                        // A DeviceSize from 1 to 9 gets a fixed 600 by 800 window. Zero, negative
                        // values and 10 or more wrap the content.
                        if (AppGlobal.DeviceSize > 0 && AppGlobal.DeviceSize < 10)
                        {
                            dialog.Window.SetLayout(600, 800);
                        }
                        else
                        {
                            dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                        }

                        objCodedList = new CodedList();

                        // Type 6 lists the question's own prompts by ChoicePrompt, with CodeID set
                        // to the prompt ID, so a pick can look up dependent questions in
                        // dictPromptQustn.
                        if (Type == 6)
                        {
                            if (objBelriniaQAQnPromptData != null && objBelriniaQAQnPromptData.Count > 0)
                            {
                                for (int i = 0; i < objBelriniaQAQnPromptData.Count; i++)
                                {
                                    objCodedList.Add(new Coded()
                                    {
                                        Description = objBelriniaQAQnPromptData[i].ChoicePrompt,
                                        CodeID = objBelriniaQAQnPromptData[i].QnPromptID
                                    });
                                }
                            }
                        }
                        else if (Type == 2)
                        {
                            // Type 2 fetches the coded list chosen by the first prompt's
                            // ChoiceFlag.
                            objCodedList = ViewModel.GetAllCodedList(Convert.ToString(objBelriniaQAQnPromptData[0].ChoiceFlag));
                        }
                        else if (Type == 12)
                        {
                            // Type 12 lists personnel codes and sets QAformPFType, so that the
                            // pick writes the code value into the field.
                            CodedVM objcode = new CodedVM();
                            PersonnelBL objPFbl = new PersonnelBL();
                            objCodedList = new CodedList();
                            this.QAformPFType = 12;
                            objCodedList = objPFbl.GetPFCodeList();
                        }
                        // A null or empty list shows an error instead of the picker. ItemClick is
                        // detached before it is attached, so each tap runs OnListItemClick once.
                        if (objCodedList != null && objCodedList.Count > 0)
                        {
                            GridView grid_QA = (GridView)dialog.FindViewById(Resource.Id.grid_Inspection);
                            grid_QA.Adapter = new ViolationDetaillookupAdapter(this, objCodedList, 12);
                            grid_QA.ItemClick -= OnListItemClick;
                            grid_QA.ItemClick += OnListItemClick;
                            dialog.Show();

                        }
                        else
                        {
                            ViewModel.QAFormErrorAlert("Data not available for this coded");
                        }
                    }
                    else
                    {
                        LookupControls();
                    }
                }
                else if (Type == 9 || Type == 8)
                {
                    // Types 8, 9 and 10 share one dialog: only 9 hides the time picker, and only 8
                    // stores a time.
                    ShowDateTimeDialog(Type);
                }
                else if (Type == 10)
                {
                    ShowDateTimeDialog(Type);
                }

            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }


        /// <summary>
        /// Opens the multi-select checklist with one row per current prompt, CodeID set to the
        /// prompt's ID, so objCodedList index i matches prompt index i. With no prompts, the dialog
        /// opens with no rows. Submit saves the checked rows; Cancel only closes.
        /// </summary>
        private void LookupControls()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.CustomLookupDialog);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Line_Border);
                objCodedList = new CodedList();
                if (objBelriniaQAQnPromptData != null && objBelriniaQAQnPromptData.Count > 0)
                {
                    for (int i = 0; i < objBelriniaQAQnPromptData.Count; i++)
                    {
                        objCodedList.Add(new Coded()
                        {
                            Description = objBelriniaQAQnPromptData[i].ChoicePrompt,
                            CodeID = objBelriniaQAQnPromptData[i].QnPromptID
                        });
                    }

                    binding(objCodedList);
                }

                dialog.Show();
                Button btnsubmit = dialog.FindViewById<Button>(Resource.Id.btn_main_submit);
                Button btncancel = dialog.FindViewById<Button>(Resource.Id.btn_main_cancel);

                btnsubmit.Click += btn_Submit_Checked;
                btncancel.Click += btn_Cancel_Checked;
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills the dialog's innerTab table with a checkbox and a label per option, each followed
        /// by a 1-pixel light-grey divider row. Options whose description equals one of the
        /// semicolon-separated values already in objsender start checked; text "Roof;Wall" checks
        /// the rows described Roof and Wall. AppGlobal.CurrentDueList is also replaced with a new
        /// empty list.
        /// </summary>
        public void binding(CodedList objcodedList)
        {
            try
            {
                list_si = dialog.FindViewById<TableLayout>(Resource.Id.innerTab);
                list_si.SetBackgroundColor(Color.White);

                int length = 0; 

                AppGlobal.CurrentDueList = new InsDueList();
                string[] objSplit = null;

                if (!string.IsNullOrEmpty(objsender.Text))
                {
                    objSplit = string.IsNullOrEmpty(objsender.Text) ? null : objsender.Text.Split(';');
                }

                if (objcodedList != null && objcodedList.Count > 0)
                {
                    length = objcodedList.Count;
                    txt_inspecttype = new TextView[length];
                    select_chk = new CheckBox[length];

                    View[] linking = new View[list_si.ChildCount];

                    for (int i = 0; i < objcodedList.Count; i++)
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
                        txt_inspecttype[i].Text = objcodedList[i].Description;
                        select_chk[i].Checked = false;

                        if (objSplit!=null)
                        {
                            for (int k = 0; k < objSplit.Length; k++)
                            {
                                // Matching is exact and case-sensitive, and a description
                                // containing ';' can never match because the split value never
                                // contains one.
                                if (txt_inspecttype[i].Text == objSplit[k])
                                {
                                    select_chk[i].Checked = true;
                                }
                            }
                        }


                        // DeviceSize 7 uses fixed 45-pixel rows with the label at x 30. Above 10,
                        // the row height wraps; every other size uses 80 and 400 pixel widths at
                        // 45 pixels, with the label at x 60.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            linear_bindvalues.AddView(select_chk[i], 50, 45);
                            linear_bindvalues.AddView(txt_inspecttype[i], 350, 45);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(30);
                        }
                        else if (AppGlobal.DeviceSize > 10)
                        {
                            linear_bindvalues.AddView(select_chk[i], 80, Android.Views.ViewGroup.LayoutParams.WrapContent);
                            linear_bindvalues.AddView(txt_inspecttype[i], 400, Android.Views.ViewGroup.LayoutParams.WrapContent);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }
                        else
                        {
                            linear_bindvalues.AddView(select_chk[i], 80, 45);
                            linear_bindvalues.AddView(txt_inspecttype[i], 400, 45);
                            select_chk[i].SetX(5);
                            txt_inspecttype[i].SetX(60);
                        }

                        linerow.SetBackgroundColor(Android.Graphics.Color.LightGray);

                        #region store all element in main element
                        list_row.AddView(linear_bindvalues, Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
                        linerow.AddView(Line, Android.Views.ViewGroup.LayoutParams.MatchParent, 1);
                        list_si.AddView(list_row, Android.Views.ViewGroup.LayoutParams.MatchParent, 25);
                        list_si.AddView(linerow, Android.Views.ViewGroup.LayoutParams.MatchParent, 1);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
            finally
            {
                // The row and divider fields serve only as scratch references during the loop and
                // are cleared after each build.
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
        /// Handles a tap in the single-choice picker. It closes the picker, writes the choice into
        /// the question's field and records it as that question's single answer, replacing any
        /// earlier one. It then toggles the questions tied to the chosen row.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            BelriniaQAAns objBelriniaQAAns = new BelriniaQAAns();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (this.QAformPFType == 12)
                {                   
                    // Personnel picks put the CodeValue in the value field and the Description in
                    // the description field; the stored answer text is the CodeValue.
                    objsender.Text = objCodedList[e.Position].CodeValue;
                    objDescsender.Text = objCodedList[e.Position].Description;
                    QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPromptData[0], objsender.Text);
                    this.QAformPFType = 0;
                }
                else
                {

                    // For other lookups the answer goes to the prompt whose QnPromptID is the row's
                    // CodeID (fixed lookups build their rows from the prompts so), else to the first
                    // prompt, as a coded-list row matches no prompt.
                    objsender.Text = objCodedList[e.Position].Description;
                    QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPromptData.FirstOrDefault(x => x.QnPromptID == objCodedList[e.Position].CodeID) ?? objBelriniaQAQnPromptData[0], objsender.Text);
                }

                // A CodeID of 0 toggles nothing. Any other CodeID is looked up as a prompt ID, and
                // only a key present in dictPromptQustn toggles questions; a missing key only
                // writes a console note.
                if (objCodedList[e.Position].CodeID != 0)
                {
                    Int64 QustnPrmptID = objCodedList[e.Position].CodeID;
                    List<PositionValue> lstPostion;
                    bool IsAvailble = dictPromptQustn.TryGetValue(QustnPrmptID, out lstPostion);
                    if (IsAvailble)
                    {
                        for (int i = 0; i < lstPostion.Count; i++)
                        {
                            HideShowQuestion(lstPostion[i]);
                        }
                    }
                    else
                    {
                        Console.WriteLine("****************************************************************");
                        Console.WriteLine("**************This question has no prompt option****************");
                        Console.WriteLine("****************************************************************");
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Lets a QuestionForm ask this screen to toggle one question by its position.
        /// </summary>
        private void Question_evtPositionCall(PositionValue position)
        {
            HideShowQuestion(position);
        }

        /// <summary>
        /// Toggles the question view at the given child index of tempLayout. IsHide 0 hides it: if
        /// txtask is visible, the question block stays and linear_ask becomes invisible but keeps
        /// its space; otherwise the child is Gone. Any other IsHide value makes both linear_ask and
        /// the child visible.
        /// </summary>
        public void HideShowQuestion(PositionValue position)
        {
            View child = tempLayout.GetChildAt(position.Position);
            if (position.IsHide == 0)
            {
                if (child.FindViewById<View>(Resource.Id.txtask).Visibility == ViewStates.Visible)
                {
                    child.FindViewById<LinearLayout>(Resource.Id.layout_qn).Visibility = ViewStates.Visible;
                    child.FindViewById<LinearLayout>(Resource.Id.linear_ask).Visibility = ViewStates.Invisible;
                }
                else
                {
                    child.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                child.FindViewById<LinearLayout>(Resource.Id.linear_ask).Visibility = ViewStates.Visible;
                child.Visibility = ViewStates.Visible;
            }
        }


        /// <summary>
        /// Records a single-choice value, with the string parameter Type carrying the answer text.
        /// Every answer of the same QnID is replaced by one new answer, or only removed when the
        /// text is null or empty. Answering question 7 with Yes and then No leaves one answer: No.
        /// </summary>
        private void QNSAdapter_evtQAFormPrompt(BelriniaQAQnPrompt objBelriniaQAQnPrompt, string Type)
        {
            BelriniaQAAns objBelriniaQAAns = new BelriniaQAAns();
            try
            {
                objBelriniaQAAns.QnID = objBelriniaQAQnPrompt.QnID;
                objBelriniaQAAns.QnPromptID = objBelriniaQAQnPrompt.QnPromptID;
                objBelriniaQAAns.Txt = Type;
                objBelriniaQAAns.JurisID = objBelriniaQAQnPrompt.JurisID;
                objBelriniaQAAns.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objBelriniaQAAns.isDeviceDB = 1;
                if (!string.IsNullOrEmpty(Type))
                {
                    QuestionForm.objBelriniaQAAnsList.objBelriniaQAAnsList.RemoveAll(x => x.QnID == objBelriniaQAQnPrompt.QnID);
                    QuestionForm.objBelriniaQAAnsList.Add(objBelriniaQAAns);
                }
                else
                {                   
                    QuestionForm.objBelriniaQAAnsList.objBelriniaQAAnsList.RemoveAll(x => x.QnID == objBelriniaQAQnPrompt.QnID);
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Opens the signature pad for a prompt. Type carries any stored signature as base64 text,
        /// and sender is the layout that shows it inside the question.
        /// </summary>
        private void QNSAdapter_evtViewQAFormSignature(BelriniaQAQnPrompt objBelriniaQAQnPrompt, string Type, object sender)
        {
            try
            {
                CallSignaturePad(objBelriniaQAQnPrompt, Type, sender);

            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the signature dialog in datetimedialog. A stored value is decoded and shown as a
        /// scaled image; with no value, the fresh drawing view is shown. Done saves only when
        /// AppGlobal.IsSignature is set, and Clear puts the drawing view back, resets that flag and
        /// deletes the stored answer.
        /// </summary>
        private void CallSignaturePad(BelriniaQAQnPrompt objBelriniaQAQnPrompt, string Value, object sender)
        {
          
            LinearLayout signaturePad = null;
            byte[] signatureBytes = null;
            Bitmap bitmap = null;
            ImageView img = null;
            try
            {
                img = new ImageView(this);
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
               
                _capture = new CaptureSignatureView(this);

                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.SignaturePad);
                // This local done_btn hides the screen's Done button field; it is the pad's own
                // button.
                Button done_btn = datetimedialog.FindViewById<Button>(Resource.Id.done_btn);
                Button btn_clear = datetimedialog.FindViewById<Button>(Resource.Id.cancel_btn);
                signaturePad = datetimedialog.FindViewById<LinearLayout>(Resource.Id.signaturePad1);

                if (!string.IsNullOrEmpty(Value))
                {
                    signatureBytes = System.Convert.FromBase64String(Value);
                    bitmap = BitmapFactory.DecodeByteArray(signatureBytes, 0, signatureBytes.Length);


                    // The pad has width and height 0 until it is laid out, which has not happened
                    // right after SetContentView, so the fixed 650 by 180 size is the usual path
                    // here.
                    if (signaturePad.Width > 0 && signaturePad.Height > 0)
                    {
                        img.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, signaturePad.Width, signaturePad.Height, false));
                    }
                    else
                    {
                        img.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, 650, 180, false));
                    }

                    signaturePad.RemoveAllViews();
                    signaturePad.AddView(img);
                }
                else
                {
                    signaturePad.RemoveAllViews();
                    signaturePad.AddView(_capture);
                }
                datetimedialog.Window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.WrapContent);
                datetimedialog.Show();


                // The lambdas capture the prompt and the sender, so each pad saves into the
                // question that opened it.
                done_btn.Click += (c, e) =>
                 {
                     try
                     {
                         if (AppGlobal.IsSignature)
                         {
                             SaveSingnature(objBelriniaQAQnPrompt, "Add", sender);
                         }
                         datetimedialog.Dismiss();
                     }
                     catch (Exception ex)
                     {
                         ViewModel.QAFormErrorAlert(ex.Message);
                     }

                 };

                // Clear deletes the stored answer at once, before Done is pressed.
                btn_clear.Click += (c, e) =>
                {
                    try
                    {
                        signaturePad.RemoveAllViewsInLayout();
                        signaturePad.RemoveAllViews();
                        signaturePad.AddView(_capture);
                        AppGlobal.IsSignature = false;
                        Value = "";
                        _capture.ClearCanvas();
                        SaveSingnature(objBelriniaQAQnPrompt, "Delete", sender);

                    }
                    catch (Exception ex)
                    {
                        ViewModel.QAFormErrorAlert(ex.Message);
                    }

                };

            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }
            finally
            {
                signatureBytes = null;
                bitmap = null;
            }
        }


        /// <summary>
        /// With IsSignature set and "Add", the drawing is encoded as a full-quality PNG in base64,
        /// shown as a scaled image in the question's layout, and stored as the answer. With
        /// IsSignature clear and "Delete", the layout is emptied and empty text is stored, which
        /// removes all answers of that QnID. Other combinations do nothing, and an outer failure
        /// returns without a message.
        /// </summary>
        private void SaveSingnature(BelriniaQAQnPrompt objBelriniaQAQnPrompt, string Commant, object Sender)
        {
            System.IO.MemoryStream stream = null;
            string image = "";
            LinearLayout layout = null;
            byte[] signatureBytes = null;
            Bitmap bitmap = null;
            ImageView img = null;
            try
            {
                if (AppGlobal.IsSignature && Commant == "Add")
                {
                    layout = (LinearLayout)Sender;
                    _capture.CanvasBitmap();
                    stream = new System.IO.MemoryStream();
                    _capture.CanvasBitmap().Compress(Bitmap.CompressFormat.Png, 100, stream);
                    image = System.Convert.ToBase64String(stream.ToArray());
                    AppGlobal.IsSignature = false;

                    img = new ImageView(this);
                    try
                    {
                        // The PNG is decoded back from the base64 text, so the image shown is the
                        // one being saved.
                        signatureBytes = System.Convert.FromBase64String(image);
                        bitmap = BitmapFactory.DecodeByteArray(signatureBytes, 0, signatureBytes.Length);

                        if (layout.Width > 0 && layout.Height > 0)
                        {
                            img.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, layout.Width, layout.Height, false));
                        }
                        else
                        {
                            img.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, 650, 180, false));
                        }

                        layout.RemoveAllViews();
                        layout.AddView(img);

                        QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPrompt, image);
                    }
                    catch (Exception EX)
                    {
                        ViewModel.QAFormErrorAlert(EX.Message);
                    }


                }
                else if (!AppGlobal.IsSignature && Commant == "Delete")
                {
                    layout = (LinearLayout)Sender;
                    layout.RemoveAllViews();
                    QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPrompt, image);
                }

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                stream = null;
                image = "";
            }
        }



        /// <summary>
        /// Multi-select variant: it replaces or removes answers by QnPromptID rather than QnID, so
        /// several prompts of one question can each keep an answer. Checking prompts 501 and 502 of
        /// question 7 leaves two answers.
        /// </summary>
        private void QNSAdapter_evtQAFormPrompt(BelriniaQAQnPrompt objBelriniaQAQnPrompt, string Type, int IsAllowMultiple)
        {
            BelriniaQAAns objBelriniaQAAns = new BelriniaQAAns();

            try
            {
                objBelriniaQAAns.QnID = objBelriniaQAQnPrompt.QnID;
                objBelriniaQAAns.QnPromptID = objBelriniaQAQnPrompt.QnPromptID;
                objBelriniaQAAns.Txt = Type;
                objBelriniaQAAns.JurisID = objBelriniaQAQnPrompt.JurisID;
                objBelriniaQAAns.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objBelriniaQAAns.isDeviceDB = 1;
                if (!string.IsNullOrEmpty(Type))
                {
                    QuestionForm.objBelriniaQAAnsList.objBelriniaQAAnsList.RemoveAll(x => x.QnPromptID == objBelriniaQAQnPrompt.QnPromptID);
                    QuestionForm.objBelriniaQAAnsList.Add(objBelriniaQAAns);
                }
                else
                {
                    QuestionForm.objBelriniaQAAnsList.objBelriniaQAAnsList.RemoveAll(x => x.QnPromptID == objBelriniaQAQnPrompt.QnPromptID);                    
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Type 9 shows only the date picker; types 8 and 10 also show a 24-hour time picker. Set
        /// builds date and writes it out through UpdateDateDisplay, and Cancel only closes the
        /// dialog.
        /// </summary>
        private void ShowDateTimeDialog(Int32 Type)
        {
            try
            {
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimePicker);
                datetimedialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);

                Button b = (Button)datetimedialog.FindViewById(Resource.Id.btn_setdate);
                DatePicker datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.dp_datetime);
                TimePicker timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.dp_time);
                if (Type == 9)
                {
                    timePicker1.Visibility = ViewStates.Gone;
                }
                else
                {
                    timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                }

                Button btn_dp_timeset = (Button)datetimedialog.FindViewById(Resource.Id.btn_dp_timeset1);
                Button btn_dp_timecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_dp_timecancel1);

                btn_dp_timeset.Click += (s, e) =>
                {
                    if (Type == 8)
                    {
                        // DatePicker months start at 0, hence Month + 1: picking March gives Month
                        // 2 and DateTime month 3. Seconds are always 0, and type 10 keeps only the
                        // date.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                    }
                    else
                    {
                        date = new DateTime(datePicker1.Year,
                                         datePicker1.Month + 1, datePicker1.DayOfMonth);
                    }

                    UpdateDateDisplay(Type);




                    datetimedialog.Dismiss();
                };


                btn_dp_timecancel.Click += (s, e) =>
                {
                    datetimedialog.Dismiss();
                };

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
               ViewModel.QAFormErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Writes the chosen date into the question's field as MM-dd-yy and saves it against the
        /// first prompt. For type 8, the time also goes to QuestionForm.et_Time as HH:mm, and the
        /// answer is "MM-dd-yy HH:mm". A date equal to DateTime.MinValue is skipped.
        /// </summary>
        private void UpdateDateDisplay(Int32 Type)
        {
            try
            {
                string DateValue = string.Empty;
                if (date != DateTime.MinValue)
                {
                    if (Type == 8) //Datetime
                    {
                        // et_Time is read from QuestionForm by the type name, so it is a shared
                        // field and not one found from objsender.
                        EditText txttime = (EditText)QuestionForm.et_Time;

                        objsender.Text = date.ToString("MM-dd-yy");
                        txttime.Text = date.ToString("HH:mm");

                        DateValue = date.ToString("MM-dd-yy HH:mm");
                    }
                    else
                    {
                        objsender.Text = date.ToString("MM-dd-yy");
                        DateValue = objsender.Text;
                    }
                    QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPromptData[0], DateValue);
                }
            }
            catch (Exception ex)
            {
                ViewModel.QAFormErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Closes the shared message dialog.
        /// </summary>
        private void btn_Ok_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }

        /// <summary>
        /// Rebuilds the answer from the checklist. It clears the field and all answers of the
        /// question, then, for each checked row, toggles its dependent questions, appends its
        /// description with ';' separators and stores it as an answer for the matching prompt.
        /// Checking rows 0 and 2, Roof and Wall, gives "Roof;Wall" and two answers. The dialog
        /// closes whether or not this fails.
        /// </summary>
        void btn_Submit_Checked(object Sender, System.EventArgs eve)
        {


            objsender.Text = "";
            try
            {
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    //Remove Option
                    QuestionForm.objBelriniaQAAnsList.objBelriniaQAAnsList.RemoveAll(x => x.QnID == objBelriniaQAQnPromptData[0].QnID);

                    for (int i = 0; i < objCodedList.Count; i++)
                    {
                        // select_chk was filled by binding in the same order as objCodedList, so
                        // index i refers to the same option in both. objBelriniaQAQnPromptData[i] also
                        // relies on LookupControls having built objCodedList one-to-one from that
                        // prompt list.
                        if (select_chk[i].Checked == true)
                        {

                            if (objCodedList[i].CodeID != 0)
                            {
                                Int64 QustnPrmptID = objCodedList[i].CodeID;
                                List<PositionValue> lstPostion;
                                bool IsAvailble = dictPromptQustn.TryGetValue(QustnPrmptID, out lstPostion);
                                if (IsAvailble)
                                {
                                    for (int j = 0; j < lstPostion.Count; j++)
                                    {
                                        HideShowQuestion(lstPostion[j]);
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("****************************************************************");
                                    Console.WriteLine("**************This question has no prompt option****************");
                                    Console.WriteLine("****************************************************************");
                                }
                            }

                            if (string.IsNullOrEmpty(objsender.Text))
                            {
                                objsender.Text = objCodedList[i].Description;
                            }
                            else
                            {
                                objsender.Text = objsender.Text + ";" + objCodedList[i].Description;
                            }

                            QNSAdapter_evtQAFormPrompt(objBelriniaQAQnPromptData[i], objCodedList[i].Description, 1);
                        }
                    }
                }

            }
            catch (Exception)
            {
                dialog.Dismiss();
            }
            dialog.Dismiss();
        }
        /// <summary>
        /// Closes the checklist without changing the field or the answers.
        /// </summary>
        void btn_Cancel_Checked(object Sender, System.EventArgs eve)
        {
            dialog.Dismiss();
        }
    }
}
