/*
 * Shows the inspection violation history for the registration held in
 * AppGlobal.SelectedRegistrationData, and opens a detail dialog when a row is tapped. OnCreate
 * fills the header, and OnResume subscribes to view-model events and runs cmdGetViolationHistDtls;
 * the start and completed events show a progress dialog and then bind the rows to the grid. A grid
 * tap copies that row's fields and looked-up descriptions into the view model and runs
 * cmdGetPenaltyFromServer, whose finished event builds the detail dialog, marks the status
 * controls and binds the penalty rows. The dialog's image button requests the violation image,
 * which arrives as Base64 text, is written to a file and decoded at reduced size into the dialog's
 * image view. OnPause detaches the handlers attached in OnResume and finishes the activity once a
 * back action has set IsBackCalled.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens, and AdjustPan pans
    /// the window instead of resizing it when input appears.
    /// </summary>
    [Activity(Label = "ViolationHistory", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class ViolationHistory : BaseView<ViolationHistoryViewModel>
    {
        #region Variable Declaration

        /// <summary>
        /// Detail dialog for the tapped violation: OnResume creates a blank one,
        /// ViewModel_evtDetailsLoadFinished dismisses and replaces it for each tap, and OnPause
        /// dismisses it.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Error popup, rebuilt by ViewModel_evtNotesErrorReceived each time a notes error arrives
        /// and closed by its own button.
        /// </summary>
        Dialog errordialog;
        /// <summary>
        /// One progress indicator shared by the start and finish handlers; each start handler
        /// dismisses the current one before showing a new one.
        /// </summary>
        Android.App.ProgressDialog ObjProgressDialog;
        private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_rdcontact, txt_Timedeadline, txt_description, txt_whatremovdata;
        /// <summary>
        /// Set by the back button and the system back key; OnPause finishes the activity only when
        /// this is true.
        /// </summary>
        private bool IsBackCalled;
        private GridView tl_inshistlist;
        /// <summary>
        /// Created only when a load returns rows, and kept between loads.
        /// </summary>
        private InspectionHistoryDtlsAdapter objInspectionHistoryDtlsAdapter;
        private Button performback_btn;
        private ImageButton img_print;
        private GridView list_PenaltyView;
        private bool btn_enabled;
        
        /// <summary>
        /// Label read from the repository list for the header; when it is empty OnCreate falls back
        /// to a fixed label.
        /// </summary>
        String StateRegNo = string.Empty;
        /// <summary>
        /// Field-usage flag for the same repository key as StateRegNo; OnCreate picks the header
        /// text colour from it.
        /// </summary>
        char lblStateRegNo;
        InsViolationHistList objInsViolationHistList = null;
        /// <summary>
        /// Holds the rows kept by the periodic-inspection filter before they replace the view
        /// model's list.
        /// </summary>
        InsViolationHistList objInsViolationCountHistList = null;

        /// <summary>
        /// Status controls of the detail dialog; they are looked up again each time a new dialog is
        /// built, then marked by EnableStatus.
        /// </summary>
        RadioButton rdb_vidabated, rdb_vidunabated, rdb_withdrawn, rdb_void, rdb_videnied, rdb_vigrant, rdb_recommend;
        CheckBox chk_vidprint, chk_vidrecuring, rdb_vidTimeExt, chk_recommend, chk_removed, chk_closed, chk_vacated;
        ImageView img_Camera;
        /// <summary>
        /// Reason of the last tapped row; an empty value leaves the dialog's image button disabled.
        /// </summary>
        string reason;
        ZENDATRO.Phoenix.Object.Inspection.InsViolationHist objInsViolation = null;
        /// <summary>
        /// Created anew for each batch of description lookups in the item-click handler and in
        /// LoadInsViolationDtls.
        /// </summary>
        RemoteInspection.BL.CodedBL objCodedBL = null;
        ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList = null;
       

        #endregion

        #region Event Handler

        /// <summary>
        /// Inflates the ViolationHistory layout whose views OnCreate and OnResume look up by id; an
        /// inflate failure is reported through NotifyErrorToUI rather than thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.ViolationHistory);
            }
            catch (Exception e)
            {
                ViewModel.NotifyErrorToUI(e.Message);
            }
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // A builder with no options produces a VM policy with no checks, and setting it
            // replaces whatever VM policy was active in the process.
            StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
            StrictMode.SetVmPolicy(builder.Build());

            base.OnCreate(savedInstanceState);

            try
            {
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                img_print = FindViewById<ImageButton>(Resource.Id.img_print);

                // The header shows "<label> <RegNo>" underlined through Html.FromHtml; for a label
                // "ABC" and RegNo 42 it reads "ABC 42", and with an empty label it reads "System
                // ID#  42" with two spaces.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + "System ID#" + "  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }

                // Colour mapping for the flag: 'M' red, 'Y' black, 'N' silver, and any other
                // character dark blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);

                if (lblStateRegNo == 'M')
                {
                    txt_rdstatereg.SetTextColor(Color.Red);
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_rdstatereg.SetTextColor(Color.Black);
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_rdstatereg.SetTextColor(Color.Silver);
                }
                else
                {
                    txt_rdstatereg.SetTextColor(Color.DarkBlue);
                }

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                // Location is shown as "Location, City, State" joined with comma and space.
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State + "";
                txt_rdlocation.SetTextColor (Color.DarkBlue);

                // Blank when TotalBalanceIsNull is set, otherwise the balance text, drawn in red.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);
            }
            catch (Exception ex)
            {
                // A failure here, such as a missing view, stops the remaining header assignments
                // and is shown through the view model's error notification.
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Handlers are attached here and detached in OnPause, so they are live only while the
        /// activity is in the foreground, and each resume reloads the history.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                // Fresh dialog objects for this resume; the handlers below dismiss or replace
                // them.
                dialog = new Dialog(this);
                errordialog = new Dialog(this);
                ObjProgressDialog = new ProgressDialog(this);

                 // The grid is looked up before the load starts because the completed handler
                 // assigns its adapter.
                 tl_inshistlist = FindViewById<GridView>(Resource.Id.tl_inshistlist);
                 
                ViewModel.evtNotesErrorReceived += new BelriniaNotification(ViewModel_evtNotesErrorReceived);
                ViewModel.evtInsViolationHistoryDownloadStart += new BelriniaNotification(ViewModel_evtInsViolationHistoryDownloadStart);
                ViewModel.evtInsViolationHistoryDownloadCompleted += new BelriniaNotification(this.ViewModel_evtInsViolationHistoryDownloadCompleted);
                ViewModel.evtDownLoadPenaltyDtlsFinished += new BelriniaNotification(ViewModel_evtDetailsLoadFinished);
                performback_btn.Click += new EventHandler(performback_btn_Click);
                img_print.Click += new EventHandler(img_print_Click);
                ViewModel.evtDownLoadStarted += ViewModel_evtDownLoadStarted;
                ViewModel.evtViolationImageReceived += ViewModel_evtViolationImageReceived;

                // Runs after all subscriptions, so the start and completed events raised by the
                // load reach the handlers attached above.
                ViewModel.cmdGetViolationHistDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Closing both dialogs keeps them from staying attached to a paused activity
                // window.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (ObjProgressDialog != null)
                {
                   ObjProgressDialog.Dismiss();
                }

                // Removing with a new delegate works because C# delegates compare equal by target
                // and method, so each line detaches the handler added in OnResume; without it
                // every resume would add another copy and each event would run its handler several
                // times.
                ViewModel.evtNotesErrorReceived -= new BelriniaNotification(ViewModel_evtNotesErrorReceived);
                ViewModel.evtInsViolationHistoryDownloadStart -= new BelriniaNotification(ViewModel_evtInsViolationHistoryDownloadStart);
                ViewModel.evtInsViolationHistoryDownloadCompleted -= new BelriniaNotification(this.ViewModel_evtInsViolationHistoryDownloadCompleted);
                ViewModel.evtDownLoadPenaltyDtlsFinished -= new BelriniaNotification(ViewModel_evtDetailsLoadFinished);
                performback_btn.Click -= new EventHandler(performback_btn_Click);
                img_print.Click -= new EventHandler(img_print_Click);
                ViewModel.evtDownLoadStarted -= ViewModel_evtDownLoadStarted;
                ViewModel.evtViolationImageReceived -= ViewModel_evtViolationImageReceived; 

                // Finishing waits until the handlers are detached, and happens only after the back
                // button or back key set the flag.
                if (IsBackCalled)
                {
                    Finish();
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }


        }

        /// <summary>
        /// Shown when the violation image request starts; ImageBinding's finally block dismisses it
        /// once the bitmap is bound or fails.
        /// </summary>
        void ViewModel_evtDownLoadStarted()
        {
            try
            {
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
                ObjProgressDialog = ProgressDialog.Show(this, "  Violation Details  ", " Violation image downloading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same replace-then-show pattern as the other start handlers, with a generic loading
        /// message.
        /// </summary>
        void ViewModel_evtDetailsLoadStart()
        {
            try
            {
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
                ObjProgressDialog = ProgressDialog.Show(this, "  Violation Details  ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Paired with ViewModel_evtInsViolationHistoryDownloadCompleted, whose finally block
        /// dismisses this dialog.
        /// </summary>
        void ViewModel_evtInsViolationHistoryDownloadStart()
        {
            try
            {
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
                ObjProgressDialog = ProgressDialog.Show(this, "  Inspection History  ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// On entry ViewModel.ViolationImage holds Base64 text; the handler writes the decoded
        /// bytes to a fixed JPEG file in a subfolder of the public Pictures directory and then
        /// stores that file's path back in the same property.
        /// </summary>
        private void ViewModel_evtViolationImageReceived()
        {
            Java.IO.File file = null;
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ViolationImage))
                {

                    // The given values shoud be either a path to a local image
                    // or one of the options from https://developer.android.com/reference/android/os/Environment.html
                    file = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "Phoenix");
                    // Mkdirs also creates missing parent folders; without the folder the write
                    // below would throw.
                    if (!file.Exists())
                    {
                        file.Mkdirs();
                    }

                    // The fixed file name means each received image replaces the previous one,
                    // which is deleted first.
                    var filePath = file + Java.IO.File.Separator + "ViolationImage.jpeg";
                    if (System.IO.File.Exists(filePath))
                    {
                        System.IO.File.Delete(filePath);
                    }
                    // Convert.FromBase64String throws FormatException on text that is not valid
                    // Base64; the catch reports it and the image view keeps its old content.
                    System.IO.File.WriteAllBytes(filePath, Convert.FromBase64String(ViewModel.ViolationImage));
                    Java.IO.File file1 = new Java.IO.File(filePath);
                    file1.Dispose();

                    // From here on the view model's property holds the file path instead of the
                    // Base64 text.
                    ViewModel.ViolationImage = filePath;
                    // ImageBinding is async void, so this method returns before the bitmap is
                    // shown.
                    ImageBinding(filePath);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void ViewModel_evtInsViolationHistoryDownloadCompleted()
        {
            try
            {
                // For "Periodic" inspections only rows whose InsType is "10" are kept; rows with
                // InsType "10", "20", "10" leave two rows, and if none match the list becomes
                // empty.
                if (AppGlobal.InsType == "Periodic" && ViewModel.objInsViolationHistList != null && ViewModel.objInsViolationHistList.Count > 0)
                {
                        objInsViolationCountHistList = new InsViolationHistList();

                        for (int i = 0; i < ViewModel.objInsViolationHistList.Count; i++)
                        {
                            if (ViewModel.objInsViolationHistList[i].InsType == "10")
                            {
                                objInsViolationCountHistList.Add(ViewModel.objInsViolationHistList[i]);

                            }
                        }

                        // Replacing the view model's list keeps click positions aligned with the
                        // filtered rows that the adapter shows.
                        ViewModel.objInsViolationHistList = objInsViolationCountHistList;

                }

                if (ViewModel.objInsViolationHistList != null && ViewModel.objInsViolationHistList.Count > 0)
                {
                    objInspectionHistoryDtlsAdapter = new InspectionHistoryDtlsAdapter(this, ViewModel.objInsViolationHistList);
                    tl_inshistlist.Adapter = objInspectionHistoryDtlsAdapter;

                    // Removing before adding leaves a single click handler even though every
                    // resume reloads the list and reaches this line again.
                    tl_inshistlist.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(tl_inshistlist_ItemClick);
                    tl_inshistlist.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(tl_inshistlist_ItemClick);

                }
                else
                {
                    // For a null or empty list the grid gets the adapter from the last non-empty
                    // load, or null when none has been built yet.
                    tl_inshistlist.Adapter = objInspectionHistoryDtlsAdapter;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Runs even when binding throws, closing the dialog opened by the download-start
                // handler.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
            }
        }

        private void tl_inshistlist_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes the view model's list, the same list the adapter was built
                // from.
                int Position = e.Position;
                ViewModel.ViolationID = ViewModel.objInsViolationHistList[Position].ViolationID;
                ViewModel.ViolationHistRegID = ViewModel.objInsViolationHistList[Position].RegID;

                       // Floor is chosen in order: Custom1 when non-empty, else "General" when
                       // Floor is "1" or empty, else Floor itself; Custom1 "" with Floor "1" gives
                       // "General".
                       if (!String.IsNullOrEmpty(ViewModel.objInsViolationHistList[Position].Custom1))
                    {
                        ViewModel.Floor = ViewModel.objInsViolationHistList[Position].Custom1;
                    }
                    else if (ViewModel.objInsViolationHistList[Position].Floor == "1" || string.IsNullOrEmpty(ViewModel.objInsViolationHistList[Position].Floor))
                    {
                        ViewModel.Floor = "General";
                    }
                    else
                    {
                        ViewModel.Floor = ViewModel.objInsViolationHistList[Position].Floor;
                    }

                    ViewModel.Location = ViewModel.objInsViolationHistList[Position].ViolLocationDescr;

                    ViewModel.CategoryDesc = ViewModel.objInsViolationHistList[Position].Custom2;

                    ViewModel.NatureOrAction = ViewModel.objInsViolationHistList[Position].ActionPrint;

                    ViewModel.Status = ViewModel.objInsViolationHistList[Position].IsAbated;

                    ViewModel.IncludeToPrint = ViewModel.objInsViolationHistList[Position].IsPrintViolDescr;

                ViewModel.ViolationCodeID = Convert.ToString(ViewModel.objInsViolationHistList[Position].ViolCodeID);
                ViewModel.ViolationCode = Convert.ToString(ViewModel.objInsViolationHistList[Position].ViolCode);
                ViewModel.ViolationDesc = ViewModel.objInsViolationHistList[Position].ViolDescr;
                // The deadline date is used when it is not DateTime.MinValue, otherwise AbateDttm;
                // both are formatted as two-digit month-day-year.
                ViewModel.AbateDate = ViewModel.objInsViolationHistList[Position].IHDeadLineDate != DateTime.MinValue ? ViewModel.objInsViolationHistList[Position].IHDeadLineDate.ToString("MM-dd-yy") : ViewModel.objInsViolationHistList[Position].AbateDttm.ToString("MM-dd-yy");
                reason = ViewModel.objInsViolationHistList[Position].Reason;
                // short.MinValue marks an unset flag and is passed through unchanged; any other
                // value goes through Convert.ToInt16.
                ViewModel.IsPremVacated = ViewModel.objInsViolationHistList[Position].IsPremVacated == short.MinValue ? short.MinValue : Convert.ToInt16(ViewModel.objInsViolationHistList[Position].IsPremVacated);
                ViewModel.IsPremRemoved = ViewModel.objInsViolationHistList[Position].IsPremRemoved == short.MinValue ? short.MinValue : Convert.ToInt16(ViewModel.objInsViolationHistList[Position].IsPremRemoved);
                ViewModel.IsPremClosed = ViewModel.objInsViolationHistList[Position].IsPremClosed == short.MinValue ? short.MinValue : Convert.ToInt16(ViewModel.objInsViolationHistList[Position].IsPremClosed);
                ViewModel.IHRemoved = ViewModel.objInsViolationHistList[Position].IHRemoved;
                ViewModel.IsImminentHazard = ViewModel.objInsViolationHistList[Position].IsImminentHazard == short.MinValue ? short.MinValue : Convert.ToInt16(ViewModel.objInsViolationHistList[Position].IsImminentHazard);
                ViewModel.SeverityCode = ViewModel.objInsViolationHistList[Position].Severity;

                ViewModel.IHDeadLineDate = ViewModel.objInsViolationHistList[Position].IHDeadLineDate;
                ViewModel.IHDeadLineTime = ViewModel.objInsViolationHistList[Position].IHDeadLineTime;

                // Descriptions are looked up before the penalty request so the detail dialog can
                // read them straight from the view model.
                objCodedBL = new RemoteInspection.BL.CodedBL();

                String ViolCodeDesc = objCodedBL.GetViolCodeDescriptiom(ViewModel.objInsViolationHistList[Position].ViolCodeID, ViewModel.ViolationCode);
                ViewModel.ViolCodeDesc = ViolCodeDesc;

                // The severity description comes from the coded list keyed "2664" for the
                // logged-on jurisdiction, and the inspection type from the list keyed "2911".
                String SeverityDesc = objCodedBL.GetCodedDescriptiom("2664", ViewModel.SeverityCode, AppGlobal.objCurLogOn.iJurisID);
                ViewModel.SeverityDesc = SeverityDesc;

                String InsTypeDesc = objCodedBL.GetCodedDescriptiom("2911", ViewModel.objInsViolationHistList[Position].InsType, AppGlobal.objCurLogOn.iJurisID);
                ViewModel.InspectionType = InsTypeDesc;

                // No dialog appears until this request raises its finished event, which runs
                // ViewModel_evtDetailsLoadFinished.
                ViewModel.cmdGetPenaltyFromServer.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Builds a new detail dialog from the view-model fields filled by the item click and from
        /// the penalty rows returned by the server.
        /// </summary>
        private void ViewModel_evtDetailsLoadFinished()
        {

            try
            {
                LinearLayout Ll_IH = null;
                TextView tv_Floor = null;
                TextView tv_Location = null;
                TextView tv_CategoryDesc = null;
                TextView tv_nature = null;
                TextView tv_ViolCode = null;
                TextView tv_ViolCodeDesc = null;
                TextView tv_InsType = null;
                EditText et_AbatementDate = null;
                EditText et_TimeExtDate = null;
                TextView tv_TimeExtDate = null;
                TextView et_Reason = null;
                Button btn_SavePic=null;


                // The previous dialog is dismissed first so that only the newest detail dialog
                // stays open.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);

                dialog.OnCreatePanelView(Resource.Drawable.simple_dialog_border);
                // Window features must be requested before SetContentView; Android throws if a
                // feature is requested after content has been added.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.ViolationDetails);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.TransparentBlack);
                dialog.Window.SetSoftInputMode(SoftInput.StateHidden);

                //03/08/2015 For 4-Inch Device

                if (RemoteInspection.VM.AppGlobal.DeviceSize <= 10)
                {
                    // On devices whose DeviceSize is 10 or less the dialog spans the full width
                    // and wraps its content height.
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                }

                //03/08/2015 For 4-Inch Device  ends

                Ll_IH = dialog.FindViewById<LinearLayout>(Resource.Id.LL_IH);

                tv_Floor = dialog.FindViewById<TextView>(Resource.Id.tv_Floor);
                tv_Location = dialog.FindViewById<TextView>(Resource.Id.tv_Location);
                tv_CategoryDesc = dialog.FindViewById<TextView>(Resource.Id.tv_CategoryDesc);
                tv_nature = dialog.FindViewById<TextView>(Resource.Id.tv_nature);
                tv_ViolCode = dialog.FindViewById<TextView>(Resource.Id.tv_ViolCode);
                tv_ViolCodeDesc = dialog.FindViewById<TextView>(Resource.Id.tv_ViolCodeDesc);
                tv_InsType = dialog.FindViewById<TextView>(Resource.Id.tv_InsType);
                et_AbatementDate = dialog.FindViewById<EditText>(Resource.Id.et_AbatementDate);
                // These fields are reassigned to the views of each new dialog.
                txt_Timedeadline = dialog.FindViewById<TextView>(Resource.Id.Tv_InsptimeDeadline);
                TextView tv_ImminentHazard = dialog.FindViewById<TextView>(Resource.Id.tv_ImminentHazard);
                txt_description = dialog.FindViewById<TextView>(Resource.Id.Txt_description);
                txt_whatremovdata = dialog.FindViewById<TextView>(Resource.Id.txt_whatremovdata);

                TextView ViolationSeverity = dialog.FindViewById<TextView>(Resource.Id.Violation_Severity);
                TextView ViolationSeveritytv = dialog.FindViewById<TextView>(Resource.Id.Violtv_Severity);

                rdb_vidabated = dialog.FindViewById<RadioButton>(Resource.Id.rdb_vidabated);
                rdb_vidunabated = dialog.FindViewById<RadioButton>(Resource.Id.rdb_vidunabated);
                rdb_withdrawn = dialog.FindViewById<RadioButton>(Resource.Id.rdb_withdrawn);
                rdb_void = dialog.FindViewById<RadioButton>(Resource.Id.rdb_void);
                rdb_videnied = dialog.FindViewById<RadioButton>(Resource.Id.rdb_videnied);
                rdb_vigrant = dialog.FindViewById<RadioButton>(Resource.Id.rdb_vigrant);
                chk_vidprint = dialog.FindViewById<CheckBox>(Resource.Id.chk_vidprint);
                chk_vidrecuring = dialog.FindViewById<CheckBox>(Resource.Id.chk_vidrecuring);
                rdb_vidTimeExt = dialog.FindViewById<CheckBox>(Resource.Id.rdb_vidTimeExt);
                chk_recommend = dialog.FindViewById<CheckBox>(Resource.Id.chk_recommend);
                rdb_recommend = dialog.FindViewById<RadioButton>(Resource.Id.rdb_recommend);
                chk_vacated = dialog.FindViewById<CheckBox>(Resource.Id.chk_vacated);
                chk_closed = dialog.FindViewById<CheckBox>(Resource.Id.chk_closed);
                chk_removed = dialog.FindViewById<CheckBox>(Resource.Id.chk_removed);
                tv_TimeExtDate = dialog.FindViewById<TextView>(Resource.Id.tv_TimeExtDate);
                et_TimeExtDate = dialog.FindViewById<EditText>(Resource.Id.et_TimeExtDate);
                et_Reason = dialog.FindViewById<TextView>(Resource.Id.et_Reason);

                // The time-extension date is read-only and hidden below; EnableStatus shows only
                // the granted and denied choices, for status 2.
                et_TimeExtDate.Enabled = false;

                img_Camera = dialog.FindViewById<ImageView>(Resource.Id.img_Camera);
                btn_SavePic = dialog.FindViewById<Button>(Resource.Id.btn_CancelAbateViolation);

                // Each dialog is inflated anew, so this lambda attaches to a fresh button and
                // handlers do not pile up on one view; a tap requests the image and disables the
                // button against a second request.
                btn_SavePic.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                    ViewModel.cmdGetViolationImageFrmServer.Execute();
                   
                        btn_SavePic.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                // Hidden by default; EnableStatus makes the denied and granted choices visible for
                // status 2.
                rdb_videnied.Visibility = Android.Views.ViewStates.Invisible;
                rdb_vigrant.Visibility = Android.Views.ViewStates.Invisible;
                tv_TimeExtDate.Visibility = Android.Views.ViewStates.Invisible;
                et_TimeExtDate.Visibility = Android.Views.ViewStates.Invisible;

                tv_Floor.Text = ViewModel.Floor;
                tv_Location.Text = ViewModel.Location;
                tv_CategoryDesc.Text = ViewModel.CategoryDesc;
                tv_nature.Text = ViewModel.NatureOrAction;
                tv_ViolCode.Text = ViewModel.ViolationCode;
                tv_ViolCodeDesc.Text = ViewModel.ViolCodeDesc;
                tv_InsType.Text = ViewModel.InspectionType;
                et_AbatementDate.Text = ViewModel.AbateDate;
                // Formatted without an unset check, so a DateTime.MinValue deadline shows as
                // "01-01-01".
                txt_Timedeadline.Text = ViewModel.IHDeadLineDate.ToString("MM-dd-yy");
                txt_description.Text = ViewModel.ViolationDesc;
                txt_whatremovdata.Text = ViewModel.IHRemoved;
                et_Reason.Text = ViewModel.IHDeadLineTime;

                // The image button is enabled only when the tapped row has a non-empty Reason.
                if (string.IsNullOrEmpty(reason))
                {
                    btn_SavePic.Enabled = false;
                }
                else
                { btn_SavePic.Enabled = true; }
             
                // Any non-zero value shows "Yes"; zero shows "No" and hides the hazard panel with
                // Invisible, so it still takes up space.
                if (ViewModel.IsImminentHazard != 0)
                {
                    tv_ImminentHazard.Text = "Yes";

                }
                else
                {
                    tv_ImminentHazard.Text = "No";
                    Ll_IH.Visibility = Android.Views.ViewStates.Invisible;
                }
                // Each flag below checks its box for any non-zero value and clears it for zero.
                if (ViewModel.IncludeToPrint == 0)
                {
                    chk_vidprint.Checked = false;
                }
                else
                {
                    chk_vidprint.Checked = true;
                }
                if (ViewModel.IsPremVacated == 0)
                {
                    chk_vacated.Checked = false;
                }
                else
                {
                    chk_vacated.Checked = true;
                }
                if (ViewModel.IsPremRemoved == 0)
                {
                    chk_removed.Checked = false;
                }
                else
                {
                    chk_removed.Checked = true;
                }
                if (ViewModel.IsPremClosed == 0)
                {
                    chk_closed.Checked = false;
                }
                else
                {
                    chk_closed.Checked = true;
                }

                // Both calls need the views of the new dialog found above; binding reads the
                // dialog field, so it must run after the new dialog is assigned.
                EnableStatus();

                binding();

                // The severity type is trimmed and upper-cased, so " m " counts as "M" (red text)
                // and "y" as "Y" (black text); any other value, or an empty one, hides both
                // severity views.
                if (!String.IsNullOrEmpty(RemoteInspection.VM.AppGlobal.SeverityType))
                {
                    if (AppGlobal.SeverityType.ToUpper().Trim() == "M")
                    {
                        ViolationSeveritytv.SetTextColor(Color.Red);
                    }
                    else if (AppGlobal.SeverityType.ToUpper().Trim() == "Y")
                    {
                        ViolationSeveritytv.SetTextColor(Color.Black);
                    }
                    else
                    {
                        ViolationSeveritytv.Visibility = Android.Views.ViewStates.Gone;
                        ViolationSeverity.Visibility = Android.Views.ViewStates.Gone;
                    }
                    ViolationSeveritytv.Text = ViewModel.SeverityDesc;
                }
                else
                {
                    ViolationSeveritytv.Visibility = Android.Views.ViewStates.Gone;
                    ViolationSeverity.Visibility = Android.Views.ViewStates.Gone;

                }
                // Shown only after every field and control is filled.
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Closes any progress dialog still open, even when building the dialog threw.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
            }

        }

        /// <summary>
        /// Fills the description fields of the passed object from the coded lists, skipping each
        /// lookup whose source code is null; errors, including a null argument, go only to the
        /// console and not to the UI.
        /// </summary>
        public void LoadInsViolationDtls(ZENDATRO.Phoenix.Object.Inspection.InsViolationHist objInsViolation)
        {
            try
            {
                objCodedBL = new RemoteInspection.BL.CodedBL();

                if (objInsViolation.InsType != null)
                {
                    objInsViolation.InsTypeDesc = objCodedBL.GetCodedDescriptiom("2911", objInsViolation.InsType, RemoteInspection.VM.AppGlobal.objCurLogOn.iJurisID);
                }

                if (objInsViolation.ViolCode != null)
                {
                    objInsViolation.ViolCodeDesc = objCodedBL.GetViolCodeDescriptiom(objInsViolation.ViolCodeID, objInsViolation.ViolCode);
                }

                if (objInsViolation.Severity != null)
                {
                    objInsViolation.SeverityDesc = objCodedBL.GetCodedDescriptiom("2664", objInsViolation.Severity, RemoteInspection.VM.AppGlobal.objCurLogOn.iJurisID);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("################################################'" + ex.ToString() + "'   #####################################################################");
            }
        }


        public void binding()
        {
            try
            {
                // Looked up in the current dialog, so this must run after dialog.SetContentView;
                // when there are no invoice rows the adapter is cleared so an earlier violation's
                // penalties do not remain, and exceptions here are ignored.
                list_PenaltyView = dialog.FindViewById<GridView>(Resource.Id.list_PenaltyView);

                if (ViewModel.objCRInvoiceDtlList != null && ViewModel.objCRInvoiceDtlList.Count > 0)
                {
                    list_PenaltyView.Adapter = new ViewPenaltyAdapter(this, ViewModel.objCRInvoiceDtlList);
                }
                else
                {
                    list_PenaltyView.Adapter = null;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Shows the violation status on the status controls
        /// </summary>
        private void EnableStatus()
        {
            try
            {
                // TimeExtDttm is rewritten in place to month-day-year format; Convert.ToDateTime
                // throws on text it cannot parse, and the catch below then skips all status
                // marking.
                DateTime timeExtdttm = DateTime.MinValue;
                if (!string.IsNullOrEmpty(ViewModel.TimeExtDttm))
                {
                    timeExtdttm = Convert.ToDateTime(ViewModel.TimeExtDttm);

                    ViewModel.TimeExtDttm = timeExtdttm != DateTime.MinValue ? timeExtdttm.ToString("MM-dd-yy") : "";
                }

                // Status mapping: 0 unabated, 1 abated, 2 unabated plus time extension with denied
                // or granted picked by IsTimeExt (0 or 1, other values pick neither), 3 void, 4
                // withdrawn, 5 unabated relabelled "New Violation", 6 recommend; any other value
                // marks nothing.
                if (ViewModel.Status == 0)
                {
                    rdb_vidunabated.Checked = true;

                }
                else if (ViewModel.Status == 1)
                {
                    rdb_vidabated.Checked = true;

                }
                else if (ViewModel.Status == 2)
                {
                    rdb_vidunabated.Checked = true;

                    rdb_vidTimeExt.Enabled = true;
                    rdb_vidTimeExt.Checked = true;
                    rdb_videnied.Visibility = Android.Views.ViewStates.Visible;
                    rdb_vigrant.Visibility = Android.Views.ViewStates.Visible;

                    if (ViewModel.IsTimeExt == 0)
                    {
                        rdb_videnied.Checked = true;

                    }
                    else if (ViewModel.IsTimeExt == 1)
                    {
                        rdb_vigrant.Checked = true;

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
                else if (ViewModel.Status == 5)
                {
                    rdb_vidunabated.Checked = true;
                    rdb_vidunabated.Text = "New Violation";

                }
                else if (ViewModel.Status == 6)
                {
                    rdb_vidunabated.Checked = false;
                    rdb_recommend.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// The report command runs entirely in the view model; this handler only reports its
        /// errors.
        /// </summary>
        private void img_print_Click(object sender, EventArgs e)
        {
            try
            {
                ViewModel.cmdGetRpt.Execute();

                
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Closes the progress dialog and any earlier error popup, then builds a new popup showing
        /// ViewModel.ErrorMessage with the error section visible and the close section gone; a tap
        /// outside does not close it, only btn_error does.
        /// </summary>
        private void ViewModel_evtNotesErrorReceived()
        {

            if (ObjProgressDialog != null)
            {
                ObjProgressDialog.Dismiss();
            }

            if (errordialog != null)
            {
                errordialog.Dismiss();
            }
            errordialog = new Dialog(this);
            errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
            errordialog.SetContentView(Resource.Layout.ErrorMessage);
            errordialog.SetCanceledOnTouchOutside(false);
            TextView lb_message = (TextView)errordialog.FindViewById(Resource.Id.lb_message);

            lb_message.Text = ViewModel.ErrorMessage;
            LinearLayout ll_close = (LinearLayout)errordialog.FindViewById(Resource.Id.ll_close);
            LinearLayout ll_error = (LinearLayout)errordialog.FindViewById(Resource.Id.ll_error);
            ll_close.Visibility = Android.Views.ViewStates.Gone;
            ll_error.Visibility = Android.Views.ViewStates.Visible;

            Button btn_error = (Button)errordialog.FindViewById(Resource.Id.btn_error);
            btn_error.Click += btn_error_Click;
            errordialog.Show();
        }

        /// <summary>
        /// Closes whichever error popup errordialog refers to at the time of the tap.
        /// </summary>
        void btn_error_Click(object sender, EventArgs e)
        {
            errordialog.Dismiss();
        }

        /// <summary>
        /// Only records the back action; the activity finishes in OnPause the next time it pauses.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        #endregion

        #region BackEvents

        /// <summary>
        /// The base back handling runs first, then the flag is set and cmdBack executes in the view
        /// model.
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
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Two-pass decode of the saved image: the first pass reads only its size, and the second
        /// decodes a sampled-down bitmap for a 150 by 150 target; being async void, any exception
        /// thrown here is reported through the catch rather than to the caller.
        /// </summary>
        public async void ImageBinding(string  ViolationImage)
        {
            try
            {
                using (BitmapFactory.Options options = await GetBitmapOptionsOfImageAsync(ViolationImage))
                {

                   // The requested 150 by 150 size sets the sample factor through
                   // CalculateInSampleSize, so a large photo is decoded at a fraction of its pixel
                   // count.
                   using (Bitmap  bitmap = await LoadScaledDownBitmapForDisplayAsync(ViolationImage, options, 150, 150))
                    {
                        img_Camera.SetImageBitmap(bitmap);
                       if (bitmap != null)
                        {
                            bitmap.Dispose();
                        }
                    }

                    if (options != null)
                        { options.Dispose(); }
                }
               
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            finally
            {
                // Closes the progress dialog shown when the image download started.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// Byte-array form of the size pass: with InJustDecodeBounds set, the decode fills OutWidth
        /// and OutHeight without allocating pixels.
        /// </summary>
        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(byte[] FilePath)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true

                };
                // The result will be null because InJustDecodeBounds == true.

                await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);

                return options;

            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Needs options from the size pass, since CalculateInSampleSize reads OutWidth and
        /// OutHeight; clearing InJustDecodeBounds makes this decode return an actual bitmap.
        /// </summary>
        public async Task<Android.Graphics.Bitmap> LoadScaledDownBitmapForDisplayAsync(byte[] FilePath, BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);


                options.InJustDecodeBounds = false;

                return await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);

            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// File-path form of the size pass used by ImageBinding; on error it reports and returns
        /// null.
        /// </summary>
        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(string FilePath)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true

                };
                // The result will be null because InJustDecodeBounds == true.

                await BitmapFactory.DecodeFileAsync(FilePath, options);

                return options;

            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// File-path form of the sampled decode; on error it reports and returns null, which leaves
        /// the image view cleared.
        /// </summary>
        public async Task<Android.Graphics.Bitmap> LoadScaledDownBitmapForDisplayAsync(string FilePath, BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);


                options.InJustDecodeBounds = false;

                return await BitmapFactory.DecodeFileAsync(FilePath, options);

            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Picks the largest power of two that still keeps both halved sides above the request; for
        /// an 800 by 1200 image and 150 by 150 it gives halves 400 and 600, then 200 and 300 at 2,
        /// then 100 at 4 fails, so it returns 4.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image

            float height = options.OutHeight;
            float width = options.OutWidth;

            double inSampleSize = 1D;

            // An image that fits within the requested size on both sides keeps a factor of 1 and
            // is decoded at full size.
            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = (int)(height / 2);
                int halfWidth = (int)(width / 2);

                // Both halved sides must exceed the request, so the loop stops as soon as either
                // side would drop to the requested size or below.
                while ((halfHeight / inSampleSize) > reqHeight
                    && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }



            return (int)inSampleSize;



        }



    }

}
