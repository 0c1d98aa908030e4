/*
 * Shows the result screen for the registration held in AppGlobal: header details, the violation
 * list, a signature pad with the owner's name, and buttons to finalize the inspection and print
 * its report. OnCreate binds the views, fills the header, asks the view model for the current
 * violation list and mounts a CaptureSignatureView. The evtCurrentViolationListReceived handler
 * then fills the list and swaps in any saved signature image. Handlers are attached in OnResume
 * and detached in OnPause, and IsBackCalled, set by the navigation handlers, makes OnPause finish
 * the activity. Finalizing runs AlertDialog, then CallSingnature, which stores the drawn canvas as
 * Base64 PNG in ViewModel.SignatureBytes, then CallReportPrint, which runs the print command only
 * when DetectNetwork finds a connection.
 */
using System;
  
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using Android.Net;
using SignatureControl;
using Android.Graphics;
using Android.Text;
using Android.Content.PM;
using Android.Views;
namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard is kept hidden when the screen opens, and the window pans instead of
    /// resizing when the keyboard is shown.
    /// </summary>
    [Activity(Label = "Proceed_Email", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class InspectionResult : BaseView<InspectionResultViewModel>
    {
        /// <summary>
        /// Created once in OnCreate and kept for the activity's life, so btn_clear_Click can re-add
        /// the same instance after the container has been emptied.
        /// </summary>
        private CaptureSignatureView _capture;
        private InspectionResultAdapter objInspectionResultAdapter;
        private InsViolationList objInsViolationList;
        TextView txt_insrsltbusinessname, txt_insrsltlocation, txt_VIDivision, txt_sstateregno, txt_vioInspector, txt_VIUserName, txt_insrsltcontact;
        TextView txt_sign;
        /// <summary>
        /// Label text read from the repository in OnCreate; when it is empty the header falls back
        /// to a "System ID#" prefix.
        /// </summary>
        private string StateRegNo = string.Empty;
       private ProgressDialog PrintProgress;
       EditText editText4, txt_Comments;
        Button btn_irsingdone, btn_irViewPdf, mapback_btn;
        Intent intent;
        Dialog dialog;
        LinearLayout layout;
        Button btn_clear;
        TextView txt_vioResult;
        ListView List_pi;
        /// <summary>
        /// Static so it can be handed to CaptureSignatureView through that class's static _paint
        /// field.
        /// </summary>
        private static  Paint _paint;
        /// <summary>
        /// True while the container shows a restored signature image instead of the live canvas;
        /// set when a saved signature is loaded and reset by btn_clear_Click.
        /// </summary>
        bool IsSignature = false;
        CheckBox chk_fpb, chk_sign;
        /// <summary>
        /// Set by the navigation handlers so that the next OnPause calls Finish; while it stays
        /// false, pausing leaves the activity alive for OnResume to rewire.
        /// </summary>
        bool IsBackCalled;
        /// <summary>
        /// Field-usage code for repository key 7410002, which selects the colour of the
        /// registration number header.
        /// </summary>
        char lblStateRegNo;
        /// <summary>
        /// Inflates the result layout; an exception here is shown through the view model's
        /// navigation alert instead of propagating.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Ins_Result_View);  
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);

            }       
        }
        /// <summary>
        /// Builds the screen only when a registration is selected; without one it calls
        /// LoginView.DoLogin and binds no views.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                ViewModel.Debug("OnCreate method is calling...");
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to sensor landscape and 0 to sensor portrait; any other
                    // value leaves the orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;

                    }
                    txt_sstateregno = FindViewById<TextView>(Resource.Id.txt_insrsltstateregno);
                    txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_insrsltfiredept);
                    txt_insrsltbusinessname = FindViewById<TextView>(Resource.Id.txt_insrsltbusinessname);
                    txt_insrsltlocation = FindViewById<TextView>(Resource.Id.txt_insrsltlocation);
                    txt_vioInspector = FindViewById<TextView>(Resource.Id.ivresulttxt_inspector);
                    txt_VIUserName = FindViewById<TextView>(Resource.Id.txt_VIUserName);
                    txt_Comments = FindViewById<EditText>(Resource.Id.editText3);
                    txt_sign = FindViewById<TextView>(Resource.Id.LBL_Sign);
                    chk_sign = FindViewById<CheckBox>(Resource.Id.chk_sign);
                    btn_irsingdone = FindViewById<Button>(Resource.Id.btn_irsingdone);
                    editText4 = FindViewById<EditText>(Resource.Id.editText4);
                    btn_irViewPdf = FindViewById<Button>(Resource.Id.btn_irViewPdf);
                    btn_clear = FindViewById<Button>(Resource.Id.btn_clear);
                    layout = FindViewById<LinearLayout>(Resource.Id.card_addPicture_container);
                    txt_vioResult = FindViewById<TextView>(Resource.Id.txt_vioResult);
                    List_pi = FindViewById<ListView>(Resource.Id.List_pi);
                    chk_fpb = FindViewById<CheckBox>(Resource.Id.chk_fpb);
                    txt_insrsltcontact = FindViewById<TextView>(Resource.Id.txt_insrsltcontact);
                    mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                    // This plain text is replaced a few lines below by the underlined version.
                    txt_sstateregno.Text ="System ID# " + AppGlobal.SelectedRegistrationData.RegNo;
                    txt_VIDivision.Text = AppGlobal.FireDeptName;
                    txt_VIUserName.Text = AppGlobal.PFName;
                    txt_vioInspector.Text = AppGlobal.PFName;
                    txt_insrsltbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_insrsltlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // For example, InspectionsDone 3 and TotalInspections 5 give "Inspections :
                    // 3/5".
                    FindViewById<TextView>(Resource.Id.txt_insrsltsummaryhead).Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    // The same key 7410002 supplies both this label text and the usage code read
                    // below.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // With an empty label and RegNo 1001 the header reads "System ID#  1001"; with
                    // label "ABC" it reads "ABC 1001". Either way the text is underlined through
                    // Html.FromHtml.
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_sstateregno.SetText(Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo+ "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_sstateregno.SetText(Html.FromHtml("<u>"+StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);
                    }
                    // Default colour, overridden by the usage code: 'M' gives red, 'Y' black, 'N'
                    // silver, and any other code dark blue.
                    txt_sstateregno.SetTextColor(Color.DarkBlue);
                        lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                        if (lblStateRegNo == 'M')
                        {
                            txt_sstateregno.SetTextColor(Color.Red);

                        }
                        else if (lblStateRegNo == 'Y')
                        {
                            txt_sstateregno.SetTextColor(Color.Black);

                        }
                        else if (lblStateRegNo == 'N')
                        {
                            txt_sstateregno.SetTextColor(Color.Silver);

                        }
                        else
                        {
                            txt_sstateregno.SetTextColor(Color.DarkBlue);

                        }
                    // The balance is shown only when TotalBalanceIsNull is false; otherwise the
                    // field is empty. The colour is red in both cases.
                    txt_insrsltcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == false ? AppGlobal.SelectedRegistrationData.TotalBalance : "";                   
                        txt_insrsltcontact.SetTextColor(Color.Red);
                        // Has its own try so that a failed violation-list request still lets the
                        // signature pad below be set up.
                        try
                        {
                            ViewModel.GetCurrentViolationList(AppGlobal.SelectedRegistration);
                        }
                        catch (Exception ex)
                        {
                            ViewModel.PageNavagationAlert(ex.Message);
                        }

                        // Opaque black, anti-aliased stroke with round joins and caps, 8 pixels
                        // wide, used to draw the signature.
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
                      
                    // The paint is assigned to the view's static field before the capture view is
                    // constructed and placed in the container.
                    SignatureControl.CaptureSignatureView._paint = _paint;
                        _capture = new CaptureSignatureView(this);
                        layout.AddView(_capture);
                      // The comments box stays hidden until the FPB check box is ticked (see
                      // chk_fpb_Click).
                      txt_Comments.Visibility = ViewStates.Invisible;
                }
                else
                {
                    LoginView.DoLogin();
                }
                ViewModel.Debug("OnCreate method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);

            }
        }

        /// <summary>
        /// Mirrors the check box into SignatureRequired as 1 or 0 and shows the signature label in
        /// red when a signature is required. isSignatureRequired applies the same mapping from the
        /// view model's isSignature.
        /// </summary>
        void chk_sign_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_sign.Checked)
                {
                    txt_sign.SetTextColor(Color.Red);
                    ViewModel.SignatureRequired = (short)1;
                }
                else
                {
                    txt_sign.SetTextColor(Color.Black);
                    ViewModel.SignatureRequired = (short)0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }

        /// <summary>
        /// A pending drawing is encoded only when no signature is stored yet. After that,
        /// IsBackCalled is set and the home command runs, so the following OnPause finishes this
        /// activity.
        /// </summary>
        void btn_irsingdone_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Debug("btn_irsingdone_Click method is calling...");
                if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    CallSingnature();
                }
                IsBackCalled = true;
                ViewModel.cmdHomeClicked.Execute();
                ViewModel.Debug("btn_irsingdone_Click method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        void btn_clear_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Debug("btn_clear_Click method is calling...");
                // Empties the container whether it holds a restored image or the live canvas, then
                // puts the same _capture back.
                layout.RemoveAllViewsInLayout();
                layout.RemoveAllViews();
                ViewModel.SignatureBytes = "";
                layout.AddView(_capture); //CaptureSignatureView
                // While AppGlobal.IsSignature is false, CallSingnature encodes nothing.
                AppGlobal.IsSignature = false;
                // The canvas is wiped only when the container was showing it; when a restored
                // image was showing, the canvas is only re-added.
                if (!IsSignature)
                {
                    _capture.ClearCanvas();
                }
                IsSignature = false;
                ViewModel.Debug("btn_clear_Click method calling is completed...");

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Ticking FPB shows the comments box and unticking hides it. The state is stored in
        /// ViewModel.IsFPB as 1 or 0.
        /// </summary>
        void chk_fpb_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_fpb.Checked)
                {
                    txt_Comments.Visibility = ViewStates.Visible;
                }
                else
                {
                    txt_Comments.Visibility = ViewStates.Invisible;
                }
                ViewModel.IsFPB = chk_fpb.Checked == true ? Convert.ToInt16("1") : Convert.ToInt16("0");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Finalizing and printing both go through AlertDialog, which decides whether to ask for
        /// confirmation.
        /// </summary>
        void btn_irViewPdf_Click(object obj, EventArgs args)
        {
            try
            {
                AlertDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Tapping the registration number first captures and saves a pending signature, but only
        /// when none is stored. It then navigates to the registration details and marks the
        /// activity to finish on pause.
        /// </summary>
        void txt_sstateregno_Click(object obj, EventArgs args)
        {
            try
            {
                if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    CallSingnature();
                    ViewModel.SaveSignature();
                }
                IsBackCalled = true;
                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Dismisses and nulls both dialogs and removes exactly the handlers added in OnResume.
        /// Because of this, the next resume subscribes each handler once and does not stack
        /// duplicates.
        /// </summary>
        protected override  void OnPause()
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
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                    PrintProgress = null;
                }
                ViewModel.evtCurrentViolationListReceived -= ViewModel_evtCurrentViolationListReceived;
                ViewModel.evtDownloadStart -= ViewModel_evtDownloadStart;
                ViewModel.evtUpLoadCompleted -= ViewModel_evtUpLoadCompleted;
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                txt_sstateregno.Click -= txt_sstateregno_Click;
                chk_fpb.Click -= chk_fpb_Click;
                btn_clear.Click -= btn_clear_Click;
                btn_irsingdone.Click -= btn_irsingdone_Click;
                btn_irViewPdf.Click -= btn_irViewPdf_Click;
                mapback_btn.Click -= mapback_btn_Click;
                chk_sign.Click -= chk_sign_Click;
                // Lets the view model drop its web-service subscriptions while the screen is not
                // in the foreground.
                ViewModel.RemoveWSEvents();
                ViewModel.Debug("OnPause method calling is completed...");
                // The activity is finished only when a navigation handler asked for it. A plain
                // pause, such as switching apps, keeps it alive.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only records that leaving was requested, so the next OnPause finishes this activity.
        /// </summary>
        void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        /// <summary>
        /// Drops the references to the adapter and the violation list; exceptions go to the
        /// navigation alert.
        /// </summary>
        void RemoveUIDeclaration()
        {
            try
            {
                objInspectionResultAdapter = null;
                objInsViolationList = null;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        protected override  void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// Creates fresh dialog instances, because OnPause nulls them, and attaches the same
        /// view-model events and click handlers that OnPause detaches.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method is calling...");
                dialog=new Dialog(this); 
                PrintProgress=new ProgressDialog(this);
                ViewModel.evtCurrentViolationListReceived += ViewModel_evtCurrentViolationListReceived;
                ViewModel.evtDownloadStart += ViewModel_evtDownloadStart;
                ViewModel.evtUpLoadCompleted += ViewModel_evtUpLoadCompleted;
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                txt_sstateregno.Click += txt_sstateregno_Click;
                chk_fpb.Click += chk_fpb_Click;
                btn_clear.Click += btn_clear_Click;
                btn_irsingdone.Click += btn_irsingdone_Click;
                btn_irViewPdf.Click += btn_irViewPdf_Click;
                mapback_btn.Click += mapback_btn_Click;
                chk_sign.Click += chk_sign_Click;
                ViewModel.Debug("OnResume method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }
        protected override  void OnStart()
        {
            base.OnStart();
        }
        /// <summary>
        /// Runs when the view model reports the violation list. It fills the list, then restores
        /// any stored signature, owner name, FPB state, button labels and signature requirement.
        /// </summary>
        void ViewModel_evtCurrentViolationListReceived()
        {
            try
            {

                ViewModel.Debug("ViewModel_evtCurrentViolationListReceived method is calling...");
                LoadInformation();
                
                //Splash the saved Signature                
                ImageView image = null;                

                byte[] data = null;
                Bitmap bmp = null;
                // SignatureBytes holds Base64 PNG data, as written by CallSingnature. It is
                // decoded into a bitmap and shown in an ImageView instead of the canvas.
                if (!string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    IsSignature = true;
                    image = new ImageView(this);
                     data = Convert.FromBase64String(ViewModel.SignatureBytes);
                    bmp = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                  
                    // A container that has not been measured yet reports width or height 0, so the
                    // image is scaled to a fixed 650 by 180 instead.
                    if (layout.Width > 0 && layout.Height > 0)
                    {
                        image.SetImageBitmap(Bitmap.CreateScaledBitmap(bmp, layout.Width, layout.Height, false));
                    }
                    else
                    {
                        image.SetImageBitmap(Bitmap.CreateScaledBitmap(bmp, 650, 180, false));
                    }
                    // After this, the capture view is detached until btn_clear_Click adds it back,
                    // so drawing is possible only after a clear.
                    layout.RemoveAllViews();
                    layout.RemoveAllViewsInLayout();
                    layout.AddView(image);
                    data = null;
                    bmp = null;

                }  

                editText4.Text = ViewModel.BuildingOwnerName;
                // IsFPB 1 ticks the box and any other value leaves it unticked. The comments box
                // visibility is not changed here.
                chk_fpb.Checked = ViewModel.IsFPB==1?true:false;
                ViewModel.setBtnLables();
                isSignatureRequired();
                ViewModel.Debug("ViewModel_evtCurrentViolationListReceived method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Sets the check box, SignatureRequired and label colour from ViewModel.isSignature: 1
        /// means required and shows red, any other value means not required and shows black.
        /// </summary>
        void isSignatureRequired()
        {
            try
            {
                if (ViewModel.isSignature == 1)
                {
                    chk_sign.Checked = true;
                    ViewModel.SignatureRequired = (short)1;
                    txt_sign.SetTextColor(Color.Red);
                }
                else
                {
                    chk_sign.Checked = false;
                    ViewModel.SignatureRequired = (short)0;
                    txt_sign.SetTextColor(Color.Black);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Reuses the progress dialog or recreates it after OnPause nulled it. It shows as a 300 by
        /// 300 centred spinner that cannot be dismissed by touching outside, and any exception is
        /// swallowed.
        /// </summary>
        void ViewModel_evtDownloadStart()
        {
            try
            {
                if (PrintProgress == null)
                {
                    PrintProgress = new ProgressDialog(this);
                }
                PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                // The message is set only when RPTStatusMsg is non-empty; otherwise the dialog
                // keeps whatever message it had.
                if (!string.IsNullOrEmpty(ViewModel.RPTStatusMsg))
                {
                    PrintProgress.SetMessage(ViewModel.RPTStatusMsg);
                }
                PrintProgress.Window.SetLayout(300, 300);
                PrintProgress.Window.SetGravity(GravityFlags.Center);
                PrintProgress.SetCanceledOnTouchOutside(false);
                PrintProgress.Show();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Updates the message of the current progress dialog, if one exists, with the latest
        /// report status.
        /// </summary>
        void ViewModel_evtUpLoadCompleted()
        {
            if (PrintProgress != null)
            {
                PrintProgress.SetMessage(ViewModel.RPTStatusMsg);
            }
        }
        /// <summary>
        /// Closes any progress or earlier dialog and then shows NavagationErrorMsg in a dialog that
        /// has only an OK button. The button's handler dismisses the dialog, and any exception
        /// while building it is swallowed.
        /// </summary>
        void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (PrintProgress != null) { PrintProgress.Dismiss(); }
                if (dialog != null) { dialog.Dismiss(); }
                dialog = new Dialog(this);
                //assigning the reference of dialog
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.CustomDialogView);
                dialog.SetCanceledOnTouchOutside(false);
                ((TextView)dialog.FindViewById(Resource.Id.DialogMessage)).Text = ViewModel.NavagationErrorMsg;
                LinearLayout ll_cancel = (LinearLayout)dialog.FindViewById(Resource.Id.ll_cancel);
                LinearLayout ll_ok = (LinearLayout)dialog.FindViewById(Resource.Id.ll_ok);
                ll_cancel.Visibility = ViewStates.Gone;
                ll_ok.Visibility = ViewStates.Visible;
                ((Button)dialog.FindViewById(Resource.Id.btn_done)).Click += delegate(object c, EventArgs e) { dialog.Dismiss(); };
                dialog.Show();
            }
            catch (Exception)
            { 
            }
        }
        protected override  void OnStop()
        {
            base.OnStop();
        }
        protected override  void OnDestroy()
        {
            base.OnDestroy();
		}
        /// <summary>
        /// When either the upload or the report download is not yet complete, asks for confirmation
        /// before capturing the signature and printing. Once both are complete, it prints again
        /// directly without asking.
        /// </summary>
        public void AlertDialog()
        {
            try
            {

                if (!ViewModel.IsUploadCompleted || !ViewModel.IsRptDownloaded)
                {
                    dialog = new Dialog(this);
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.CustomDialogView_YN);
                    dialog.SetCanceledOnTouchOutside(false);
                    ((TextView)dialog.FindViewById(Resource.Id.DialogMessage)).Text = "This process will finalize the inspection. Do you want to Continue?";
                    Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btn_yes);
                    Button btn_no = (Button)dialog.FindViewById(Resource.Id.btn_no);
                    btn_yes.Click += delegate(object c, EventArgs e)
                    {  
                            try
                            {
                                // On Yes, the confirmation closes, the drawn signature is encoded
                                // and the report is requested, in that order, so the report is
                                // requested only after any new signature has been stored.
                                if (dialog != null) { dialog.Dismiss(); }
                                CallSingnature();
                                CallReportPrint();
                            }
                                catch (Exception ex)
                            {
                                ViewModel.PageNavagationAlert(ex.Message);
                            }
                        finally {
                                // Runs whether the print call returned or threw, so any progress
                                // dialog is closed either way.
                                if (PrintProgress != null) { PrintProgress.Dismiss(); }
                        }
                    };
                    // No cancels the dialog, which leaves the inspection unchanged.
                    btn_no.Click += delegate(object c, EventArgs e) { dialog.Cancel(); };
                    dialog.Show();
                }
                else
                {
                    CallReportPrint();
                }
            }
            catch (Exception ex)
            {
                if (PrintProgress != null) { PrintProgress.Dismiss(); }
                ViewModel.PageNavagationAlert(ex.Message);
            }
           
        }
        /// <summary>
        /// Encodes the canvas only when AppGlobal.IsSignature is true. The bitmap is compressed to
        /// PNG, which is lossless so the quality value has no effect, and then Base64-encoded into
        /// SignatureBytes along with the owner name.
        /// </summary>
        private void CallSingnature()
        {
            ViewModel.Debug("CallSingnature method is calling...");
           System.IO.MemoryStream stream = null;
            string encodedImage = ""; 
            try
            {
                if (AppGlobal.IsSignature)
                 {
                    _capture.CanvasBitmap();
                    stream = new System.IO.MemoryStream();
                    _capture.CanvasBitmap().Compress(Bitmap.CompressFormat.Png, 100, stream);
                    encodedImage = Convert.ToBase64String(stream.ToArray());
                    // The owner-name field is fetched again by id before its text is copied into
                    // BuildingOwnerName.
                    editText4 = FindViewById<EditText>(Resource.Id.editText4);
                    ViewModel.SignatureBytes = encodedImage;
                    ViewModel.BuildingOwnerName = editText4.Text;
                    // Resetting the flag means a second call without new drawing keeps the stored
                    // signature and does not encode again.
                    AppGlobal.IsSignature = false;
                }
                ViewModel.Debug("CallSingnature method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                stream = null;
                encodedImage = ""; 
            }
        }

        /// <summary>
        /// Sets the report mode to "Print" and runs the print command only when DetectNetwork
        /// returns true; otherwise it shows the offline message.
        /// </summary>
        private void CallReportPrint()
        {
            try
            {
                ViewModel.Debug("CallReportPrint method is calling...");
                if (DetectNetwork())
                {
                    ViewModel.ReportMode = "Print";                    
                    ViewModel.cmdPrintRptClicked.Execute();
                }
                else
                {
                    ViewModel.PageNavagationAlert("The inspection is saved Locally, But not able to send to the server at this moment. Check N/W connectivity and upload again");
                }
                ViewModel.Debug("CallReportPrint method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Returns true when the active network is connected or the Wi-Fi network state is
        /// Connected, and records the result in ViewModel.IsNetwork. Exceptions are rethrown to the
        /// caller, and CallReportPrint catches them.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager connMgr = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                Android.Net.NetworkInfo.State isWiFi = connMgr.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeInfo = connMgr.ActiveNetworkInfo;
                if ((activeInfo != null) && (activeInfo.IsConnected) || (isWiFi == Android.Net.NetworkInfo.State.Connected))
                {
                    ViewModel.IsNetwork = true;
                    return true;
                }
                else
                {
                    ViewModel.IsNetwork = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The base call runs first. After it, the home command runs when the upload is complete
        /// and the back command runs otherwise, and any exception is ignored.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                if (ViewModel.IsUploadCompleted){
                    ViewModel.cmdHomeClicked.Execute();
                }
                else
                {
                    ViewModel.cmdBack.Execute();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Binds ViewModel.objInsViolationList to the list through InspectionResultAdapter. A null
        /// or empty list hides the list view and shows "No Violation Found" instead.
        /// </summary>
        public void LoadInformation()
        {
            try
            {
                ViewModel.Debug("LoadInformation method is calling...");
                objInsViolationList = null;
                objInsViolationList = ViewModel.objInsViolationList;
                if (objInsViolationList != null && objInsViolationList.Count > 0)
                {
                    txt_vioResult.Visibility = ViewStates.Gone;
                    objInspectionResultAdapter = new InspectionResultAdapter(this, objInsViolationList);
                    List_pi.Visibility = ViewStates.Visible;
                    // The list gets a light grey background only when it has rows to show.
                    List_pi.SetBackgroundColor(Color.LightGray);
                    List_pi.Adapter = objInspectionResultAdapter;
                }
                else
                {
                    txt_vioResult.Visibility = ViewStates.Visible;
                    txt_vioResult.Text = "No Violation Found ";
                    List_pi.Visibility = ViewStates.Gone;
                    // The count is written as the literal 0 because this branch covers both null
                    // and empty lists.
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
                ViewModel.Debug("LoadInformation method calling is completed...");

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
    }
}
