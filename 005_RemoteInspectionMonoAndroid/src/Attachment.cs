/*
 * Shows an attachments screen for the registration held in AppGlobal.SelectedRegistrationData: a
 * header with the registration's details, a camera capture with preview, and a grid of existing
 * attachments that can be opened in an outside viewer. OnCreate looks up the views, fills the
 * header, prepares the picture folder and asks the view model for the attachment list. OnResume
 * subscribes to view model, adapter and registration-status events, and OnPause removes the same
 * subscriptions. A captured photo is stored as base64 in encodedImage until SaveImage passes it to
 * ViewModel.AttachmentFile and runs cmdSaveAttachments. Picking an attachment copies its ids into
 * the view model and runs a fetch command; the received base64 content is written under
 * Download/FireMobile and opened with ACTION_VIEW, and OnDestroy deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// SoftInput.AdjustPan together with StateAlwaysHidden keeps the on-screen keyboard hidden when
    /// the activity gains focus, and pans the window rather than resizing it when the keyboard does
    /// appear.
    /// </summary>
    [Activity(Label = "AddEdit_Penalty", Theme = "@style/Remote.AppTheme",
        WindowSoftInputMode = Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateAlwaysHidden)]
    public class Attachment : BaseView<AttachmentsViewModel>
    {
        /// <summary>
        /// Only performback_btn_Click sets this flag. OnPause reads it and calls Finish, so the
        /// manual back button ends the activity at the next pause rather than at the click.
        /// </summary>
        bool IsBackCalled;
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        TextView txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm;
        TextView txt_rdcontact;
        Button btn_StartIns;
        Button performback_btn;
        Button btn_menu;
        /// <summary>
        /// StateRegNo and lblStateRegNo are read only once, in OnCreate, from repository key
        /// 7410002. BindRegistrationDataBasedOnRegID reuses the cached values, so a reload of the
        /// registration does not refresh them.
        /// </summary>
        string StateRegNo = string.Empty;
        char lblStateRegNo;
        private RegistrationDtlsViewModel objRegistrationDtlsViewModel;

        /// <summary>
        /// The FindViewById lookups in OnCreate and the other handlers resolve against the
        /// Resource.Layout.Attachment content that is set here.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Attachment);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        #region Override and Events

        Button camerabutton;
        Button btn_SavePic;
        /// <summary>
        /// _file is the capture target that TakeAPicture creates. OnActivityResult reads it again
        /// after the camera returns, so it has to keep its value across that round trip.
        /// </summary>
        Java.IO.File _file;
        /// <summary>
        /// _dir is assigned only by CreateDirectoryForPictures, which OnCreate calls only when a
        /// camera app is found. TakeAPicture builds its output path from it.
        /// </summary>
        Java.IO.File _dir;
        string FileName = string.Empty;
        /// <summary>
        /// encodedImage holds the base64 text of the last photo from OnActivityResult until
        /// SaveImage sends it. SaveImage clears it in its finally block, so each capture is
        /// submitted at most once.
        /// </summary>
        string encodedImage = "";
        /// <summary>
        /// AFileName is the file name of the last selected attachment that has a non-empty name.
        /// ViewModel_evtAttachmentFileReceived takes the output extension and the MIME type from
        /// it.
        /// </summary>
        string AFileName = "";
        /// <summary>
        /// objTxtAttachList is a copy of the ViewModel.objTxtAttachList reference, taken by
        /// GridBinding or Binding. Adapter positions and View-button indexes are looked up in it,
        /// so it must be the same list that is on screen.
        /// </summary>
        TxtAttachList objTxtAttachList;
        Intent intent;
        /// <summary>
        /// PrintProgress is one progress dialog shared by several handlers. Some of them only
        /// dismiss it and others also set it to null, so check for null before each use.
        /// </summary>
        ProgressDialog PrintProgress;
        byte[] bitmapData;
        Bitmap bitmap;
        /// <summary>
        /// dialog is shared by the error popup and the registration menu. Each opener dismisses the
        /// current dialog before replacing it, so only one is showing at a time.
        /// </summary>
        Dialog dialog;
        ImageViewHolder ImageViewHolder;

        /// <summary>
        /// Everything subscribed in OnResume is unsubscribed here, one for one.
        /// PreplanAttachmentAdapter.evtAttachmentcontrol is static and the registration-status event hangs
        /// off AppGlobal, so a missed removal keeps this activity reachable and runs handlers twice
        /// after the next resume.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Dialogs are dismissed before the activity leaves the foreground, because a
                // dialog still attached to a destroyed activity leaks its window.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (PrintProgress != null)
                {
                    // PrintProgress is dismissed but keeps its reference. OnResume replaces it
                    // with a new instance anyway.
                    PrintProgress.Dismiss();
                }
                ViewModel.evtErrorReceived -= ViewModel_evtErrorReceived;

                ViewModel.evtDownLoadStarted -= ViewModel_evtDownLoadStarted;
                ViewModel.evtDownLoadFinished -= ViewModel_evtDownLoadFinished;
                ViewModel.evtAttachmentFileReceived -= ViewModel_evtAttachmentFileReceived;
                camerabutton.Click -= TakeAPicture;
                performback_btn.Click -= new EventHandler(performback_btn_Click);
                btn_menu.Click -= new EventHandler(btn_menu_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                PreplanAttachmentAdapter.evtAttachmentcontrol -= AttachmentAdapter_evtAttachmentcontrol;
                // Finishing is deferred to this point: the back button only sets IsBackCalled, and
                // the activity closes here once it is paused.
                if (this.IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }
     
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// Creates a new PrintProgress and a new dialog on every resume, so handlers that only test
        /// for null always find an instance that is not showing. Every event added here has a
        /// matching removal in OnPause, and the two lists must stay paired.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                PrintProgress = new Android.App.ProgressDialog(this);
                dialog = new Android.App.Dialog(this);

                ViewModel.evtErrorReceived += ViewModel_evtErrorReceived ;

                ViewModel.evtDownLoadStarted += ViewModel_evtDownLoadStarted;
                ViewModel.evtDownLoadFinished += ViewModel_evtDownLoadFinished;
                ViewModel.evtAttachmentFileReceived += ViewModel_evtAttachmentFileReceived;
                // OnResume always runs after OnCreate, so camerabutton, performback_btn and
                // btn_menu have already been assigned by FindViewById.
                camerabutton.Click += TakeAPicture;
                performback_btn.Click += new EventHandler(performback_btn_Click);
                btn_menu.Click += new EventHandler(btn_menu_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                PreplanAttachmentAdapter.evtAttachmentcontrol += AttachmentAdapter_evtAttachmentcontrol;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Handles a tap in the PreplanAttachmentAdapter grid. SelectItemCount is a position in
        /// objTxtAttachList, which is the list GridBinding gave to the adapter. The attachment's
        /// ids are copied into the view model, then a command is chosen: IsDeviceDB equal to 1 runs
        /// cmdGetAttachmentFile, and any other value first records network reachability and then
        /// runs cmdGetAttachments. For example, position 2 with TxtAttachID 15 and IsDeviceDB 0
        /// checks the network and runs cmdGetAttachments.
        /// </summary>
        void AttachmentAdapter_evtAttachmentcontrol(int SelectItemCount)
        {
            try
            {
                int IsDeviceDB = 0;
                if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    ViewModel.TxtAttachID = objTxtAttachList[SelectItemCount].TxtAttachID;
                    ViewModel.TxtID = objTxtAttachList[SelectItemCount].TxtID;
                    IsDeviceDB = objTxtAttachList[SelectItemCount].IsDeviceDB;
                    // An attachment with an empty file name leaves AFileName at the previously
                    // selected name.
                    if (!string.IsNullOrEmpty(objTxtAttachList[SelectItemCount].FileName))
                    {
                        AFileName = objTxtAttachList[SelectItemCount].FileName;
                    }
                    // A TxtAttachID of zero or less stops here, and no fetch is started.
                    if (ViewModel.TxtAttachID > 0)
                    {
                        if (IsDeviceDB != 1)
                        {
                            // The result of DetectNetwork is written to
                            // AppGlobal.IsNetworkReachable just before cmdGetAttachments runs.
                            if (DetectNetwork())
                            {
                                AppGlobal.IsNetworkReachable = true;
                            }
                            else
                            {
                                AppGlobal.IsNetworkReachable = false;
                            }
                            ViewModel.cmdGetAttachments.Execute();
                        }
                        else
                        {
                            ViewModel.cmdGetAttachmentFile.Execute();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ViewModel.NotifyErrorToUI(err);
            }
        }
        protected override void OnStop()
        {
            base.OnStop();
        }
        string InspectionRpt;

        /// <summary>
        /// Deletes the FireMobile folder written by ViewModel_evtAttachmentFileReceived, including
        /// everything inside it. InspectionRpt stays null until a file has been received, and
        /// Directory.Exists returns false for null, so in that case nothing is deleted.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            try
            {
                if (Directory.Exists(InspectionRpt))
                {
                    Directory.Delete(InspectionRpt, true);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }


        protected override void OnCreate(Bundle bundle)
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                // AppGlobal.Orientation 1 selects sensor landscape and 0 selects sensor portrait.
                // Any other value leaves the default orientation unchanged.
                if (AppGlobal.Orientation == 1)
                {
                    this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                this.ImageViewHolder = new ImageViewHolder();
               
                camerabutton = FindViewById<Button>(Resource.Id.cameraButton1);
                btn_SavePic = FindViewById<Button>(Resource.Id.btn_savepic);
                grid_attachfile = FindViewById<GridView>(Resource.Id.list_photos);
                btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                performback_btn = FindViewById<Button>(Resource.Id.btn_backManually);
                // This plain text is replaced a few lines below by the underlined HTML version.
                txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // TotalBalanceIsNull shows an empty string when no balance exists. The balance
                // itself is shown in red.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                // With an empty label and RegNo 1234, the header reads an underlined "System ID#
                // 1234" (two spaces). With a label, it reads the label, one space, then the
                // number.
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                // The field-usage character sets the text colour: 'M' red, 'Y' black, 'N' silver,
                // anything else dark blue. BindRegistrationDataBasedOnRegID repeats this mapping,
                // so change both together.
                if (lblStateRegNo == 'M')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);
                }
                else
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                }
                // Each section has its own try block, so a failure in one section is reported and
                // the rest of OnCreate still runs.
                try
                {
                    btn_StartIns = FindViewById<Button>(Resource.Id.btn_back);
                    // btn_StartIns is the view with id btn_back. Its handler is attached once here
                    // and not in OnResume, so OnPause does not remove it.
                    btn_StartIns.Click += (object sender, EventArgs e)=>
                    {
                        try
                        {
                            ViewModel.cmdStartInsClicked.Execute();
                        }
                        catch (Exception w)
                        {
                            ViewModel.NotifyErrorToUI(w);
                        }
                    };
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex);
                }
                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    // Dates are shown as MM-dd-yy, that is month, day and a two-digit year, each
                    // joined by hyphens. A null date clears the field.
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }
                    // NextDueDttm is preferred. NextInsDttm is shown only when NextDueDttm is
                    // null, and the field is blank when both are null.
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
                    ViewModel.NotifyErrorToUI(ex);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
            try
            {
                // The picture folder is created only when some app can handle
                // ACTION_IMAGE_CAPTURE. Without one, _dir stays null.
                if (IsThereAnAppToTakePictures())
                {
                    try
                    {
                        CreateDirectoryForPictures();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex);
                    }
                }
                // IsExist is set before saving. From then on, every ViewModel_evtDownLoadFinished
                // disables btn_SavePic, and OnActivityResult enables it again only after a new
                // capture produces data.
                btn_SavePic.Click += (object sender, EventArgs e)=>
                {
                    try
                    {
                        IsExist = true;                       
                        SaveImage();
                    }
                    catch (Exception w)
                    {
                        ViewModel.NotifyErrorToUI(w);
                    }
                };
                try
                {
                    // Requests the attachment list. The result reaches the screen through the
                    // download-finished handler, which calls GridBinding.
                    ViewModel.cmdGetAttachmentList.Execute();
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }            
        }
        /// <summary>
        /// Looks up imageView1 again and gives it the frame background. Callers run this before
        /// touching img_Camera, because ImageViewHolder starts out with no view in it.
        /// </summary>
        private void IntializeImageViewer()
        {
            try
            {
                this.ImageViewHolder.img_Camera = FindViewById<ImageView>(Resource.Id.imageView1);
                this.ImageViewHolder.img_Camera.SetBackgroundResource(Resource.Drawable.frame);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Runs when a view model load completes. It dismisses the spinner and sets it to null,
        /// disables saving if a save has happened, rebinds the grid from the view model, and clears
        /// the preview image.
        /// </summary>
        void ViewModel_evtDownLoadFinished()
        {
            try
            {
                if (PrintProgress != null)
                {
                    this.PrintProgress.Dismiss();
                    PrintProgress = null;
                }
                try
                {
                    if (IsExist)
                    {
                        this.btn_SavePic.Enabled = false;
                    }
                    GridBinding();
                    IntializeImageViewer();
                    this.ImageViewHolder.img_Camera.SetImageDrawable(null);
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }


        /// <summary>
        /// Replaces any existing spinner with a new one: centred, 300 by 400, and not cancelled by
        /// a touch outside it. It stays up until the finished or error handler dismisses it.
        /// </summary>
        void ViewModel_evtDownLoadStarted()
        {
            try
            {
                if (PrintProgress != null)
                {
                    this.PrintProgress.Dismiss();
                }
                this.PrintProgress = new ProgressDialog(this);
                this.PrintProgress.SetProgressStyle(ProgressDialogStyle.Spinner);
                this.PrintProgress.SetMessage(" loading ... ");
                this.PrintProgress.Window.SetLayout(300, 400);
                this.PrintProgress.Window.SetGravity(GravityFlags.Center);
                this.PrintProgress.Progress = 0;
                this.PrintProgress.Max = 100;
                this.PrintProgress.SetCanceledOnTouchOutside(false);
                this.PrintProgress.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }
        void ViewModel_evtAttachmentListReceived()
        {   
            
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in a ResultDialog popup. The popup hides popup_layout, shows
        /// Popup_Layout_Visibility, and closes on its OK button.
        /// </summary>
        void ViewModel_evtErrorReceived()
        {
            try
            {
                if (PrintProgress != null)
                {
                    PrintProgress.Dismiss();
                }

                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                // RequestFeature has to be called before SetContentView, otherwise Android throws,
                // so keep these two calls in this order.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.ResultDialog);
                dialog.SetCanceledOnTouchOutside(false);

                TextView Total_LabelAmount = (TextView)dialog.FindViewById(Resource.Id.txt_Error);

                Total_LabelAmount.Text = ViewModel.ErrorMsg;

                LinearLayout popup_layout = (LinearLayout)dialog.FindViewById(Resource.Id.popup_layout);
                LinearLayout Popup_Layout_Visibility = (LinearLayout)dialog.FindViewById(Resource.Id.Popup_Layout_Visibility);

                popup_layout.Visibility = ViewStates.Gone;
                Popup_Layout_Visibility.Visibility = ViewStates.Visible;

                Button continue_popup = (Button)dialog.FindViewById(Resource.Id.okbtn);

                continue_popup.Click += (sender, e) =>
                    {
                        dialog.Dismiss();
                    };
                dialog.Show();

            }
            catch (Exception ex)
            {
                // Failures while building the error popup are only logged. They are not passed
                // back through NotifyErrorToUI.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }

        }

        /// <summary>
        /// Asks the package manager for activities that accept ACTION_IMAGE_CAPTURE with
        /// MatchDefaultOnly. An empty or null result counts as false, and so does any exception.
        /// </summary>
        bool IsThereAnAppToTakePictures()
        {
            try
            {
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                IList<Android.Content.PM.ResolveInfo> availableActivities =
                    PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                return availableActivities != null && availableActivities.Count > 0;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        void CreateDirectoryForPictures()
        {
            try
            {
                // The folder is a child named "Download" under the directory returned by
                // GetExternalStoragePublicDirectory. Mkdirs also creates any missing parent
                // folders.
                _dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath), "Download");
                if (!_dir.Exists())
                {
                    _dir.Mkdirs();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }           
        }

        /// <summary>
        /// Only sets the flag. The activity closes in OnPause the next time it is paused.
        /// </summary>
        void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        private void btn_menu_Click(object obj, EventArgs args)
        {
            try
            {
                MenuList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Builds a new registration menu dialog each time, anchored at the top right, with one
        /// entry for each item in AppGlobal._regTitles.
        /// </summary>
        public void MenuList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.RegistrationList);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView customtitle = new TextView(this);
                customtitle.Text = " Registration Menu";
                customtitle.SetPadding(10, 5, 0, 5);
                customtitle.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.white);
                dialog.Window.SetTitle(customtitle.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;
                // The width depends on AppGlobal.DeviceSize: 9 or above 10 gives 500, 8 gives 350,
                // 7 gives 250 and 6 gives 275. Any other value, including 10, falls through to
                // 500.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(250, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    dialog.Window.SetLayout(275, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(350, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                GridView mylist = (GridView)dialog.FindViewById(Resource.Id.relativeLayout1);
                mylist.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing the handler before adding it keeps a single OnMenuItemClick
                // subscription on the grid.
                mylist.ItemClick -= OnMenuItemClick;
                mylist.ItemClick += OnMenuItemClick;
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// e.Position is an index into AppGlobal._regTitles, the same list the menu adapter shows.
        /// The entry titled "Attachments" only closes the menu. Other entries navigate with
        /// DoNavigate when a StreetID is present, and with DoNavigateWithoutStreetID when it is
        /// not.
        /// </summary>
        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                if (AppGlobal._regTitles[e.Position] != "Attachments")
                {
                    // long.MinValue marks a missing StreetID, and a null registration counts as
                    // missing too.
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
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        #endregion

        #region BINDING

        /// <summary>
        /// When the registration status changes, reloads SelectedRegistrationData using
        /// AppGlobal.SelectedRegistration and the JurisID of the current data, then refreshes the
        /// header. JurisID is read before the data is replaced.
        /// </summary>
        void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                AppGlobal.SelectedRegistrationData = new RemoteInspection.BL.InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Repeats the header binding from OnCreate using the cached StateRegNo and lblStateRegNo,
        /// so that OnCreate and this method show the same layout and colours.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                if (lblStateRegNo == 'M')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);
                }
                else if (lblStateRegNo == 'Y')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);
                }
                else if (lblStateRegNo == 'N')
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);
                }
                else
                {
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                }
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }
                    // Uses the same fallback as OnCreate: NextDueDttm first, then NextInsDttm,
                    // then blank.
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
                    ViewModel.NotifyErrorToUI(ex);
                }
            }

            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Starts the camera app with ExtraOutput pointing at AttachmentFile.jpeg in _dir, so the
        /// full-size photo is written to disk rather than returned in the intent. Any earlier file
        /// is deleted first, so only one capture file exists at a time. The request code is 0.
        /// </summary>
        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            try
            {
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                // Concatenating _dir uses its string form, which is the directory path.
                FileName = _dir + Java.IO.File.Separator + "AttachmentFile.jpeg";
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                _file = new Java.IO.File(FileName);
                intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
                StartActivityForResult(intent, 0);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// Handles the camera result. OnActivityResult does not check requestCode. On Result.Ok it
        /// asks the media scanner to index the file, shows a scaled preview and base64-encodes the
        /// whole file for saving.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                if (resultCode == Result.Ok)
                {
                    IntializeImageViewer();
                    Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    Android.Net.Uri contentUri = Android.Net.Uri.FromFile(_file);
                    mediaScanIntent.SetData(contentUri);
                    SendBroadcast(mediaScanIntent);
                    // Before layout, the ImageView reports 0 for height and width, so the preview
                    // falls back to 180 by 150.
                    int height = this.ImageViewHolder.img_Camera.Height > 0 ? this.ImageViewHolder.img_Camera.Height : 150;
                    int width = this.ImageViewHolder.img_Camera.Width > 0 ? this.ImageViewHolder.img_Camera.Width : 180;
                    // The bitmap is created only for the preview and is disposed at the end of the
                    // using block. The saved data comes from the file bytes, not from this bitmap.
                    using (Bitmap bitmap = BitmapHelpers.LoadAndResizeBitmap(_file.Path, width, height))
                    {
                        this.ImageViewHolder.img_Camera.SetImageBitmap(bitmap);
                    }
                    if (System.IO.File.Exists(_file.Path))
                    {
                        bitmapData = System.IO.File.ReadAllBytes(_file.Path);
                        if (bitmapData != null && bitmapData.Length > 0)
                        {
                            // Base64 turns every 3 bytes into 4 characters, so a 3,000-byte photo
                            // becomes 4,000 characters in encodedImage.
                            encodedImage = Convert.ToBase64String(bitmapData);
                        }
                    }

                }
                // A cancelled capture also reaches this check. An earlier capture that was never
                // saved therefore keeps the save button enabled.
                if (!string.IsNullOrEmpty(encodedImage))
                {
                    this.btn_SavePic.Enabled = true;
                }
            }
            catch (Exception ex1)
            {
                // On any failure the pending image is discarded, so a half-read file cannot be
                // saved.
                encodedImage = string.Empty;
                ViewModel.NotifyErrorToUI(ex1);
            }
        }

        void ViewModel_evtInsertFinished()
        {
            try
            {
                ViewModel.cmdGetAttachmentList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        bool IsExist = false;
        /// <summary>
        /// Passes the pending base64 image to the view model and runs cmdSaveAttachments. The
        /// finally block clears bitmapData and encodedImage whatever the outcome, so a failed save
        /// needs a new capture before it can be retried.
        /// </summary>
        public void SaveImage()
        {
            try
            {
                if (!string.IsNullOrEmpty(encodedImage))
                {
                    ViewModel.AttachmentFile = encodedImage;
                    ViewModel.cmdSaveAttachments.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
            finally
            {
                bitmapData = null;
                encodedImage = string.Empty;
            }
        }

        GridView grid_attachfile;

        /// <summary>
        /// Replaces the grid adapter only when the view model has at least one attachment. A null
        /// or empty list leaves both the grid and objTxtAttachList unchanged.
        /// </summary>
        private void GridBinding()
        {
            try
            {
                if (ViewModel.objTxtAttachList != null && ViewModel.objTxtAttachList.Count > 0)
                {
                    objTxtAttachList = ViewModel.objTxtAttachList;
                    grid_attachfile.Adapter = new PreplanAttachmentAdapter(this, objTxtAttachList);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }
        /// <summary>
        /// These arrays run parallel to objTxtAttachList: index i holds the views of row i.
        /// CompoundButtonOnCheckedChange relies on that alignment to map a View button back to its
        /// attachment.
        /// </summary>
        public TextView[] txt_attdelete;
        public CheckBox[] select_attdownload;
        public TextView[] txt_attfdate;
        public TextView[] txt_attfilename;
        public TextView[] txt_attcategory;
        public TextView[] txt_attremorks;
        public Button[] txt_attView;
        TableLayout list_si;
        TableRow headerrow, linerow;
        short Index = 1;

        /// <summary>
        /// Rebuilds a table with one row for each attachment: a row number, created date, file
        /// name, category, description and a View button. Each row is followed by a one-pixel gray
        /// divider row. The row number is i + 1, so the third attachment shows "3". ImageViewHolder
        /// is replaced with an empty holder, so IntializeImageViewer must run before img_Camera is
        /// used again.
        /// </summary>
        public void Binding()
        {
            try
            {
                this.ImageViewHolder = null;
                this.ImageViewHolder = new ImageViewHolder();
                objTxtAttachList = null;
                objTxtAttachList = ViewModel.objTxtAttachList;
                list_si = (TableLayout)FindViewById(Resource.Id.insminitemlst_tbllayoutview);
                // Clearing the old rows first means a rebind does not add duplicate rows.
                list_si.RemoveAllViews();
                list_si.RemoveAllViewsInLayout();
                list_si.SetBackgroundColor(Android.Graphics.Color.White);
                int k = 0;
                if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    this.txt_attdelete = new TextView[objTxtAttachList.Count];
                    this.select_attdownload = new CheckBox[objTxtAttachList.Count];
                    this.txt_attfdate = new TextView[objTxtAttachList.Count];
                    this.txt_attcategory = new TextView[objTxtAttachList.Count];
                    this.txt_attfilename = new TextView[objTxtAttachList.Count];
                    this.txt_attremorks = new TextView[objTxtAttachList.Count];
                    this.txt_attView = new Button[objTxtAttachList.Count];
                    for (int i = 0; i < objTxtAttachList.Count; i++)
                    {
                        headerrow = new TableRow(list_si.Context);
                        linerow = new TableRow(list_si.Context);
                        headerrow.SetBackgroundColor(Android.Graphics.Color.White);
                        txt_attdelete[i] = new TextView(headerrow.Context);
                        select_attdownload[i] = new CheckBox(headerrow.Context);
                        txt_attfdate[i] = new TextView(headerrow.Context);
                        txt_attcategory[i] = new TextView(headerrow.Context);
                        txt_attfilename[i] = new TextView(headerrow.Context);
                        txt_attremorks[i] = new TextView(headerrow.Context);
                        txt_attView[i] = new Button(headerrow.Context);

                        k = i+1;
                        txt_attdelete[i].Text = k.ToString();
                        txt_attfdate[i].Text = objTxtAttachList[i].CreatedDttm.ToString("MM-dd-yy");
                        txt_attfilename[i].Text = objTxtAttachList[i].FileName;
                        txt_attcategory[i].Text = objTxtAttachList[i].CategoryDesc;
                        txt_attremorks[i].Text = objTxtAttachList[i].Description;
                        txt_attView[i].Text = "View";
                        txt_attView[i].SetBackgroundResource(Resource.Drawable.ItemColor);
                        txt_attdelete[i].TextSize = 18;
                        txt_attdelete[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_attfdate[i].TextSize = 18;
                        txt_attfilename[i].TextSize = 18;
                        txt_attcategory[i].TextSize = 18;
                        txt_attremorks[i].TextSize = 18;
                        txt_attView[i].TextSize = 22;
                        txt_attfdate[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_attfilename[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_attcategory[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_attremorks[i].SetTextColor(Android.Graphics.Color.Black);
                        txt_attView[i].SetTextColor(Android.Graphics.Color.DarkGreen);
                        txt_attdelete[i].SetX(5);
                        txt_attfdate[i].SetX(0);
                        txt_attfilename[i].SetX(5);
                        txt_attfilename[i].SetSingleLine(true);
                        txt_attcategory[i].SetX(20);
                        txt_attcategory[i].SetSingleLine(true);
                        txt_attremorks[i].SetX(20);
                        txt_attremorks[i].SetSingleLine(true);
                        txt_attView[i].SetX(28);
                        txt_attdelete[i].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        txt_attfdate[i].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        txt_attfilename[i].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        txt_attcategory[i].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        txt_attView[i].SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        // When DeviceSize is 7, the columns are narrower, the text is smaller and
                        // the description column is left out. Every other size gets all six
                        // columns.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            txt_attdelete[i].SetX(5);
                            txt_attfdate[i].SetX(0);
                            txt_attfilename[i].SetX(5);
                            txt_attfilename[i].SetSingleLine(true);
                            txt_attcategory[i].SetX(10);
                            txt_attcategory[i].SetSingleLine(true);
                            txt_attView[i].SetX(5);                            
                            txt_attdelete[i].TextSize = 14;
                            txt_attdelete[i].SetTextColor(Android.Graphics.Color.Black);
                            txt_attfdate[i].TextSize = 14;
                            txt_attfilename[i].TextSize = 14;
                            txt_attcategory[i].TextSize = 14;
                            txt_attView[i].TextSize = 15;                            
                            headerrow.AddView(txt_attdelete[i], 40, 35);
                            headerrow.AddView(txt_attfdate[i], 80, 45);
                            headerrow.AddView(txt_attfilename[i], 175, 45);
                            headerrow.AddView(txt_attcategory[i], 125, 45);
                            headerrow.AddView(txt_attView[i], 100, 40);                            
                        }
                        else
                        {
                            headerrow.AddView(txt_attdelete[i], 40, 35);
                            headerrow.AddView(txt_attfdate[i], 80, 45);
                            headerrow.AddView(txt_attfilename[i], 190, 45);
                            headerrow.AddView(txt_attcategory[i], 125, 45);
                            headerrow.AddView(txt_attremorks[i], 150, 45);
                            headerrow.AddView(txt_attView[i], 130, 40);                            
                        }
                        headerrow.SetPadding(0, 5, 0, 5);
                        linerow.SetBackgroundColor(Android.Graphics.Color.Gray);
                        list_si.AddView(headerrow, ViewGroup.LayoutParams.MatchParent, 50);
                        list_si.AddView(linerow, ViewGroup.LayoutParams.MatchParent, 1);                            
                        // Every View button shares one handler, which finds its row by comparing
                        // the sender with txt_attView.
                        this.txt_attView[i].Click += this.CompoundButtonOnCheckedChange;                        
                    }                    
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0.ToString());
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
            finally
            {
                // Whatever happens in the loop, this block dismisses the spinner and clears the
                // row references, so the table is reachable only through the view hierarchy.
                bitmap = null;
                if (PrintProgress != null)
                {
                    this.PrintProgress.Dismiss();
                }
                list_si = null;
                headerrow = null;
                linerow = null;
            }
        }

        /// <summary>
        /// Writes the received base64 content to Download/FireMobile under external storage, named
        /// AttachmentFile plus a timestamp plus the extension of AFileName, then opens it with
        /// ACTION_VIEW. The MIME type is taken from the second dot-separated part of the name, then
        /// the third. For example, "report.pdf" maps to application/pdf, and "scan.final.pdf"
        /// misses on "final" and then maps to application/pdf from "pdf".
        /// </summary>
        void ViewModel_evtAttachmentFileReceived()
        {
            try
            {
                string AttachmentFile = string.Empty;
                AttachmentFile = ViewModel.AttachmentFile;
                if (!string.IsNullOrEmpty(AttachmentFile))
                {
                    try
                    {
                        if (PrintProgress != null)
                        {
                            PrintProgress.Dismiss();
                        }
                        InspectionRpt = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download" + Java.IO.File.Separator + "FireMobile";
                        string[] fileNameSplitByDot = AFileName.Split('.');
                        // The timestamp has one-second resolution. Two files received within the
                        // same second get the same name, and the delete-then-write below
                        // overwrites the earlier one.
                        string customerFilePath = InspectionRpt
                                                  + Java.IO.File.Separator + "AttachmentFile"
                                                  + System.DateTime.Now.ToString("ddMMyyyHHmmss") + "." + fileNameSplitByDot[1];
                        if (!Directory.Exists(InspectionRpt))
                        {
                            Directory.CreateDirectory(InspectionRpt);
                        }                        
                        // File.Delete does nothing when the file does not exist, so it is only
                        // needed when the name collides.
                        System.IO.File.Delete(customerFilePath);
                        // The lower-casing happens after the path is built. The saved file keeps
                        // the extension's original case, but the MIME comparisons below see lower
                        // case.
                        if (!string.IsNullOrEmpty(fileNameSplitByDot[1]))
                        {
                            fileNameSplitByDot[1] = fileNameSplitByDot[1].ToLower();
                        }
                        System.IO.File.WriteAllBytes(customerFilePath, Convert.FromBase64String(AttachmentFile));
                        Java.IO.File file = new Java.IO.File(customerFilePath);
                        Android.Net.Uri path = Android.Net.Uri.FromFile(file);
                        file.Dispose();
                        intent = new Intent(Intent.ActionView);
                        string filetype = string.Empty;
                        if (fileNameSplitByDot[1] == "gif" || fileNameSplitByDot[1] == "jpg" || fileNameSplitByDot[1] == "png" || fileNameSplitByDot[1] == "jpeg")
                        {
                            filetype = "image/*";
                        }
                        else if (fileNameSplitByDot[1] == "pdf")
                        {
                            filetype = "application/pdf";
                        }
                        else if (fileNameSplitByDot[1] == "doc" || fileNameSplitByDot[1] == "docx")
                        {
                            filetype = "application/msword";
                        }
                        // The third part is compared without lower-casing, so "a.b.PNG" matches no
                        // type here and falls through to the image default.
                        if (string.IsNullOrEmpty(filetype) && fileNameSplitByDot.Length > 2)
                        {
                            if (fileNameSplitByDot[2] == "gif" || fileNameSplitByDot[2] == "jpg" || fileNameSplitByDot[2] == "png" || fileNameSplitByDot[2] == "jpeg")
                            {
                                filetype = "image/*";
                            }
                            else if (fileNameSplitByDot[2] == "pdf")
                            {
                                filetype = "application/pdf";
                            }
                            else if (fileNameSplitByDot[2] == "doc" || fileNameSplitByDot[2] == "docx")
                            {
                                filetype = "application/msword";
                            }
                        }
                        if (string.IsNullOrEmpty(filetype))
                        {
                            filetype = "image/*";
                        }
                        if (!string.IsNullOrEmpty(filetype))
                        {
                            intent.SetDataAndType(path, filetype);
                            // ClearTop is set so that the viewer is started with activities above
                            // it in the task cleared.
                            intent.SetFlags(ActivityFlags.ClearTop);
                            StartActivity(intent);
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Handles a View-button click in the table built by Binding. It finds the row whose button
        /// is the sender, copies that attachment's ids and file name, and then chooses between
        /// cmdGetAttachments and cmdGetAttachmentFile using the same IsDeviceDB rule as the grid
        /// handler.
        /// </summary>
        private void CompoundButtonOnCheckedChange(object sender, EventArgs e)
        {
            try
            {
                int IsDeviceDB = 0;
                if (objTxtAttachList != null && objTxtAttachList.Count > 0)
                {
                    for (int i = 0; i < objTxtAttachList.Count; i++)
                    {
                        if (txt_attView[i] == sender)
                        {
                            sender = null;
                            ViewModel.TxtAttachID = objTxtAttachList[i].TxtAttachID;
                            ViewModel.TxtID = objTxtAttachList[i].TxtID;
                            IsDeviceDB = objTxtAttachList[i].IsDeviceDB;
                            if (!string.IsNullOrEmpty(objTxtAttachList[i].FileName))
                            {
                                AFileName = objTxtAttachList[i].FileName;                                
                            }                            
                            break;
                        }
                    }
                    // long.MinValue marks that no attachment id is set. Any other id, including
                    // zero, goes on to a fetch.
                    if (ViewModel.TxtAttachID != long.MinValue)
                    {
                        if (IsDeviceDB != 1)
                        {
                            if (DetectNetwork() == true)
                            {
                                AppGlobal.IsNetworkReachable = true;
                            }
                            else
                            {
                                AppGlobal.IsNetworkReachable = false;
                            }
                            ViewModel.cmdGetAttachments.Execute();
                        }
                        else
                        {
                            ViewModel.cmdGetAttachmentFile.Execute();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }

        /// <summary>
        /// Returns true when the active network is connected or when the Wi-Fi network reports
        /// Connected. An exception is reported and counts as no network.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)this.GetSystemService(Android.Content.Context.ConnectivityService);
                NetworkInfo.State wifi = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo ni = cm.ActiveNetworkInfo;
                if ((ni != null && ni.IsConnected) || wifi == NetworkInfo.State.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
                return false;
            }
        }

        /// <summary>
        /// base.OnBackPressed runs first and, by default, finishes the activity. After that,
        /// cmdBack runs on a new RegistrationDtlsViewModel.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                new RemoteInspection.VM.RegistrationDtlsViewModel().cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex);
            }
        }        
        #endregion
    }
}
