/*
 * Activity screen for recording or editing one violation on the selected registration. It fills a
 * header from AppGlobal, offers coded lookups, a paged violation code book, status and
 * time-extension radios, an imminent-hazard sub-dialog, abatement and deadline dates and one
 * photo, and writes each choice into ViewModel. Requests go out as ViewModel commands and come
 * back as ViewModel events, so ButtonType, IsViolationCodeSearch and the Index/PageIndex pair tell
 * the handlers which request a reply belongs to. OnResume attaches the event and click handlers
 * and OnPause removes the same set, closes dialogs and, unless the camera is open, drops cached
 * data; when IsBackCalled is set, that pause finishes the activity. One dialog field holds
 * whichever popup is open, so opening another dismisses the previous one, and the date dialog
 * routes its pick by IsReInsDttm and IsTimeExtence. In edit mode most lookups, delete and
 * save-duplicate stay available only for records whose IsDeviceDB is 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using Android.Graphics;
using Android.Provider;
using Android.Net;
using System.Threading.Tasks;
using Android.Runtime;
namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "DetailForm", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = (SoftInput.AdjustPan | SoftInput.StateAlwaysHidden))]
    public class ViolationDtls : BaseView<ViolationDtlsViewModel>, RadioGroup.IOnCheckedChangeListener
    {
        /// <summary>
        /// Date being edited by the date dialogs. The OK button of ShowDateTimeDialog and
        /// HandleDateSet write it, UpdateDateDisplay formats it as MM-dd-yy into the field chosen
        /// by IsReInsDttm and IsTimeExtence, and OnCreateDialog seeds its pickers from it.
        /// </summary>
        private DateTime date;
        private Button btn_vidabtdate, btn_vidinitialpnlty, btn_vidaddpnlty, btn_vidviocode,
     btn_viddelete, btn_vidsaveduplicate, btn_attachCamera, btn_SavePic, btn_imminent, mapback_btn,
    btn_vidsavereturn, btn_vidcancel;

        private EditText et_vidabtdttm, ac_vidInstype, et_vidaddpnltamt,
         ac_vidFloor, ac_vidCategory, ac_vidnatureaction,
        et_vidviocode1, et_viddescription, txt_untildttm;
        private CheckBox chk_vidprint, chk_vidrecuring, rdb_vidTimeExt;
        private RadioButton chk_recommend;
        private TextView txt_vidbusinessname, txt_vidlocation, txt_VIDivision, txt_sstateregno,
            txt_until, txt_vidcontact;
        /// <summary>
        /// Ids accepted by OnCreateDialog; all three build the same date picker seeded from date,
        /// so they differ only in the id passed.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        private const int DATE_DIALOG_UD = 1;
        private const int DATE_DIALOG_DD = 2;
        /// <summary>
        /// Names the coded lookup last requested: "Floor", "Category", "Inspection", "Location",
        /// "Nature" or "Severity". OnListItemClick and the empty-list branch of
        /// ViewModel_evtViolationCodedList read it to decide which view-model fields a picked row
        /// fills, so it must be set before the lookup command runs.
        /// </summary>
        private string ButtonType = string.Empty;
        /// <summary>
        /// Full path of the photo file handed to the camera in TakeAPicture; OnActivityResult
        /// stores it in ViewModel.ViolationImage and decodes it. RemoveUIDeclaration empties it,
        /// which is why OnPause skips that cleanup while the camera is open.
        /// </summary>
        string FileName = string.Empty;
        string encodedImage = "";
        /// <summary>
        /// Label prefix for the registration number, read from the repository in OnCreate; an empty
        /// value makes the header fall back to the "System ID#" text.
        /// </summary>
        string StateRegNo = string.Empty;
        private TextView et_vidviocode2;
        private RadioButton rdb_vidabated, rdb_vidunabated, rdb_withdrawn, rdb_void, rdb_videnied, rdb_vigrant;
        Dialog dialog;
        private Button btn_vidlocationlookup, btn_vidnatureaction;
        private Button btn_vid1, btn_vid2, btn_vid3, btn_vidviocodebook;
        private AutoCompleteTextView ac_vidlocation;
        /// <summary>
        /// Rows shown in the coded lookup dialog. OnListItemClick indexes it by grid position, so
        /// it must stay the same list the grid's adapter was built from.
        /// </summary>
        private CodedList objCodedList;
        private CodedList objInsType;
        /// <summary>
        /// Every code book returned by GetInsViolCodeBook; BindingViolation reorders it into items
        /// so the selected book comes first.
        /// </summary>
        public InsViolBookList objInsViolCodeBookList;
        public InsViolCodeList FilterCodeBookNameList;
        ProgressDialog PrintProgress, objProgressDialog;
        /// <summary>
        /// Photo file whose Uri goes to the camera app and to the media scanner; it stays set
        /// across the camera pause and is cleared by RemoveUIDeclaration.
        /// </summary>
        private Java.IO.File _file;
        /// <summary>
        /// Public pictures subfolder where both camera photos and downloaded images are written;
        /// OnCreate and OnResume recreate it, RemoveUIDeclaration clears it.
        /// </summary>
        private Java.IO.File _dir;
        /// <summary>
        /// Whether BindingViolation may open the code-book dialog: always for a new violation, and
        /// in edit mode only for a record whose IsDeviceDB is 1.
        /// </summary>
        private bool isViolation;
        /// <summary>
        /// Latest page or search result taken from ViewModel._objInsViolCodeList; the page buttons
        /// test it for rows before moving, and it may be empty when a page request returns nothing.
        /// </summary>
        private InsViolCodeList objInsViolCodeList;
        /// <summary>
        /// List currently bound to the code grid. OnViolationListItemClick indexes it by position,
        /// and BindingViolList falls back to it when a requested page comes back empty, so it
        /// always holds the rows on screen.
        /// </summary>
        private InsViolCodeList InsViolCodeListData;
        byte[] bitmapData;
        Bitmap bitmap = null;
        /// <summary>
        /// Holder for the photo thumbnail view; ImageBinding and OnActivityResult draw into its
        /// img_Camera.
        /// </summary>
        private ImageViewHolder objViewHolder;
        private LinearLayout linear_imminenthazard, linear_imminentresion, linear_imminentdttm;
        private LinearLayout linear_hideImminent;
        private CheckBox chk_imminent, chk_vacated, chk_closed, chk_removed;
        private EditText txt_removeddesc, txt_dttm, txt_dttmtime;
        private Button btn_date;
        private Button btn_ok;
        private Button btn_cancel, btn_untildate;
        private TextView txt_msg;
        /// <summary>
        /// IsLocal turns true once chk_Imminent has saved the hazard dialog, after which that
        /// dialog stops reloading values from the edited record. IsReInsDttm and IsTimeExtence pick
        /// where UpdateDateDisplay writes the next date: abatement, granted-until, or, with both
        /// false, the hazard deadline.
        /// </summary>
        private bool IsLocal, IsReInsDttm, IsTimeExtence;
        /// <summary>
        /// Set by the search button in the code-book dialog and cleared by
        /// ViewModel_evtViolationCodedList1, which uses it to treat the next list as a search
        /// result rather than a page.
        /// </summary>
        private bool IsViolationCodeSearch;
        /// <summary>
        /// Code books in spinner order, the selected book first; violationcode_ItemSelected indexes
        /// it with the spinner position.
        /// </summary>
        private List<InsViolBook> items;
        private ISharedPreferences _preferences;
        /// <summary>
        /// Field-usage letter for the registration-number label, which OnCreate turns into a text
        /// colour.
        /// </summary>
        private char lblStateRegNo;
        //Search
        bool IsTakePicture, IsNature, IsInspect, islocation, IsCategory, IsFloor;

        #region Severity
        private bool IsSeverity;
        private TextView txt_severity;
        private EditText ac_vidSeverity;
        private Button btn_Severity;
        #endregion
        /// <summary>
        /// When true, the next OnPause calls Finish. Back, delete confirmation and the six leaving
        /// buttons set it; the camera, the camera result and any alert clear it.
        /// </summary>
        private bool IsBackCalled;
        private CodedVM objCodedVM;
        private ImageView img_location, img_violation, img_category, img_action;
        /// <summary>
        /// Zero-based page number in the code-book dialog; the page label shows Index + 1.
        /// </summary>
        short Index;
        /// <summary>
        /// Row offset of the current page, moved in steps of 25 and passed to FilterInsCodeBook;
        /// page Index starts at offset Index × 25, so Index 2 asks for offset 50.
        /// </summary>
        int PageIndex;
        private Button btn_previous, btn_next;
        private TextView txt_pageno;
        private GridView Gv_ViolationAction;
        private RadioGroup rdb_vidstatus;
        public EventHandler RadioClickHandler;
        private Button btn_Dateok, btn_Datecancel;
        private Button button4;
        private DatePicker datePicker1;
        private TimePicker timePicker1;
        private Dialog datetimedialog;
        /// <summary>
        /// Scratch lists used while ordering code books: items1 gets books matching
        /// AppGlobal.SelectedCodeBookID, items2 all others.
        /// </summary>
        private List<InsViolBook> items1, items2;
        /// <summary>
        /// Book names in the same order as items, shown by the code-book spinner.
        /// </summary>
        private List<string> SpinnerList;
        private EditText custtxt_codevalue, custtxt_codedesc;
        private TextView txt_codeId;
        private Button btn_CodeSearch;
        /// <summary>
        /// Camera-result objects kept in fields; OnActivityResult's finally and RemoveUIDeclaration
        /// clear them.
        /// </summary>
        private Intent mediaScanIntent;
        private Android.Net.Uri contentUri;
        private Intent intent;

        /// <summary>
        /// Sets the ViolSetting layout and loads the default shared preferences. OnCreate's
        /// FindViewById lookups need this layout in place before they run, and
        /// violationcode_ItemSelected writes into these preferences.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.ViolSetting);
                _preferences = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);
            }
            catch (Exception ex)
            {
                // Any failure here is shown to the user through the view model's alert, the
                // pattern every handler in this class follows.
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Attached to rdb_vidstatus in OnCreate, so it fires for taps and also whenever code
        /// changes which button in that group is checked, as EnableStatus does. It maps the checked
        /// button to ViewModel.Status: abated 1, void 3, withdrawn 4, recommended 6, and unabated 5
        /// or 0 depending on the button's label.
        /// </summary>
        public void OnCheckedChanged(RadioGroup group, int checkedId)
        {
            try
            {
                // Every status here except unabated clears TimeExtDttm and puts the time-extension
                // controls back to their start through TimeExtenVisibility.
                if (rdb_vidstatus.CheckedRadioButtonId == Resource.Id.rdb_vidabated)
                {
                    ViewModel.Status = 1;
                    ViewModel.TimeExtDttm = "";
                    TimeExtenVisibility();
                }

                if (rdb_vidstatus.CheckedRadioButtonId == Resource.Id.rdb_void)
                {
                    ViewModel.Status = 3;
                    ViewModel.TimeExtDttm = "";
                    TimeExtenVisibility();
                }
                if (rdb_vidstatus.CheckedRadioButtonId == Resource.Id.rdb_withdrawn)
                {
                    ViewModel.Status = 4;
                    ViewModel.TimeExtDttm = "";
                    TimeExtenVisibility();
                }
                if (rdb_vidstatus.CheckedRadioButtonId == Resource.Id.rdb_vidunabated)
                {
                    // String equality is exact and case-sensitive, so both spellings of the
                    // new-violation label are listed. Any other label, such as "Unabated" set in
                    // edit mode, gives status 0 and enables the time-extension box; nothing on
                    // this path disables it.
                    if (rdb_vidunabated.Text == "New Violation" || rdb_vidunabated.Text == "New violation")
                    {
                        ViewModel.Status = 5;
                    }
                    else
                    {
                        ViewModel.Status = 0;
                    }

                    if (rdb_vidunabated.Text != "New Violation" && rdb_vidunabated.Text != "New violation")
                    {
                        rdb_vidTimeExt.Enabled = true;
                    }
                }

                if (rdb_vidstatus.CheckedRadioButtonId == Resource.Id.chk_recommend)
                {
                    ViewModel.Status = 6; ;
                    ViewModel.TimeExtDttm = "";
                    TimeExtenVisibility();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Sets orientation, fills the registration header, finds the views and puts the form in
        /// its new-violation state before any record data arrives. Three separate try blocks let a
        /// failure in one still run the others, so the pictures folder is created even if a view
        /// lookup throws.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to sensor landscape and 0 to sensor portrait; any other
                    // value keeps the manifest setting.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }
                    // Progress reads done/total, so 3 done of 10 shows "Inspections : 3/10".
                    FindViewById<TextView>(Resource.Id.InspectionsDone).Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    rdb_vidstatus = FindViewById<RadioGroup>(Resource.Id.rdb_vidstatus);
                    // The status listener is attached only when a registration is selected;
                    // without one the user is sent to login instead, and the next block's uses of
                    // the registration land in its catch.
                    rdb_vidstatus.SetOnCheckedChangeListener(this);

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
            try
            {
                txt_vidbusinessname = FindViewById<TextView>(Resource.Id.txt_vidbusinessname);
                txt_vidlocation = FindViewById<TextView>(Resource.Id.txt_vidlocation);

                txt_sstateregno = FindViewById<TextView>(Resource.Id.txt_sstateregno);

                txt_VIDivision = FindViewById<TextView>(Resource.Id.divisionname);

                // This plain label is replaced a few lines below by an underlined one.
                txt_sstateregno.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                txt_VIDivision.Text = AppGlobal.FireDeptName;

                txt_vidbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_vidlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // A repository field value becomes the label prefix; when it is empty the
                // underlined text falls back to "System ID#  " followed by the registration
                // number.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);

                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_sstateregno.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_sstateregno.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);

                }
                txt_sstateregno.SetTextColor((Color.DarkBlue));
                // The field-usage letter colours the label: 'M' red, 'Y' black, 'N' silver, any
                // other letter dark blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                if (lblStateRegNo == 'M')
                {
                    txt_sstateregno.SetTextColor((Color.Red));
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_sstateregno.SetTextColor((Color.Black));
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_sstateregno.SetTextColor((Color.Silver));
                }
                else
                {
                    txt_sstateregno.SetTextColor((Color.DarkBlue));
                }
                // The holder is created before its img_Camera is found, since OnPause, OnResume
                // and the image methods all reach the thumbnail through it.
                objViewHolder = new ImageViewHolder();

                btn_vidsaveduplicate = FindViewById<Button>(Resource.Id.btn_vidsaveduplicate);
                btn_viddelete = FindViewById<Button>(Resource.Id.btn_viddelete);
                rdb_vidabated = FindViewById<RadioButton>(Resource.Id.rdb_vidabated);
                rdb_vidunabated = FindViewById<RadioButton>(Resource.Id.rdb_vidunabated);
                rdb_vidTimeExt = FindViewById<CheckBox>(Resource.Id.rdb_vidTimeExt);

                rdb_withdrawn = FindViewById<RadioButton>(Resource.Id.rdb_withdrawn);
                rdb_void = FindViewById<RadioButton>(Resource.Id.rdb_void);
                rdb_videnied = FindViewById<RadioButton>(Resource.Id.rdb_videnied);
                rdb_vigrant = FindViewById<RadioButton>(Resource.Id.rdb_vigrant);
                txt_until = FindViewById<TextView>(Resource.Id.txt_until);
                txt_untildttm = FindViewById<EditText>(Resource.Id.txt_untildttm);
                btn_untildate = FindViewById<Button>(Resource.Id.btn_until);
                // The until-date text cannot be typed; it is filled only through btn_untildate and
                // UpdateDateDisplay.
                txt_untildttm.Enabled = false;
                et_vidaddpnltamt = FindViewById<EditText>(Resource.Id.et_vidaddpnltamt);
                btn_vidaddpnlty = FindViewById<Button>(Resource.Id.btn_vidaddpnlty);
                objViewHolder.img_Camera = FindViewById<ImageView>(Resource.Id.img_Camera);

                objViewHolder.img_Camera.SetBackgroundResource(Resource.Drawable.labelluckon);
                btn_attachCamera = FindViewById<Button>(Resource.Id.btn_attachCamera);
                btn_SavePic = FindViewById<Button>(Resource.Id.btn_SavePic);
                ac_vidCategory = FindViewById<EditText>(Resource.Id.ac_vidCategory);
                ac_vidCategory.SetTextColor(Color.Black);
                btn_vidinitialpnlty = FindViewById<Button>(Resource.Id.btn_vidinitialpnlty);
                et_vidaddpnltamt = FindViewById<EditText>(Resource.Id.et_vidaddpnltamt);
                ac_vidFloor = FindViewById<EditText>(Resource.Id.ac_vidFloor);
                //property location autocomplete
                ac_vidlocation = FindViewById<AutoCompleteTextView>(Resource.Id.ac_vidlocation);

                ac_vidCategory = FindViewById<EditText>(Resource.Id.ac_vidCategory);
                ac_vidnatureaction = FindViewById<EditText>(Resource.Id.ac_vidnatureaction);
                ac_vidInstype = FindViewById<EditText>(Resource.Id.ac_vidInstype);
                et_vidviocode1 = FindViewById<EditText>(Resource.Id.et_vidviocode1);
                et_vidviocode2 = FindViewById<TextView>(Resource.Id.et_vidviocode2);
                et_viddescription = FindViewById<EditText>(Resource.Id.et_viddescription);
                chk_vidprint = FindViewById<CheckBox>(Resource.Id.chk_vidprint);
                chk_vidrecuring = FindViewById<CheckBox>(Resource.Id.chk_vidrecuring);
                ac_vidCategory.SetTextColor(Color.Black);
                btn_vidaddpnlty.SetTextColor(Color.Gray);
                btn_viddelete.SetTextColor(Color.Gray);
                btn_vidviocodebook = FindViewById<Button>(Resource.Id.btn_vidviocodebook);
                btn_imminent = FindViewById<Button>(Resource.Id.btn_imminent);
                // The unabated button starts with this label. OnCheckedChanged, EnableStatus and
                // rdb_vidunabated_Click compare against it, and
                // ViewModel_evtViolationDtlsDataRecived relabels it in edit mode.
                rdb_vidunabated.Text = "New violation";
                // -32768 marks that no time-extension decision exists; TimeExtenVisibility and
                // unticking the extension box write the same value, while the denied and granted
                // buttons write 0 and 1.
                ViewModel.IsTimeExt = -32768;
                //property location code value button
                btn_vidviocode = FindViewById<Button>(Resource.Id.btn_vidviocode);
                btn_vidlocationlookup = FindViewById<Button>(Resource.Id.btn_vidlocationlookup);
                //property nature=action lookup button 
                btn_vidnatureaction = FindViewById<Button>(Resource.Id.btn_vidnatureaction);
                btn_vid2 = FindViewById<Button>(Resource.Id.btn_vid2);
                btn_vid1 = FindViewById<Button>(Resource.Id.btn_vid1);
                btn_vid3 = FindViewById<Button>(Resource.Id.btn_vid3);
                et_vidabtdttm = FindViewById<EditText>(Resource.Id.et_vidabtdttm);
                btn_vidabtdate = FindViewById<Button>(Resource.Id.btn_vidabtdate);
                chk_recommend = FindViewById<RadioButton>(Resource.Id.chk_recommend);

                #region Severity
                txt_severity = FindViewById<TextView>(Resource.Id.txt_severity);
                ac_vidSeverity = FindViewById<EditText>(Resource.Id.ac_vidSeverity);
                btn_Severity = FindViewById<Button>(Resource.Id.btn_Severity);


                #endregion
                mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                btn_vidsavereturn = FindViewById<Button>(Resource.Id.btn_vidsavereturn);
                btn_vidcancel = FindViewById<Button>(Resource.Id.btn_vidcancel);

                img_location = FindViewById<ImageView>(Resource.Id.img_location);
                img_violation = FindViewById<ImageView>(Resource.Id.img_violation);
                img_category = FindViewById<ImageView>(Resource.Id.img_category);
                img_action = FindViewById<ImageView>(Resource.Id.img_action);
                txt_vidcontact = FindViewById<TextView>(Resource.Id.txt_vidcontact);

                //On Registration header
                txt_vidcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                // The balance shows in red, and the field stays empty when the registration flags
                // its balance as null.
                txt_vidcontact.SetTextColor(Android.Graphics.Color.Red);
                // DoSetInspectionType fills ViewModel.InspectionType; only a non-empty type loads
                // the inspection-type code list for the registration's jurisdiction.
                ViewModel.DoSetInspectionType();
                if (!string.IsNullOrEmpty(ViewModel.InspectionType))
                {
                    objCodedVM = new CodedVM();
                    objInsType = objCodedVM.GetCodeList("SELECTEDINSPECTIONTYPE", AppGlobal.SelectedRegistrationData.JurisID);
                }

                // A manual inspection overrides whatever DoSetInspectionType chose with the manual
                // description and code.
                if (AppGlobal.IsMannualInspection == 1)
                {
                    ViewModel.InspectionType = AppGlobal.ManualInspectionDesc;
                    ViewModel.InspectionTypeCode = AppGlobal.ManualInspectionType;
                }

                // Severity type "M" shows the label in red and "Y" in black; any other value, or
                // none, hides the label, the field and the lookup button.
                if (!string.IsNullOrEmpty(AppGlobal.SeverityType))
                {
                    if (AppGlobal.SeverityType.ToUpper().Trim() == "M")
                    {
                        txt_severity.SetTextColor(Color.Red);
                    }
                    else if (AppGlobal.SeverityType.ToUpper().Trim() == "Y")
                    {
                        txt_severity.SetTextColor(Color.Black);
                    }
                    else
                    {
                        txt_severity.Visibility = ViewStates.Gone;
                        ac_vidSeverity.Visibility = ViewStates.Gone;
                        btn_Severity.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    txt_severity.Visibility = ViewStates.Gone;
                    ac_vidSeverity.Visibility = ViewStates.Gone;
                    btn_Severity.Visibility = ViewStates.Gone;
                }
                // New-form defaults: additional penalty, delete and save-duplicate are off and
                // grey until ViewModel_evtViolationDtlsDataRecived decides per record, and the
                // denied/granted choice and until row stay hidden until the extension box is
                // ticked.
                et_vidaddpnltamt.Enabled = false;
                btn_vidaddpnlty.Enabled = false;
                btn_vidaddpnlty.SetTextColor(Color.Gray);
                btn_viddelete.Enabled = false;
                btn_viddelete.SetTextColor(Color.Gray);
                btn_vidsaveduplicate.Enabled = false;
                btn_vidsaveduplicate.SetTextColor(Color.Gray);
                rdb_vidabated.Enabled = true;
                rdb_vidunabated.Enabled = true;
                rdb_vidTimeExt.Enabled = false;
                rdb_videnied.Visibility = ViewStates.Invisible;
                rdb_vigrant.Visibility = ViewStates.Invisible;
                txt_until.Visibility = ViewStates.Invisible;
                txt_untildttm.Visibility = ViewStates.Invisible;
                btn_untildate.Visibility = ViewStates.Invisible;
                txt_untildttm.Text = "";
                // Status follows the radio the layout checks by default: abated gives 1, unabated
                // 5. If neither is checked, Status keeps the view model's value.
                if (rdb_vidabated.Checked)
                {
                    ViewModel.Status = 1;
                }
                if (rdb_vidunabated.Checked)
                {
                    ViewModel.Status = 5;
                }
                date = DateTime.Today;
                btn_vidabtdate.Enabled = true;
                // The abatement text cannot be typed; it changes only through the date button, the
                // severity lookup or the hazard dialog.
                et_vidabtdttm.Enabled = false;

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

            // The pictures folder is created only when some app can handle the image-capture
            // intent; with no such app, TakeAPicture later builds its file path with no folder
            // set.
            try
            {
                if (IsThereAnAppToTakePictures())
                {
                    try
                    {
                        CreateDirectoryForPictures();

                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);

                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);

            }
        }

        /// <summary>
        /// Shows the full nature/action text in a titleless popup. The img_ handlers and the three
        /// text handlers below follow one pattern: dismiss the shared dialog so only one popup
        /// exists, then show nothing more when the text is empty.
        /// </summary>
        private void img_action_Click(object sender, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (!string.IsNullOrEmpty(ViewModel.NatureOrAction))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = ViewModel.NatureOrAction;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same popup pattern, showing ViewModel.ViolationDesc.
        /// </summary>
        private void img_category_Click(object sender, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (!string.IsNullOrEmpty(ViewModel.ViolationDesc))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = ViewModel.ViolationDesc;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same popup pattern, showing the violation code description.
        /// </summary>
        private void img_violation_Click(object sender, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (!string.IsNullOrEmpty(ViewModel.ViolCodeDesc))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = ViewModel.ViolCodeDesc;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same popup pattern, showing the chosen location.
        /// </summary>
        private void img_location_Click(object sender, EventArgs args)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (!string.IsNullOrEmpty(ViewModel.Location))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = ViewModel.Location;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the touched view's own text. The sender must be a TextView; for any other sender
        /// the cast gives null and reading Text throws into the catch.
        /// </summary>
        private void et_viddescription_Touch(Object sender, View.TouchEventArgs eve)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                TextView itm = sender as TextView;
                if (!string.IsNullOrEmpty(itm.Text))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = itm.Text;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Long-click variant of the text popup for an EditText sender.
        /// </summary>
        private void ac_vidlocation_LongClick(Object sender, View.LongClickEventArgs eve)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                EditText itm = sender as EditText;
                if (!string.IsNullOrEmpty(itm.Text))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = itm.Text;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Long-click variant of the text popup for a TextView sender.
        /// </summary>
        private void ac_vidlocation2_LongClick(Object sender, View.LongClickEventArgs eve)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                TextView itm = sender as TextView;
                if (!string.IsNullOrEmpty(itm.Text))
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.OnTouch);
                    dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = itm.Text;
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Closes dialogs, detaches every handler OnResume attached and, unless a photo is being
        /// taken, drops cached data; it finishes the activity when IsBackCalled is set.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                try
                {
                    ViewModel.Debug("OnPause method is calling...");
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                        dialog = null;
                    }
                    // The single-reinspection type choice in AppGlobal is cleared on every pause,
                    // including the pause caused by opening the camera.
                    AppGlobal.SelectedInsTypeforSingleReinspection = null;
                    if (objProgressDialog != null)
                    {
                        objProgressDialog.Dismiss();
                        objProgressDialog = null;
                    }
                    // Only the references to the image data are dropped; the bitmap itself is not
                    // recycled here.
                    if (bitmap != null && !bitmap.IsRecycled)
                    {
                        bitmapData = null;
                        bitmap = null;
                    }
                    if (PrintProgress != null)
                    {
                        PrintProgress.Dismiss();
                        PrintProgress = null;
                    }
                    // Each removal below matches one addition in OnResume, so a pause and resume
                    // never leave a handler attached twice; a handler added to one list must be
                    // added to the other too.
                    ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                    ViewModel.evtDownLoadStarted -= ViewModel_evtDownLoadStarted;
                    ViewModel.evtDownLoadFinished -= ViewModel_evtDownLoadFinished;
                    ViewModel.evtViolationCodedList -= ViewModel_evtViolationCodedList;
                    ViewModel.evtViolationDtlsDataRecived -= ViewModel_evtViolationDtlsDataRecived;
                    ViewModel.evtViolationImageReceived -= ViewModel_evtViolationImageReceived;
                    btn_attachCamera.Click -= TakeAPicture;
                    ViewModel.evtViolationDataUpdateFinished -= ViewModel_evtViolationDataUpdateFinished;
                    ViewModel.evtViolationCodedList1 -= ViewModel_evtViolationCodedList1;

                    ViewModel.evtViolationDataReceived -= ViewModel_evtViolationDataReceived;
                    ViewModel.evtViolationDataStart -= ViewModel_evtViolationDataStart;
                    btn_imminent.Click -= btn_imminent_Click;

                    chk_vidprint.Click -= chk_vidprint_Click;
                    chk_vidrecuring.Click -= chk_vidrecuring_Click;
                    ac_vidFloor.Click -= ac_vidFloor_Click;
                    rdb_vidTimeExt.Click -= rdb_vidTimeExt_Click;
                    rdb_videnied.Click -= rdb_videnied_Click;
                    rdb_vigrant.Click -= rdb_vigrant_Click;
                    txt_sstateregno.Click -= txt_sstateregno_Click;
                    btn_vidabtdate.Click -= btn_vidabtdate_Click;
                    btn_untildate.Click -= btn_untildate_Click;
                    btn_SavePic.Click -= btn_SavePic_Click;
                    btn_vidsaveduplicate.Click -= btn_vidsaveduplicate_Click;
                    btn_viddelete.Click -= btn_viddelete_Click;
                    objViewHolder.img_Camera.Click -= img_Camera_Click;
                    btn_vid1.Click -= btn_vid1_Click;
                    btn_vid2.Click -= btn_vid2_Click;
                    btn_vid3.Click -= btn_vid3_Click;

                    btn_vidlocationlookup.Click -= btn_vidlocationlookup_Click;
                    btn_vidnatureaction.Click -= btn_vidnatureaction_Click;
                    btn_vidviocode.Click -= btn_vidviocode_Click;
                    btn_Severity.Click -= btn_Severity_Click;
                    mapback_btn.Click -= mapback_btn_Click;
                    btn_vidviocodebook.Click -= btn_vidviocodebook_Click;
                    btn_vidinitialpnlty.Click -= btn_vidinitialpnlty_Click;
                    btn_vidaddpnlty.Click -= btn_vidaddpnlty_Click;
                    btn_vidsavereturn.Click -= btn_vidsavereturn_Click;
                    btn_vidcancel.Click -= btn_vidcancel_Click;

                    img_location.Click -= img_location_Click;
                    img_violation.Click -= img_violation_Click;
                    img_category.Click -= img_category_Click;
                    img_action.Click -= img_action_Click;


                    // Opening the camera pauses this activity as well. Skipping the cleanup then
                    // keeps FileName and _file, which OnActivityResult needs to find and decode
                    // the new photo.
                    if (IsTakePicture == false)
                    {
                        RemoveUIDeclaration();

                    }

                    ViewModel.Debug("OnPause method calling is completed...");
                    // A back press, a confirmed delete or one of the six leaving buttons set
                    // IsBackCalled, so this pause finishes the activity. TakeAPicture and
                    // ViewModel_evtPageNavagationAlert clear it, so the camera and alerts never
                    // finish it.
                    if (IsBackCalled == true)
                    {
                        Finish();
                    }
                    // AppGlobal.InspectionType is set to -2 on every pause, whichever way the
                    // activity is left.
                    RemoteInspection.VM.AppGlobal.InspectionType = -2;
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Attaches every view-model event and click handler, recreates the pictures folder and
        /// runs the view model's edit check, which can bring record data back through
        /// ViewModel_evtViolationDtlsDataRecived.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                ViewModel.Debug("OnResume method is calling...");


                // Fresh progress and dialog objects are created, so the Dismiss calls in later
                // handlers always have an object to act on.
                objProgressDialog = new ProgressDialog(this);
                dialog = new Dialog(this);


                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtDownLoadStarted += ViewModel_evtDownLoadStarted;
                ViewModel.evtDownLoadFinished += ViewModel_evtDownLoadFinished;
                ViewModel.evtViolationCodedList += ViewModel_evtViolationCodedList;
                ViewModel.evtViolationDtlsDataRecived += ViewModel_evtViolationDtlsDataRecived;
                ViewModel.evtViolationImageReceived += ViewModel_evtViolationImageReceived;
                btn_attachCamera.Click += TakeAPicture;
                ViewModel.evtViolationDataUpdateFinished += ViewModel_evtViolationDataUpdateFinished;
                ViewModel.evtViolationCodedList1 += ViewModel_evtViolationCodedList1;
                ViewModel.evtViolationDataReceived += ViewModel_evtViolationDataReceived;
                ViewModel.evtViolationDataStart += ViewModel_evtViolationDataStart;
                btn_imminent.Click += btn_imminent_Click;
                chk_vidprint.Click += chk_vidprint_Click;
                chk_vidrecuring.Click += chk_vidrecuring_Click;
                ac_vidFloor.Click += ac_vidFloor_Click;
                rdb_vidTimeExt.Click += rdb_vidTimeExt_Click;
                rdb_videnied.Click += rdb_videnied_Click;
                rdb_vigrant.Click += rdb_vigrant_Click;
                txt_sstateregno.Click += txt_sstateregno_Click;
                btn_vidabtdate.Click += btn_vidabtdate_Click;
                btn_untildate.Click += btn_untildate_Click;
                btn_SavePic.Click += btn_SavePic_Click;
                btn_vidsaveduplicate.Click += btn_vidsaveduplicate_Click;
                btn_viddelete.Click += btn_viddelete_Click;
                objViewHolder.img_Camera.Click += img_Camera_Click;
                btn_vid1.Click += btn_vid1_Click;
                btn_vid2.Click += btn_vid2_Click;
                btn_vid3.Click += btn_vid3_Click;

                btn_vidlocationlookup.Click += btn_vidlocationlookup_Click;
                btn_vidnatureaction.Click += btn_vidnatureaction_Click;
                btn_vidviocode.Click += btn_vidviocode_Click;
                btn_Severity.Click += btn_Severity_Click;
                mapback_btn.Click += mapback_btn_Click;
                btn_vidviocodebook.Click += btn_vidviocodebook_Click;
                btn_vidinitialpnlty.Click += btn_vidinitialpnlty_Click;
                btn_vidaddpnlty.Click += btn_vidaddpnlty_Click;
                btn_vidsavereturn.Click += btn_vidsavereturn_Click;
                btn_vidcancel.Click += btn_vidcancel_Click;

                img_location.Click += img_location_Click;
                img_violation.Click += img_violation_Click;
                img_category.Click += img_category_Click;
                img_action.Click += img_action_Click;
                // A pause without the camera cleared the pictures folder, so it is set again here.
                if (IsThereAnAppToTakePictures())
                {
                    CreateDirectoryForPictures();
                }
                // The edit check runs in its own try, so its failure raises an alert while the
                // resume still logs completion.
                try
                {
                    ViewModel.cmdChkIsFromEdit.Execute();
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
        /// This and the five handlers below only set IsBackCalled, so the pause that follows calls
        /// Finish.
        /// </summary>
        private void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_vidviocodebook_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_vidinitialpnlty_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_vidaddpnlty_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_vidsavereturn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_vidcancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Opens the imminent-hazard dialog; its values reach the view model only through that
        /// dialog's OK and untick handlers.
        /// </summary>
        private void btn_imminent_Click(object obj, EventArgs args)
        {
            try
            {
                CreatingImminentHazard();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Stores 1 when the box is ticked and 0 otherwise; chk_vidprint_Click uses the same
        /// mapping for IncludeToPrint.
        /// </summary>
        private void chk_vidrecuring_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Isrecurring = chk_vidrecuring.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void chk_vidprint_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IncludeToPrint = chk_vidprint.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Any click on the floor field clears the chosen floor, leaving FloorID as the string "0";
        /// a new floor comes only from the Floor lookup.
        /// </summary>
        private void ac_vidFloor_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Floor = null;
                ViewModel.FloorCode = null;
                ViewModel.FloorID = "0";
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Click handlers for the status radios uncheck the other radios by hand and write the same
        /// Status values as OnCheckedChanged, clearing the time-extension state for every status
        /// except unabated.
        /// </summary>
        private void rdb_vidabated_Click(object obj, EventArgs args)
        {
            try
            {
                rdb_vidabated.Checked = true;
                rdb_vidunabated.Checked = false;
                rdb_withdrawn.Checked = false;
                rdb_void.Checked = false;
                chk_recommend.Checked = false;
                ViewModel.Status = 1;
                ViewModel.TimeExtDttm = "";
                TimeExtenVisibility();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Status is 5 when the label is "New violation" and 0 otherwise; the extension box is
        /// enabled only for other labels and is never disabled here.
        /// </summary>
        private void rdb_vidunabated_Click(object obj, EventArgs args)
        {
            try
            {
                if (rdb_vidunabated.Text == "New violation")
                {
                    ViewModel.Status = 5;
                }
                else
                {
                    ViewModel.Status = 0;
                }
                rdb_vidunabated.Checked = true;
                rdb_vidabated.Checked = false;
                rdb_withdrawn.Checked = false;
                rdb_void.Checked = false;
                chk_recommend.Checked = false;
                if (rdb_vidunabated.Text != "New violation")
                {
                    rdb_vidTimeExt.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Recommended writes status 6 and clears the time-extension state like abated, void and
        /// withdrawn.
        /// </summary>
        private void chk_recommend_Click(object obj, EventArgs args)
        {
            try
            {
                rdb_vidunabated.Checked = false;
                rdb_vidabated.Checked = false;
                rdb_withdrawn.Checked = false;
                rdb_void.Checked = false;
                chk_recommend.Checked = true;
                ViewModel.Status = 6; ;
                ViewModel.TimeExtDttm = "";
                TimeExtenVisibility();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void rdb_withdrawn_Click(object obj, EventArgs args)
        {
            try
            {
                rdb_withdrawn.Checked = true;
                rdb_vidunabated.Checked = false;
                rdb_vidabated.Checked = false;
                rdb_void.Checked = false;
                chk_recommend.Checked = false;
                ViewModel.Status = 4;
                ViewModel.TimeExtDttm = "";
                TimeExtenVisibility();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void rdb_void_Click(object obj, EventArgs args)
        {
            try
            {
                rdb_void.Checked = true;
                rdb_vidunabated.Checked = false;
                rdb_vidabated.Checked = false;
                rdb_withdrawn.Checked = false;
                chk_recommend.Checked = false;
                ViewModel.Status = 3;
                ViewModel.TimeExtDttm = "";
                TimeExtenVisibility();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Ticking the extension box sets Status 2 and reveals denied and granted. Unticking
        /// returns to unabated status 0 and clears both choices, the until row, TimeExtDttm and
        /// IsTimeExt.
        /// </summary>
        private void rdb_vidTimeExt_Click(object obj, EventArgs args)
        {
            try
            {
                if (rdb_vidTimeExt.Checked)
                {
                    ViewModel.Status = 2;
                    rdb_videnied.Visibility = ViewStates.Visible;
                    rdb_vigrant.Visibility = ViewStates.Visible;
                }
                else
                {
                    ViewModel.Status = 0;
                    ViewModel.IsTimeExt = -32768;
                    ViewModel.TimeExtDttm = null;
                    rdb_videnied.Checked = false;
                    rdb_vigrant.Checked = false;
                    rdb_videnied.Visibility = ViewStates.Invisible;
                    rdb_vigrant.Visibility = ViewStates.Invisible;
                    txt_until.Visibility = ViewStates.Invisible;
                    txt_untildttm.Visibility = ViewStates.Invisible;
                    btn_untildate.Visibility = ViewStates.Invisible;
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Denied stores IsTimeExt 0 and hides the until row; the denied and granted handlers each
        /// uncheck the other by hand.
        /// </summary>
        private void rdb_videnied_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IsTimeExt = (Int16)0;
                rdb_vigrant.Checked = false;
                txt_until.Visibility = ViewStates.Invisible;
                txt_untildttm.Visibility = ViewStates.Invisible;
                btn_untildate.Visibility = ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Granted stores IsTimeExt 1 and shows the until row, whose date comes from
        /// btn_untildate_Click and must fall after today.
        /// </summary>
        private void rdb_vigrant_Click(object obj, EventArgs args)
        {
            try
            {
                rdb_videnied.Checked = false;
                ViewModel.IsTimeExt = (Int16)1;
                txt_until.Visibility = ViewStates.Visible;
                txt_untildttm.Visibility = ViewStates.Visible;
                btn_untildate.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Routes the next picked date to the abatement field; IsReInsDttm is tested first in
        /// UpdateDateDisplay, so it wins over IsTimeExtence.
        /// </summary>
        private void btn_vidabtdate_Click(object obj, EventArgs args)
        {
            try
            {
                IsReInsDttm = true;
                date = DateTime.Today;
                IsTimeExtence = false;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Builds a fresh date dialog each call; OK combines the picked day with the time picker's
        /// hour and minute into date and passes it to UpdateDateDisplay, while Cancel only closes
        /// it.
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
                datetimedialog.SetContentView(Resource.Layout.CustomDateTimerLandscape);
                // Size 7 in portrait gets a 550-pixel width and size 6 a 575-pixel width in any
                // orientation; every other device wraps the content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.Timeoptionbtn);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);


                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // DatePicker months are zero-based, so the month is lowered by one here and raised
                // by one when read back.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.Dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.Datecancel);
                // The time picker is hidden and disabled but still set to the current hour and
                // minute, and those values go into date on OK.
                timePicker1.Enabled = false;
                timePicker1.Visibility = ViewStates.Gone;
                // Each call builds a new dialog with new buttons, so these anonymous handlers are
                // attached once per dialog and never pile up.
                btn_Dateok.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        // Example: picker month index 2 and day 5 give month 3, day 5, at the hour
                        // and minute the dialog opened with; UpdateDateDisplay then writes only
                        // the MM-dd-yy part.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth,
                              (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                btn_Datecancel.Click += delegate (object c, EventArgs e)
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
        /// Routes the next picked date to the granted-until field, which accepts only a date later
        /// than today.
        /// </summary>
        private void btn_untildate_Click(object obj, EventArgs args)
        {
            try
            {
                date = DateTime.Today;
                IsTimeExtence = true;
                IsReInsDttm = false;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes AppGlobal.IsNetworkReachable before asking the view model for the server
        /// image; the result comes back through ViewModel_evtViolationImageReceived.
        /// </summary>
        private void btn_SavePic_Click(object obj, EventArgs args)
        {
            try
            {
                RemoteInspection.VM.AppGlobal.IsNetworkReachable = DetectNetwork();
                ViewModel.cmdGetViolationImageFrmServer.Execute();
            }
            catch (Exception objException)
            {
                ViewModel.PageNavagationAlert(objException.Message);
            }
        }
        /// <summary>
        /// Delete and save-duplicate both go through AlertDialog, so their commands run only after
        /// Yes.
        /// </summary>
        private void btn_viddelete_Click(object obj, EventArgs args)
        {
            try
            {
                this.AlertDialog("Delete");

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void btn_vidsaveduplicate_Click(object obj, EventArgs args)
        {
            try
            {
                this.AlertDialog("SaveNDuplicate");

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Set by OnActivityResult after a camera photo is shown; while true, ImageBinding leaves
        /// the thumbnail as it is.
        /// </summary>
        bool IsImageBind;


        #region Button Events
        void img_Camera_Click(object obj, EventArgs args)
        {

        }
        /// <summary>
        /// In edit mode the floor lookup opens only for a record whose IsDeviceDB is 1; a new
        /// violation always opens it. The code-list name goes in ViewModel.CodeValue and the rows
        /// return through ViewModel_evtViolationCodedList, which reads ButtonType set here.
        /// </summary>
        void btn_vid1_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {

                        IsFloor = true;
                    }
                    else
                    {
                        IsFloor = false;


                    }
                }
                else
                {
                    IsFloor = true;
                }
                if (IsFloor)
                {

                    this.ButtonType = "Floor";
                    ViewModel.CodeValue = "FLOOR";
                    ViewModel.cmdGetCodedList.Execute();

                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same origin gate as the floor lookup, for the category list.
        /// </summary>
        void btn_vid2_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {

                        IsCategory = true;
                    }
                    else
                    {
                        IsCategory = false;


                    }
                }
                else
                {
                    IsCategory = true;
                }
                if (IsCategory)
                {

                    ButtonType = "Category";
                    ViewModel.CodeValue = "CATEGORY";
                    ViewModel.cmdGetCodedList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same origin gate, for the inspection-type list.
        /// </summary>
        void btn_vid3_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {

                        IsInspect = true;
                    }
                    else
                    {
                        IsInspect = false;


                    }
                }
                else
                {
                    IsInspect = true;
                }
                if (IsInspect)
                {
                    ButtonType = "Inspection";
                    ViewModel.CodeValue = "SELECTEDINSPECTIONTYPE";
                    ViewModel.cmdGetCodedList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Same origin gate, for the location list, requested by its numeric key.
        /// </summary>
        void btn_vidlocationlookup_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {

                        islocation = true;
                    }
                    else
                    {
                        islocation = false;


                    }
                }
                else
                {
                    islocation = true;
                }
                if (islocation)
                {
                    ButtonType = "Location";
                    ViewModel.CodeValue = "4522";
                    ViewModel.cmdGetCodedList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Same origin gate, for the nature/action list; a picked row can also set the violation
        /// code.
        /// </summary>
        void btn_vidnatureaction_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {

                        IsNature = true;
                    }
                    else
                    {
                        IsNature = false;


                    }
                }
                else
                {
                    IsNature = true;
                }
                if (IsNature)
                {
                    this.ButtonType = "Nature";
                    ViewModel.CodeValue = "NATURE_AND_ACTION";
                    ViewModel.cmdGetCodedList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The severity lookup opens for every record, whatever its origin; a picked row may also
        /// reset the abatement date from a day count in OnListItemClick.
        /// </summary>
        void btn_Severity_Click(object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        IsSeverity = true;
                    }
                    else
                    {
                        IsSeverity = false;
                    }

                }
                else
                {
                    IsSeverity = true;
                }
                this.ButtonType = "Severity";
                ViewModel.CodeValue = "2664";
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows a loading spinner in objProgressDialog; BindingViolation closes it in its finally
        /// blocks whether or not the code-book dialog opens.
        /// </summary>
        void btn_vidviocode_Click(object obj, EventArgs args)
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Violation Details  ", " loading...", true);
                BindingViolation();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Tapping the registration number runs the view model's navigation to the registration
        /// details.
        /// </summary>
        private void txt_sstateregno_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Returns the time-extension controls to their start: box disabled and unticked, denied
        /// and granted unchecked and hidden, until row hidden, IsTimeExt -32768 and TimeExtDttm
        /// null. Status is left to the caller.
        /// </summary>
        void TimeExtenVisibility()
        {
            try
            {
                rdb_vidTimeExt.Enabled = false;
                rdb_vidTimeExt.Checked = false;
                rdb_videnied.Checked = false;
                rdb_vigrant.Checked = false;
                rdb_videnied.Visibility = ViewStates.Invisible;
                rdb_vigrant.Visibility = ViewStates.Invisible;
                txt_until.Visibility = ViewStates.Invisible;
                txt_untildttm.Visibility = ViewStates.Invisible;
                btn_untildate.Visibility = ViewStates.Invisible;
                ViewModel.IsTimeExt = -32768;
                ViewModel.TimeExtDttm = null;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Drops the cached lists, paths, intents and image data held in fields; nothing is closed
        /// or deleted on disk, only references are cleared.
        /// </summary>
        void RemoveUIDeclaration()
        {
            try
            {
                items1 = null;
                items2 = null;
                SpinnerList = null;
                objCodedList = null;
                objInsType = null;
                objInsViolCodeBookList = null;
                FilterCodeBookNameList = null;
                _file = null;
                _dir = null;
                FileName = string.Empty;
                objInsViolCodeList = null;
                InsViolCodeListData = null;
                bitmapData = null;
                bitmap = null;
                encodedImage = "";
                items = null;
                mediaScanIntent = null;
                contentUri = null;
                intent = null;


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// A save shows "saving..." in objProgressDialog, replacing any spinner there;
        /// ViewModel_evtViolationDataReceived closes it.
        /// </summary>
        private void ViewModel_evtViolationDataStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Violation Details  ", "saving...", true);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void ViewModel_evtViolationDataReceived()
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
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// The same view-model list answers both the free-text search and the paged book filter;
        /// IsViolationCodeSearch, set by the search button, tells which one arrived and is cleared
        /// on use.
        /// </summary>
        private void ViewModel_evtViolationCodedList1()
        {
            try
            {
                if (IsViolationCodeSearch)
                {
                    IsViolationCodeSearch = false;
                    objInsViolCodeList = ViewModel._objInsViolCodeList;
                    if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                    {
                        ViolationDtlsCodedLookup(objInsViolCodeList);
                    }
                    else
                    {
                        ViewModel.PageNavagationAlert("No records found");
                    }
                    // Search results are not paged, so both page buttons go off and the page label
                    // is blanked; choosing a book in the spinner starts paging again.
                    btn_next.Enabled = false;
                    btn_previous.Enabled = false;
                    txt_pageno.Text = "";
                }
                else
                {
                    objInsViolCodeList = ViewModel._objInsViolCodeList;
                    BindingViolList();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // PrintProgress is closed after either kind of result, even when binding failed.
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
            }
        }
        /// <summary>
        /// ViewModel.ViolationImage arrives here as base64 text; it is decoded, written as a new
        /// GUID-named .jpeg in the pictures folder and then replaced by that file path, so later
        /// code treats it as a path like a camera photo.
        /// </summary>
        private void ViewModel_evtViolationImageReceived()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ViolationImage))
                {
                    // SavePic goes off before decoding and stays off even when decoding fails.
                    btn_SavePic.Enabled = false;
                    string FileName = _dir?.ToString() + Java.IO.File.Separator + Guid.NewGuid().ToString() + ".jpeg";

                    if (System.IO.File.Exists(FileName))
                    {
                        System.IO.File.Delete(FileName);
                    }
                    // Text that is not valid base64 throws a FormatException into the catch, and
                    // ViolationImage then keeps the base64 text.
                    byte[] brokenImageBytes = Convert.FromBase64String(ViewModel.ViolationImage);
                    System.IO.File.WriteAllBytes(FileName, brokenImageBytes);
                    Java.IO.File file = new Java.IO.File(FileName);
                    var uri = Android.Net.Uri.FromFile(file);
                    file.Dispose();

                    // From here on ViolationImage holds a path, which
                    // ViewModel_evtViolationDtlsDataRecived reads to enable the camera instead of
                    // SavePic.
                    ViewModel.ViolationImage = FileName;
                    ImageBinding(ViewModel.ViolationImage);


                }


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Puts the status radios and time-extension controls back from ViewModel.Status and
        /// IsTimeExt, after reformatting TimeExtDttm.
        /// </summary>
        void EnableStatus()
        {
            try
            {
                DateTime nullvalue_DTTM = DateTime.MinValue;
                // "01-01-01" is left as a no-date placeholder. Any value not in MM-dd-yy makes
                // ParseExact throw, and the catch then skips the radio restoration below.
                if (!string.IsNullOrEmpty(ViewModel.TimeExtDttm) && ViewModel.TimeExtDttm != "01-01-01")
                {
                    nullvalue_DTTM = DateTime.ParseExact(ViewModel.TimeExtDttm, "MM-dd-yy", CultureInfo.InvariantCulture);
                    // The view model and the granted-until picker both store the date as MM-dd-yy,
                    // so it is read with that pattern under any culture.
                    ViewModel.TimeExtDttm = (nullvalue_DTTM != DateTime.MinValue ? nullvalue_DTTM.ToString("MM-dd-yy") : "");
                }
                // Setting Checked on a radio of rdb_vidstatus fires OnCheckedChanged when the
                // checked button changes, which writes Status again from that button and its
                // label.
                if (ViewModel.Status == 0)
                {
                    rdb_vidunabated.Checked = true;
                    if (rdb_vidunabated.Text != "New violation")
                    { rdb_vidTimeExt.Enabled = true; }
                }
                else if (ViewModel.Status == 1)
                {
                    rdb_vidabated.Checked = true;
                    if (rdb_vidunabated.Text != "New violation")
                    { rdb_vidTimeExt.Enabled = false; }
                }

                else if (ViewModel.Status == 2)
                {
                    // Status 2 checks unabated and ticks the extension box; IsTimeExt 0 checks
                    // denied, 1 checks granted and shows its until row, and any other value shows
                    // both buttons unchecked.
                    rdb_vidunabated.Checked = true;
                    rdb_vidTimeExt.Enabled = true;
                    rdb_vidTimeExt.Checked = true;
                    rdb_videnied.Visibility = ViewStates.Visible;
                    rdb_vigrant.Visibility = ViewStates.Visible;
                    if (ViewModel.IsTimeExt == 0)
                    {
                        rdb_videnied.Checked = true;
                    }
                    else if (ViewModel.IsTimeExt == 1)
                    {
                        rdb_vigrant.Checked = true;
                        txt_until.Visibility = ViewStates.Visible;
                        txt_untildttm.Visibility = ViewStates.Visible;
                        btn_untildate.Visibility = ViewStates.Visible;
                    }

                }
                else if (ViewModel.Status == 3)
                {
                    rdb_vidunabated.Checked = false;
                    rdb_void.Checked = true;
                }
                else if (ViewModel.Status == 4)
                {
                    rdb_vidunabated.Checked = false;
                    rdb_withdrawn.Checked = true;

                }
                else if (ViewModel.Status == 6) // Recommended
                {
                    rdb_vidunabated.Checked = false;
                    chk_recommend.Checked = true;
                }
                else if (ViewModel.Status == 5)
                {
                    rdb_vidunabated.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Fills the form from the loaded or new violation and then decides which controls are
        /// editable from penalty mode, edit mode and the record's origin.
        /// </summary>
        private void ViewModel_evtViolationDtlsDataRecived()
        {
            try
            {
                // The download spinner is closed first, since this event follows the view model's
                // load.
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
                btn_vidinitialpnlty.Text = ViewModel.BtnInitlPenaltyText;
                btn_vidaddpnlty.Text = ViewModel.BtnAddPenaltyText;
                //Include to Print
                chk_vidprint.Checked = ViewModel.IncludeToPrint == 1;
                //Recuring Violation
                chk_vidrecuring.Checked = ViewModel.Isrecurring == 1;
                //Iminent Hazard
                btn_imminent.SetTextColor(ViewModel.IsImminentHazard > 0 ? Color.DarkGreen : Color.Black);
                //Abatement Documentation
                EnableStatus();
                // AbateDate is shown as MM-dd-yy. The placeholder "01-01-01" and any text that
                // parses to DateTime.MinValue are replaced by today's date. Empty or null is
                // copied as is. A loaded violation stores MM-dd-yy, read under any culture; a new
                // one holds the reinspection date in the current culture's short form.
                if (!string.IsNullOrEmpty(ViewModel.AbateDate))
                {
                    if (ViewModel.AbateDate == "01-01-01")
                    {
                        et_vidabtdttm.Text = System.DateTime.Now.ToString("MM-dd-yy");
                    }
                    else
                    {
                        // TryParseExact handles the MM-dd-yy form; anything else goes through
                        // Convert.ToDateTime in the current culture, and unreadable text throws
                        // into the outer catch, which stops the rest of this setup.
                        DateTime nullvalue_DTTM = DateTime.TryParseExact(ViewModel.AbateDate, "MM-dd-yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime abateDttm) ? abateDttm : Convert.ToDateTime(ViewModel.AbateDate);
                        if (nullvalue_DTTM == DateTime.MinValue)
                        {
                            et_vidabtdttm.Text = System.DateTime.Now.ToString("MM-dd-yy");
                        }
                        else
                        {
                            et_vidabtdttm.Text = nullvalue_DTTM.ToString("MM-dd-yy");
                        }
                    }

                }
                else
                {
                    et_vidabtdttm.Text = ViewModel.AbateDate;
                }


                // Penalty mode 1 keeps the additional penalty and delete off and grey; any other
                // mode enables the additional penalty button.
                if (AppGlobal.InitlPenaltyMode == 1)
                {
                    et_vidaddpnltamt.Enabled = false;
                    btn_vidaddpnlty.Enabled = false;
                    btn_vidaddpnlty.SetTextColor(Color.Gray);
                    btn_viddelete.Enabled = false;
                    btn_viddelete.SetTextColor(Color.Gray);
                }
                else
                {
                    btn_vidaddpnlty.SetTextColor(Color.Black);
                    btn_vidaddpnlty.Enabled = true;
                }
                // Edit mode relabels the unabated button from the record: "New Violation" when
                // IsAbated is 0 or 5 on a device-DB record, and "Unabated" with the extension box
                // enabled when IsAbated is 0, 2 or 5 on any other record. Other IsAbated values
                // keep the current label.
                if (AppGlobal.IsEditViolation == 1)
                {
                    btn_viddelete.Enabled = false;
                    if (ViewModel.EditobjInsVioltn.IsAbated == 0 && ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        rdb_vidunabated.Text = "New Violation";
                    }
                    else if (ViewModel.EditobjInsVioltn.IsAbated == 0)
                    {
                        rdb_vidunabated.Text = "Unabated";
                        rdb_vidTimeExt.Enabled = true;
                    }
                    else if (ViewModel.EditobjInsVioltn.IsAbated == 5 && ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        rdb_vidunabated.Text = "New Violation";
                    }
                    else if (ViewModel.EditobjInsVioltn.IsAbated == 2 && ViewModel.EditobjInsVioltn.IsDeviceDB != 1)
                    {
                        rdb_vidunabated.Text = "Unabated";
                        rdb_vidTimeExt.Enabled = true;
                    }
                    else if (ViewModel.EditobjInsVioltn.IsAbated == 5 && ViewModel.EditobjInsVioltn.IsDeviceDB != 1)
                    {
                        rdb_vidunabated.Text = "Unabated";
                        rdb_vidTimeExt.Enabled = true;
                    }

                    // A device-DB record stays fully editable and may be deleted or duplicated.
                    // Any other record becomes read-only apart from status, and its photo is
                    // either downloaded through SavePic or retaken.
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        btn_viddelete.Enabled = true;
                        btn_viddelete.SetTextColor(Color.DarkRed);
                        btn_vidsaveduplicate.Enabled = true;
                        btn_vidsaveduplicate.SetTextColor(Color.DarkBlue);
                        rdb_vidabated.Enabled = true;
                        btn_SavePic.Enabled = false;
                        btn_attachCamera.Enabled = true;
                        btn_vidabtdate.Enabled = true;
                        btn_vidviocodebook.Enabled = true;
                    }
                    else
                    {
                        // With a server image, a local path already in ViolationImage enables the
                        // camera, otherwise SavePic is enabled to download it; with no image, only
                        // the camera is enabled.
                        if (ViewModel.IsViolationImageExist)
                        {
                            btn_attachCamera.Enabled = false;
                            btn_SavePic.Enabled = true;
                            if (!string.IsNullOrEmpty(ViewModel.ViolationImage))
                            {
                                btn_attachCamera.Enabled = true;
                                btn_SavePic.Enabled = false;
                            }
                            else
                            {
                                btn_attachCamera.Enabled = false;
                                btn_SavePic.Enabled = true;
                            }
                        }
                        else
                        {
                            btn_attachCamera.Enabled = true;
                            btn_SavePic.Enabled = false;
                        }
                        btn_viddelete.Enabled = false;
                        btn_vidsaveduplicate.Enabled = false;
                        btn_vidsaveduplicate.SetTextColor(Color.Gray);
                        ac_vidFloor.Enabled = false;
                        ac_vidFloor.SetTextColor(Color.Black);
                        ac_vidlocation.Enabled = false;
                        ac_vidlocation.SetTextColor(Color.Black);
                        ac_vidCategory.Enabled = false;
                        ac_vidCategory.SetTextColor(Color.Black);
                        ac_vidnatureaction.Enabled = false;
                        ac_vidnatureaction.SetTextColor(Color.Black);
                        et_vidviocode1.Enabled = false;
                        et_vidviocode2.Enabled = false;
                        btn_vidviocodebook.Enabled = false;
                        btn_vidabtdate.Enabled = false;
                    }

                }
                else
                {
                    // A new violation may always take a photo but cannot be deleted or duplicated
                    // yet.
                    btn_viddelete.Enabled = false;
                    btn_attachCamera.Enabled = true;
                    btn_SavePic.Enabled = false;
                    btn_vidsaveduplicate.Enabled = false;
                    btn_vidsaveduplicate.SetTextColor(Color.Gray);

                }
                // A new violation in a manual inspection shows the manual inspection description.
                if (AppGlobal.IsEditViolation == 0 && AppGlobal.IsMannualInspection == 1)
                {
                    ac_vidInstype.Text = AppGlobal.ManualInspectionDesc;
                }

                //Attach Images....
                if (!string.IsNullOrEmpty(ViewModel.ViolationImage))
                {

                    try
                    {
                        // ImageBinding handles its own errors and returns at its first await, so
                        // the rest of this method runs before the thumbnail appears.
                        ImageBinding(ViewModel.ViolationImage);

                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                }
                // The severity label is replaced only when the view model supplies a non-empty
                // one.
                if (!string.IsNullOrEmpty(ViewModel.lblSeverity))
                {
                    txt_severity.Text = ViewModel.lblSeverity;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows the coded list the view model just loaded for the lookup named in ButtonType; a
        /// tapped row goes to OnListItemClick.
        /// </summary>
        private void ViewModel_evtViolationCodedList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CustomLookupLayout);
                dialog.FindViewById<LinearLayout>(Resource.Id.linear_searchcodedlookuplook).Visibility = ViewStates.Gone;
                dialog.OnCreatePanelView(Resource.Id.btn_vidnatureaction);
                // The TextView only supplies the title text and is never added to the dialog.
                TextView tw = new TextView(this);
                tw.Text = "  Coded List";
                tw.SetPadding(10, 5, 0, 5);
                tw.TextSize = 22;


                dialog.Window.SetTitle(tw.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.White);
                // Device sizes below 10 get a fixed 600 by 800 pixel window; larger sizes wrap the
                // content.
                if (AppGlobal.DeviceSize < 10)
                {
                    dialog.Window.SetLayout(600, 800);
                }
                else
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }
                // The field is set to the new list before the grid is built, since OnListItemClick
                // indexes this field with the grid position.
                objCodedList = null;
                objCodedList = ViewModel.objCodedList;
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView gv_Resources_search = (GridView)dialog.FindViewById(Resource.Id.gd_InsResourceLook);
                    gv_Resources_search.Adapter = new ViolationDetaillookupAdapter(this, objCodedList, 1);
                    // The handler is removed before it is added, so it stays attached once to this
                    // grid.
                    gv_Resources_search.ItemClick -= OnListItemClick;
                    gv_Resources_search.ItemClick += OnListItemClick;
                    dialog.Show();

                }
                else
                {
                    // An empty list for floor, category or nature shows an alert and no dialog,
                    // and a Floor request also falls back to "General"; other lookups return
                    // silently.
                    if (ButtonType == "Floor" || ButtonType == "Category" || ButtonType == "Nature")
                    {
                        if (ButtonType == "Floor")
                        {
                            ViewModel.Floor = "General";
                        }
                        ViewModel.PageNavagationAlert("Code value not available");
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Ends the spinner shown by ViewModel_evtDownLoadStarted.
        /// </summary>
        private void ViewModel_evtDownLoadFinished()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any previous PrintProgress with a 500 by 200 pixel spinner that a touch outside
        /// cannot close; download-finished, the list and data handlers, an alert or OnPause close
        /// it.
        /// </summary>
        private void ViewModel_evtDownLoadStarted()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
                PrintProgress = new ProgressDialog(this);
                PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                PrintProgress.SetMessage(" Downloading ... ");
                PrintProgress.Window.SetLayout(500, 200);
                PrintProgress.Window.SetGravity(GravityFlags.Center);
                PrintProgress.SetCanceledOnTouchOutside(false);
                PrintProgress.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Shows the view model's message in a spinner that this handler does not close; the next
        /// alert, list result, data event or OnPause does.
        /// </summary>
        private void ViewModel_evtViolationDataUpdateFinished()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
                PrintProgress = new ProgressDialog(this);
                PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                PrintProgress.SetMessage(ViewModel.NavagationErrorMsg);
                PrintProgress.Window.SetLayout(500, 200);
                PrintProgress.Window.SetGravity(GravityFlags.Center);
                PrintProgress.SetCanceledOnTouchOutside(false);
                PrintProgress.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Any alert cancels a pending finish by clearing IsBackCalled, closes both progress
        /// dialogs and the current popup, then shows NavagationErrorMsg in the warning layout with
        /// its two-button row.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                IsBackCalled = false;
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }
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
                dialog.SetContentView(Resource.Layout.warning);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.FindViewById<TextView>(Resource.Id.onTouchTxt).Text = ViewModel.NavagationErrorMsg;

                LinearLayout okLayout = (LinearLayout)dialog.FindViewById(Resource.Id.linear_ok);
                LinearLayout okCancelLayout = (LinearLayout)dialog.FindViewById(Resource.Id.linear_okcancel);
                okLayout.Visibility = ViewStates.Gone;
                okCancelLayout.Visibility = ViewStates.Visible;
                // The button under the WarningNO id only closes the alert; no choice is passed
                // back.
                Button btnYes = (Button)dialog.FindViewById(Resource.Id.WarningNO);
                btnYes.Click += delegate (object c, EventArgs e)
               {
                   dialog.Dismiss();

               };
                dialog.Show();
            }
            catch (Exception ex)
            {
                // This catch only logs, unlike the other handlers, which raise an alert.
                ViewModel.Debug(ex.Message);
            }
        }
        protected override void OnRestart()
        {
            base.OnRestart();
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
        /// Builds the imminent-hazard dialog in the shared dialog field, loads its state from the
        /// edited record or the view model, and saves it through chk_Imminent on OK. The date
        /// button routes its pick to the deadline field txt_dttm.
        /// </summary>
        public void CreatingImminentHazard()
        {
            try
            {
                ViewModel.Debug("CreatingImminentHazard method is calling...");
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
                dialog.SetContentView(Resource.Layout.LocalImminentHazard);
                // The dialog cannot be closed by a touch outside, so OK or Cancel decides what is
                // kept.
                dialog.SetCanceledOnTouchOutside(false);
                dialog.Window.SetLayout(600, WindowManagerLayoutParams.WrapContent);
                dialog.SetTitle("Imminent Hazard Screen");
                linear_imminenthazard = dialog.FindViewById<LinearLayout>(Resource.Id.linear_imminenthazard);
                linear_imminentresion = dialog.FindViewById<LinearLayout>(Resource.Id.linear_imminentresion);
                linear_imminentdttm = dialog.FindViewById<LinearLayout>(Resource.Id.linear_imminentdttm);
                chk_imminent = dialog.FindViewById<CheckBox>(Resource.Id.chkimminent);
                chk_vacated = dialog.FindViewById<CheckBox>(Resource.Id.chkvacated);
                chk_closed = dialog.FindViewById<CheckBox>(Resource.Id.chkclosed);
                chk_removed = dialog.FindViewById<CheckBox>(Resource.Id.chkremoved);
                linear_imminentresion.Visibility = ViewStates.Gone;
                linear_imminentdttm.Visibility = ViewStates.Gone;
                // All three premise boxes share one rule: the reason and deadline rows show while
                // any of them is ticked.
                chk_vacated.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        if (chk_vacated.Checked == true || chk_closed.Checked == true || chk_removed.Checked == true)
                        {
                            linear_imminentresion.Visibility = ViewStates.Visible;
                            linear_imminentdttm.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            linear_imminentresion.Visibility = ViewStates.Gone;
                            linear_imminentdttm.Visibility = ViewStates.Gone;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                chk_closed.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        if (chk_vacated.Checked == true || chk_closed.Checked == true || chk_removed.Checked == true)
                        {
                            linear_imminentresion.Visibility = ViewStates.Visible;
                            linear_imminentdttm.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            linear_imminentresion.Visibility = ViewStates.Gone;
                            linear_imminentdttm.Visibility = ViewStates.Gone;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                chk_removed.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        if (chk_vacated.Checked == true || chk_closed.Checked == true || chk_removed.Checked == true)
                        {
                            linear_imminentresion.Visibility = ViewStates.Visible;
                            linear_imminentdttm.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            linear_imminentresion.Visibility = ViewStates.Gone;
                            linear_imminentdttm.Visibility = ViewStates.Gone;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                txt_removeddesc = dialog.FindViewById<EditText>(Resource.Id.removereson);
                txt_dttm = dialog.FindViewById<EditText>(Resource.Id.dealinedttm);
                txt_dttmtime = dialog.FindViewById<EditText>(Resource.Id.dealinedttmtime);
                txt_msg = dialog.FindViewById<TextView>(Resource.Id.txt_msg);
                btn_date = dialog.FindViewById<Button>(Resource.Id.btn_date);
                btn_ok = dialog.FindViewById<Button>(Resource.Id.btnok);
                btn_cancel = dialog.FindViewById<Button>(Resource.Id.btncancel);
                // In edit mode, controls are enabled only on a device-DB record, except that
                // IsAbated 0, or 5 on a record not from the device DB, enables every control. The
                // deadline text box is set only by that exception, not by the IsDeviceDB lines.
                if (AppGlobal.IsEditViolation == 1 && ViewModel.EditobjInsVioltn != null)
                {
                    chk_vacated.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    chk_closed.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    chk_removed.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    txt_removeddesc.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    txt_dttmtime.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    btn_date.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    chk_imminent.Enabled = (ViewModel.EditobjInsVioltn.IsDeviceDB == 1);
                    if (ViewModel.EditobjInsVioltn.IsAbated == 0 || (ViewModel.EditobjInsVioltn.IsAbated == 5 && ViewModel.EditobjInsVioltn.IsDeviceDB != 1))
                    {
                        chk_imminent.Enabled = true;
                        chk_vacated.Enabled = true;
                        chk_closed.Enabled = true;
                        chk_removed.Enabled = true;
                        txt_removeddesc.Enabled = true;
                        txt_dttm.Enabled = true;
                        txt_dttmtime.Enabled = true;
                        btn_date.Enabled = true;
                        txt_msg.Enabled = true;
                    }
                    // Until chk_Imminent has saved once and set IsLocal, the record's hazard
                    // values are copied into the view model; any flag other than 1 becomes 0, and
                    // a MinValue deadline leaves the view model's date as it was. Later openings
                    // show the saved local values instead.
                    if (!IsLocal)
                    {
                        ViewModel.IsImminentHazard = ViewModel.EditobjInsVioltn.IsImminentHazard != 1 ? Convert.ToInt16("0") : Convert.ToInt16("1");
                        ViewModel.IsPremVacated = ViewModel.EditobjInsVioltn.IsPremVacated != 1 ? Convert.ToInt16("0") : Convert.ToInt16("1");
                        ViewModel.IsPremRemoved = ViewModel.EditobjInsVioltn.IsPremRemoved != 1 ? Convert.ToInt16("0") : Convert.ToInt16("1");
                        ViewModel.IsPremClosed = ViewModel.EditobjInsVioltn.IsPremClosed != 1 ? Convert.ToInt16("0") : Convert.ToInt16("1");
                        ViewModel.IHRemoved = ViewModel.EditobjInsVioltn.IHRemoved;
                        if (ViewModel.EditobjInsVioltn.IHDeadLineDate != DateTime.MinValue)
                        {
                            ViewModel.IHDeadLineDate = ViewModel.EditobjInsVioltn.IHDeadLineDate;
                        }
                        ViewModel.IHDeadLineTime = ViewModel.EditobjInsVioltn.IHDeadLineTime;
                    }
                }
                // The boxes and rows are filled from the view model, so new and edited violations
                // share this path; a MinValue deadline shows as empty.
                chk_imminent.Checked = (ViewModel.IsImminentHazard == 1);
                linear_imminenthazard.Visibility = ((ViewModel.IsImminentHazard == 1) ? ViewStates.Visible : ViewStates.Gone);
                chk_vacated.Checked = (ViewModel.IsPremVacated == 1);
                chk_closed.Checked = (ViewModel.IsPremClosed == 1);
                chk_removed.Checked = (ViewModel.IsPremRemoved == 1);
                if (chk_vacated.Checked || chk_closed.Checked || chk_removed.Checked)
                {
                    linear_imminentresion.Visibility = ViewStates.Visible;
                    linear_imminentdttm.Visibility = ViewStates.Visible;
                }
                else
                {
                    linear_imminentresion.Visibility = ViewStates.Gone;
                    linear_imminentdttm.Visibility = ViewStates.Gone;
                }
                txt_removeddesc.Text = ViewModel.IHRemoved;
                txt_dttm.Text = ViewModel.IHDeadLineDate == DateTime.MinValue ? "" : ViewModel.IHDeadLineDate.ToString("MM-dd-yy");
                txt_dttmtime.Text = ViewModel.IHDeadLineTime;
                // IsReInsDttm and IsTimeExtence are cleared, so the picked date goes to the
                // deadline field even after a granted-until pick.
                btn_date.Click += delegate (object c, EventArgs e)
                {
                    IsReInsDttm = false;
                    IsTimeExtence = false;
                    ShowDateTimeDialog();
                };
                // Unticking clears the premise boxes and writes all four flags as 0 to the view
                // model at once, without OK; ticking only reveals the section, and its flag is
                // saved by OK through chk_Imminent.
                chk_imminent.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        if (chk_imminent.Checked)
                        {
                            linear_imminenthazard.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            linear_imminenthazard.Visibility = ViewStates.Gone;
                            linear_imminentresion.Visibility = ViewStates.Gone;
                            linear_imminentdttm.Visibility = ViewStates.Gone;
                            chk_vacated.Checked = false;
                            chk_closed.Checked = false;
                            chk_removed.Checked = false;
                            ViewModel.IsImminentHazard = chk_imminent.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                            ViewModel.IsPremVacated = chk_vacated.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                            ViewModel.IsPremClosed = chk_closed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                            ViewModel.IsPremRemoved = chk_removed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");

                        }
                        // After a tick the rows follow the premise boxes; after an untick the
                        // boxes were just cleared, so this block does not run.
                        if (chk_vacated.Checked || chk_closed.Checked || chk_removed.Checked)
                        {
                            linear_imminentresion.Visibility = chk_imminent.Checked ? ViewStates.Visible : ViewStates.Gone;
                            linear_imminentdttm.Visibility = chk_imminent.Checked ? ViewStates.Visible : ViewStates.Gone;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                // OK saves only with a deadline date. Without one, a device-DB record in edit mode
                // shows a message, another edited record closes with nothing saved, and a new
                // violation shows the message only when a premise is ticked, otherwise the dialog
                // just stays open.
                btn_ok.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(txt_dttm.Text))
                        {
                            chk_Imminent();
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        }
                        else
                        {
                            if (AppGlobal.IsEditViolation == 1)
                            {
                                if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                                {
                                    txt_msg.Text = "Date/Time deadline should not be empty";
                                }
                                else
                                {
                                    if (dialog != null)
                                    {
                                        this.dialog.Dismiss();
                                    }
                                }
                            }
                            else
                            {
                                if (chk_vacated.Checked || chk_closed.Checked || chk_removed.Checked)
                                {
                                    txt_msg.Text = "Date/Time deadline should not be empty";
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                btn_cancel.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        // Cancel restores the button colour from the hazard flag in the view
                        // model, not from the boxes in the dialog.
                        btn_imminent.SetTextColor(ViewModel.IsImminentHazard > 0 ? Color.DarkGreen : Color.Black);
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };
                dialog.Show();
                // Sizing after Show replaces the 600-pixel width set before it with the full
                // width.
                dialog.Window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.WrapContent);
                ViewModel.Debug("CreatingImminentHazard method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Copies the dialog into the view model, sets IsLocal so the next opening keeps these
        /// values, and syncs the abatement date with the deadline.
        /// </summary>
        void chk_Imminent()
        {
            try
            {
                ViewModel.IsPremVacated = chk_vacated.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                ViewModel.IsPremClosed = chk_closed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                ViewModel.IsPremRemoved = chk_removed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                ViewModel.IHRemoved = txt_removeddesc.Text;
                // The deadline is written as MM-dd-yy, so it is read with that pattern under any
                // culture; other typed text must parse with the current culture. Callers only
                // reach this line with non-empty text.
                ViewModel.IHDeadLineDate = DateTime.TryParseExact(txt_dttm.Text, "MM-dd-yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime deadline) ? deadline : Convert.ToDateTime(txt_dttm.Text);
                ViewModel.IHDeadLineTime = txt_dttmtime.Text;
                ViewModel.IsImminentHazard = chk_imminent.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                IsLocal = true;
                // The deadline becomes the abatement text; with the hazard ticked it also becomes
                // ViewModel.AbateDate.
                if (!string.IsNullOrEmpty(txt_dttm.Text))
                {
                    et_vidabtdttm.Text = txt_dttm.Text;
                }
                if (chk_imminent.Checked)
                {
                    linear_imminenthazard.Visibility = ViewStates.Visible;
                    if (!string.IsNullOrEmpty(txt_dttm.Text))
                    {
                        ViewModel.AbateDate = txt_dttm.Text;
                    }
                }
                else
                {
                    linear_imminenthazard.Visibility = ViewStates.Gone;
                    linear_imminentresion.Visibility = ViewStates.Gone;
                    linear_imminentdttm.Visibility = ViewStates.Gone;
                }

                // With the hazard unticked, premises, reason, deadline and time are cleared and
                // the abatement field ends up showing the reinspection date as MM-dd-yy;
                // ViewModel.AbateDate is left as it was.
                if (!chk_imminent.Checked)
                {
                    et_vidabtdttm.Text = "";
                    chk_vacated.Checked = false;
                    chk_closed.Checked = false;
                    chk_removed.Checked = false;
                    ViewModel.IHRemoved = "";
                    ViewModel.IHDeadLineDate = DateTime.MinValue;
                    ViewModel.IHDeadLineTime = "";
                    ViewModel.IsPremVacated = chk_vacated.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                    ViewModel.IsPremClosed = chk_closed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                    ViewModel.IsPremRemoved = chk_removed.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
                    et_vidabtdttm.Text = AppGlobal.InsReInsDttm.ToString("MM-dd-yy");
                }
                btn_imminent.SetTextColor(ViewModel.IsImminentHazard > 0 ? Color.DarkGreen : Color.Black);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Decodes the image file at the given path into a thumbnail about 150 by 150 pixels in two
        /// passes: bounds first, then a subsampled decode. Nothing here sets IsImageBind back to
        /// true, so after a camera photo sets it, later calls leave that thumbnail in place for
        /// this activity instance.
        /// </summary>
        public async void ImageBinding(string ViolationImage)
        {
            try
            {
                ViewModel.Debug("ImageBinding method is calling...");

                if (!IsImageBind)
                {
                    using (BitmapFactory.Options options = await GetBitmapOptionsOfImageAsync(ViolationImage))
                    {
                        // The local bitmap shadows the field of the same name; the finally below
                        // clears the field, not this one.
                        using (Bitmap bitmap = await LoadScaledDownBitmapForDisplayAsync(ViolationImage, options, 150, 150))
                        {
                            // A null bitmap, from a failed decode, clears the image view.
                            objViewHolder.img_Camera.SetImageBitmap(bitmap);
                            if (bitmap != null)
                            {
                                bitmap.Dispose();
                            }
                        }
                        if (options != null)
                        {
                            options.Dispose();
                        }
                    }
                    IsImageBind = false;
                }
                ViewModel.Debug("ImageBinding method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // objProgressDialog is closed whether binding ran, was skipped or failed.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                bitmapData = null;
                bitmap = null;
            }
        }

        // First decode with inJustDecodeBounds=true to check dimensions
        async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(byte[] FilePath)
        {
            // Byte-array version of the bounds pass: with InJustDecodeBounds set only OutWidth and
            // OutHeight are filled and no pixels are kept; a failure alerts and returns null.
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true,
                };


                await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);


                int outheight = options.OutHeight;
                int outWidth = options.OutWidth;

                return options;

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Byte-array version of the scaled decode; it needs the options from the bounds pass,
        /// since InSampleSize is computed from their sizes.
        /// </summary>
        public async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(byte[] FilePath, BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
                options.InJustDecodeBounds = false;
                return await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return null;
            }
        }



        /// <summary>
        /// Bounds pass for a file path: fills OutWidth and OutHeight without decoding pixels, for
        /// LoadScaledDownBitmapForDisplayAsync to size the real decode. A failure alerts and
        /// returns null.
        /// </summary>
        async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(string FilePath)
        {
            // First decode with inJustDecodeBounds=true to check dimensions

            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true,
                };

                await BitmapFactory.DecodeFileAsync(FilePath, options);

                int outheight = options.OutHeight;
                int outWidth = options.OutWidth;
                return options;


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// InSampleSize is computed from the bounds-pass sizes, then the bounds flag is cleared so
        /// this decode returns pixels. Null options throw into the catch, which alerts and returns
        /// null.
        /// </summary>
        public async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(string FilePath, BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
                options.InJustDecodeBounds = false;
                return await BitmapFactory.DecodeFileAsync(FilePath, options);


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns a power-of-two sample factor that keeps both decoded sides above the requested
        /// size. Example: height 3000, width 4000 and a 150 request give halves 1500 and 2000; the
        /// factor doubles while both halves divided by it exceed 150, stopping at 16 since 1500/16
        /// is 93.75, so the decode is about 250 by 187.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            // An image within the request on both sides, such as 100 by 100, keeps factor 1 and
            // decodes at full size.
            if (height > reqHeight || width > reqWidth)
            {
                // Halves are compared instead of full sizes, so doubling stops one step earlier
                // and the result never drops below the requested size.
                int heightRatio = (int)(height / 2);
                int widthRatio = (int)(width / 2);

                while (heightRatio / inSampleSize > reqHeight
                        && widthRatio / inSampleSize > reqWidth)
                {
                    inSampleSize *= 2;

                }

            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// Opens the code-book dialog: a spinner of books, a search row and paged results of 25
        /// rows. Choosing a book, searching or paging sends a request whose reply returns through
        /// ViewModel_evtViolationCodedList1.
        /// </summary>
        public void BindingViolation()
        {
            try
            {
                ViewModel.Debug("BindingViolation method is calling...");
                items = new List<InsViolBook>();
                Index = 0;
                PageIndex = 0;
                // Paging state is reset before the origin check, so a new dialog always starts at
                // page 0.
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (ViewModel.EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        isViolation = true;
                    }
                    else
                    {
                        isViolation = false;
                    }
                }
                else
                {
                    isViolation = true;
                }
                if (isViolation)
                {

                    objInsViolCodeBookList = ViewModel.GetInsViolCodeBook();
                    try
                    {
                        dialog = new Dialog(this);
                        dialog.SetContentView(Resource.Layout.CustomLookupLayout);
                        dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.White);
                        dialog.FindViewById<LinearLayout>(Resource.Id.linear_searchcodedlookuplook).Visibility = ViewStates.Gone;


                        dialog.FindViewById<LinearLayout>(Resource.Id.linear_searchindex).Visibility = ViewStates.Visible;
                        dialog.SetTitle("Violation Details");
                        // Size 0 gets a 700-pixel window in both orientations, sizes below 10 get
                        // 600 pixels, larger sizes wrap; the search row width is set separately
                        // below.
                        if (AppGlobal.DeviceSize == 0)
                        {
                            if (AppGlobal.Orientation == 1)
                            {
                                dialog.Window.SetLayout(700, WindowManagerLayoutParams.WrapContent);
                            }
                            else
                            {
                                dialog.Window.SetLayout(700, WindowManagerLayoutParams.WrapContent);
                            }
                        }
                        else if (AppGlobal.DeviceSize < 10)
                        {
                            dialog.Window.SetLayout(600, WindowManagerLayoutParams.WrapContent);
                        }
                        else
                        {
                            dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                        }
                        dialog.FindViewById<LinearLayout>(Resource.Id.linear_viosearch).Visibility = ViewStates.Visible;
                        dialog.FindViewById<LinearLayout>(Resource.Id.linear_searchbtn).Visibility = ViewStates.Visible;
                        dialog.FindViewById<LinearLayout>(Resource.Id.linear_search).Visibility = ViewStates.Visible;
                        dialog.FindViewById<Button>(Resource.Id.checkbtn).Visibility = ViewStates.Visible;
                        if (AppGlobal.DeviceSize == 0)
                        {
                            dialog.FindViewById<LinearLayout>(Resource.Id.linear_viosearch).LayoutParameters.Width = 500;
                        }
                        else if (AppGlobal.DeviceSize == 10)
                        {
                            dialog.FindViewById<LinearLayout>(Resource.Id.linear_viosearch).LayoutParameters.Width = WindowManagerLayoutParams.MatchParent;
                        }
                        else
                        {
                            dialog.FindViewById<LinearLayout>(Resource.Id.linear_viosearch).LayoutParameters.Width = 425;
                        }
                        txt_codeId = dialog.FindViewById<TextView>(Resource.Id.txtcodeID);
                        txt_codeId.Text = "Search text";
                        txt_codeId.Visibility = ViewStates.Visible;
                        custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.txtcodevalue);
                        custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.txtcodedesc);
                        btn_CodeSearch = dialog.FindViewById<Button>(Resource.Id.checkbtn);

                        Gv_ViolationAction = (GridView)dialog.FindViewById(Resource.Id.gd_InsResourceLook);
                        dialog.Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan);
                        LinearLayout linear_searchindex = (LinearLayout)dialog.FindViewById(Resource.Id.linear_searchindex);
                        btn_previous = (Button)dialog.FindViewById(Resource.Id.viospreviousbtn);
                        btn_next = (Button)dialog.FindViewById(Resource.Id.viosnextbtn);
                        txt_pageno = (TextView)dialog.FindViewById(Resource.Id.viopageno);
                        txt_pageno.Text = Index.ToString();
                        linear_searchindex.Visibility = ViewStates.Visible;
                        // Removing before adding keeps one handler on each page button, since
                        // these field references are replaced each time the dialog is built.
                        btn_previous.Click -= btn_previous_Click;
                        btn_previous.Click += btn_previous_Click;
                        btn_next.Click -= btn_next_Click;
                        btn_next.Click += btn_next_Click;
                        items1 = new List<InsViolBook>();
                        items2 = new List<InsViolBook>();
                        SpinnerList = new List<string>();
                        // The list is reordered so the book in AppGlobal.SelectedCodeBookID comes
                        // first and the spinner shows it on open; if several books share that id,
                        // only the first is kept. SpinnerList holds names in the same order, so a
                        // spinner position indexes items directly.
                        if (objInsViolCodeBookList != null && objInsViolCodeBookList.Count > 0)
                        {
                            for (int ctr = 0; ctr < objInsViolCodeBookList.Count; ctr++)
                            {
                                if (AppGlobal.SelectedCodeBookID == objInsViolCodeBookList[ctr].ViolBookID)
                                {
                                    items1.Add(objInsViolCodeBookList[ctr]);
                                }
                                else
                                {
                                    items2.Add(objInsViolCodeBookList[ctr]);
                                }
                            }
                            if (items1 != null && items1.Count > 0)
                            {
                                items.Add(items1[0]);
                                SpinnerList.Add(items1[0].BookName);
                            }
                            for (int ics = 0; ics < items2.Count; ics++)
                            {
                                items.Add(items2[ics]);
                                SpinnerList.Add(items2[ics].BookName);
                            }

                            // Android's Spinner reports its first position once laid out, so
                            // violationcode_ItemSelected requests the first page of the leading
                            // book without a tap.
                            var adapter = new ArrayAdapter(this, Android.Resource.Layout.SelectDialogItem, SpinnerList);
                            adapter.SetDropDownViewResource(Android.Resource.Layout.SelectDialogItem);
                            dialog.FindViewById<LinearLayout>(Resource.Id.linear_searchcodedlookuplook).Visibility = ViewStates.Visible;
                            Spinner dropdown = dialog.FindViewById<Spinner>(Resource.Id.spinnerviolationtype);
                            dropdown.Adapter = adapter;
                            dropdown.ItemSelected -= violationcode_ItemSelected;
                            dropdown.ItemSelected += violationcode_ItemSelected;
                        }
                        // An empty search box only alerts. A non-empty one sets
                        // IsViolationCodeSearch, so the reply is shown unpaged.
                        btn_CodeSearch.Click += delegate (object c, EventArgs e)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                                {
                                    IsViolationCodeSearch = true;
                                    ViewModel.ViolationCodedSearch(custtxt_codevalue.Text, "");
                                }
                                else
                                {
                                    ViewModel.PageNavagationAlert("Please enter search value");
                                }
                            }
                            catch (Exception ex)
                            {
                                ViewModel.PageNavagationAlert(ex.Message);
                            }
                        };
                        dialog.Show();
                        ViewModel.Debug("BindingViolation method calling is completed...");
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                    finally
                    {
                        // Both finally blocks close the loading spinner from btn_vidviocode_Click;
                        // for a read-only record no dialog opens and only the outer one runs.
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                    }
                }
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
        /// Example: from the first page, Index 0 and offset 0, Next requests offset 25 and Index
        /// becomes 1, and BindingViolList handles the reply. On a page with no rows Next goes off
        /// and Previous on instead.
        /// </summary>
        void btn_next_Click(object sender, EventArgs e)
        {
            try
            {
                custtxt_codevalue.Text = "";
                custtxt_codedesc.Text = "";
                if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    Index++;
                    PageIndex = PageIndex + 25;
                    ViewModel.FilterInsCodeBook(AppGlobal.SelectedCodeBookID, PageIndex);
                }
                else
                {
                    btn_previous.Enabled = true;
                    btn_next.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Moves back 25 rows only from a page above 0 that holds rows; otherwise Previous goes off
        /// and Next on.
        /// </summary>
        void btn_previous_Click(object sender, EventArgs e)
        {
            try
            {
                custtxt_codevalue.Text = "";
                custtxt_codedesc.Text = "";
                if (Index > 0 && objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    Index--;
                    PageIndex = PageIndex - 25;
                    ViewModel.FilterInsCodeBook(AppGlobal.SelectedCodeBookID, PageIndex);
                }
                else
                {
                    btn_previous.Enabled = false;
                    btn_next.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Sets the page buttons after a page arrives. A page of fewer than 25 rows is taken as the
        /// last, so Next is disabled. An empty page steps Index and the row offset back one page and
        /// keeps the page still shown as the current one. The label shows Index + 1, so page 0 reads
        /// "1".
        /// </summary>
        private void BindingViolList()
        {
            try
            {
                if (objInsViolCodeList != null && objInsViolCodeList.Count > 0)
                {
                    // Example: Index 2 with 25 rows keeps both buttons on, with 10 rows Next goes
                    // off; on Index 0 Next stays on whatever the count.
                    if (Index > 0)
                    {
                        if (objInsViolCodeList.Count < 25)
                        {
                            btn_next.Enabled = false;
                            btn_previous.Enabled = true;
                        }
                        else
                        {
                            btn_next.Enabled = true;
                            btn_previous.Enabled = true;
                        }
                    }
                    else
                    {
                        btn_next.Enabled = true;
                        btn_previous.Enabled = false;
                    }

                    ViolationDtlsCodedLookup(objInsViolCodeList);
                }
                else
                {

                    // An empty result undoes the forward step that requested it, so Previous moves
                    // back from the page still shown. From page 0 this leaves Index at -1, so the
                    // label shows 0.
                    PageIndex = PageIndex - 25;
                    // The grid still shows InsViolCodeListData, so restoring it lets Next and
                    // Previous test the rows on screen. Example: at Index 1, offset 25, Next asks
                    // for offset 50 with Index 2; an empty reply sets offset 25 and Index 1, turns
                    // Next off and Previous on, and labels the page "2".
                    objInsViolCodeList = InsViolCodeListData;
                    if (Index > 1)
                    {
                        Index--;
                        btn_next.Enabled = false;
                        btn_previous.Enabled = true;
                    }
                    else
                    {
                        Index--;
                        btn_next.Enabled = false;
                        btn_previous.Enabled = false;
                    }
                }
                txt_pageno.Text = (Index + 1).ToString();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Binds a page or search result to the grid and remembers it in InsViolCodeListData, which
        /// OnViolationListItemClick indexes; an empty list clears the grid.
        /// </summary>
        private void ViolationDtlsCodedLookup(InsViolCodeList objInsViolCodeList)
        {
            try
            {
                InsViolCodeListData = objInsViolCodeList;

                if (InsViolCodeListData != null && InsViolCodeListData.Count > 0)
                {
                    Gv_ViolationAction.Adapter = new ViolationCodeLookupAdapter(this, InsViolCodeListData, 2);
                    Gv_ViolationAction.ItemClick -= OnViolationListItemClick;
                    Gv_ViolationAction.ItemClick += OnViolationListItemClick;
                }
                else
                {
                    Gv_ViolationAction.Adapter = null;
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Reports true when the active network is connected or the Wi-Fi state is Connected, since
        /// &amp;&amp; binds before ||; any exception, for example when GetNetworkInfo returns null,
        /// gives false.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                NetworkInfo.State state = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
                if (activeNetwork != null && activeNetwork.IsConnected || state == NetworkInfo.State.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;

            }
        }

        #region Camera Function
        /// <summary>
        /// True when at least one activity answers the image-capture intent; any exception counts
        /// as no camera app.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            try
            {
                ViewModel.Debug("IsThereAnAppToTakePictures method is calling...");
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                var availableActivities = PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                ViewModel.Debug("IsThereAnAppToTakePictures method calling is completed...");
                return availableActivities != null && availableActivities.Count > 0;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Creates the public pictures subfolder when it does not exist; camera photos and
        /// downloaded images are both written there.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                _dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "Phoenix");
                if (!_dir.Exists())
                {
                    _dir.Mkdirs();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Starts the camera with a new GUID-named file as its output. IsTakePicture keeps OnPause
        /// from clearing FileName and _file, and clearing IsBackCalled keeps the pause from
        /// finishing the activity.
        /// </summary>
        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            try
            {
                ViewModel.Debug("TakeAPicture method is calling...");
                IsTakePicture = true;
                IsBackCalled = false;
                this.intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);

                // A fresh GUID name per photo keeps earlier photos on disk; a leftover file of the
                // same name is deleted and any delete error is ignored.
                FileName = _dir?.ToString() + Java.IO.File.Separator + Guid.NewGuid().ToString() + ".jpeg";

                if (System.IO.File.Exists(FileName))
                {
                    try
                    {
                        ViewModel.Debug("File Delete method is calling...");
                        System.IO.File.Delete(FileName);
                    }
                    catch (Exception)
                    {
                    }
                }

                _file = new Java.IO.File(FileName);

                ViewModel.Debug("Intent method is calling...");
                intent.PutExtra(Android.Provider.MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
                StartActivityForResult(intent, 0);

                ViewModel.Debug("TakeAPicture method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                Intent = null;
            }

        }
        /// <summary>
        /// Handles the camera's reply. Any result clears both flags, but only Ok stores the photo
        /// path and draws the thumbnail; a cancel leaves ViewModel.ViolationImage unchanged.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                IsTakePicture = false;
                IsBackCalled = false;
                // The media scan broadcast makes the new file visible to other apps reading the
                // media store.
                if (resultCode == Result.Ok)
                {
                    mediaScanIntent = new Intent(Android.Content.Intent.ActionMediaScannerScanFile);

                    contentUri = Android.Net.Uri.FromFile(_file);
                    mediaScanIntent.SetData(contentUri);
                    SendBroadcast(mediaScanIntent);

                    // The path is stored before decoding, so it stays in ViolationImage even if
                    // the thumbnail fails.
                    ViewModel.ViolationImage = FileName;
                    BitmapFactory.Options options = await GetBitmapOptionsOfImageAsync(FileName);
                    using (options)
                    {
                        using (Bitmap bitmap = await LoadScaledDownBitmapForDisplayAsync(FileName, options, 150, 150))
                        {
                            IsImageBind = true;
                            objViewHolder.img_Camera.SetImageBitmap(bitmap);
                            if (bitmap != null)
                            {
                                bitmap.Dispose();
                            }
                        }
                        if (options != null)
                        {
                            options.Dispose();
                        }
                    }
                    options = null;
                    GC.Collect();

                }

                ViewModel.Debug("Picture taken successfully");
            }
            catch (Exception ex)
            {
                // A failure empties encodedImage and alerts; ViewModel.ViolationImage may already
                // hold the new path.
                encodedImage = string.Empty;
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                mediaScanIntent = null;
                contentUri = null;
            }
        }
        #endregion

        /// <summary>
        /// The base back handling runs first; the flag then makes the pause finish the activity,
        /// and the view model's back command runs.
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
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Loads the chosen book from its first page and stores the choice in AppGlobal and the
        /// shared preferences; items and SpinnerList share positions, so the spinner position
        /// selects the book.
        /// </summary>
        private void violationcode_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                Spinner spinner = (Spinner)sender;

                string toast = string.Format("Selected Violation Code Type: {0}", spinner.SelectedItem);
                int selectedid = spinner.SelectedItemPosition;
                Gv_ViolationAction.Adapter = null;
                Index = 0;
                PageIndex = 0;
                // The new book is shown from its first row, the offset the page buttons then move by 25.
                ViewModel.FilterInsCodeBook(items[selectedid].ViolBookID, PageIndex);
                AppGlobal.SelectedCodeBookID = items[selectedid].ViolBookID;
                AppGlobal.SelectedCodeBookName = items[selectedid].BookName;
                // Each Edit and Commit pair writes one key synchronously, SelectedCodeBookID and
                // then SelectedCodeBookName.
                _preferences.Edit().PutLong("SelectedCodeBookID", AppGlobal.SelectedCodeBookID).Commit();
                _preferences.Edit().PutString("SelectedCodeBookName", AppGlobal.SelectedCodeBookName).Commit();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// List Item Click clicked 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnViolationListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Copies the tapped code, its description and id, Priority as severity code and
            // Custom1 as severity description into the view model, then closes the code-book
            // dialog.
            try
            {
                InsViolCode itm = InsViolCodeListData[e.Position];

                ViewModel.ViolationCode = itm.ViolCode;
                ViewModel.ViolCodeDesc = itm.CodeDescription;
                ViewModel.ViolationCodeID = itm.ViolCodeID.ToString();
                ViewModel.SeverityCode = itm.Priority;
                ViewModel.SeverityDesc = itm.Custom1;
                // An empty code id stores long.MinValue as the selected violation id.
                AppGlobal.SelectedViolationID = (!string.IsNullOrEmpty(ViewModel.ViolationCodeID)) ? Convert.ToInt64(ViewModel.ViolationCodeID) : long.MinValue;
                // A ParentID of long.MinValue leaves the previous
                // AppGlobal.SelectedCurrentParentID list in place; any other value replaces it
                // with a one-item list.
                if (itm.ParentID != long.MinValue)
                {
                    AppGlobal.SelectedCurrentParentID = new List<long>();
                    AppGlobal.SelectedCurrentParentID.Add(itm.ParentID);
                }
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills the view-model fields for the lookup named in ButtonType from the tapped row of
        /// objCodedList, then closes the lookup dialog.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                string codeid = string.Empty;
                Coded itm = objCodedList[e.Position];
                if (ButtonType == "Floor")
                {
                    ViewModel.FloorCode = itm.CodeValue;
                    ViewModel.Floor = itm.Description;
                }
                else if (ButtonType == "Nature")
                {
                    ViewModel.NatureOrAction = itm.Description;
                    ViewModel.NatureOrActionID = itm.CodeValue;
                    // For nature/action, Custom1 holds a violation code id, which also becomes
                    // ViewModel.ViolationCodeID.
                    ViewModel.ViolationCodeID = itm.Custom1;
                    //setting violations based on NA violation relationship

                    codeid = itm.Custom1;
                    string[] viocode = new string[2];
                    if (!string.IsNullOrEmpty(codeid))
                    {
                        // GetViolCodeDesc returns the code at index 0 and its description at index
                        // 1; an empty entry keeps the current value.
                        viocode = ViewModel.GetViolCodeDesc(codeid);
                        if (viocode != null && viocode.Length > 0)
                        {
                            ViewModel.ViolationCode = !string.IsNullOrEmpty(viocode[0]) ? viocode[0] : ViewModel.ViolationCode;
                            ViewModel.ViolCodeDesc = !string.IsNullOrEmpty(viocode[1]) ? viocode[1] : ViewModel.ViolCodeDesc;
                        }
                    }
                }
                else if (ButtonType == "Location")
                {
                    ViewModel.Location = itm.Description;
                    ViewModel.LocationCode = itm.CodeValue;
                }
                else if (ButtonType == "Inspection")
                {
                    ViewModel.InspectionTypeCode = itm.CodeValue;
                    ViewModel.InspectionType = itm.Description;
                }
                else if (ButtonType == "Category")
                {
                    ViewModel.CategoryDesc = itm.Description;
                    ViewModel.CategoryCode = itm.CodeValue;
                    AppGlobal.CurrentCategorySelected = itm.CodeValue;
                }
                else if (ButtonType == "Severity")
                {
                    ViewModel.SeverityDesc = itm.Description;
                    ViewModel.SeverityCode = itm.CodeValue;
                    // Miscellaneous holds a day count added to the inspection start. Example: "30"
                    // shows the start plus 30 days as "MM-dd-yy HH:mm"; non-numeric text throws
                    // into the catch, skipping the Dismiss below.
                    if (!string.IsNullOrEmpty(itm.Miscellaneous))
                    {
                        et_vidabtdttm.Text = AppGlobal.InsStartDttm.AddDays(Convert.ToDouble(itm.Miscellaneous)).ToString("MM-dd-yy HH:mm");
                    }
                }
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation in a dialog of its own, kept in a local that shadows the shared
        /// field, so other popups do not close it; Yes closes it and runs the command for Type.
        /// </summary>
        public void AlertDialog(string Type)
        {
            // An unknown Type keeps the layout's own message and runs nothing on Yes.
            Dialog dialog;
            try
            {
                dialog = null;
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.warning);
                dialog.SetCanceledOnTouchOutside(false);
                TextView deleteTextview = dialog.FindViewById<TextView>(Resource.Id.onTouchTxt);
                Button btnYes = dialog.FindViewById<Button>(Resource.Id.Yesbtn);
                Button btnNo = dialog.FindViewById<Button>(Resource.Id.Nobtn);
                if (Type == "SaveNDuplicate")
                {
                    deleteTextview.Text = "Do you want insert the duplicate record in db ?";
                }
                else if (Type == "Delete")
                {
                    deleteTextview.Text = "Do you really want to Delete the Violation ?";
                }
                btnYes.Click += delegate
                {
                    dialog.Dismiss();
                    if (Type == "SaveNDuplicate")
                    {
                        ViewModel.cmdSaveNDuplicateClicked.Execute();
                    }
                    else if (Type == "Delete")
                    {
                        // A confirmed delete sets IsBackCalled, so the pause that follows finishes
                        // the activity.
                        IsBackCalled = true;
                        ViewModel.cmdDeleteClicked.Execute();

                    }
                };
                btnNo.Click += delegate
                {
                    dialog.Cancel();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }


        #region Date Method

        /// <summary>
        /// Writes date as MM-dd-yy into the field chosen by the routing flags: abatement when
        /// IsReInsDttm is true, granted-until when IsTimeExtence is true, and otherwise the hazard
        /// deadline.
        /// </summary>
        void UpdateDateDisplay()
        {
            try
            {
                if (IsReInsDttm)
                {
                    if (IsReInsDttm)
                    {
                        et_vidabtdttm.Text = date.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_dttm.Text = date.ToString("MM-dd-yy");
                    }
                }
                else if (IsTimeExtence)
                {
                    // The full picked value, including the hour and minute set when the dialog
                    // opened, is compared with midnight of today, read back through the current
                    // culture's short date text; a value not later clears the field and shows a
                    // toast.
                    if (Convert.ToDateTime(date) > Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        txt_untildttm.Text = date.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_untildttm.Text = "";
                        Toast.MakeText(this.ApplicationContext, "Granted date should be greater than Inspection date", ToastLength.Long).Show();
                    }
                }
                else if (Convert.ToDateTime(date) >= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    txt_dttm.Text = date.ToString("MM-dd-yy");
                }
                else if (Convert.ToDateTime(date) < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    txt_dttm.Text = date.ToString("MM-dd-yy");
                }
                else
                {
                    Toast.MakeText(this.ApplicationContext, "Date and time should be lesser than the end date and time", ToastLength.Long).Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Date-picker callback for the dialogs built by OnCreateDialog; it stores the picked day
        /// and routes it through UpdateDateDisplay with the current flags.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
        /// <summary>
        /// Each known id builds a DatePickerDialog seeded from date, with the month lowered by one
        /// for the zero-based picker; any other id returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_UD:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_DD:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        #endregion

    }
}
