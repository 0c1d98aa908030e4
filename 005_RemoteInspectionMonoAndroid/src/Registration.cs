/*
 * An Android activity that shows and edits one registration record, taken from
 * AppGlobal.SelectedRegistrationData and bound to a RegistrationViewModel. OnCreate finds the
 * views and fills the header, OnResume subscribes to view-model events and click handlers and asks
 * for the registration details, and OnPause dismisses the dialogs and removes those subscriptions.
 * Most lookup buttons set ViewModel.CodedValue and ButtonType and then run a command; its
 * completion event opens a coded-list dialog, and OnCodedListItemClick uses ButtonType to pick the
 * view-model fields that receive the tapped code. Many popups share the single dialog field, so
 * opening one dismisses the previous one. Camera photos go to a file, then into the view model as
 * Base64 for saving, and downloaded Base64 images are decoded at reduced size for the thumbnail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using Object=ZENDATRO.Phoenix.Object;
using Java.IO;
using static Belrinia.Global.Device.State;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens, and AdjustPan moves
    /// the window instead of resizing it when an edit field takes focus.
    /// </summary>
    [Activity(Label = "Registration", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class Registration : BaseView<RegistrationViewModel>
    {
        #region Declaration

        /// <summary>
        /// Header views filled in OnCreate and again in BindRegistrationDataBasedOnRegID from
        /// AppGlobal.SelectedRegistrationData, not from the view model.
        /// </summary>
        private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
        private Button btn_StartIns;
        private Button performback_btn;
        /// <summary>
        /// One-character usage flag for the header label. 'M' turns the header red, 'Y' black, 'N'
        /// silver, and any other value dark blue.
        /// </summary>
        private char lblStateRegNo;
        /// <summary>
        /// Custom header label read in OnCreate. When it is empty the header falls back to the
        /// literal "System ID#" prefix.
        /// </summary>
        private string StateRegNo = string.Empty;
        private CheckBox chk_showbaseadd, chk_billnotice, chk_billparent, chk_regclosed;
        private Button btn_rbuildstatus, btn_regluclookup, btn_reglhucodelookup, btn_regmlookup, btn_regownershiplookup;
        private Button btn_renoticemail, btn_Insgroup, btn_inszone, btn_linkReg, btn_parent, btn_upload, btn_regupdate;
        private TextView lbl_license, lbl_stateId, lbl_Municipality, lbl_inspectionZone, lbl_InspectionGroup;
        private TextView txt_reason, txt_closeddt;
        private EditText txt_regnoticemail, txt_closedttm, txt_regregistration, txt_RegLiceNo, txt_reglot, txt_regblock, txt_regownership, txt_RegSteRegNo, txt_BaseAddr, txt_reasondesc;
        private Button btn_closedddtm, btn_chocc, btn_menu;
        /// <summary>
        /// The id passed to ShowDialog by the closed-date button and matched in OnCreateDialog. Any
        /// other id gets no dialog.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Date shown in the closed-date picker. It is seeded with today in OnCreate and replaced
        /// by HandleDateSet, so the picker reopens on the last chosen day.
        /// </summary>
        private DateTime date;
        private TextView tbParentRegName;
        private TextView txtCodeddesc;
        /// <summary>
        /// Created fresh on every menu tap in OnMenuItemClick and used only to navigate away.
        /// </summary>
        private RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// The coded list currently bound to a lookup grid. OnCodedListItemClick indexes it by
        /// tapped position, so it must be the same list the adapter was built from.
        /// RemoveUIDeclaration clears it on pause unless a photo is being taken.
        /// </summary>
        public CodedList UtilityCodedList;
        /// <summary>
        /// Shared popup used by most alerts and lookups. Code that reuses it dismisses or cancels
        /// the old instance before creating a new one, and OnPause dismisses it and sets it to
        /// null.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Selects the branch in OnCodedListItemClick: 1 building status, 2 land use, 3 life hazard
        /// use, 4 municipality, 5 ownership, 8 inspection group, 9 inspection zone. Any other
        /// value, including 6 from the notice buttons, sets the notice mail-to fields. The value 6
        /// also makes LookupControl use mode 1 instead of 2, and 3 makes CodedList open the
        /// checklist dialog.
        /// </summary>
        private int ButtonType;
        /// <summary>
        /// Progress popup shown while the view model loads, updates or downloads. Handlers dismiss
        /// the old one before showing a new one, and OnPause dismisses it and sets it to null.
        /// </summary>
        private ProgressDialog spinner;
        /// <summary>
        /// Scratch buffer for image bytes: decoded Base64 in ImageBinding, or the camera file in
        /// OnActivityResult. ImageBinding sets it to null when it finishes.
        /// </summary>
        private byte[] bitmapData;
        private Bitmap bitmap;
        /// <summary>
        /// Holds the ImageView that shows the registration picture thumbnail.
        /// </summary>
        private ImageViewHolder objViewHolder;
        Button btn_attachCamera; Button btn_SavePic;
        /// <summary>
        /// Camera output file. TakeAPicture creates it and OnActivityResult reads it back, so both
        /// must refer to the same path.
        /// </summary>
        File _file;

        /// <summary>
        /// Folder for the camera file, set by CreateDirectoryForPictures only when a camera app
        /// exists. If it stays null, FileName becomes just the separator followed by
        /// "Registration.jpeg".
        /// </summary>
        private File _dir;
        /// <summary>
        /// Set by the Save Pic button. When the downloaded image is bound, the button is disabled
        /// and the flag is cleared.
        /// </summary>
        private bool IsDownloadfromRMS;
        /// <summary>
        /// True from launching the camera until OnActivityResult. While it is set, OnPause keeps
        /// UtilityCodedList so the lookup state survives the camera round trip.
        /// </summary>
        private bool IsTakePicture;
        /// <summary>
        /// Set by the back button and OnBackPressed. OnPause then finishes the activity.
        /// </summary>
        private bool IsBackCalled;
        /// <summary>
        /// Number of checked life-hazard items, shown as "N Items Checked". BindLHUList recomputes
        /// it, and genarateLHUList changes it by one per tap.
        /// </summary>
        private int countCheckedItems = 0;
        /// <summary>
        /// Set when a new photo is sent for saving. OnResume skips reloading the registration while
        /// it is set, and the image-download-finished event clears it.
        /// </summary>
        private bool IsPictureSave;
        public InsMore _objLHURegData;
        public InsMore[] objInsMoreData;
        /// <summary>
        /// Number of checklist additions accepted by genarateLHUList. Adds stop at 10, and each
        /// removal lowers it by one.
        /// </summary>
        private int Itemscount = 0;
        private  short Index = 1;
        /// <summary>
        /// CallLHUList appends one entry per non-null slot of objInsMoreData on each call, and
        /// nothing clears it. Once it has any entry, CallLHUList keeps the existing slot array
        /// instead of making a fresh one.
        /// </summary>
        InsMoreList objInsMoreList = new InsMoreList();
        public InsMoreList objLHURegDatalist = new InsMoreList();
        private InsMaster ListInsMaster;
        private Dialog bindingData;
        private Dialog location;
        private GridView lv_checklistData;
        private Button btn_mlok;
        private Button btn_categoryname;
        private Button btn_vidlocationlookup;
        private EditText ac_vidlocation;
        private CodedList objCodedList;
        /// <summary>
        /// Snapshot of the view model's linked list for the open link dialog. OnListItemClick
        /// indexes it by the tapped row.
        /// </summary>
        private InsMasterList ViewLinkedRegList;
        /// <summary>
        /// List shown in the parent-selection dialog. Search replaces it with filtered results, so
        /// tapped positions refer to whichever list is currently bound.
        /// </summary>
        private InsMasterList AllParentRegList;
        private ViewLinkRegAdapter objViewLinkRegAdapter;
        private GridView List_pi;
        private string selfdescription;
        private Android.Net.Uri contentUri;
        private Intent mediaScanIntent;
        private Intent intent;
        /// <summary>
        /// Results of the most recent parent search, rebuilt on every text change.
        /// </summary>
        private InsMasterList SearchParentRegList;
        private InsMaster objParentRegNoDetails;
        private List<InsAction> objInsActionList;
        public CheckListData[] objCheckListData;
        /// <summary>
        /// Full path of the camera output file, rebuilt each time TakeAPicture runs.
        /// </summary>
        private string FileName = string.Empty;
        public int selectedFloorindex = -1;
        /// <summary>
        /// Text form of the linked-registration count minus one, used in the "View Linked
        /// Registration(n)" caption.
        /// </summary>
        private string ViewLinkRegCount = string.Empty;
        #endregion

        #region Overide Methods

        /// <summary>
        /// Inflates the Registration layout once the view model is attached. Any exception is
        /// routed to the view model's alert instead of crashing the activity.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Registration);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Binds every view to its field and fills the header from the globally selected
        /// registration. Click handlers are attached later in OnResume, except the start-inspection
        /// handler added here. Without a selected registration (null, or RegID not positive) it
        /// sends the user to login instead.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            global::Android.OS.StrictMode.SetVmPolicy(new global::Android.OS.StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                ZENDATROLog.Debug("Registration", "OnCreate Method calling");
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdbusinessname.SetTextColor(global::Android.Graphics.Color.DarkBlue);
                txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.DarkBlue);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                btn_StartIns = FindViewById<Button>(Resource.Id.btn_startinsp);
                txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                this.objViewHolder = new ImageViewHolder();

                chk_billparent = FindViewById<CheckBox>(Resource.Id.chk_billparent);
                chk_billnotice = FindViewById<CheckBox>(Resource.Id.chk_billnotice);
                chk_showbaseadd = FindViewById<CheckBox>(Resource.Id.chk_showbaseadd);
                chk_regclosed = FindViewById<CheckBox>(Resource.Id.chk_regclosed);

                btn_rbuildstatus = FindViewById<Button>(Resource.Id.btn_rbuildstatus);
                btn_regluclookup = FindViewById<Button>(Resource.Id.btn_regluclookup);
                btn_reglhucodelookup = FindViewById<Button>(Resource.Id.btn_reglhucodelookup);
                btn_regmlookup = FindViewById<Button>(Resource.Id.btn_regmlookup);
                btn_regownershiplookup = FindViewById<Button>(Resource.Id.btn_regownershiplookup);
                btn_renoticemail = FindViewById<Button>(Resource.Id.btn_renoticemail);
                btn_attachCamera = FindViewById<Button>(Resource.Id.btn_attachCamera);
                btn_SavePic = FindViewById<Button>(Resource.Id.btn_SavePic);
                btn_regupdate = FindViewById<Button>(Resource.Id.btn_regupdate);
                btn_upload = FindViewById<Button>(Resource.Id.btn_upload);

                btn_Insgroup = FindViewById<Button>(Resource.Id.btn_Insgroup);
                btn_inszone = FindViewById<Button>(Resource.Id.btn_inszone);
                btn_linkReg = FindViewById<Button>(Resource.Id.btn_linkReg);
                btn_parent = FindViewById<Button>(Resource.Id.btn_parent);

                // Shows the camera placeholder drawable until ImageBinding sets a decoded bitmap.
                this.objViewHolder.img_Camera = FindViewById<ImageView>(Resource.Id.imgview_registerPicture);
                this.objViewHolder.img_Camera.SetBackgroundResource(Resource.Drawable.imgcameraphoto);

                txt_reason = FindViewById<TextView>(Resource.Id.txt_reson);
                txt_regnoticemail = FindViewById<EditText>(Resource.Id.txt_regnoticemail);
                txt_closeddt = FindViewById<TextView>(Resource.Id.txt_closeddt);
                txt_reasondesc = FindViewById<EditText>(Resource.Id.et_reasondesc);
                txt_closedttm = FindViewById<EditText>(Resource.Id.txt_closedttm);
                btn_closedddtm = FindViewById<Button>(Resource.Id.btn_closedddtm);
                btn_chocc = FindViewById<Button>(Resource.Id.btn_chocc);
                btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                txt_regregistration = FindViewById<EditText>(Resource.Id.txt_regregistration);
                txt_RegLiceNo = FindViewById<EditText>(Resource.Id.txt_RegLiceNo);
                txt_reglot = FindViewById<EditText>(Resource.Id.txt_reglot);
                txt_regblock = FindViewById<EditText>(Resource.Id.txt_regblock);
                txt_regownership = FindViewById<EditText>(Resource.Id.txt_regownership);
                txt_RegSteRegNo = FindViewById<EditText>(Resource.Id.txt_RegSteRegNo);
                txt_BaseAddr = FindViewById<EditText>(Resource.Id.txt_BaseAddr);
                txt_closeddt = FindViewById<TextView>(Resource.Id.txt_closeddt);
                tbParentRegName = FindViewById<TextView>(Resource.Id.tb_parentRegName);
                lbl_license = FindViewById<TextView>(Resource.Id.lbl_license);
                lbl_stateId = FindViewById<TextView>(Resource.Id.lbl_stateId);
                lbl_Municipality = FindViewById<TextView>(Resource.Id.lbl_Municipality);
                lbl_inspectionZone = FindViewById<TextView>(Resource.Id.lbl_inspectionZone);
                lbl_InspectionGroup = FindViewById<TextView>(Resource.Id.lbl_InspectionGroup);
                // The menu titles depend on whether the registration has a street id. With one
                // there are 13 entries, including Contacts, Map, Hazmat Flag and Address Flag;
                // without one there are 8. OnMenuItemClick repeats the same StreetID test to
                // choose DoNavigate or DoNavigateWithoutStreetID, so a tapped position is read
                // against the matching list.
                if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID!= long.MinValue)
                {
                    AppGlobal._regTitles = null;
                    AppGlobal._regTitles = new string[] { "Registration", "Property Details", "More Property Details", "Systems", "Contacts", "Map", "Notes", "Inspection History", "Preplan", "Hazmat Flag", "Attachments", "Address Flag", "Reports" };
                }
                else
                {
                    AppGlobal._regTitles = null;
                    AppGlobal._regTitles = new string[] { "Registration", "Property Details", "More Property Details", "Systems", "Notes", "Inspection History", "Preplan", "Reports" };
                }
                // Everything below requires a selected registration with a positive RegID;
                // otherwise the else branch forces a login.
                if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.RegID > 0)
                {
                    // AppGlobal.Orientation 1 locks to sensor landscape and 0 to sensor portrait.
                    // Any other value leaves the manifest default.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    // This plain text is replaced a few lines below by the underlined version.
                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();

                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // Shows the balance in red in the contact slot, or nothing when the balance is
                    // flagged null.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(global::Android.Graphics.Color.Red);
                    // The label and its usage flag come from the same repository entry, so they
                    // describe the same header field.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.DarkBlue);
                    // With an empty label and RegNo 1234 the underlined header reads "System ID#
                    // 1234", with two spaces. With a label it reads the label, one space, then
                    // 1234.
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + "System ID#" + "  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo  + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }

                    // Flag colouring. This overrides the dark blue set just above, and the default
                    // branch restores it.
                    if (lblStateRegNo == 'M')
                    {
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Red);
                    }
                    else if (lblStateRegNo == 'Y')
                    {
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Black);
                    }
                    else if (lblStateRegNo == 'N')
                    {
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Silver);
                    }
                    else
                    {
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.DarkBlue);
                    }

                    try
                    {
                        // Registered only in OnCreate, so the handler exists once per activity
                        // instance and is not removed in OnPause.
                        btn_StartIns.Click += ((o, e) =>
                        {
                            try
                            {
                                // Clears the global flag before the command runs, so the
                                // inspection flow sees that it was not started from the
                                // registration screen.
                                AppGlobal.IsfromRegistration = false;
                                ViewModel.cmdStartInsClicked.Execute();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.PageNavagationAlert(ex.Message);
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }  
                    try
                    {
                        // Both dates use two-digit month, day and year separated by hyphens. A
                        // null flag shows an empty field instead of a default date.
                        if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                        {
                            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                        }
                        else
                        {
                            txt_RLastdttm.Text = "";
                        }
                        // The next date prefers NextDueDttm, falls back to NextInsDttm, and is
                        // empty when both are flagged null.
                        if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                        }
                        else if (!AppGlobal.SelectedRegistrationData.NextInsDttmIsNull)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                        }
                        else
                        {
                            txt_RNextdttm.Text = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                    // The button starts disabled with the close caption. isRegistrationClosed
                    // enables it only when the closed box is checked, and the data-received
                    // handler may relabel it to Change Occupancy.
                    btn_chocc.Text = "Close Registration";
                    btn_chocc.Enabled = false;
                    // Defaults of 0 until evtRegistrationDataReceived copies the loaded values
                    // into the checkboxes.
                    ViewModel.IsShowBaseAddress = 0;
                    ViewModel.IsParentBill = 0;
                    // Seeds the picker with today so the first OnCreateDialog has a valid year,
                    // month and day.
                    this.date = DateTime.Today;

                    try
                    {
                        // The Download folder is prepared only when some app can handle the
                        // image-capture intent; otherwise _dir stays null.
                        if (this.IsThereAnAppToTakePictures())
                        {
                            try
                            {
                                this.CreateDirectoryForPictures();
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
                else
                {
                    // No usable selected registration, so the user is sent back to login.
                    LoginView.DoLogin();
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }  
       
        /// <summary>
        /// Recreates the popups, subscribes to every view-model, adapter and button event, then
        /// requests the registration details. OnPause removes the same handlers, so each resume
        /// adds them exactly once; removal with a new delegate works because delegates compare
        /// equal by target and method.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ZENDATROLog.Debug("Registration", "OnResume Method calling");           
            
            #region Decalration
            try
            {
                // New instances every resume, because OnPause dismisses these and sets them to
                // null.
                spinner =new ProgressDialog(this);
                dialog = new Dialog(this);
                bindingData = new Dialog(this);

                // Each view-model event here has a matching removal in OnPause. A handler added
                // here but not removed there would fire twice after the next pause and resume.
                ViewModel.evtPageNavagationAlert += new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtNotifyCodedList += new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtRegistrationDataReceived += new BelriniaNotification(ViewModel_evtRegistrationDataReceived);
                ViewModel.evtRegistrationDataRtrvStart += new BelriniaNotification(ViewModel_evtUIToRefreshstarted);
                ViewModel.evtRegDataUpdateStarted += new BelriniaNotification(ViewModel_evtRegDataUpdateStarted);
                ViewModel.evtRegDataUpdateFinished += new BelriniaNotification(ViewModel_evtRegDataUpdateFinished);

                ViewModel.evtRegImgDownloadStarted += new BelriniaNotification(ViewModel_evtRegImgDownloadStarted);
                ViewModel.evtRegImgDownloadFinished += new BelriniaNotification(ViewModel_evtRegImgDownloadFinished);
                ViewModel.evtUploadCompleted += new BelriniaNotification(ViewModel_evtUploadCompleted);
                // Status callback that dismisses the shared dialog when the status object signals.
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);
                btn_attachCamera.Click += this.TakeAPicture;
                ViewModel.evtCheckCloseRegistration += new BelriniaNotification(ViewModel_evtCheckCloseRegistration);
                this.chk_showbaseadd.Click += new EventHandler(this.chk_showbaseadd_Click);
                this.chk_billnotice.Click += new EventHandler(this.chk_billnotice_Click);
                this.chk_billparent.Click += new EventHandler(this.chk_billparent_Click);
                this.chk_regclosed.Click += new EventHandler(this.chk_regclosed_Click);
                this.btn_rbuildstatus.Click += new EventHandler(this.btn_rbuildstatus_Click);
                this.btn_regluclookup.Click += new EventHandler(this.btn_regluclookup_Click);
                this.btn_reglhucodelookup.Click += new EventHandler(this.btn_reglhucodelookup_Click);
                this.btn_regmlookup.Click += new EventHandler(this.btn_regmlookup_Click);
                this.btn_upload.Click += new EventHandler(this.btn_upload_Click);
                this.btn_regownershiplookup.Click += new EventHandler(this.btn_regownershiplookup_Click);
                this.btn_renoticemail.Click += new EventHandler(this.btn_renoticemail_Click);
                btn_SavePic.Click += new EventHandler(this.btn_SavePic_Click);
                this.btn_closedddtm.Click += new EventHandler(this.btn_closedddtm_Click);
                this.btn_Insgroup.Click += new EventHandler(this.btn_Insgroup_Click);
                this.btn_inszone.Click += new EventHandler(this.btn_inszone_Click);
                this.btn_parent.Click += new EventHandler(this.btn_parent_Click);
                this.btn_regupdate.Click += new EventHandler(this.btn_regupdate_Click);
                this.btn_chocc.Click += new EventHandler(this.btn_chocc_Click);
                this.btn_menu.Click += new EventHandler(this.btn_menu_Click);
                this.btn_linkReg.Click += new EventHandler(this.btn_linkReg_Click);
                ViewModel.evtLoadLinkedRegistrationFinished += new BelriniaNotification(ViewModel_evtLoadLinkedRegistrationFinished);
                ViewModel.evtAllParentRegistrationDataReceived += new BelriniaNotification(ViewModel_evtAllParentRegistrationDataReceived);
                ViewModel.evtDisassociatedLinkedRegistration += new BelriniaNotification(ViewModel_evtDisassociatedLinkedRegistration);
                this.performback_btn.Click += new EventHandler(this.performback_btn_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);
                // These adapter events are static, so they keep a reference to this activity until
                // OnPause removes the handlers.
                ViewLinkParentRegAdapter.evtViewPrentRegcontrol += new ViewPrentRegcontrol(chkParentAdapter_evtchkParentcontrol);
                ViewLinkRegAdapter.evtViewLinkPrentRegcontrol += new ViewLinkPrentRegcontrol(chkLinkParentAdapter_evtchkParentcontrol);
                ViewLinkRegAdapter.evtRecordsLinkPrentRegcontrol += new RecordsclickPrentRegcontrol(chkLinkParentAdapter_evtRecordsLinkPrentRegcontrol);
                LHUActionAdapter.evtLHUAdapterChecklistCall+=new LHUAdapterChecklistCall(LHUActionAdapter_evtLHUAdapterChecklistCall);
                try
                {
                    // OnActivityResult runs before OnResume when returning from the camera and has
                    // just sent the photo to be saved. Reloading the details now is skipped until
                    // the image-finished event clears IsPictureSave.
                    if (!IsPictureSave)
                    {
                        ViewModel.cmdGetRegDtls.Execute();
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
            #endregion Decalration
        }
        /// <summary>
        /// Checklist adapter callback: marks the life-hazard selection as unsaved and applies the
        /// add or remove. Exceptions are swallowed, so a failed tap changes nothing visible.
        /// </summary>
        void LHUActionAdapter_evtLHUAdapterChecklistCall(int iActionIndex, string LHUCodeID, string LHUCodeValue, string Status)
        {
            try
            {
                ViewModel.IsLHUSaved = false;
                genarateLHUList(iActionIndex, LHUCodeID, LHUCodeValue, Status);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds objInsMoreData as one slot per coded item, with slot i matching
        /// UtilityCodedList[i]. A saved record fills the slot whose CodeValue equals its own.
        /// Example: coded values [A, B, C] and saved [C] fill only slot 2, with SeqNo 2. A null
        /// UtilityCodedList throws on the next line and the outer catch leaves the previous array
        /// untouched.
        /// </summary>
        public void BindLHUList()
        {
            try
            {
               
                UtilityCodedList = null;
                UtilityCodedList = ViewModel.UtilityCodedList;
                // Every slot starts null and means unchecked. An empty coded list gives an empty
                // array.
                objInsMoreData = new InsMore[UtilityCodedList.Count];


                // With no saved records the array stays all null and the checked count and
                // description are left as they were.
                if (ViewModel.objLHURegDatalist != null)
                {
                    
                    // Publishes the saved records globally. OnPause sets the global back to null.
                    AppGlobal.objLHURegDatalist = this.ViewModel.objLHURegDatalist;
                    for (int j = 0; j < ViewModel.objLHURegDatalist.Count; j++)
                    {
                        try
                        {
                            if (ViewModel.objLHURegDatalist[j] != null)
                            {
                                for (int i = 0; i < ViewModel.UtilityCodedList.Count; i++)
                                {
                                    // Null coded entries are skipped, so a slot can only be filled
                                    // through a non-null coded item with the same CodeValue.
                                    if (ViewModel.UtilityCodedList[i] != null && ViewModel.UtilityCodedList[i].CodeValue == ViewModel.objLHURegDatalist[j].CodeValue)
                                    {
                                        objInsMoreData[i] = new InsMore();
                                        objInsMoreData[i].RefID = ViewModel.objLHURegDatalist[j].RefID;
                                        objInsMoreData[i].InsMoreID = (ViewModel.objLHURegDatalist[j].InsMoreID);
                                        objInsMoreData[i].JurisID = (ViewModel.objLHURegDatalist[j].JurisID);
                                        objInsMoreData[i].CodeID = Convert.ToInt32(ViewModel.objLHURegDatalist[j].CodeID);
                                        objInsMoreData[i].CodeValue = ViewModel.objLHURegDatalist[j].CodeValue;
                                        // SeqNo is the slot index, matching how genarateLHUList
                                        // numbers new additions.
                                        objInsMoreData[i].SeqNo = Convert.ToInt16(i);
                                    }
                                }
                                // With exactly one saved record that matched no coded item, slot 0
                                // is filled from it with SeqNo 1.
                                if (ViewModel.objLHURegDatalist.Count == 1 && objInsMoreData.All(x => x == null))
                                {
                                    objInsMoreData[0] = new InsMore();
                                    objInsMoreData[0].RefID = ViewModel.objLHURegDatalist[0].RefID;
                                    objInsMoreData[0].InsMoreID = (ViewModel.objLHURegDatalist[0].InsMoreID);
                                    objInsMoreData[0].JurisID = (ViewModel.objLHURegDatalist[0].JurisID);
                                    objInsMoreData[0].CodeID = Convert.ToInt32(ViewModel.objLHURegDatalist[0].CodeID);
                                    objInsMoreData[0].CodeValue = ViewModel.objLHURegDatalist[0].CodeValue;
                                    objInsMoreData[0].SeqNo = Convert.ToInt16(1);
                                }
                            }

                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Recounts from the filled slots rather than trusting the running counter.
                    countCheckedItems = 0;
                    if (objInsMoreData != null)
                    {
                        for (int l = 0; l < objInsMoreData.Length; l++)
                        {
                            try
                            {
                                if (objInsMoreData[l] != null)
                                {
                                    // In the single-record case the count stops at 1, so the
                                    // record is not counted twice.
                                    if (ViewModel.objLHURegDatalist.Count != 1 || countCheckedItems != 1)
                                    {
                                        countCheckedItems++;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // With nothing checked the description keeps whatever the view model loaded.
                    if (countCheckedItems > 0)
                    {
                        ViewModel.LifeHazardUseCodeDesc = countCheckedItems.ToString() + " Items Checked";
                    }
                }
              
             
            }
            catch (Exception)
            {
            } 
        }
        /// <summary>
        /// Applies one checklist tap to slot iActionIndex: "Add" creates a record from the tapped
        /// code, anything else clears the slot. Counters and the "N Items Checked" text move by
        /// one. Example: two checked, one more added, and the text becomes "3 Items Checked". If
        /// objInsMoreData was never built, the exception is swallowed.
        /// </summary>
        public void genarateLHUList(int iActionIndex, string sInsMoreID, String InsMoreValue, String sDesc)
        {
            try
            {
                if (sDesc == "Add")
                {
                    // Adds stop once 10 have been accepted; the tap is then ignored without a
                    // message.
                    if(Itemscount<10)
                    {
                        // The slot index is the adapter row, so it lines up with the coded item at
                        // that position.
                        objInsMoreData[iActionIndex] = new InsMore();

                        ViewModel.LifeHazardUseCode = sInsMoreID;
                        objInsMoreData[iActionIndex].RefID = ViewModel.RegID;
                        objInsMoreData[iActionIndex].JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objInsMoreData[iActionIndex].CodeID = Convert.ToInt32(sInsMoreID);
                        objInsMoreData[iActionIndex].CodeValue = InsMoreValue;
                        // RefID ties the record to the current registration, and JurisID comes
                        // from the logged-on user.
                        objInsMoreData[iActionIndex].SeqNo = Convert.ToInt16(iActionIndex);
                    
                        Itemscount = Itemscount + 1;
                        countCheckedItems = countCheckedItems+1;
                        ViewModel.LifeHazardUseCodeDesc = countCheckedItems.ToString() + " Items Checked";

                    }
                }
                else
                {
                    // The slot ends up null, which BindLHUList and CallLHUList treat as unchecked.
                    objInsMoreData[iActionIndex]=new InsMore();
                    objInsMoreData[iActionIndex]=null;
                    Itemscount = Itemscount - 1;
                    countCheckedItems = countCheckedItems-1;
                    // The text is refreshed only while the count stays above zero. Going from 1 to
                    // 0 leaves the previous text in place.
                    if (countCheckedItems > 0)
                    {
                        ViewModel.LifeHazardUseCodeDesc = countCheckedItems.ToString() + " Items Checked";
                    }
                }
                // Hands over the same array instance, so later slot changes are visible to the
                // view model without another assignment.
                ViewModel.objLHUData = objInsMoreData;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Dismisses and nulls the three popups, then removes every handler added in OnResume.
        /// State is kept while the camera is open, and the activity finishes if back was requested.
        /// Removal goes through delegates equal to the ones added, so order does not matter here.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                ZENDATROLog.Debug("Registration", "OnPause Method calling");
                // Nulling these makes OnResume build fresh dialogs bound to the resumed window.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }
                if (bindingData != null)
                {
                    bindingData.Dismiss();
                    bindingData = null;
                }

                // Matching removals for the OnResume subscriptions.
                ViewModel.evtPageNavagationAlert -= new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtNotifyCodedList -= new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtRegistrationDataReceived -= new BelriniaNotification(ViewModel_evtRegistrationDataReceived);
                ViewModel.evtRegDataUpdateStarted -= new BelriniaNotification(ViewModel_evtRegDataUpdateStarted);
                ViewModel.evtRegDataUpdateFinished -= new BelriniaNotification(ViewModel_evtRegDataUpdateFinished);
                ViewModel.evtRegImgDownloadStarted -= new BelriniaNotification(ViewModel_evtRegImgDownloadStarted);
                ViewModel.evtRegImgDownloadFinished -= new BelriniaNotification(ViewModel_evtRegImgDownloadFinished);
                ViewModel.evtRegistrationDataRtrvStart -= new BelriniaNotification(ViewModel_evtUIToRefreshstarted);
                ViewModel.evtUploadCompleted -= new BelriniaNotification(ViewModel_evtUploadCompleted);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);
                ViewModel.evtCheckCloseRegistration -= new BelriniaNotification(ViewModel_evtCheckCloseRegistration);
                btn_attachCamera.Click -= this.TakeAPicture;
                this.chk_showbaseadd.Click -= new EventHandler(this.chk_showbaseadd_Click);
                this.chk_regclosed.Click -= new EventHandler(this.chk_regclosed_Click);
                this.chk_billnotice.Click -= new EventHandler(this.chk_billnotice_Click);
                this.chk_billparent.Click -= new EventHandler(this.chk_billparent_Click);
                this.btn_rbuildstatus.Click -= new EventHandler(this.btn_rbuildstatus_Click);
                this.btn_regluclookup.Click -= new EventHandler(this.btn_regluclookup_Click);
                this.btn_reglhucodelookup.Click -= new EventHandler(this.btn_reglhucodelookup_Click);
                this.btn_regmlookup.Click -= new EventHandler(this.btn_regmlookup_Click);
                this.btn_regupdate.Click -= new EventHandler(this.btn_regupdate_Click);
                this.btn_regownershiplookup.Click -= new EventHandler(this.btn_regownershiplookup_Click);
                this.btn_renoticemail.Click -= new EventHandler(this.btn_renoticemail_Click);
                this.btn_SavePic.Click -= new EventHandler(this.btn_SavePic_Click);
                this.btn_closedddtm.Click -= new EventHandler(this.btn_closedddtm_Click);
                this.btn_Insgroup.Click -= new EventHandler(this.btn_Insgroup_Click);
                this.btn_inszone.Click -= new EventHandler(this.btn_inszone_Click);
                this.btn_parent.Click -= new EventHandler(this.btn_parent_Click);
                this.btn_upload.Click -= new EventHandler(this.btn_upload_Click);
                this.btn_chocc.Click -= new EventHandler(this.btn_chocc_Click);
                this.btn_linkReg.Click -= new EventHandler(this.btn_linkReg_Click);
                this.btn_menu.Click -= new EventHandler(this.btn_menu_Click);
                ViewModel.evtAllParentRegistrationDataReceived -= new BelriniaNotification(ViewModel_evtAllParentRegistrationDataReceived);
                
                ViewLinkParentRegAdapter.evtViewPrentRegcontrol -= new ViewPrentRegcontrol(chkParentAdapter_evtchkParentcontrol);
                ViewLinkRegAdapter.evtViewLinkPrentRegcontrol -= new ViewLinkPrentRegcontrol(chkLinkParentAdapter_evtchkParentcontrol);
                ViewLinkRegAdapter.evtRecordsLinkPrentRegcontrol -= new RecordsclickPrentRegcontrol(chkLinkParentAdapter_evtRecordsLinkPrentRegcontrol);
                LHUActionAdapter.evtLHUAdapterChecklistCall -= new LHUAdapterChecklistCall(LHUActionAdapter_evtLHUAdapterChecklistCall);

                ViewModel.evtDisassociatedLinkedRegistration -= new BelriniaNotification(ViewModel_evtDisassociatedLinkedRegistration);
                this.performback_btn.Click -= new EventHandler(this.performback_btn_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);
                ViewModel.evtLoadLinkedRegistrationFinished -= new BelriniaNotification(ViewModel_evtLoadLinkedRegistrationFinished);
                // Launching the camera pauses this activity. Keeping UtilityCodedList lets the
                // lookup state survive until the result comes back.
                if (!this.IsTakePicture)
                {
                    this.RemoveUIDeclaration();
                }
                // Clears the saved checklist records published by BindLHUList.
                AppGlobal.objLHURegDatalist = null;
                ZENDATROLog.Debug("Registration", "OnPause Method Completed");
                // Both back paths only set the flag; finishing happens here, after cleanup.
                if (IsBackCalled)
                {
                    this.Finish();
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }            
        }

        /// <summary>
        /// Drops the bound coded list, so the next lookup has to bind a fresh one.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {

                UtilityCodedList = null;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Closes the shared dialog when the registration status object raises its event.
        /// OnListItemClick sets RegistrationStatus after switching to a linked registration.
        /// </summary>
        void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Shows the base-address question in the shared dialog, with the yes/no row visible and
        /// the single-OK row hidden. Yes only closes the dialog; nothing here changes the base
        /// address.
        /// </summary>
        public void ShowAlertMessage()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Cancel();
                }
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.alertmessagedialog);
                // Taps outside do not close it, so the user must answer through a button.
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                txt_alertmsg.Text = "Do you want to update the parent Registration address as the base address ?";
                LinearLayout alertmessagedialogYesNo = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                LinearLayout alertmessagedialog = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialog);
                alertmessagedialogYesNo.Visibility = ViewStates.Visible;
                alertmessagedialog.Visibility = ViewStates.Gone;

                Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btn_yes);
               
                Button btn_no = (Button)dialog.FindViewById(Resource.Id.btn_no);

                btn_yes.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
        private Dialog prentregdialog;
        private Dialog deleteprentregdialog;
        private InsMaster objInsMaster;

           /// <summary>
           /// Adapter callback from the parent list. chkvalues 1 proposes
           /// AllParentRegList[SelectItemCount] as parent; any other value offers to remove the
           /// parent. It builds its own dialog so the shared one, which hosts the list, stays open
           /// until an answer closes both.
           /// </summary>
           private void chkParentAdapter_evtchkParentcontrol(int SelectItemCount,int chkvalues)
        {
            try
            {
                prentregdialog = new Dialog(this);
                prentregdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                prentregdialog.SetContentView(Resource.Layout.alertmessagedialog);
                prentregdialog.SetCanceledOnTouchOutside(false);
                LinearLayout alertmessagedialogYesNo;
                LinearLayout alertmessagedialog;
                TextView txt_alertmsg = (TextView)prentregdialog.FindViewById(Resource.Id.txt_alertmsg);
                alertmessagedialogYesNo = (LinearLayout)prentregdialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                alertmessagedialog = (LinearLayout)prentregdialog.FindViewById(Resource.Id.alertmessagedialog);
               
                 // Apply path. A candidate that already appears among the linked registrations is
                 // rejected with a message instead of the yes/no question.
                 if (chkvalues == 1)
                 {
                     #region Applay Parent Registration
                    ListInsMaster = new InsMaster();
                    // The tapped position indexes the list currently bound, which may be the
                    // search results.
                    ListInsMaster = AllParentRegList.objInsMasterList[SelectItemCount];
                    var _RegID = ListInsMaster.RegID;
                    // Exists compares RegID against the view model's linked list. Example: linked
                    // RegIDs {10, 11} and candidate RegID 11 means the candidate is rejected.
                    var finditem = ViewModel.ViewLinkedRegList.objInsMasterList.Exists(x => x.RegID == _RegID);
                    if (!finditem)
                    {
                        if (spinner != null)
                        {
                            spinner.Dismiss();
                        }
                        txt_alertmsg.Text = "Do you want to update the parent Registration address as the base address ?";
                        alertmessagedialogYesNo.Visibility = ViewStates.Visible;
                        alertmessagedialog.Visibility = ViewStates.Gone;
                        Button btn_yes = (Button)prentregdialog.FindViewById(Resource.Id.btn_yes);
                        Button btn_no = (Button)prentregdialog.FindViewById(Resource.Id.btn_no);
                        tbParentRegName.Text = ListInsMaster.BusinessName;
                        // A non-positive RegNo shows an empty parent number instead of 0 or a
                        // negative value.
                        txt_regregistration.Text = (ListInsMaster.RegNo <= 0 ? string.Empty : Convert.ToString(ListInsMaster.RegNo));
                        ViewModel.ParentRegNameID = ListInsMaster.NameID;

                        // The parent name falls back to the location when the business name is
                        // empty.
                        ViewModel.ParentOccupancyName = string.IsNullOrEmpty(ListInsMaster.BusinessName) ? ListInsMaster.Location : ListInsMaster.BusinessName;
                        // Yes adopts the parent and its address as the base address. ParentRegNo
                        // is taken from the text box filled just above.
                        btn_yes.Click += (c, e) =>
                        {

                            ViewModel.ParenRegistrationID = ListInsMaster.RegID;
                            ViewModel.BaseStreetID = ListInsMaster.StreetID;
                            ViewModel.BaseAptNo = ListInsMaster.AptNo;
                            ViewModel.BasePremise = ListInsMaster.Premise;
                            ViewModel.BaseAddressID = ListInsMaster.StreetID;
                            ViewModel.ParentRegNo =!string.IsNullOrEmpty( txt_regregistration.Text)? txt_regregistration.Text:"";
                            ViewModel.BaseStreetName = ListInsMaster.Location;
                            txt_BaseAddr.Text = ViewModel.BaseStreetName;
                           
                            ViewModel.objInsMaster = null;
                            prentregdialog.Dismiss();
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                        };
                        // No keeps the parent number but resets the parent id to long.MinValue and
                        // leaves the base address fields alone.
                        btn_no.Click += (c, e) =>
                        {
                            ViewModel.ParenRegistrationID = long.MinValue;
                            ViewModel.ParentRegNo = ListInsMaster.RegNo == long.MinValue ? null : ListInsMaster.RegNo.ToString();
                            prentregdialog.Dismiss();
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }

                        };
                        prentregdialog.Show();
                    }
                    else
                    {
                         // A matching RegNo means the user picked the current registration itself;
                         // any other linked match gets the disassociate message.
                         if (AppGlobal.SelectedRegistrationData.RegNo == ListInsMaster.RegNo)
                        {
                            txt_alertmsg.Text = "The same Registration cannot be parent registration";
                        }
                        else
                        {
                            txt_alertmsg.Text = "DoLinked Registration - Disassociate them before using?";
                        }
                        if (prentregdialog != null)
                        {
                            prentregdialog.Dismiss();
                        }
                        if (spinner != null)
                        {
                            spinner.Dismiss();
                        }
                        alertmessagedialogYesNo.Visibility = ViewStates.Gone;
                        alertmessagedialog.Visibility = ViewStates.Visible;

                        Button btn_ok = (Button)prentregdialog.FindViewById(Resource.Id.btn_ok);

                        btn_ok.Click += (c, e) =>
                        {
                            prentregdialog.Dismiss();
                        };
                        prentregdialog.Show();
                    }
                     #endregion Applay Parent Registration
                 }
                 else
                 {
                     #region Remove Parent Registration
                     // Remove path. Yes clears the parent id and the parent name and number
                     // fields; No only closes the dialogs.
                     if (prentregdialog != null)
                     {
                         prentregdialog.Dismiss();
                     }
                     if (spinner != null)
                     {
                         spinner.Dismiss();
                     }
                     txt_alertmsg.Text = "Do you want to remove this registration?";
                     alertmessagedialogYesNo.Visibility = ViewStates.Visible;
                     alertmessagedialog.Visibility = ViewStates.Gone;

                     Button btn_yes = (Button)prentregdialog.FindViewById(Resource.Id.btn_yes);
                     Button btn_no = (Button)prentregdialog.FindViewById(Resource.Id.btn_no);

                     // long.MinValue is the "no parent" value used throughout this screen.
                     btn_yes.Click += (c, e) =>
                     {
                         ViewModel.ParenRegistrationID = long.MinValue;
                         txt_regregistration.Text = "";
                         tbParentRegName.Text = "";
                         prentregdialog.Dismiss();
                         if (dialog != null)
                         {
                             dialog.Dismiss();
                         }
                     };
                     btn_no.Click += (c, e) =>
                     {
                         prentregdialog.Dismiss();
                         if (dialog != null)
                         {
                             dialog.Dismiss();
                         }
                     };
                     prentregdialog.Show();
                     #endregion
                 }
                     
            }
            catch (Exception)
            {

            }
           
        }

           private void chkLinkParentAdapter_evtRecordsLinkPrentRegcontrol(int valuesPosition)
        {
           
        }
           /// <summary>
           /// Keeps ViewModel.RegIDs as the set of linked registrations ticked for disassociation.
           /// A tick adds the row's RegID once; an untick removes it. Example: tick 5, tick 9,
           /// untick 5 leaves [9]. The delete button in DtlsRegTreelistLookup then sends this set.
           /// The dialog built here is never shown.
           /// </summary>
           private void chkLinkParentAdapter_evtchkParentcontrol(int SelectItemCount, int chkvalues)
        {
            try
            {
                deleteprentregdialog = new Dialog(this);
                deleteprentregdialog.Window.RequestFeature(WindowFeatures.NoTitle);
                deleteprentregdialog.SetContentView(Resource.Layout.alertmessagedialog);
                deleteprentregdialog.SetCanceledOnTouchOutside(false);
                LinearLayout alertmessagedialogYesNo;
                LinearLayout alertmessagedialog;
                TextView txt_alertmsg = (TextView)deleteprentregdialog.FindViewById(Resource.Id.txt_alertmsg);
                alertmessagedialogYesNo = (LinearLayout)deleteprentregdialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                alertmessagedialog = (LinearLayout)deleteprentregdialog.FindViewById(Resource.Id.alertmessagedialog);
                // Rows whose RegID is long.MinValue are not added.
                if (chkvalues == 1)
                {
                    objInsMaster = new InsMaster();
                    long _regId = ViewModel.ViewLinkedRegList[SelectItemCount].RegID;
                    if (_regId != long.MinValue)
                    {
                        if (ViewModel.RegIDs == null)
                        {
                            ViewModel.RegIDs = new List<long>();
                        }
                        if (!ViewModel.RegIDs.Contains(_regId))
                        {
                            ViewModel.RegIDs.Add(_regId);
                        }
                    }
                }
                else if (ViewModel.RegIDs != null)
                {
                    // Removing an id that is not in the list leaves it unchanged.
                    ViewModel.RegIDs.Remove(ViewModel.ViewLinkedRegList[SelectItemCount].RegID);
                }
            }
            catch (Exception)
            {
            }
        }
        void ViewModel_evtShowParentRegistration()
        {

        }

        /// <summary>
        /// Runs the life-hazard lookup (ButtonType 3) and rebuilds the checklist dialog with the
        /// given category caption. The dialog is rebuilt only while bindingData exists, meaning
        /// after OnResume and before OnPause.
        /// </summary>
        private void CompoundImageButtonClick(int Position, string Category, string CateoryValue)
        {
            try
            {
                ViewModel.CodedValue = "4504";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 3;
                try
                {
                    // Dismiss first, so a previous checklist dialog does not stay on screen behind
                    // the new one.
                    if (bindingData != null)
                    {
                        bindingData.Dismiss();
                        bindingData = new Dialog(this);
                        {
                            bindingData.Window.SetSoftInputMode(SoftInput.StateHidden);
                            bindingData.Window.RequestFeature(WindowFeatures.NoTitle);
                            bindingData.SetCanceledOnTouchOutside(false);
                            bindingData.SetContentView(Resource.Layout.chklstactionlipdialog);
                            bindingData.Window.SetSoftInputMode(SoftInput.AdjustPan);
                            bindingData.Window.SetBackgroundDrawableResource(Resource.Drawable.column_header);
                            bindingData.Show();
                            btn_vidlocationlookup = bindingData.FindViewById<Button>(Resource.Id.btn_vidlocationlookup);
                            ac_vidlocation = bindingData.FindViewById<EditText>(Resource.Id.ac_vidlocation);
                            lv_checklistData = bindingData.FindViewById<GridView>(Resource.Id.lv_checklistData);
                            ChecklistActionAdapter.CategoryDesc = "";
                            btn_mlok = bindingData.FindViewById<Button>(Resource.Id.btn_mlok);
                            btn_categoryname = bindingData.FindViewById<Button>(Resource.Id.btn_categoryname);
                            btn_categoryname.Text = Category;
                            btn_mlok.Click += (c, e) =>
                            {
                                bindingData.Dismiss();
                            };

                        } 
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Refreshes the header from the globally selected registration using the same rules as
        /// OnCreate: the label falls back to "System ID# ", the flag sets the colour, and the next
        /// date prefers NextDueDttm.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                string regNoText = AppGlobal.SelectedRegistrationData.RegNo.ToString();
                // Example: empty label and RegNo 1234 give "System ID#  1234", with the fallback's
                // trailing space plus the separator.
                string stateRegLabel = string.IsNullOrEmpty(StateRegNo) ? "System ID# " : StateRegNo;
                txt_rdstatereg.SetText(Html.FromHtml("<u>" + stateRegLabel + " " + regNoText + "</u>"), TextView.BufferType.Normal);

                // Same colour mapping as OnCreate: 'M' red, 'Y' black, 'N' silver, otherwise dark
                // blue.
                switch (lblStateRegNo)
                {
                    case 'M':
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Red);
                        break;
                    case 'Y':
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Black);
                        break;
                    case 'N':
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.Silver);
                        break;
                    default:
                        txt_rdstatereg.SetTextColor(global::Android.Graphics.Color.DarkBlue);
                        break;
                }

                var selectedData = AppGlobal.SelectedRegistrationData;
                txt_rdbusinessname.Text = selectedData.BusinessName;
                txt_rdlocation.Text = selectedData.Location + ", " + selectedData.City + ", " + selectedData.State;
                txt_rdcontact.Text = selectedData.TotalBalanceIsNull ? "" : selectedData.TotalBalance;
                txt_rdcontact.SetTextColor(global::Android.Graphics.Color.Red);

                try
                {
                    // Looks the date views up again. A failure here is swallowed so the rest of
                    // the header stays filled.
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);

                    txt_RLastdttm.Text = selectedData.LastInsDttmIsNull ? "" : selectedData.LastInsDttm.ToString("MM-dd-yy");

                    string nextDate = "";
                    if (!selectedData.NextDueDttmIsNull)
                    {
                        nextDate = selectedData.NextDueDttm.ToString("MM-dd-yy");
                    }
                    else if (!selectedData.NextInsDttmIsNull)
                    {
                        nextDate = selectedData.NextInsDttm.ToString("MM-dd-yy");
                    }
                    txt_RNextdttm.Text = nextDate;
                }
                catch
                {
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region EventViewModel Method

        void ViewModel_evtLoadCustomColor()
        {

        }

        #endregion


        #region Button Click Events

        /// <summary>
        /// Clears the message and the change-occupancy flag before the upload command, so the
        /// finished handlers start from a known state.
        /// </summary>
        private void btn_upload_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.NavagationErrorMsg = "";
                ViewModel.EnableChangeOccupancyButton = false;
                ViewModel.cmdCallRegChangeUpload.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Uses the managed-dialog API. Android creates the picker through OnCreateDialog on first
        /// use for this id and can reuse it afterwards.
        /// </summary>
        private void btn_closedddtm_Click(object obj, EventArgs args)
        {
            try
            {
                this.ShowDialog(DATE_DIALOG_ID);
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// The checkbox has already toggled when this runs. The view model checks whether closing
        /// is allowed and answers through evtCheckCloseRegistration.
        /// </summary>
        private void chk_regclosed_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.cmdDoCheckCloseRegistration.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Linked registrations have loaded. Dismisses the progress popup and reapplies the
        /// closed-state visibility from the checkbox.
        /// </summary>
        private void ViewModel_evtLoadLinkedRegistrationFinished()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                isRegistrationClosed();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Runs the removal only when at least one linked registration is ticked. A null RegIDs
        /// throws and is reported through the alert.
        /// </summary>
        private void ViewModel_evtDeleteRecordsLinkPrentRegcontrol()
        {
            try
            {
                
                if (ViewModel.RegIDs.Count > 0)
                {
                    ViewModel.cmdRemoveLinkedRegistration.Execute();
                }             
                
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// After a disassociation, reloads the linked list, closes the popups, updates the caption
        /// and clears the ticked ids so they are not sent again.
        /// </summary>
        private void ViewModel_evtDisassociatedLinkedRegistration()
        {
            try
            {
                // The caption below reads ViewModel.ViewLinkedRegList, so it reflects whatever
                // list the view model holds once this command returns.
                ViewModel.cmdDoViewLinkedRegistration.Execute();
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (ViewModel.ViewLinkedRegList != null)
                {
                    // The count excludes the first entry, which DtlsRegTreelistLookup draws as the
                    // root. Example: three entries give "(2)"; one entry shows the plain caption.
                    ViewLinkRegCount = ViewModel.ViewLinkedRegList.Count.ToString();
                    ViewLinkRegCount = Convert.ToString((Convert.ToInt16(ViewLinkRegCount) - 1));

                }
                if (ViewModel.ViewLinkedRegList != null && ViewModel.ViewLinkedRegList.Count > 1)
                {
                    btn_linkReg.Text = "View Linked Registration(" + ViewLinkRegCount + ")";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.DarkGreen);
                }
                else
                {
                    btn_linkReg.Text = "View Linked Registration";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.Black);
                }
                // Throws if RegIDs is null; the catch then reports it, with the popups already
                // closed.
                ViewModel.RegIDs.Clear(); 
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Only records the request; OnPause finishes the activity once the screen is left.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Same caption rule as the disassociation handler: count minus one, shown only when more
        /// than one entry exists.
        /// </summary>
        private void ShowLinkedRegistrationCount()
        {
            try
            {
                if (ViewModel.ViewLinkedRegList != null)
                {

                    ViewLinkRegCount = ViewModel.ViewLinkedRegList.Count.ToString();
                    ViewLinkRegCount = Convert.ToString((Convert.ToInt16(ViewLinkRegCount) - 1));
                }
                if (ViewModel.ViewLinkedRegList != null && ViewModel.ViewLinkedRegList.Count > 1)
                {
                    btn_linkReg.Text = "View Linked Registration(" + ViewLinkRegCount + ")";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.DarkGreen);
                }
                else
                {
                    btn_linkReg.Text = "View Linked Registration";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.Black);
                }
            }

            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the closed checkbox into ViewModel.IsRegClosed (1 or 0), shows or hides the
        /// reason and date fields, and enables or disables the close/change button.
        /// </summary>
        private void isRegistrationClosed()
        {
            try
            {
                if (chk_regclosed.Checked)
                {
                    ViewModel.IsRegClosed = 1;
                    txt_reason.Visibility = ViewStates.Visible;
                    txt_closeddt.Visibility = ViewStates.Visible;
                    txt_reasondesc.Visibility = ViewStates.Visible;
                    txt_closedttm.Visibility = ViewStates.Visible;
                    btn_closedddtm.Visibility = ViewStates.Visible;
                    btn_chocc.Enabled = true;
                }
                else
                {
                    ViewModel.IsRegClosed = 0;
                    // Invisible rather than Gone, so the layout keeps their space and nothing
                    // shifts when they reappear.
                    txt_reason.Visibility = ViewStates.Invisible;
                    txt_closeddt.Visibility = ViewStates.Invisible;
                    txt_reasondesc.Visibility = ViewStates.Invisible;
                    txt_closedttm.Visibility = ViewStates.Invisible;
                    btn_closedddtm.Visibility = ViewStates.Invisible;
                    btn_chocc.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
        /// <summary>
        /// Asks before removing the associated linked registration. Yes closes the dialog and
        /// starts the view model's linked-closed check; No only closes it.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.alertmessagedialog);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btn_yes);
                Button btn_no = (Button)dialog.FindViewById(Resource.Id.btn_no);
                txt_alertmsg.Text = "Are you sure, do you want to remove the associated linked registration?";

                btn_yes.Click += (c, e) =>
                    {
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                        // The dialog is dismissed before the command runs, so an alert raised by
                        // the command can take over the shared dialog.
                        ViewModel.cmdDoCheckIsLinkRegClosed.Execute(); 
                    };
                btn_no.Click += (c, e) =>
                    {
                        dialog.Dismiss();
                    };
                dialog.Show();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Records reachability and marks this as a user-requested download, so the finished
        /// handler disables the button once the image is shown.
        /// </summary>
        private void btn_SavePic_Click(object obj, EventArgs args)
        {
            try
            {
                // The flag is global and stays as last measured here.
                AppGlobal.IsNetworkReachable = DetectNetwork();
                IsDownloadfromRMS = true;
                ViewModel.cmdGetRegistrationImg.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Ownership lookup. OnCodedListItemClick reads ButtonType when a row is tapped, by which
        /// time it is 5 and the chosen code goes to the ownership fields.
        /// </summary>
        private void btn_regownershiplookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4562";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 5;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Inspection group lookup. ButtonType 8 sends the chosen code to InsGroup and
        /// InsGroupDesc.
        /// </summary>
        private void btn_Insgroup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "5710";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 8;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Inspection zone lookup. ButtonType 9 sends the chosen code to InspectionZoneCode and
        /// InspectionZone.
        /// </summary>
        private void btn_inszone_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "3081";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 9;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Opens the parent search. The current parent number, if any, is stored globally and in
        /// the view model, and paging restarts at 0. The result arrives through
        /// evtAllParentRegistrationDataReceived, which builds the list dialog.
        /// </summary>
        private void btn_parent_Click(object obj, EventArgs args)
        {
            try
            {
                if (!string.IsNullOrEmpty(txt_regregistration.Text))
                {
                    AppGlobal.SelectedParentRegno = txt_regregistration.Text;
                    ViewModel.ParentRegNo = txt_regregistration.Text;
                }
                else
                {
                    AppGlobal.SelectedParentRegno = "";
                }
                // Paging works in steps of 100; see BindAllParentRegList.
                ViewModel.CurrentIndex = 0;
                ViewModel.cmdDoRegistrationDetails.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Saves the registration. An empty parent box also clears ViewModel.ParentRegNo, so the
        /// update does not send a stale parent; a filled box only sets the global.
        /// </summary>
        private void btn_regupdate_Click(object obj, EventArgs args)
        {
            try
            {
                if (txt_regregistration.Text != "")
                {
                    AppGlobal.SelectedParentRegno = txt_regregistration.Text;
                }
                else
                {
                    AppGlobal.SelectedParentRegno = "";
                    ViewModel.ParentRegNo = "";
                }
                ViewModel.cmdUpdateClicked.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// The button caption selects the action: "Change Occupancy" adds an occupancy name, and
        /// any other caption runs the change upload.
        /// </summary>
        private void btn_chocc_Click(object obj, EventArgs args)
        {
            try
            {
                if (btn_chocc.Text == "Change Occupancy")
                {
                    // A non-positive parent id is normalised to long.MinValue with a null number,
                    // the "no parent" form used elsewhere here.
                    if (ViewModel._objRegData.ParentRegID <= 0)
                    {
                        ViewModel._objRegData.ParentRegID = long.MinValue;
                        ViewModel._objRegData.ParentRegNbr = null;
                    }
                    ViewModel.cmdAddOccupancyName.Execute();
                }
                else
                {
                    // The same command as the upload button.
                    ViewModel.cmdCallRegChangeUpload.Execute();
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        private void btn_menu_Click(object sender, EventArgs e)
        {
            try
            {
                MenuList();
            }
            catch (Exception exp)
            {
               ViewModel.PageNavagationAlert(exp.Message);
            }
        }
 #region InsMenu

        /// <summary>
        /// Shows the registration menu as a grid of AppGlobal._regTitles in the shared dialog,
        /// anchored top right. Width by AppGlobal.DeviceSize: above 10 or equal to 9 gives 500; 7
        /// gives 250; 6 gives 275; 8 gives 350; anything else 500.
        /// </summary>
        public void MenuList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.rmsmenugridview);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView title = new TextView(this);
                title.Text = " Registration Menu";
                title.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.bluegradientdrawble);
                dialog.Window.SetTitle(title.Text);
                dialog.Window.SetTitleColor(global::Android.Graphics.Color.ParseColor("#FFFFFF"));
                var lp = dialog.Window.Attributes;
                // Top-right gravity with a 20-pixel offset down from the top edge.
                lp.Gravity = GravityFlags.Right | GravityFlags.Top;
                lp.Y = 20;
                // Checked in this order, so a DeviceSize of 9 takes the first branch before the
                // others are tested.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(250, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    dialog.Window.SetLayout(275, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(350, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(500, WindowManagerLayoutParams.WrapContent);
                }

                GridView grdinspection = (GridView)dialog.FindViewById(Resource.Id.grdinspection);
                // Adapter mode 1. The titles are the ones chosen in OnCreate by the StreetID test.
                grdinspection.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Detaching before attaching keeps a single click handler on this grid.
                grdinspection.ItemClick -= OnMenuItemClick;
                grdinspection.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnMenuItemClick);
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Navigates to the tapped menu section. The "Registration" entry is this screen, so it
        /// only closes the menu.
        /// </summary>
        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                // Positions differ between the two title lists, so the StreetID test must match
                // the one OnCreate used to build them.
                if (AppGlobal._regTitles[e.Position] != "Registration")
                {
                    if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID != long.MinValue)
                    {
                        objRegistrationDtlsViewModel.IsStreetID = true;
                        objRegistrationDtlsViewModel.DoNavigate(e.Position);
                    }
                    else
                    {
                        objRegistrationDtlsViewModel.DoNavigateWithoutStreetID(e.Position);
                    }
                }
                // Reached after navigation as well, so the menu never stays open behind the next
                // screen.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        #endregion

        private void btn_linkReg_Click(object obj, EventArgs args)
        {
            try
            {
                DtlsRegTreelistLookup();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Shows the linked registrations as an indented tree in the shared dialog, with a delete
        /// button that sends the ticked RegIDs. If the view model's list is null, the labelling
        /// loop throws, the catch reports it and the dialog is not shown.
        /// </summary>
        private void DtlsRegTreelistLookup()
        {

            ViewLinkedRegList = null;
            ViewLinkedRegList = ViewModel.ViewLinkedRegList;
            if (dialog != null)
            {
                dialog.Dismiss();
            }
            dialog = new Dialog(this);
            dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetContentView(Resource.Layout.lookupdisplaylist);
            dialog.OnCreatePanelView(Resource.Id.btn_linkReg);
            TextView title = new TextView(this);
            title.Text = "";
            title.SetPadding(10, 5, 0, 5);
            title.TextSize = 22;
            dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.purplegradientdrawble);
            Button btn_deletelinkedreg = (Button)dialog.FindViewById(Resource.Id.btn_deletelinkedreg);
            // Tapping delete with ticks sends them all. If the current registration is among them,
            // its parent fields are cleared first.
            btn_deletelinkedreg.Click += (c, e) =>
            {
                try
                {
                    if (ViewModel.RegIDs != null && ViewModel.RegIDs.Count > 0)
                    {
                        for (int count = 0; count < ViewModel.RegIDs.Count; count++)
                        {
                            // Compares each ticked id with the globally selected registration.
                            if (AppGlobal.SelectedRegistration == ViewModel.RegIDs[count])
                            {
                                txt_regregistration.Text = "";
                                tbParentRegName.Text = "";
                            }
                        }
                        ViewModel.cmdRemoveLinkedRegistration.Execute();
                    }

                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            };

            // Sizes: DeviceSize 0 in orientation 1 gives width 800; 8 gives 775; any other below
            // 10 gives 600 by 800; 10 and above wrap content.
            if (AppGlobal.DeviceSize == 0 && AppGlobal.Orientation == 1)
            {
                dialog.Window.SetLayout(800, WindowManagerLayoutParams.WrapContent);
            }
            else if (AppGlobal.DeviceSize == 8)
            {
                dialog.Window.SetLayout(775, WindowManagerLayoutParams.WrapContent);
            }
            else if (AppGlobal.DeviceSize < 10)
            {
                dialog.Window.SetLayout(600, 800);
            }
            else
            {
                dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
            }

            try
            {
                string title_text = "";
                // Writes tree labels into the view model's own entries. Example: RegNos 100, 200
                // and 300 become "100", "->200" and "-->300", one more dash per row.
                for (int i = 0; i < ViewModel.ViewLinkedRegList.Count; i++)
                {
                    if (i == 0)
                    {
                        ViewModel.ViewLinkedRegList[i].RegNbr = ViewModel.ViewLinkedRegList[i].RegNo.ToString();
                    }
                    else
                    {
                        title_text = title_text + "-";
                        ViewModel.ViewLinkedRegList[i].RegNbr = title_text + ">" + ViewModel.ViewLinkedRegList[i].RegNo.ToString();
                    }
                    
                }
                
                ViewLinkedRegList = ViewModel.ViewLinkedRegList;

                // The shared dialog is shown below even when the list is empty, just without a
                // grid adapter.
                if (ViewLinkedRegList != null && ViewLinkedRegList.Count > 0)
                {
                    GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                    grdListview.Adapter = new ViewLinkRegAdapter(this, ViewLinkedRegList, 1);
                    grdListview.ItemClick -= OnListItemClick;
                    grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                }
                dialog.Show(); 
               
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Switches the screen to the tapped linked registration: it becomes the global selection,
        /// the details are reloaded, and the status flag is raised.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                int index = e.Position;
                if (ViewLinkedRegList != null && ViewLinkedRegList.Count > 0)
                {
                    // A row with RegID long.MinValue keeps the current selection but still
                    // triggers the reload.
                    long regid = ViewLinkedRegList[index].RegID;
                    if (regid != long.MinValue)
                    {
                        AppGlobal.SelectedRegistration = regid;
                    }
                    ViewModel.cmdGetRegDtls.Execute();
                    // Setting the status flag is what the status event handler reacts to by
                    // closing the shared dialog.
                    AppGlobal.objBelriniaRegistrationStatus.RegistrationStatus = true;
                }  

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mail-to lookup. With bill-notice checked, the self lists are refreshed by command and
        /// then shown. With bill-parent checked, the lists are shown without a refresh, but only
        /// when a parent number is set. With neither checked nothing happens.
        /// </summary>
        private void btn_renoticemail_Click(object sender, EventArgs e)
        {
            try
            {
                if (chk_billnotice.Checked)
                {
                    ViewModel.CodedValue = "NOTICEMAILTO";
                    ButtonType = 6;
                    ViewModel.cmdGetCodedList.Execute();
                    SelfParentCodedList();
                }
                else if (chk_billparent.Checked)
                {
                    // Bill-parent needs a parent number first, or the user gets the missing-entry
                    // alert.
                    if (txt_regregistration.Text != "")
                    {
                        ViewModel.CodedValue = "NOTICEMAILTO";
                        ButtonType = 6;
                        SelfParentCodedList();
                    }
                    else
                    {
                        ViewModel.PageNavagationAlert("Required entry missing!");
                    }
                }                
            }
            catch (Exception exp)
            {
              ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Shows the notice mail-to choices in the shared dialog. The self list is used when not
        /// billing the parent and bill-notice is checked. Otherwise the parent list is used,
        /// falling back to the self list when the parent list is null or empty. The dialog is shown
        /// even with no list, as an empty popup.
        /// </summary>
        public void SelfParentCodedList()
        {
            try
            {
               
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                dialog.SetContentView(Resource.Layout.CodedListDialogLayout);
                LinearLayout searchlay = (LinearLayout)dialog.FindViewById(Resource.Id.seachlay);
                searchlay.Visibility = ViewStates.Gone;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.purplegradientdrawble);
                dialog.SetTitle("Coded Details");
                if (AppGlobal.DeviceSize>10)
                    {
                        dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                    }
                    else
                    {
                        dialog.Window.SetLayout(600, WindowManagerLayoutParams.WrapContent);
                    }
                UtilityCodedList = null;
                
                
                // IsParentBill 1 always forces the parent branch, whatever the checkbox shows.
                if (ViewModel.IsParentBill !=1 && chk_billnotice.Checked)
                {
                    UtilityCodedList = ViewModel.objSelfNoticeToMailList;
                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                    {
                        GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                        // ButtonType is 6 on both callers, so LookupControl gets mode 1.
                        grdListview.Adapter = new LookupControl(this, UtilityCodedList, ButtonType == 6 ? 1 : 2);
                        grdListview.ItemClick -= OnCodedListItemClick;
                        grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                    }
                }
                else
                {
                    UtilityCodedList = ViewModel.objParentNoticeToMailList;
                    // Falls back to the self list so the user still gets a choice when the parent
                    // has none.
                    if (UtilityCodedList == null || UtilityCodedList.Count <= 0)
                    {
                        UtilityCodedList = ViewModel.objSelfNoticeToMailList;
                        
                    }
                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                    {
                        GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                        grdListview.Adapter = new LookupControl(this, UtilityCodedList, ButtonType == 6 ? 1 : 2);
                        grdListview.ItemClick -= OnCodedListItemClick;
                        grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                    }
                }
                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
       
        private void BindNoticesMailTo()
        {
            try
            {
                if (ViewModel.IsParentBill !=1 &&  chk_billnotice.Checked)
                {
                    if (ViewModel.objSelfNoticeToMailList != null && ViewModel.objSelfNoticeToMailList.Count > 0)
                    {
                        List<Object.Inspection.Coded> codedLicense = new List<Object.Inspection.Coded>();
                        for (int i = 0; i < ViewModel.objSelfNoticeToMailList.Count; i++)
                        {
                            codedLicense.Add(ViewModel.objSelfNoticeToMailList[i]);
                        }
                    }
                }
                else
                {
                    if (ViewModel.objParentNoticeToMailList != null && ViewModel.objParentNoticeToMailList.Count > 0)
                    {
                        List<Object.Inspection.Coded> codedLicense = new List<Object.Inspection.Coded>();
                        for (int i = 0; i < ViewModel.objParentNoticeToMailList.Count; i++)
                        {
                            codedLicense.Add(ViewModel.objParentNoticeToMailList[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Municipality lookup. ButtonType 4 sends the chosen code to MunicipalityCode and
        /// MunicipalityDesc.
        /// </summary>
        private void btn_regmlookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "2614";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 4;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Life-hazard lookup. ButtonType 3 makes CodedList open the checklist dialog, when
        /// AppGlobal.DBVersion is set, instead of a single-choice grid.
        /// </summary>
        private void btn_reglhucodelookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4504";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 3;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Land use lookup. ButtonType 2 sends the chosen code to LandUseCode and LandUseCodeDesc.
        /// </summary>
        private void btn_regluclookup_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4505";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 2;
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Building status lookup. Unlike the other lookups, ButtonType is set before the command
        /// runs.
        /// </summary>
        private void btn_rbuildstatus_Click(object obj, EventArgs args)
        {
            try
            {
                ButtonType = 1;
                ViewModel.CodedValue = "2518";
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Bill-parent toggle. Unchecking sets both parent-bill flags to 0. Checking requires a
        /// parent number: it unticks bill-notice, copies the parent id and number into the
        /// registration data and refreshes the mail-to lists. Without a parent number it alerts and
        /// unticks itself.
        /// </summary>
        private void chk_billparent_Click(object obj, EventArgs args)
        {
            try
            {
                if (!chk_billparent.Checked)
                {
                    ViewModel.IsParentBill = 0;
                    ViewModel._objRegData.IsParentBill = 0;
                }
                else if (!string.IsNullOrEmpty(txt_regregistration.Text))
                {
                    // The two billing boxes exclude each other.
                    chk_billnotice.Checked = false;
                    ViewModel.IsParentBill = 1;

                    ViewModel.CodedValue = "NOTICEMAILTO";
                    ButtonType = 6;
                    ViewModel._objRegData.IsParentBill = 1;
                    // Takes the parent id chosen in the parent dialogs, which may still be
                    // long.MinValue if none was adopted.
                    ViewModel._objRegData.ParentRegID = ViewModel.ParenRegistrationID;
                    ViewModel.ParentRegNo = txt_regregistration.Text;
                    ViewModel.GetNoticeToMailLists();
                }
                else
                {
                    // The box is reset because no parent number is set to bill.
                    ViewModel.PageNavagationAlert("Parent registration not set.");
                    chk_billparent.Checked = false;
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Bill-notice toggle. Checking unticks bill-parent, refreshes the lists, and clears the
        /// mail-to text unless it matches a self entry. Example: text "X" with a self entry "X"
        /// keeps "X". Text found in no self entry, with selfdescription still null, is cleared,
        /// because null differs from both "" and the text. Unchecking does nothing here.
        /// </summary>
        private void chk_billnotice_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_billnotice.Checked)
                {
                    ViewModel.IsParentBill = 0;
                    chk_billparent.Checked = false;
                    // Remembers the last self entry whose description equals the current text. A
                    // null self list throws and is reported through the alert.
                    for (int j = 0; j < ViewModel.objSelfNoticeToMailList.Count;j++)
                    {
                        if (txt_regnoticemail.Text == ViewModel.objSelfNoticeToMailList[j].Description.ToString())
                        {
                            selfdescription = ViewModel.objSelfNoticeToMailList[j].Description.ToString();
                        }
                    }
                     ViewModel.GetNoticeToMailLists();
                    // selfdescription keeps its value from earlier clicks when no entry matches
                    // this time.
                    if (selfdescription != "" && selfdescription != txt_regnoticemail.Text)
                    {
                        txt_regnoticemail.Text = "";
                    }
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Stores 1 for checked and 0 for unchecked as a short.
        /// </summary>
        private void chk_showbaseadd_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IsShowBaseAddress = chk_showbaseadd.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        #endregion
        #region Custom Methods

        /// <summary>
        /// Shows the chosen closed date and stores it for saving with a time part. Picker dates
        /// carry midnight, so the stored text ends in "00:00".
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                txt_closedttm.Text = date.ToString("MM-dd-yy");
                var timeofday = DateTime.Now.ToString("HH:mm");
                // This "MM-dd-yy HH:mm" form is one of the two formats the data-received handler
                // accepts when it parses the closed date back.
                ViewModel.RegClosedDttm = date.ToString("MM-dd-yy HH:mm");
            }

            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Picker callback. Stores the picked day and refreshes the text and the view-model value.
        /// </summary>
        private void HandleDateSet(object sender,
                       DatePickerDialog.DateSetEventArgs e)
        {
            date = Convert.ToDateTime(e.Date);
            UpdateDateDisplay();
        }
        /// <summary>
        /// Managed-dialog factory for ShowDialog. DatePickerDialog months are zero-based, so a
        /// month of 7 in date is passed as 6. Any other id yields null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
                return new DatePickerDialog(this, HandleDateSet,
                                    date.Year, date.Month - 1, date.Day);
            return null;
        }
        #endregion Custom Methods 
        #region images

        /// <summary>
        /// Returns true when the active network is connected or Wi-Fi reports connected. Any
        /// exception, such as a device with no Wi-Fi entry, yields false.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                var cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                // Queried separately so a connected Wi-Fi counts even if it is not the active
                // network.
                var state = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                var info = cm.ActiveNetworkInfo;
                if ((info != null && info.IsConnected) || state == NetworkInfo.State.Connected)
                {
                    return true;
                }
                
                return false;
                
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces any progress popup with a downloading message while the image loads.
        /// </summary>
        void ViewModel_evtRegImgDownloadStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner =
                    ProgressDialog.Show(this, " RegistrationDetails ", "Downloading...");
            }
            catch (Exception)
            {
            }
        }

        #region load image
        /// <summary>
        /// Decodes a Base64 image and shows it in the registration thumbnail at roughly 150 by 150.
        /// It runs a bounds-only pass and then a subsampled decode, which keeps large photos from
        /// being decoded at full size. It is async void, so callers continue before the bitmap is
        /// set, and errors are reported through the alert. An empty string leaves the ImageView
        /// unchanged.
        /// </summary>
        public async void ImageBinding(string ViolationImage)
        {
            try
            {
                bitmap = null;
                if (!string.IsNullOrEmpty(ViolationImage))
                {
                    // Invalid Base64 throws FormatException, which the catch reports after
                    // clearing the buffer.
                    bitmapData = Convert.FromBase64String(ViolationImage);
                    if (bitmapData != null && bitmapData.Length != 0)
                    {
                        // If the bounds pass fails, options is null,
                        // LoadScaledDownBitmapForDisplayAsync returns null, and the ImageView is
                        // given null.
                        using (var options = await this.GetBitmapOptionsOfImageAsync(bitmapData))
                        {
                            // The bitmap wrapper is disposed after it is handed to the ImageView,
                            // both explicitly and by the using block.
                            using (Bitmap bitmapimg = await this.LoadScaledDownBitmapForDisplayAsync(this.bitmapData, options, 150, 150))
                            {
                                this.objViewHolder.img_Camera.SetImageBitmap(bitmapimg);
                                if (bitmapimg != null)
                                {
                                    bitmapimg.Dispose();
                                }
                            }
                            if (options != null)
                            {
                                options.Dispose();
                            }
                        }
                    }
                }
                // The raw bytes are released once the scaled bitmap has been handed over.
                bitmapData = null;
                return;
            }
            catch (Exception ex)
            {
                bitmapData = null;
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Returns the largest power of two that still leaves both halved dimensions above the
        /// request. Example: a 1200 by 800 image with a 150 by 150 request halves to 600 by 400; 1
        /// gives 600 and 400, then 2 gives 300 and 200, then 4 gives 150 and 100, which is not
        /// above 150, so the result is 4 and the decode is 300 by 200. An image no larger than the
        /// request returns 1.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            // An image already within the requested size is decoded at full resolution.
            if (height > reqHeight || width > reqWidth)
            {

                int halfHeight = (int)(height / 2);
                int halfWidth = (int)(width / 2);

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// Second decode pass. It applies the computed sample size and turns off bounds-only mode
        /// so pixels are returned. Any failure, including null options, is reported and gives null.
        /// </summary>
        public async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(byte[] FilePath, BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                // Calculate inSampleSize
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

                // Decode bitmap with inSampleSize set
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
        /// First decode pass. With InJustDecodeBounds the decoder returns no bitmap but fills
        /// OutWidth and OutHeight, which CalculateInSampleSize reads. Failures are reported and
        /// give null.
        /// </summary>
        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(byte[] FilePath)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true,
                };

                // The returned bitmap is null in bounds-only mode, so only the options object is
                // kept.
                await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);
                int height = options.OutHeight;
                int width = options.OutWidth;

                return options;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
                return null;

            }
        }

        /// <summary>
        /// True when at least one activity resolves the image-capture intent with the default
        /// category. Any exception yields false.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            try
            {
                Intent intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);
                IList<Android.Content.PM.ResolveInfo> availableActivities = PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                return availableActivities != null && availableActivities.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Prepares the "Download" folder used for the camera file and creates it, including
        /// parents, when it is missing. Errors are reported and leave _dir as built.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                _dir = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(
                     Android.OS.Environment.ExternalStorageDirectory.AbsolutePath), "Download");
                if (!_dir.Exists())
                {
                    _dir.Mkdirs();
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
        /// <summary>
        /// Starts the camera app with a fixed output file. IsTakePicture is set first so OnPause
        /// keeps the lookup state while the camera is in front. The result comes back through
        /// OnActivityResult with request code 0.
        /// </summary>
        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            try
            {
                IsTakePicture = true;
                intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);
                // A fixed name, so each capture overwrites the previous one.
                FileName = _dir?.ToString() + File.Separator + "Registration.jpeg";
                // Deleting first means that after a cancelled capture, OnActivityResult cannot
                // read an older photo as the new one.
                if (System.IO.File.Exists(FileName))
                {
                    System.IO.File.Delete(FileName);
                }
                _file = new File(FileName);
                intent.PutExtra(Android.Provider.MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
                StartActivityForResult(intent, 0);
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
            finally
            {
                // The intent is dropped once it has been handed to the system.
                intent = null;
            }
        }
        string encodedImage = "";
     
        /// <summary>
        /// Handles the camera result. It clears IsTakePicture, and on Ok asks the media scanner to
        /// index the file, reads the file, stores it as Base64 in the view model and starts the
        /// save. A cancelled or failed capture changes nothing. requestCode is not checked, as
        /// TakeAPicture is the only launcher shown.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                IsTakePicture = false;
                // Any result other than Ok, such as a cancel, skips the save.
                if (resultCode == Result.Ok)
                {
                    // Broadcasting the scan makes the new photo visible to other apps' media
                    // listings.
                    mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    contentUri = Android.Net.Uri.FromFile(_file);
                    mediaScanIntent.SetData(contentUri);
                    SendBroadcast(mediaScanIntent);
                    if (System.IO.File.Exists(_file.Path))
                    {
                        // An empty file is skipped, so no empty image is saved.
                        bitmapData = System.IO.File.ReadAllBytes(_file.Path);
                        if (bitmapData != null && bitmapData.Length != 0)
                        {
                            encodedImage = Convert.ToBase64String(bitmapData);
                            ViewModel.RegImgData= string.Empty;
                            ViewModel.RegImgData = encodedImage;
                            // Stops OnResume, which runs right after this, from reloading details
                            // over the pending save.
                            IsPictureSave = true;
                            ViewModel.cmdSaveRegistrationImg.Execute();  
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                encodedImage = string.Empty;
                ViewModel.PageNavagationAlert(exp.Message);
            }
            finally
            {
                contentUri = null;
                mediaScanIntent = null;
            }

        }
         #endregion
        #endregion

        #region Updated on 29 dec
        /// <summary>
        /// View-model answer to the closed-checkbox click. When the box is checked and
        /// CheckCloseReg is 0 or less, closing is allowed and the closed fields appear. A positive
        /// value blocks it: the box is unticked and a message about linked registrations is shown.
        /// When unchecked, the registration is marked open.
        /// </summary>
        void ViewModel_evtCheckCloseRegistration()
        {
            try
            {
                if (chk_regclosed.Checked)
                {
                    // CheckCloseReg above 0 blocks closing; 0 or a negative value allows it.
                    if (ViewModel.CheckCloseReg <= 0)
                    {
                        ViewModel.IsRegClosed = 1;
                        isRegistrationClosed();
                    }
                    else
                    {
                        // Unticked before the message, so isRegistrationClosed is not needed to
                        // hide the fields; they stay as they were.
                        chk_regclosed.Checked = false;
                        ViewModel.IsRegClosed = 0;
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                        dialog = new Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        dialog.SetContentView(Resource.Layout.alertmessagedialog);
                        dialog.SetCanceledOnTouchOutside(false);


                        TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                        Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btn_yes);
                        Button btn_no = (Button)dialog.FindViewById(Resource.Id.btn_no);

                        Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                        LinearLayout alertmessagedialogYesNo = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                        LinearLayout alertmessagedialog = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialog);
                        alertmessagedialogYesNo.Visibility = ViewStates.Gone;
                        alertmessagedialog.Visibility = ViewStates.Visible;
                        btn_yes.Visibility = ViewStates.Gone;
                        btn_no.Visibility = ViewStates.Gone;
                        btn_ok.Visibility = ViewStates.Visible;  
                        txt_alertmsg.Text = "Linked Registration - Disassociate them before closing";
                       
                        btn_ok.Click += (c, e) =>
                        {
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            } 
                        };
                      
                        dialog.Show();
                        chk_regclosed.Checked = false;
                    }
                }
                else
                {
                    ViewModel.IsRegClosed = 0;
                    isRegistrationClosed();
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Image download finished. Clears IsPictureSave so later resumes reload again, then
        /// chooses by what came back. Image data present: show it, and disable Save Pic if the user
        /// asked for it. No data but RegImgID above 0: enable Save Pic so the image can be fetched.
        /// Neither: disable it. The first two branches act the same whether RegImgID is set or not.
        /// </summary>
        void ViewModel_evtRegImgDownloadFinished()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                IsPictureSave = false;
                // Example: RegImgID 7 with empty data takes the third branch and enables Save Pic.
                if (ViewModel.RegImgID > 0 && !string.IsNullOrEmpty(ViewModel.RegImgData))
                {
                    if (IsDownloadfromRMS)
                    {
                        btn_SavePic.Enabled = false;
                    }
                    ImageBinding(ViewModel.RegImgData);
                    IsDownloadfromRMS = false;
                }
                else if (!string.IsNullOrEmpty(ViewModel.RegImgData))
                {
                    if (IsDownloadfromRMS)
                    {
                        btn_SavePic.Enabled = false;
                    }
                    ImageBinding(ViewModel.RegImgData);
                    IsDownloadfromRMS = false;
                }
                else if (ViewModel.RegImgID > 0)
                {
                    btn_SavePic.Enabled = true;
                }
                else
                {
                    btn_SavePic.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The coded list requested by a lookup button has arrived, so the dialog that ButtonType
        /// selects is built.
        /// </summary>
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// A page of candidate parents has arrived, so the selection dialog is rebuilt.
        /// </summary>
        void ViewModel_evtAllParentRegistrationDataReceived()
        {
            try
            {
                BindAllParentRegList();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
       
        /// <summary>
        /// Proposes the tapped candidate as parent. Find returns the tapped entry unless its number
        /// is the current registration's, in which case the same-number message appears.
        /// </summary>
        protected void OnListItemParentClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes AllParentRegList, which may be the filtered search list,
                // while Find searches the view model's full list by RegNo.
                int position = e.Position;
                if (AllParentRegList != null && AllParentRegList.Count > 0)
                {
                    // Example: the current registration is RegNo 50; tapping 60 finds a match and
                    // asks about the base address; tapping 50 finds nothing and shows the
                    // same-number message.
                    var finditem = ViewModel.AllParentRegList.objInsMasterList.Find(x => x.RegNo == AllParentRegList[position].RegNo && x.RegNo != AppGlobal.SelectedRegistrationData.RegNo);
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    if (finditem != null)
                    {
                        dialog = new Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        dialog.SetContentView(Resource.Layout.alertmessagedialog);
                        dialog.SetCanceledOnTouchOutside(false);
                        TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                        txt_alertmsg.Text = "Do you want to update the parent registration address as the base address?";
                        LinearLayout alertmessagedialogYesNo = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                        LinearLayout alertmessagedialog = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialog);
                        alertmessagedialogYesNo.Visibility = ViewStates.Visible;
                        alertmessagedialog.Visibility = ViewStates.Gone;
                        Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btn_yes);

                        Button btn_no = (Button)dialog.FindViewById(Resource.Id.btn_no);
                        btn_yes.Text = "Yes";
                        btn_yes.Click += (c, args) =>
                                            {
                                                // Yes copies the tapped row's parent number, base
                                                // address and RegID into the view model and the
                                                // parent box. ParentOccupancyName and the name field
                                                // are not set here.
                                                ViewModel.ParentRegNo = Convert.ToString(AllParentRegList[position].RegNo);

                                                // Convert.ToInt64 takes the row's BaseStreetID as it
                                                // stands, including long.MinValue when none was
                                                // copied.
                                                ViewModel.BaseStreetID = Convert.ToInt64(AllParentRegList[position].BaseStreetID);
                                                ViewModel.BaseAptNo = AllParentRegList[position].BaseAptNo;
                                                ViewModel.BasePremise = AllParentRegList[position].BasePremise;
                                                ViewModel.BaseStreetName = AllParentRegList[position].Location;
                                                txt_regregistration.Text = Convert.ToString(AllParentRegList[position].RegNo);
                                                ViewModel.ParenRegistrationID = AllParentRegList[position].RegID;

                                                dialog.Dismiss();
                                            };
                        btn_no.Click += (c, args) =>
                        {
                            dialog.Dismiss();
                        };
                        dialog.Show();
                    }
                    else
                    {
                        // Same-number case: a single OK button, whose handler also calls
                        // ClearBaseAddress.
                        dialog = new Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        dialog.SetContentView(Resource.Layout.alertmessagedialog);
                        dialog.SetCanceledOnTouchOutside(false);
                        TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                        txt_alertmsg.Text = "The same Registration # cannot be a Parent Registration #?";
                        LinearLayout alertmessagedialogYesNo = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                        LinearLayout alertmessagedialog = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialog);
                        alertmessagedialogYesNo.Visibility = ViewStates.Gone;
                        alertmessagedialog.Visibility = ViewStates.Visible;
                        Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                        btn_ok.Click += (c, args) =>
                        {
                            ClearBaseAddress();
                            dialog.Dismiss();
                        };
                        dialog.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
           
        }

        private void ClearBaseAddress()
        {
        }
        private void GetBaseAddress()
        {
        }
        /// <summary>
        /// Builds the parent-selection dialog from the view model's current page, with paging
        /// buttons and a search box. Pages are 100 rows, so CurrentIndex moves in steps of 100. Up
        /// starts disabled and is enabled only when at least 100 rows remain from CurrentIndex and
        /// CurrentIndex is 100 or more. Example: MaxIndex 250 and CurrentIndex 100 enable both;
        /// CurrentIndex 200 leaves 50, so both stay disabled.
        /// </summary>
        private void BindAllParentRegList()
        {
            try
            {
                // Resets to the unfiltered list, so clearing the search and calling this again
                // restores every row.
                AllParentRegList = null;
                AllParentRegList = ViewModel.AllParentRegList;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.SetContentView(Resource.Layout.AllParentRegList);
                dialog.OnCreatePanelView(Resource.Id.btn_linkReg);
                var custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                TextView title = new TextView(this);
                title.Text = "";
                title.SetPadding(10, 5, 0, 5);
                title.TextSize = 22;
                dialog.Window.SetTitle(title.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.purplegradientdrawble);
                Button btn_down = (Button)dialog.FindViewById(Resource.Id.btn_down);
                Button btn_up = (Button)dialog.FindViewById(Resource.Id.btn_up);
                btn_up.Enabled = false;
                // When fewer than 100 rows remain, both buttons stay disabled.
                if (ViewModel.MaxIndex - ViewModel.CurrentIndex < 100)
                {
                    btn_down.Enabled = false;
                }
                else
                {
                    if (ViewModel.CurrentIndex >= 100)
                    {
                        btn_up.Enabled = true;
                    }
                    btn_down.Enabled = true;
                }
                dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);

                    // Navigations 
                btn_down.Click += (c, e) =>
                {
                    try
                    {
                        // Moves one page forward and reloads; the data-received event calls this
                        // method again to redraw.
                        ViewModel.CurrentIndex = ViewModel.CurrentIndex + 100;
                        ViewModel.cmdDoRegistrationDetails.Execute();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert( ex.Message);
                    }
                };
                btn_up.Click += (c, e) =>
                   {
                       try
                       {
                           // Moves one page back and reloads.
                           ViewModel.CurrentIndex = ViewModel.CurrentIndex - 100;
                           ViewModel.cmdDoRegistrationDetails.Execute();
                       }
                       catch (Exception ex)
                       {
                           ViewModel.PageNavagationAlert(ex.Message);
                       }
                   };
                    // Display Records          
                try
                {
                    // The dialog is shown only with at least one candidate; otherwise it is built
                    // but stays hidden.
                    if (AllParentRegList != null && AllParentRegList.Count > 0)
                    {
                        GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                        grdListview.Adapter = new ViewLinkParentRegAdapter(this, AllParentRegList, 1);
                        grdListview.ItemClick -= OnListItemParentClick;
                        grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemParentClick);                
                        dialog.Show();
                    }  
                    
                    ///// Search ///
                    custtxt_codevalue.TextChanged += (c, e) =>
                    {
                        try
                        { 
                            
                            // Filters the view model's full list on every keystroke, not the
                            // current filtered list, so deleting characters widens the results
                            // again.
                            SearchParentRegList = new InsMasterList();
                            if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                            {
                                if (ViewModel.AllParentRegList != null)
                                {

                                    for (int count = 0; count < ViewModel.AllParentRegList.Count; count++)
                                    {

                                        // Case-insensitive contains on RegNo text, Location or
                                        // BusinessName. Example: typing "main" matches a Location
                                        // of "Main St".
                                        if (ViewModel.AllParentRegList[count].RegNo.ToString().ToLower().Contains(custtxt_codevalue.Text.ToLower())
                                            || (!string.IsNullOrEmpty(ViewModel.AllParentRegList[count].Location)
                                            && ViewModel.AllParentRegList[count].Location.ToLower().Contains(custtxt_codevalue.Text.ToLower())
                                            || !string.IsNullOrEmpty(ViewModel.AllParentRegList[count].BusinessName)
                                            && ViewModel.AllParentRegList[count].BusinessName.ToLower().Contains(custtxt_codevalue.Text.ToLower())))
                                        {
                                            objParentRegNoDetails = new InsMaster();
                                            objParentRegNoDetails.RegNo = ViewModel.AllParentRegList[count].RegNo;
                                            objParentRegNoDetails.RegID = ViewModel.AllParentRegList[count].RegID;
                                            objParentRegNoDetails.StreetID = ViewModel.AllParentRegList[count].StreetID;
                                            objParentRegNoDetails.Premise = ViewModel.AllParentRegList[count].Premise;
                                            objParentRegNoDetails.AptNo = ViewModel.AllParentRegList[count].AptNo;
                                            objParentRegNoDetails.JurisID = ViewModel.AllParentRegList[count].JurisID;
                                            objParentRegNoDetails.BusinessName = ViewModel.AllParentRegList[count].BusinessName;
                                            objParentRegNoDetails.BaseStreetName = ViewModel.AllParentRegList[count].BaseStreetName;
                                            objParentRegNoDetails.Location = ViewModel.AllParentRegList[count].Location;
                                            // A long.MinValue BaseStreetID is not copied, so the
                                            // new record keeps the InsMaster default.
                                            if (ViewModel.AllParentRegList[count].BaseStreetID != long.MinValue)
                                            {
                                                objParentRegNoDetails.BaseStreetID = ViewModel.AllParentRegList[count].BaseStreetID;
                                            }
                                            // The base apartment and premise are taken from the
                                            // row's own AptNo and Premise, not its Base fields.
                                            objParentRegNoDetails.BaseAptNo = ViewModel.AllParentRegList[count].AptNo;
                                            objParentRegNoDetails.BasePremise = ViewModel.AllParentRegList[count].Premise;
                                            SearchParentRegList.Add(objParentRegNoDetails);
                                        }
                                    }
                                    // No match leaves the grid showing the previous results.
                                    if (SearchParentRegList != null && SearchParentRegList.Count > 0)
                                    {
                                        AllParentRegList = null;
                                        AllParentRegList = SearchParentRegList;
                                        GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                                        grdListview.Adapter = new ViewLinkParentRegAdapter(this, AllParentRegList, 1);
                                        grdListview.ItemClick -= OnListItemParentClick;
                                        grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemParentClick);                
                                    }
                                }
                            }
                            else
                            {
                                // An empty search rebuilds the whole dialog from the unfiltered
                                // list, which also attaches a new search handler to the new text
                                // box.
                                BindAllParentRegList();
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.PageNavagationAlert(ex.Message);
                        }
                    };
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Binds a freshly loaded registration into the form: billing boxes, checklist, picture,
        /// parent, text fields, custom labels, closed state, linked-registration caption and closed
        /// date. Each missing value is written as an empty field, so fields from a previously shown
        /// registration do not linger.
        /// </summary>
        void ViewModel_evtRegistrationDataReceived()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                // A negative parent-bill value is treated as 0, so exactly one of the two billing
                // boxes ends up checked below.
                if (ViewModel.IsParentBill < 0)
                {
                    ViewModel.IsParentBill = 0;
                }
                // Rebuilds the checklist slots and the "N Items Checked" text from the loaded
                // records.
                BindLHUList();
                // 0 checks bill-notice and 1 checks bill-parent. Setting Checked in code does not
                // raise the Click handlers wired in OnResume.
                chk_billnotice.Checked = ViewModel.IsParentBill == 0;
                chk_billparent.Checked = ViewModel.IsParentBill == 1;
                chk_showbaseadd.Checked = ViewModel.IsShowBaseAddress == 1;


                // Same picture rules as ViewModel_evtRegImgDownloadFinished.
                if (ViewModel.RegImgID > 0 && !string.IsNullOrEmpty(ViewModel.RegImgData))
                {
                    if (IsDownloadfromRMS)
                    {
                        btn_SavePic.Enabled = false;
                    }
                    ImageBinding(ViewModel.RegImgData);
                    IsDownloadfromRMS = false;
                }
                else if (!string.IsNullOrEmpty(ViewModel.RegImgData))
                {
                    if (IsDownloadfromRMS)
                    {
                        btn_SavePic.Enabled = false;
                    }
                    ImageBinding(ViewModel.RegImgData);
                    IsDownloadfromRMS = false;
                }
                else if (ViewModel.RegImgID > 0)
                {
                    btn_SavePic.Enabled = true;
                }
                else
                {
                    btn_SavePic.Enabled = false;
                }

                // With no parent number, the parent fields are blanked and the parent button is
                // enabled so one can be chosen.
                if (ViewModel.ParentRegNo != null)
                {
                    txt_regregistration.Text = Convert.ToString(ViewModel.ParentRegNo);
                }
                else
                {
                    txt_regregistration.Text = "";
                    tbParentRegName.Text = "";
                    btn_parent.Enabled = true;
                }
                if (!string.IsNullOrEmpty(ViewModel.LicenseNo))
                {
                    txt_RegLiceNo.Text = ViewModel.LicenseNo;
                }
                else
                {
                    txt_RegLiceNo.Text = "";
                }
                if (!string.IsNullOrEmpty(ViewModel.StateRegNo))
                {
                    txt_RegSteRegNo.Text = ViewModel.StateRegNo;
                }
                else
                {
                    txt_RegSteRegNo.Text = "";
                }
                if (!string.IsNullOrEmpty(ViewModel.Block))
                {
                    txt_regblock.Text = ViewModel.Block;
                }
                else
                {
                    txt_regblock.Text = "";
                }
                if (!string.IsNullOrEmpty(ViewModel.Lot))
                {
                    txt_reglot.Text = ViewModel.Lot;
                }
                else
                {
                    txt_reglot.Text = "";
                }
                if (!string.IsNullOrEmpty(ViewModel.OwnerShipTypeDesc))
                {
                    txt_regownership.Text = ViewModel.OwnerShipTypeDesc;
                }
                else
                {
                    txt_regownership.Text = "";
                }
                if (!string.IsNullOrEmpty(ViewModel.BaseStreetName))
                {
                    txt_BaseAddr.Text = ViewModel.BaseStreetName;
                }
                else
                {
                    txt_BaseAddr.Text = "";
                }

                // Any positive IsRegClosed ticks the box. isRegistrationClosed then writes back
                // exactly 1 or 0 and sets the field visibility.
                chk_regclosed.Checked = ViewModel.IsRegClosed>0;
                isRegistrationClosed();

                // The caption here is what btn_chocc_Click tests to choose its action.
                if (ViewModel.EnableChangeOccupancyButton)
                {
                    btn_chocc.Text = "Change Occupancy";
                }
                else
                {
                    btn_chocc.Text = "Close Registration";
                }


                if (!string.IsNullOrEmpty(ViewModel.ParentOccupancyName))
                {
                    tbParentRegName.Text = ViewModel.ParentOccupancyName;
                }
                else
                {
                    tbParentRegName.Text = "";
                }

                //Label Names 
                lbl_stateId.Text = "State ID#";
                // Labels default to fixed text and take the custom name when one exists. The usage
                // flag then sets the colour: 'M' red, 'Y' black, 'N' silver, anything else black.
                // For 'M' and 'Y' the text is set from the custom name again even when it is
                // empty, so an empty name blanks the label.
                if (!string.IsNullOrEmpty(ViewModel.lblStateIDNbr))
                {

                    lbl_stateId.Text = ViewModel.lblStateIDNbr;
                }


                // The same flag pattern repeats below for license, municipality, inspection zone
                // and inspection group.
                if (ViewModel.lblStateIDNbrFieldUsage == 'M')
                {
                    lbl_stateId.SetTextColor(global::Android.Graphics.Color.Red);
                    lbl_stateId.Text = ViewModel.lblStateIDNbr;
                }
                else if (ViewModel.lblStateIDNbrFieldUsage == 'Y')
                {
                    lbl_stateId.SetTextColor(global::Android.Graphics.Color.Black);
                    lbl_stateId.Text = ViewModel.lblStateIDNbr;
                }
                else if (ViewModel.lblStateIDNbrFieldUsage == 'N')
                {
                    lbl_stateId.SetTextColor(global::Android.Graphics.Color.Silver);
                }
                else
                {
                    lbl_stateId.SetTextColor(global::Android.Graphics.Color.Black);
                }

                lbl_license.Text = "License#";
                if (!string.IsNullOrEmpty(ViewModel.lblLicensenbr))
                {
                    lbl_license.Text = ViewModel.lblLicensenbr;
                }


                if (ViewModel.lblLicensenbrFieldUsage == 'M')
                {
                    lbl_license.SetTextColor(global::Android.Graphics.Color.Red);
                    lbl_license.Text = ViewModel.lblLicensenbr;
                }
                else if (ViewModel.lblLicensenbrFieldUsage == 'Y')
                {
                    lbl_license.SetTextColor(global::Android.Graphics.Color.Black);
                    lbl_license.Text = ViewModel.lblLicensenbr;
                }
                else if (ViewModel.lblLicensenbrFieldUsage == 'N')
                {
                    lbl_license.SetTextColor(global::Android.Graphics.Color.Silver);
                }
                else
                {
                    lbl_license.SetTextColor(global::Android.Graphics.Color.Black);
                }

                lbl_Municipality.Text = "Municipality";
                if (!string.IsNullOrEmpty(ViewModel.lblMunicipality))
                {
                    lbl_Municipality.Text = ViewModel.lblMunicipality;
                }

                if (ViewModel.lblMunicipalityFieldUsage == 'M')
                {
                    lbl_Municipality.SetTextColor(global::Android.Graphics.Color.Red);
                    lbl_Municipality.Text = ViewModel.lblMunicipality;
                }
                else if (ViewModel.lblMunicipalityFieldUsage == 'Y')
                {
                    lbl_Municipality.SetTextColor(global::Android.Graphics.Color.Black);
                    lbl_Municipality.Text = ViewModel.lblMunicipality;
                }
                else if (ViewModel.lblMunicipalityFieldUsage == 'N')
                {
                    lbl_Municipality.SetTextColor(global::Android.Graphics.Color.Silver);
                }
                else
                {
                    lbl_Municipality.SetTextColor(global::Android.Graphics.Color.Black);
                }

                lbl_inspectionZone.Text = "Inspection Zone";
                if (!string.IsNullOrEmpty(ViewModel.lblZoneCustomName))
                {
                    lbl_inspectionZone.Text = ViewModel.lblZoneCustomName;
                }
                if (ViewModel.lblZoneCustomNameFieldUsage == 'M')
                {
                    lbl_inspectionZone.SetTextColor(global::Android.Graphics.Color.Red);
                    lbl_inspectionZone.Text = ViewModel.lblZoneCustomName;
                }
                else if (ViewModel.lblZoneCustomNameFieldUsage == 'Y')
                {
                    lbl_inspectionZone.SetTextColor(global::Android.Graphics.Color.Black);
                    lbl_inspectionZone.Text = ViewModel.lblZoneCustomName;
                }
                else if (ViewModel.lblZoneCustomNameFieldUsage == 'N')
                {
                    lbl_inspectionZone.SetTextColor(global::Android.Graphics.Color.Silver);
                }
                else
                {
                    lbl_inspectionZone.SetTextColor(global::Android.Graphics.Color.Black);
                }

                lbl_InspectionGroup.Text = "Inspection Group";
                if (!string.IsNullOrEmpty(ViewModel.lblInsGroup))
                {
                    lbl_InspectionGroup.Text = ViewModel.lblInsGroup;
                }


                if (ViewModel.lblInsGroupFieldUsage == 'M')
                {
                    lbl_InspectionGroup.SetTextColor(global::Android.Graphics.Color.Red);
                    lbl_InspectionGroup.Text = ViewModel.lblInsGroup;
                }
                else if (ViewModel.lblInsGroupFieldUsage == 'Y')
                {
                    lbl_InspectionGroup.SetTextColor(global::Android.Graphics.Color.Black);
                    lbl_InspectionGroup.Text = ViewModel.lblInsGroup;
                }
                else if (ViewModel.lblInsGroupFieldUsage == 'N')
                {
                    lbl_InspectionGroup.SetTextColor(global::Android.Graphics.Color.Silver);
                }
                else
                {
                    lbl_InspectionGroup.SetTextColor(global::Android.Graphics.Color.Black);
                }
                
                // Count minus one, shown only when more than one entry exists, as in the other
                // caption updates.
                if (ViewModel.ViewLinkedRegList != null)
                {
                    
                    ViewLinkRegCount = ViewModel.ViewLinkedRegList.Count.ToString();
                    ViewLinkRegCount = Convert.ToString((Convert.ToInt16(ViewLinkRegCount) - 1 ));
                }
                if (ViewModel.ViewLinkedRegList != null && ViewModel.ViewLinkedRegList.Count > 1)
                {
                    btn_linkReg.Text = "View Linked Registration(" + ViewLinkRegCount + ")";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.DarkGreen);
                }
                else
                {
                    btn_linkReg.Text = "View Linked Registration";
                    btn_linkReg.SetTextColor(global::Android.Graphics.Color.Black);
                }

                // The closed date is the "MM-dd-yy" text of the load or the date picker's
                // "MM-dd-yy HH:mm"; other text goes to the catch.
                if (!string.IsNullOrEmpty(ViewModel.RegClosedDttm))
                {
                    // The stored value may carry a time; the field shows only the date part in the
                    // "MM-dd-yy" form.
                    txt_closedttm.Text = DateTime.ParseExact(ViewModel.RegClosedDttm, new[] { "MM-dd-yy", "MM-dd-yy HH:mm" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None).ToString("MM-dd-yy");
                }
            }

            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// After an upload, relabels the close button to "Change Occupancy" and clears the flag.
        /// ShowMessage also calls this before each alert, so a set flag is consumed by the next
        /// message.
        /// </summary>
        void ViewModel_evtUploadCompleted()
        {
            try
            {
                if (ViewModel.EnableChangeOccupancyButton)
                {
                    ViewModel.EnableChangeOccupancyButton = false;
                    btn_chocc.Text = "Change Occupancy";
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void ViewModel_evtLinkedRegistrationDataFinished()
        {
        }
        /// <summary>
        /// Shows progress with the view model's current message while an update runs.
        /// </summary>
        void ViewModel_evtRegDataUpdateStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                    spinner =
                        ProgressDialog.Show(this, " RegistrationDetails ", ViewModel.NavagationErrorMsg);
                
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// Shows progress with the view model's current message while the registration loads.
        /// </summary>
        void ViewModel_evtUIToRefreshstarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner =
                    ProgressDialog.Show(this, " RegistrationDetails ", ViewModel.NavagationErrorMsg);
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }

        /// <summary>
        /// After an update, reloads the linked list, refreshes its caption, closes the progress
        /// popup and shows the result message.
        /// </summary>
        void ViewModel_evtRegDataUpdateFinished()
        {
            try
            {
                ViewModel.cmdDoViewLinkedRegistration.Execute();
                ShowLinkedRegistrationCount();
                spinner.SetMessage(ViewModel.NavagationErrorMsg);
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                ViewModel.PageNavagationAlert(ViewModel.NavagationErrorMsg);
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
        
        /// <summary>
        /// Exceptions here are only logged. Reporting them through PageNavagationAlert would raise
        /// this same event again.
        /// </summary>
        void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                ShowMessage();
            }
            catch (Exception exp)
            {
                ZENDATROLog.Debug(exp.Message);
            }
        }
        /// <summary>
        /// Shows ViewModel.NavagationErrorMsg in the shared dialog with a single OK button, after
        /// cancelling any previous dialog and closing the progress popup.
        /// </summary>
        public void ShowMessage()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Cancel();
                }
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                {
                    // Consumes a pending change-occupancy flag before the alert appears; see
                    // ViewModel_evtUploadCompleted.
                    ViewModel_evtUploadCompleted();
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.alertmessagedialog);
                    dialog.SetCanceledOnTouchOutside(false);

                    TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                    txt_alertmsg.Text = ViewModel.NavagationErrorMsg;
                    LinearLayout alertmessagedialogYesNo = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialogYesNo);
                    LinearLayout alertmessagedialog = (LinearLayout)dialog.FindViewById(Resource.Id.alertmessagedialog);
                    alertmessagedialogYesNo.Visibility = ViewStates.Gone;
                    alertmessagedialog.Visibility = ViewStates.Visible;
                    Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);

                    btn_ok.Click += (c, e) =>
                    {
                        dialog.Dismiss();
                    };
                    dialog.Show();
                }
            }
            catch (Exception exp)
            {
                ZENDATROLog.Debug("Registration", exp.Message);
            }
        }
       
        /// <summary>
        /// Shows the coded list that the view model just loaded. Without AppGlobal.DBVersion, or
        /// for any ButtonType other than 3, it is a single-choice grid handled by
        /// OnCodedListItemClick. With DBVersion and ButtonType 3 it is the checklist dialog from
        /// CallLHUList. With an empty list nothing is shown.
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
                dialog.SetContentView(Resource.Layout.CodedListDialogLayout);
                LinearLayout searchlay = (LinearLayout)dialog.FindViewById(Resource.Id.seachlay);
                searchlay.Visibility = ViewStates.Gone;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.purplegradientdrawble);
                dialog.SetTitle("Coded Details");
                // Sizes: DeviceSize above 10 or 9 to 10 wrap content; smaller devices get width
                // 600, and in orientation other than 1 also height 700.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize >= 9)
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }
                else if (AppGlobal.Orientation == 1)
                {
                    dialog.Window.SetLayout(600, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(600, 700);
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                UtilityCodedList = null;
                UtilityCodedList = ViewModel.UtilityCodedList;
                // The grid path is the same as the non-checklist branch below.
                if (!AppGlobal.DBVersion)
                {
                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                    {
                        GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                        grdListview.Adapter = new LookupControl(this, UtilityCodedList, ButtonType == 6 ? 1 : 2);
                        grdListview.ItemClick -= OnCodedListItemClick;
                        grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                        dialog.Show();
                    }
                }
                else
                {
                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                    {
                        // Only the life-hazard lookup uses the checklist dialog, where several
                        // codes can be ticked.
                        if (ButtonType == 3)
                        {
                            // bindingData exists only between OnResume and OnPause. When it is
                            // null the lines below throw and the catch reports it.
                            if (bindingData != null)
                            {
                                bindingData.Dismiss();
                                bindingData = new Dialog(this);
                                {
                                    bindingData.Window.SetSoftInputMode(SoftInput.StateHidden);
                                    bindingData.Window.RequestFeature(WindowFeatures.NoTitle);
                                    bindingData.SetCanceledOnTouchOutside(false);
                                    bindingData.SetContentView(Resource.Layout.chklstactionlipdialog);
                                    bindingData.Window.SetSoftInputMode(SoftInput.AdjustPan);
                                    bindingData.Window.SetBackgroundDrawableResource(Resource.Drawable.column_header);
                                    bindingData.Show();
                                    btn_vidlocationlookup = bindingData.FindViewById<Button>(Resource.Id.btn_vidlocationlookup);
                                    ac_vidlocation = bindingData.FindViewById<EditText>(Resource.Id.ac_vidlocation);
                                    btn_categoryname = bindingData.FindViewById<Button>(Resource.Id.btn_categoryname);
                                    txtCodeddesc = bindingData.FindViewById<TextView>(Resource.Id.txtCodeddesc);
                                    lv_checklistData = bindingData.FindViewById<GridView>(Resource.Id.lv_checklistData);
                                    btn_vidlocationlookup.Visibility = ViewStates.Invisible;
                                    ac_vidlocation.Visibility = ViewStates.Invisible;
                                    txtCodeddesc.Text = "";
                                    btn_categoryname.Text = "Coded";
                                    ChecklistActionAdapter.CategoryDesc = "";
                                    // CategoryDesc takes only the first coded item's description;
                                    // the loop stops after one pass.
                                    if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                                    {
                                        for (int i = 0; i < UtilityCodedList.Count; i++)
                                        {
                                            ChecklistActionAdapter.CategoryDesc = UtilityCodedList[i].Description;
                                            break;
                                        }
                                    }
                                }
                            }
                            btn_mlok = bindingData.FindViewById<Button>(Resource.Id.btn_mlok);
                            btn_categoryname = bindingData.FindViewById<Button>(Resource.Id.btn_categoryname);
                            btn_mlok.Click += (c, e) =>
                            {
                                bindingData.Dismiss();
                            };
                            // Binds the checklist grid to the current slot array.
                            CallLHUList();
                        }
                        else
                        {
                            GridView grdListview = (GridView)dialog.FindViewById(Resource.Id.grdListview);
                            grdListview.Adapter = new LookupControl(this, UtilityCodedList, ButtonType == 6 ? 1 : 2);
                            grdListview.ItemClick -= OnCodedListItemClick;
                            grdListview.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                            dialog.Show();
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Binds the checklist grid to the coded list and the slot array. Slots filled by
        /// BindLHUList show as ticked, and adapter taps come back through genarateLHUList by row
        /// index. If no record has ever been counted into objInsMoreList, a fresh all-null array
        /// sized to the list is used.
        /// </summary>
        private void CallLHUList()
        {
            try
            {
                if (UtilityCodedList != null && UtilityCodedList.Count > 0)
                {
                    if (this.objInsMoreData != null)
                    {
                        for (int i = 0; i < this.objInsMoreData.Length; i++)
                        {
                            try
                            {
                                // Only non-null slots add an entry; each entry carries just the
                                // jurisdiction id.
                                if (this.objInsMoreData[i] != null)
                                {
                                    InsMore _objLHURegData = new InsMore();
                                    _objLHURegData.JurisID = AppGlobal.objCurLogOn.iJurisID;
                                    objInsMoreList.Add(_objLHURegData);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // A fresh array here replaces one from BindLHUList whose slots are all null,
                    // with the same length when the list is unchanged.
                    if (objInsMoreList.Count <= 0)
                    {
                        objInsMoreData = new InsMore[UtilityCodedList.Count];
                    }
                    // The adapter receives the same array instance that genarateLHUList edits, so
                    // ticks and slots stay in step.
                    lv_checklistData.Adapter = new LHUActionAdapter(this, UtilityCodedList, objInsMoreData);
                }

                else
                {
                    lv_checklistData.Adapter = null;
                }
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
        /// <summary>
        /// Applies the tapped code to the view-model fields chosen by ButtonType, then closes the
        /// dialog. The position indexes UtilityCodedList, so the list must match the adapter's.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Object.Inspection.Coded _coded;
                _coded = UtilityCodedList[e.Position];
                // Mapping: 1 building status, 2 land use, 3 life hazard use, 4 municipality, 5
                // ownership, 8 inspection group, 9 inspection zone.
                if (ButtonType == 1)
                {
                    ViewModel.BuildingStatusCode = _coded.CodeValue;
                    ViewModel.BuildingStatusDesc = _coded.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.LandUseCode = _coded.CodeValue;
                    ViewModel.LandUseCodeDesc = _coded.Description;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.LifeHazardUseCode = _coded.CodeValue;
                    ViewModel.LifeHazardUseCodeDesc = _coded.Description;
                }
                else if (ButtonType == 4)
                {
                    ViewModel.MunicipalityCode = _coded.CodeValue;
                    ViewModel.MunicipalityDesc = _coded.Description;
                }
                else if (ButtonType == 5)
                {
                    ViewModel.OwnerShipTypeCode = _coded.CodeValue;
                    ViewModel.OwnerShipTypeDesc = _coded.Description;
                }
                else if (ButtonType == 8)
                {
                    ViewModel.InsGroup = _coded.CodeValue;
                    ViewModel.InsGroupDesc = _coded.Description;
                }
                else if (ButtonType == 9)
                {
                    ViewModel.InspectionZoneCode = _coded.CodeValue;
                    ViewModel.InspectionZone = _coded.Description;
                }
                else
                {
                    // Every other ButtonType, 6 from the notice buttons included, sets the notice
                    // mail-to choice.
                    ViewModel.IsDeviceContact = 1;
                    if (!string.IsNullOrEmpty(_coded.CodeValue))
                    {
                        // The code must be numeric. Otherwise Convert throws, the catch reports
                        // it, and the dialog stays open because the dismiss below is skipped.
                        ViewModel.NoticeMailToID = Convert.ToInt64(_coded.CodeValue);
                    }
                    ViewModel.NoticeMailToDesc = _coded.Description;
                }

                // Not reached when a branch throws.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        #endregion Updated on 29 dec
        /// <summary>
        /// Lets the base class handle back first, then flags the back for OnPause and runs the back
        /// command on a new details view model.
        /// </summary>
        public override void  OnBackPressed()
        {
            // Runs before the flag is set. The flag only needs to be set before OnPause runs,
            // which comes later in the activity lifecycle.
            base.OnBackPressed();
            try
            {
                this.IsBackCalled = true;
                RegistrationDtlsViewModel objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                objRegistrationDtlsViewModel.cmdBack.Execute();
            }
            catch (Exception exp)
            {
                ViewModel.PageNavagationAlert(exp.Message);
            }
        }
    }
}
