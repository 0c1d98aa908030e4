/*
 * Runs a screen where the user picks a staff entry from a searchable coded list, loads that
 * person's details and stored signature, and either shows the stored signature or lets a new one
 * be drawn and uploaded. OnCreate finds the views, builds the shared stroke paint and capture
 * view, and keeps the signature area hidden and Update/Clear disabled. OnResume attaches every
 * button and view-model handler and requests the coded list; OnPause detaches them all. Picking a
 * row runs cmdLoadPFDetails, and ViewModel_evtDownLoadFinished then fills the form. Update encodes
 * the drawing via CallSingnature before cmdSavePFDetails, and the photo button downloads an image
 * that ViewModel_evtPFImageReceived writes to disk and shows scaled down.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// AdjustPan pans the window instead of resizing it when the keyboard opens, and
    /// StateAlwaysHidden keeps the keyboard closed whenever the screen gains focus, so the
    /// signature canvas keeps its size.
    /// </summary>
    [Activity(Label = "PFSignature",WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden,Theme = "@style/Remote.AppTheme")]
    public class PFSignature : BaseView<PFSignatureViewModel>
    {
        private LinearLayout layout;
        /// <summary>
        /// Static, and also assigned to CaptureSignatureView's static _paint in OnCreate, so every
        /// capture view made afterwards draws with this one stroke style.
        /// </summary>
        private static Paint _paint;
        /// <summary>
        /// The drawable signature surface placed inside layout; OnListItemClick replaces it with a
        /// new instance, while the clear and search-click paths reuse and wipe the current one.
        /// </summary>
        private SignatureControl.CaptureSignatureView _capture;
        string FileName = string.Empty;
        Dialog dialog;
        CodedList objcodedList;
        CodedList objSearchcodedList;
        int buttontype;
        EditText txtpf;
        EditText txt_PFcode;
        TextView Lbl_pfcode;
        TextView txt_empdata;
        ImageViewHolder objViewHolder;
        /// <summary>
        /// True while layout shows a stored signature as an ImageView (set in
        /// ViewModel_evtDownLoadFinished), false while it holds the drawable capture view.
        /// </summary>
        bool IsSignature = false;
        Button btn_SavePic;
        Button btn_vid1;
        Button btn_pf;
        Button btn_vidlocationlookup;
        Button btn_vid2;
        Button mapback_btn;
        Button btn_cancel;
        Button btn_update;
        Button btn_clear;
        TextView txtmarshal;
        TextView txtfdept;
        TextView txt_address;
        TextView txtofficer;
        TextView txt_sex;
        TextView txt_email;
        TextView txt_phone;
        TextView txt_VIInstanceDBName;
        TextView txt_VIGridCount;
        /// <summary>
        /// Set by the back and cancel buttons; OnPause reads it and finishes the activity, so the
        /// screen closes on the pause that follows the tap.
        /// </summary>
        bool IsBackCalled = false;
        /// <summary>
        /// One progress dialog is reused: every place that shows a new one dismisses the current
        /// one first, so at most one spinner is on screen.
        /// </summary>
        ProgressDialog objProgressDialog = null;
        EditText custtxt_codevalue;
        EditText custtxt_codedesc;
        TextView txt_codeId;
        Java.IO.File _file;
        Java.IO.File _dir;
        LinearLayout signlayout;
        /// <summary>
        /// Set true whenever the signature area is reset to a blank canvas and false when an upload
        /// begins.
        /// </summary>
        bool IsSignClear;
        Dialog Errordialog;
        ImageView objimageview;
        /// <summary>
        /// Scratch values used while decoding a stored signature; both are set back to null once
        /// the image view has its scaled copy.
        /// </summary>
        byte[] decodedByteArray;
        Bitmap bitmap;
        /// <summary>
        /// Rows matching the current search text; OnSearchListItemClick indexes into it, so it must
        /// stay the list behind the grid's adapter while that handler is attached.
        /// </summary>
        CodedList TempPFCodeList;
        Button btn_CodeSearch;
        Android.Graphics.Canvas cans;
        /// <summary>
        /// Inflates the layout whose views OnCreate then looks up by ID; an inflation error is
        /// shown through the view model's alert instead of being thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.pfsignature);
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());

            base.OnCreate(bundle);
            try
            {
                // 1 forces sensor landscape and 0 sensor portrait; any other value keeps the
                // orientation the activity already has.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.SensorPortrait;
                }
                layout = FindViewById<LinearLayout>(Resource.Id.linearsign);
                signlayout = FindViewById<LinearLayout>(Resource.Id.linearsn);
                btn_SavePic = FindViewById<Button>(Resource.Id.btn_SavePic);
                mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                txt_VIInstanceDBName = FindViewById<TextView>(Resource.Id.txt_VIInstanceDBName);
                txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                btn_cancel = FindViewById<Button>(Resource.Id.btn_cancel);
                btn_clear = FindViewById<Button>(Resource.Id.btn_clear);
                btn_update = FindViewById<Button>(Resource.Id.btn_update);
                txt_PFcode = FindViewById<EditText>(Resource.Id.txt_PFcode);
                txtpf = FindViewById<EditText>(Resource.Id.txt_pf);
                Lbl_pfcode = FindViewById<TextView>(Resource.Id.lblpfcode);
                txt_VIInstanceDBName.Text = AppGlobal.InstanceDBName;
                txt_empdata = FindViewById<TextView>(Resource.Id.txt_empdata);
                // Shows progress from the global counters, e.g. 3 done of 10 gives "Inspections :
                // 3/10".
                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                objViewHolder = new ImageViewHolder();
                objViewHolder.img_Camera = FindViewById<ImageView>(Resource.Id.imageview_pfimage);
                objViewHolder.img_Camera.SetBackgroundResource(Resource.Drawable.s_camera);
                btn_pf = FindViewById<Button>(Resource.Id.btnpf);
                // Black, anti-aliased stroke with round joins and caps and an 8-pixel width, so
                // signature lines stay smooth at corners and ends.
                _paint = new Paint()
                {
                    AntiAlias = true,
                    Dither = true,
                    Color = Color.Argb(255, 0, 0, 0)
                };
                _paint.SetStyle(Paint.Style.Stroke);
                _paint.StrokeJoin = Paint.Join.Round;
                _paint.StrokeCap = Paint.Cap.Round;
                _paint.StrokeWidth = 8;

                // Must be set before the capture view is created; the field is static, so the
                // capture views created later in OnListItemClick use the same paint.
                SignatureControl.CaptureSignatureView._paint = _paint;
                _capture = new SignatureControl.CaptureSignatureView(this);
                layout.AddView(_capture);
                txtmarshal = FindViewById<TextView>(Resource.Id.txtmarshal);
                txtfdept = FindViewById<TextView>(Resource.Id.txtfdept);
                txt_address = FindViewById<TextView>(Resource.Id.txtaddress);
                txtofficer = FindViewById<TextView>(Resource.Id.txt_officer);
                txt_sex = FindViewById<TextView>(Resource.Id.txtsex);
                txt_email = FindViewById<TextView>(Resource.Id.txtemail);
                txt_phone = FindViewById<TextView>(Resource.Id.txtphone);
                txt_PFcode = FindViewById<EditText>(Resource.Id.txt_PFcode);
                this.btn_SavePic.Enabled = false; //Disabling the Save Button
                // Update and Clear stay disabled, and the signature area stays hidden, until a
                // staff member is picked and their details finish loading; a resume keeps them.
                btn_update.Enabled = false;
                btn_clear.Enabled = false;
                layout.Visibility = Android.Views.ViewStates.Gone;
               
                // Ensures the pictures folder exists before ViewModel_evtPFImageReceived writes
                // the downloaded photo into _dir.
                CreateDirectoryForPictures();

            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Handlers are attached here and removed in OnPause, so each pause/resume cycle leaves
        /// exactly one subscription per event; the coded list is fetched again on every resume and
        /// delivered through ViewModel_evtPFCodedList.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                AppGlobal.IsPFscreen = true;

                // Created only once; later the field holds whatever ProgressDialog.Show returned,
                // and Dismiss on it is called before each replacement.
                if (objProgressDialog == null)
                {
                    objProgressDialog = new ProgressDialog(this);
                }
                btn_SavePic.Click += btn_SavePic_Click;
                ViewModel.evtPFCodedList += ViewModel_evtPFCodedList;
                ViewModel.evtDownLoadFinished += ViewModel_evtDownLoadFinished;
                ViewModel.evtPFDetailsErrorAlert += ViewModel_evtPFDetailsErrorAlert;
                ViewModel.evtPFImageReceived += ViewModel_evtPFImageReceived;

                mapback_btn.Click += mapback_btn_Click;
                btn_cancel.Click += btn_cancel_Click;
                btn_update.Click += btn_update_Click;
                btn_clear.Click += btn_clear_Click;
                btn_pf.Click += btn_pf_Click;

                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Undoes everything OnResume attached; if any handler were left on, the next resume would
        /// add a second copy and each click or event would run twice.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Closes any lookup or confirmation dialog so it isn't left attached to a window
                // that is going away.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                // With this flag false, the Update button does nothing after a resume until the
                // flag is set true again.
                AppGlobal.IsSignature = false;
               
                AppGlobal.IsPFscreen = false;
                btn_SavePic.Click -= btn_SavePic_Click;
                mapback_btn.Click -= mapback_btn_Click;
                btn_cancel.Click -= btn_cancel_Click;
                btn_update.Click -= btn_update_Click;
                btn_pf.Click -= btn_pf_Click;
                btn_clear.Click -= btn_clear_Click;

                ViewModel.evtPFImageReceived -= ViewModel_evtPFImageReceived;
                ViewModel.evtPFCodedList -= ViewModel_evtPFCodedList;
                ViewModel.evtDownLoadFinished -= ViewModel_evtDownLoadFinished;
                ViewModel.evtPFDetailsErrorAlert -= ViewModel_evtPFDetailsErrorAlert;

                ViewModel.RemoveWSEvents();
                // The back and cancel buttons only set IsBackCalled; the activity is actually
                // closed here.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation before uploading. Yes dismisses the dialog, shows an "Uploading
        /// Signature" spinner and runs cmdSavePFDetails; when AppGlobal.IsSignature is true it
        /// first calls CallSingnature so the drawn canvas is in ViewModel.SignatureBytes. The
        /// spinner is closed by whichever view-model handler that dismisses objProgressDialog runs
        /// next.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.deleteconfirm);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_dialog = (TextView)dialog.FindViewById(Resource.Id.textView1);
                txt_dialog.Text = "Do you want to Update the Signature?";
                var btn_yes = (Button)dialog.FindViewById(Resource.Id.btnConfirmYes);
                var btn_no = (Button)dialog.FindViewById(Resource.Id.btnConfirmNo);
                btn_yes.Click += delegate
                {
                    try
                    {
                        if (AppGlobal.IsSignature)
                        {
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                            IsSignClear = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            objProgressDialog = ProgressDialog.Show(this, "", "Uploading Signature", true);
                            // CallSingnature encodes only when SignatureBytes is empty, which
                            // holds after a row click or a clear; a stored signature still in
                            // SignatureBytes is sent unchanged.
                            CallSingnature();

                            ViewModel.cmdSavePFDetails.Execute();
                        }
                        else
                        {
                            if (dialog != null)
                            {
                                dialog.Dismiss();
                            }
                            IsSignClear = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            objProgressDialog = ProgressDialog.Show(this, "", "Uploading Signature", true);
                            ViewModel.cmdSavePFDetails.Execute();
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PFinfoErrorAlert(ex.Message);
                    }
                };
                // No only cancels; no state has been changed at that point.
                btn_no.Click += delegate
                {
                    dialog.Cancel();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds _dir as a subfolder of the shared public Pictures directory; Mkdirs also creates
        /// missing parents, and the Exists check makes repeated calls harmless.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                _dir = new Java.IO.File(
                    Android.OS.Environment.GetExternalStoragePublicDirectory(
                        Android.OS.Environment.DirectoryPictures), "Phoenix");
                if (!_dir.Exists())
                {
                    _dir.Mkdirs();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }

        }
        /// <summary>
        /// On arrival ViewModel.PFImage holds base64 image data. The handler decodes it into
        /// PFImage.jpeg inside _dir, replacing any earlier copy, then stores the file path back in
        /// PFImage, so from here on PFImage means a path, which ImageBinding loads. An empty
        /// PFImage only closes the spinner.
        /// </summary>
        private void ViewModel_evtPFImageReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (!string.IsNullOrEmpty(ViewModel.PFImage))
                {
                    // The photo button stays off after a download until the next
                    // ViewModel_evtDownLoadFinished enables it again.
                    this.btn_SavePic.Enabled = false; //Disabling the Save Button
                    string path = _dir?.ToString() + Java.IO.File.Separator + "PFImage.jpeg";
                    if (System.IO.File.Exists(path))
                    {
                        System.IO.File.Delete(path);
                    }
                    System.IO.File.WriteAllBytes(path, Convert.FromBase64String(ViewModel.PFImage));
                    var _file = new Java.IO.File(path);
                    var contentUri = Android.Net.Uri.FromFile(_file);
                    _file.Dispose();
                    // The base64 text is dropped here in favour of the path, because ImageBinding
                    // decodes from a file.
                    ViewModel.PFImage = path;
                    ImageBinding(ViewModel.PFImage);
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Two-pass load: the first pass reads only the image size, and the second decodes with a
        /// sample size picked for a 300x80 target and sets the result on img_Camera. With the empty
        /// path the row-click handlers pass, neither decode produces a bitmap, so SetImageBitmap
        /// gets null and the previous photo disappears. Being async void, callers don't wait for it
        /// and errors are reported through the catch.
        /// </summary>
        public async void ImageBinding(string ViolationImage)
        {
            try
            {
                ViewModel.Debug("ImageBinding method is calling...");
                    using (var options = await GetBitmapOptionsOfImageAsync(ViolationImage))
                    {
                        using (var bitmap1 = await LoadScaledDownBitmapForDisplayAsync(ViolationImage, options, 300, 80))
                        {
                            objViewHolder.img_Camera.SetImageBitmap(bitmap1);
                        if (bitmap1 != null)
                        {
                            bitmap1.Dispose();
                        }
                    }
                        if (options != null)
                        {
                            options.Dispose();
                        }
                    }
                ViewModel.Debug("ImageBinding method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);

            }
            finally
            {
                bitmap = null;
            }
        }

        /// <summary>
        /// Reads only the header of an in-memory image: with InJustDecodeBounds true no pixels are
        /// decoded, but OutWidth and OutHeight are filled in. Any exception yields null, and the
        /// load method then fails on the null options inside its own catch and reports it.
        /// </summary>
        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(byte [] FilePath)
        {
            try
            {
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);
                float imageHeight = options.OutHeight;
                float imageWidth = options.OutWidth;

                return options;
            }
            catch (Exception)
            {
                return null;
            }


        }
        /// <summary>
        /// Reuses the options that already hold the measured size, sets the power-of-two sample
        /// size and turns bounds-only mode off so this second decode returns a real, smaller
        /// bitmap.
        /// </summary>
        public async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(byte [] FilePath, BitmapFactory.Options options,
                                                                    int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
                options.InJustDecodeBounds = false;
                return await BitmapFactory.DecodeByteArrayAsync(FilePath, 0, FilePath.Length, options);
            }
            catch (Exception e)
            {
                ViewModel.PFinfoErrorAlert(e.Message);
                return null;
            }
        }

        /// <summary>
        /// File-path version of the bounds pass; a file that can't be read or decoded leaves
        /// OutWidth and OutHeight at -1 instead of throwing.
        /// </summary>
        private async Task<BitmapFactory.Options> GetBitmapOptionsOfImageAsync(string FilePath)
        {
            try
            {
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                await BitmapFactory.DecodeFileAsync(FilePath, options);
                float imageHeight = options.OutHeight;
                float imageWidth = options.OutWidth;
                
                return options;
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
                return null;
            }
         

        }
        /// <summary>
        /// File-path version of the second pass; returns null if the file can't be decoded, and the
        /// caller passes that straight to the image view.
        /// </summary>
        public async Task<Bitmap> LoadScaledDownBitmapForDisplayAsync(string FilePath, BitmapFactory.Options options,
                                                                    int reqWidth, int reqHeight)
        {
            try
            {
                options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
                options.InJustDecodeBounds = false;
                return await BitmapFactory.DecodeFileAsync(FilePath, options);
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Doubles the sample size while both half-dimensions divided by it still exceed the
        /// target. Example: 1200x320 against 300x80 gives halves 600 and 160; at 1, 160&gt;80 and
        /// 600&gt;300, so it goes to 2; then 160/2=80 is not above 80, so it returns 2 and the
        /// image decodes at 600x160. A 400x100 image gives half-height 50, not above 80, so 1. A
        /// failed bounds pass (-1 sizes) also gives 1.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {

            float imageHeight = options.OutHeight;
            float imageWidth = options.OutWidth;
            double inSampleSize = 1D;
            if (imageHeight > reqHeight || imageWidth > reqWidth)
            {
                int halfHeight = (int)imageHeight / 2;
                int halfWidth = (int)imageWidth / 2;
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }
            return (int)inSampleSize;
        }
        /// <summary>
        /// Shown when the view model reports an error: closes the open dialog and spinner, then
        /// shows ViewModel.ErrorMsg in the alert layout with the linear11 row hidden and linear21
        /// shown. Its OK button only closes the alert. Any failure while building the alert is
        /// swallowed.
        /// </summary>
        private void ViewModel_evtPFDetailsErrorAlert()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.alertdialog);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txt_dialog = (TextView)Errordialog.FindViewById(Resource.Id.alert_msg);
                txt_dialog.Text = ViewModel.ErrorMsg;
                LinearLayout linearLayout1 = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear11);
                LinearLayout linearLayout2 = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear21);
                linearLayout1.Visibility = ViewStates.Gone;
                linearLayout2.Visibility = ViewStates.Visible;
                var close = (Button)Errordialog.FindViewById(Resource.Id.btn_alert_ok);
                close.Click += delegate
                {
                    if (Errordialog != null)
                    {
                        Errordialog.Dismiss();
                    }

                };
                Errordialog.Show();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Confirms clearing the signature. Yes removes whatever layout holds (the drawable view or
        /// a stored-signature image), empties SignatureBytes so the next CallSingnature encodes a
        /// new drawing, puts the existing _capture back, wipes its canvas and resets both signature
        /// flags.
        /// </summary>
        public void ClearAlertDialog()
        {
            try
            {
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.deleteconfirm);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_dialog = (TextView)dialog.FindViewById(Resource.Id.textView1);
                txt_dialog.Text="Do you want to Clear the Signature?";
                var btn_yes = (Button)dialog.FindViewById(Resource.Id.btnConfirmYes);
                var btn_no = (Button)dialog.FindViewById(Resource.Id.btnConfirmNo);
                btn_yes.Click += delegate
                {
                    try
                    {
                        ViewModel.Debug("btn_clear_Click method is calling...");
                        IsSignClear = true;
                        // Both removal calls are used so the layout is emptied before _capture is
                        // re-added; adding a view that still has a parent would throw.
                        layout.RemoveAllViewsInLayout();
                        layout.RemoveAllViews();
                        ViewModel.SignatureBytes = "";
                        layout.AddView(_capture);
                        AppGlobal.IsSignature = false;
                        _capture.ClearCanvas();
                        IsSignature = false;
                        ViewModel.Debug("btn_clear_Click method calling is completed...");
                        dialog.Cancel();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PFinfoErrorAlert(ex.Message);
                    }
                };
                btn_no.Click += delegate
                {
                    dialog.Cancel();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Does nothing until a person is selected (PFID stays long.MinValue until then). The
        /// confirmation opens only when there is something to clear: a drawn signature
        /// (AppGlobal.IsSignature) or a stored one still held in SignatureBytes.
        /// </summary>
        private void btn_clear_Click(object obj, EventArgs args)
        {
            try
            {
                 if (ViewModel.PFID != long.MinValue)
                {
                    if (AppGlobal.IsSignature)
                    {
                        ClearAlertDialog();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ViewModel.SignatureBytes))
                        {
                            ClearAlertDialog();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Opens the coded-list lookup dialog from which a person is picked.
        /// </summary>
        private void btn_pf_Click(object obj, EventArgs args)
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only marks the screen for closing; OnPause calls Finish when it sees the flag.
        /// </summary>
        private void mapback_btn_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the back button: the flag is acted on in OnPause.
        /// </summary>
        private void btn_cancel_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the upload confirmation only when a person is selected and AppGlobal.IsSignature
        /// is true; otherwise the tap has no effect, and any exception is ignored.
        /// </summary>
        private void btn_update_Click(object obj, EventArgs args)
        {
            try
            {
                if (ViewModel.PFID != long.MinValue)
                {
                    if (AppGlobal.IsSignature)
                    {
                        AlertDialog();

                    }
                }            
            }
            catch (Exception)
            {
            }
        }
        private void btn_vidlocationlookup_Click(object obj, EventArgs args)
        {

        }
        private void btn_vid1_Click(object obj, EventArgs args)
        {

        }
        /// <summary>
        /// Shows a "Downloading..." spinner and requests the photo; ViewModel_evtPFImageReceived or
        /// the error handler closes it. The button is enabled only when
        /// ViewModel_evtDownLoadFinished found a RegImgID.
        /// </summary>
        private void btn_SavePic_Click(object obj, EventArgs args)
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "", "Downloading...", true);
                ViewModel.cmdGetPFImageFrmServer.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Runs after a person's details have loaded: closes the spinner, enables Update and Clear,
        /// then shows either the stored signature or a blank capture view, and copies the personnel
        /// fields into the form.
        /// </summary>
        private void ViewModel_evtDownLoadFinished()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                btn_update.Enabled = true;
                btn_clear.Enabled = true;
                if (!string.IsNullOrEmpty(ViewModel.SignatureBytes))
                {
                    // A stored signature came back: AppGlobal.IsSignature goes false so Update
                    // stays inert until a new drawing, and IsSignature goes true to record that
                    // layout now holds an ImageView.
                    AppGlobal.IsSignature = false;
                    IsSignature = true;
                    objimageview = new ImageView(this);
                    decodedByteArray = Convert.FromBase64String(ViewModel.SignatureBytes);

                    bitmap =
                            BitmapFactory.DecodeByteArray(decodedByteArray, 0,
                                                          decodedByteArray.Length);
                    // Scales the stored image to the layout's current size; while the layout has
                    // not been measured (Width or Height of 0) a fixed 575x155 is used instead.
                    if (layout.Width > 0 && layout.Height > 0)
                        objimageview.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, layout.Width, layout.Height, false));
                    else
                        objimageview.SetImageBitmap(Bitmap.CreateScaledBitmap(bitmap, 575, 155, false));
                    // The capture view is swapped for the image view, so the stored signature is
                    // shown and can't be drawn on until Clear puts _capture back.
                    layout.RemoveAllViews();
                    layout.RemoveAllViewsInLayout();
                    layout.AddView(objimageview);
                    decodedByteArray = null;
                    bitmap = null;
                }
                else
                {
                    // No stored signature: the capture view goes back in and SignatureBytes is
                    // emptied so CallSingnature will encode the drawing. The canvas is wiped only
                    // when IsSignature was false, and IsSignature is then reset.
                    IsSignClear = true;
                    layout.RemoveAllViews();
                    layout.RemoveAllViewsInLayout();
                    ViewModel.SignatureBytes = "";
                    layout.AddView(_capture);
                    if (!IsSignature)
                    {
                        _capture.ClearCanvas();
                    }
                    IsSignature = false;
                }
                // Each field is written only when the new value is non-empty, so values blanked by
                // the row-click handlers stay blank when data is missing. Email falls back from
                // PersonalEmail to Email1 to Email2, else empty.
                if (ViewModel.objPersonnelData != null)
                {
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Address1))
                    {
                        txt_address.Text = ViewModel.objPersonnelData.Address1;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.PFCode))
                    {
                        Lbl_pfcode.Text = ViewModel.objPersonnelData.PFCode;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Custom5))
                    {
                        txt_phone.Text = ViewModel.objPersonnelData.Custom5;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.PersonalEmail))
                    {
                        txt_email.Text = ViewModel.objPersonnelData.PersonalEmail;
                    }
                    else if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Email1))
                    {
                        txt_email.Text = ViewModel.objPersonnelData.Email1;
                    }
                    else if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Email2))
                    {
                        txt_email.Text = ViewModel.objPersonnelData.Email2;
                    }
                    else
                    {
                        txt_email.Text = "";
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Sex))
                    {
                        txt_sex.Text = ViewModel.objPersonnelData.Sex;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.Rank))
                    {
                        txtmarshal.Text = ViewModel.objPersonnelData.Rank;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.FullName))
                    {
                        txtofficer.Text = ViewModel.objPersonnelData.FullName;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.InsurancePlan))
                    {
                        ViewModel.PFImage = ViewModel.objPersonnelData.InsurancePlan;
                    }
                    if (!string.IsNullOrEmpty(ViewModel.objPersonnelData.EmployeeNo))
                    {
                        txt_empdata.Text = ViewModel.objPersonnelData.EmployeeNo;
                    }
                    else
                    {
                        txt_empdata.Text = "";
                    }
                    // long.MinValue marks "no value": RegImgID copies PFUnitID or is set to the
                    // marker, and the photo button is enabled only when it holds a real ID, e.g.
                    // PFUnitID 42 enables it and long.MinValue disables it.
                    if(ViewModel.objPersonnelData.PFUnitID != long.MinValue)
                    {
                        ViewModel.RegImgID = ViewModel.objPersonnelData.PFUnitID;
                    }else
                    {
                        ViewModel.RegImgID = long.MinValue;
                    }
                    if(ViewModel.RegImgID != long.MinValue)
                    {
                        this.btn_SavePic.Enabled = true;
                    }else
                    {
                        this.btn_SavePic.Enabled = false;
                    }
                    // The department label comes from the global setting, not from the personnel
                    // record.
                    txtfdept.Text = AppGlobal.FireDeptName;
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Caches the coded list the view model delivered after cmdGetCodedList; CodedList() reads
        /// ViewModel.objCodedList again when the dialog opens.
        /// </summary>
        private void ViewModel_evtPFCodedList()
        {
            try
            {
                objcodedList = new CodedList();
                objcodedList = ViewModel.objCodedList;
                if (objcodedList != null)
                {
                    int i = objcodedList.Count;
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
    
        private void BindingViolList()
        {
        }
    
        private void ViolationDtlsCodedLookup(InsViolCodeList objInsViolCodeList)
        {
        } 
        
    /// <summary>
    /// Builds the lookup dialog fresh each time, dismissing any previous one held in dialog. The
    /// grid first shows the full list, and typing in either search box swaps in a filtered copy.
    /// Exactly one click handler is kept attached to match the list behind the adapter, because
    /// OnListItemClick indexes objcodedList and OnSearchListItemClick indexes TempPFCodeList.
    /// </summary>
    public void CodedList()
    {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                objcodedList = null;
                objcodedList = ViewModel.objCodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.inspsubcoded);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.dialog);
                dialog.SetTitle("Coded Details");
                // DeviceSize 7 gets a fixed 500x600 window and sizes above 10 a 1000-wide window
                // with wrapped height (-2 is wrap content); every other size, including 8 to 10,
                // wraps both ways.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);
                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, -2);
                }
                else
                {
                    dialog.Window.SetLayout(-2, -2);
                }
                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.healthcdvalue_txt);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.healthcddesc_txt);
                dialog.FindViewById<LinearLayout>(Resource.Id.healthcdidlinear).Visibility = ViewStates.Visible;
                dialog.FindViewById<LinearLayout>(Resource.Id.fromdate).Visibility = ViewStates.Visible;
                dialog.FindViewById<TextView>(Resource.Id.txt_title_coded).Visibility = ViewStates.Visible;
                dialog.FindViewById<LinearLayout>(Resource.Id.fromdate1).Visibility = ViewStates.Visible;
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_HealthDetails);
                if (objcodedList != null)
                {
                    if (objcodedList.Count > 0)
                    {
                        Gv_PfDetails.Adapter = new LookupControl(this, objcodedList, 2);
                        // Removing before adding keeps a single subscription even if this grid
                        // already had the handler.
                        Gv_PfDetails.ItemClick -= OnListItemClick; Gv_PfDetails.ItemClick += OnListItemClick;
                    }
                }
                // Filters by code value with a case-sensitive substring match. Example: values
                // A100, B200, A150 and text "A1" give A100 and A150, which become grid positions 0
                // and 1 in TempPFCodeList. No match empties the grid, and clearing the box
                // restores the full list.
                custtxt_codevalue.TextChanged += delegate (object sender, TextChangedEventArgs e)
                {
                    try
                    {
                        TempPFCodeList = null;
                        TempPFCodeList = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (objcodedList != null && objcodedList.Count > 0)
                            {
                                Coded objCoded = null;
                                for (int i = 0; i < objcodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    if (!string.IsNullOrEmpty(objcodedList[i].CodeValue) && objcodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                    {
                                        objCoded.CodeValue = objcodedList[i].CodeValue;
                                        objCoded.Description = objcodedList[i].Description;
                                        objCoded.CodeID = objcodedList[i].CodeID;
                                        TempPFCodeList.Add(objCoded);
                                    }
                                }
                                // Switching handlers here is what keeps a click on position 0 from
                                // being looked up in the full list instead of the filtered one.
                                if (TempPFCodeList != null && TempPFCodeList.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, TempPFCodeList, 2);
                                    // The full-list handler is detached, so a click on filtered
                                    // results runs only OnSearchListItemClick.
                                    Gv_PfDetails.ItemClick -= OnListItemClick;
                                    Gv_PfDetails.ItemClick -= OnSearchListItemClick; Gv_PfDetails.ItemClick += OnSearchListItemClick;
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else if (objcodedList != null && objcodedList.Count > 0)
                        {
                            Gv_PfDetails.Adapter = new LookupControl(this, objcodedList, 2);
                            Gv_PfDetails.ItemClick -= OnSearchListItemClick;
                            Gv_PfDetails.ItemClick -= OnListItemClick; Gv_PfDetails.ItemClick += OnListItemClick;
                        }
                        else
                        {
                            Gv_PfDetails.Adapter = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PFinfoErrorAlert(ex.Message);
                    }
                };
                // Filters by description, upper-casing both sides so the match ignores case, e.g.
                // "fire" matches "FIRE CHIEF". Unlike the code box, an empty box with no loaded
                // list leaves the adapter as it is.
                custtxt_codedesc.TextChanged += delegate (object sender, TextChangedEventArgs e)
                {
                    try
                    {
                        TempPFCodeList = null;
                        TempPFCodeList = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (objcodedList != null && objcodedList.Count > 0)
                            {
                                Coded objCoded = null;
                                for (int i = 0; i < objcodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    if (!string.IsNullOrEmpty(objcodedList[i].Description) && objcodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        objCoded.CodeValue = objcodedList[i].CodeValue;
                                        objCoded.Description = objcodedList[i].Description;
                                        objCoded.CodeID = objcodedList[i].CodeID;
                                        TempPFCodeList.Add(objCoded);
                                    }
                                }
                                if (TempPFCodeList != null && TempPFCodeList.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, TempPFCodeList, 2);
                                    Gv_PfDetails.ItemClick -= OnListItemClick;
                                    Gv_PfDetails.ItemClick -= OnSearchListItemClick; Gv_PfDetails.ItemClick += OnSearchListItemClick;
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else if (objcodedList != null && objcodedList.Count > 0)
                        {
                            Gv_PfDetails.Adapter = new LookupControl(this, objcodedList, 2);
                            Gv_PfDetails.ItemClick -= OnSearchListItemClick;
                            Gv_PfDetails.ItemClick -= OnListItemClick; Gv_PfDetails.ItemClick += OnListItemClick;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PFinfoErrorAlert(ex.Message);
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
    }
    /// <summary>
    /// Row chosen from the full list. It resets the signature area with a brand-new capture view
    /// (later clears and CallSingnature use this one), blanks the form and photo, then shows a
    /// spinner that ViewModel_evtDownLoadFinished closes. It stores the row's CodeID as both PFID
    /// and RefID and runs cmdLoadPFDetails. A non-numeric CodeID makes Convert.ToInt64 throw, which
    /// is reported and leaves the load unstarted.
    /// </summary>
    protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                layout.Visibility = Android.Views.ViewStates.Visible;
                layout.RemoveAllViewsInLayout();
                layout.RemoveAllViews();
                ViewModel.SignatureBytes = "";
                // A failure to create the new capture view is ignored, leaving layout empty, and
                // the rest of the reset still runs.
                try
                {

                    _capture = new SignatureControl.CaptureSignatureView(this);

                    layout.AddView(_capture);
                }
                catch (Exception)
                {
                }
                AppGlobal.IsSignature = false;
                IsSignature = false;
                txt_address.Text = string.Empty;
                Lbl_pfcode.Text = string.Empty;
                txt_phone.Text = string.Empty;
                txt_email.Text = string.Empty;
                txt_sex.Text = string.Empty;
                txtmarshal.Text = string.Empty;
                txtofficer.Text = string.Empty;
                ViewModel.PFImage = string.Empty;
                this.btn_SavePic.Enabled = false;
                ImageBinding(ViewModel.PFImage);
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "", "Loading Personnel Details", true);
                // e.Position is valid here only because this handler is attached just while the
                // adapter holds objcodedList itself.
                Coded objCoded = objcodedList[e.Position];
                ViewModel.PFID = Convert.ToInt64(objCoded.CodeID);
                ViewModel.RefID = Convert.ToInt64(objCoded.CodeID);
                ViewModel.RefType = 21;
                txt_PFcode.Text = objCoded.CodeValue;
                txtpf.Text = objCoded.Description;
                ViewModel.cmdLoadPFDetails.Execute();
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Scales to a fixed 420:192 shape, ignoring the image's own proportions: the ratio 2.1875
        /// is above 1, so width becomes maxSize and height maxSize/2.1875, e.g. maxSize 210 gives
        /// 210x96.
        /// </summary>
        public Bitmap getResizedBitmap(Bitmap image, int maxSize)
        {
            int width = 420;
            int height = 192;

            float bitmapRatio = (float)width / (float)height;
            if (bitmapRatio > 1)
            {
                width = maxSize;
                height = (int)(width / bitmapRatio);
            }
            else
            {
                height = maxSize;
                width = (int)(height * bitmapRatio);
            }
            return Bitmap.CreateScaledBitmap(image, width, height, true);
        }

        /// <summary>
        /// Same as OnListItemClick for a row from filtered results, with two differences: it reuses
        /// the existing _capture and wipes its canvas instead of creating a new view, and it reads
        /// the row from TempPFCodeList.
        /// </summary>
        protected void OnSearchListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                layout.Visibility = Android.Views.ViewStates.Visible;
                layout.RemoveAllViewsInLayout();
                layout.RemoveAllViews();
                ViewModel.SignatureBytes = "";
                layout.AddView(_capture);
                _capture.ClearCanvas();
                AppGlobal.IsSignature = false;
                IsSignature = false;
                txt_address.Text = string.Empty;
                Lbl_pfcode.Text = string.Empty;
                txt_phone.Text = string.Empty;
                txt_email.Text = string.Empty;
                txt_sex.Text = string.Empty;
                txtmarshal.Text = string.Empty;
                txtofficer.Text = string.Empty;
                ViewModel.PFImage = string.Empty;
                this.btn_SavePic.Enabled = false;
                ImageBinding(ViewModel.PFImage);
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "", "Loading Personnel Details", true);
                Coded objCoded = TempPFCodeList[e.Position];
                ViewModel.PFID = Convert.ToInt64(objCoded.CodeID);
                ViewModel.RefID = Convert.ToInt64(objCoded.CodeID);
                ViewModel.RefType = 21;
                txt_PFcode.Text = objCoded.CodeValue;
                txtpf.Text = objCoded.Description;
                ViewModel.cmdLoadPFDetails.Execute();
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Same two-pass load as ImageBinding, aiming at 360x84 instead of 300x80.
        /// </summary>
        public async void ImageListBinding(string ViolationImage)
        {
            try
            {
                ViewModel.Debug("ImageBinding method is calling...");
                    using (var options = await GetBitmapOptionsOfImageAsync(ViolationImage))
                    {
                        using (var bitmap1 = await LoadScaledDownBitmapForDisplayAsync(ViolationImage, options, 360, 84))
                        {
                            objViewHolder.img_Camera.SetImageBitmap(bitmap1);
                        if (bitmap1 != null)
                        {
                            bitmap1.Dispose();
                        }
                    }
                        if (options != null)
                        {
                            options.Dispose();
                        }
                    }
                ViewModel.Debug("ImageBinding method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PFinfoErrorAlert(ex.Message);

            }
            finally
            {
                bitmap = null;
            }
        }
        /// <summary>
        /// Encodes the drawn signature only when SignatureBytes is empty, so a stored signature
        /// still loaded is never overwritten. The canvas bitmap is PNG-compressed into memory and
        /// its bytes turned into base64 in SignatureBytes, which AlertDialog's save command runs
        /// after. PNG is lossless, so the quality value 20 has no effect. An error is reported and
        /// leaves SignatureBytes as it was.
        /// </summary>
        private void CallSingnature()
        {
            if (string.IsNullOrEmpty(ViewModel.SignatureBytes))
            {
                ViewModel.Debug("CallSingnature method is calling...");
                MemoryStream memoryStream = null; string base64stringSign = "";
                try
                {
                    _capture.CanvasBitmap();
                    memoryStream = new MemoryStream();
                    _capture.Bitmapsize();
                    _capture.CanvasBitmap().Compress(Bitmap.CompressFormat.Png, 20, memoryStream);

                    base64stringSign = Convert.ToBase64String(memoryStream.ToArray());
                    ViewModel.SignatureBytes = base64stringSign;
                    ViewModel.Debug("CallSingnature method calling is completed...");
                }
                catch (Exception ex)
                {
                    ViewModel.PFinfoErrorAlert(ex.Message);
                }
                finally
                {
                    memoryStream = null; base64stringSign = "";
                }
            }
        }
    }
}
