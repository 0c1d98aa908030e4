/*
 * Runs the launcher login screen and a few list adapters. OnCreate reads the package version,
 * screen size and stored preferences into AppGlobal settings and starts the location service;
 * OnResume and OnPause attach and detach the button and view-model handlers as a pair. A login
 * click restores the stored database version, flags empty fields and runs the view model's login
 * command, whose start and stop notifications lock and unlock the form, with IsloginClicked gating
 * the lock. The adapters render Coded items as lookup rows, one reporting checkbox clicks through
 * static events and a shared RowCount, and LoginView runs a logout through a new MenuViewModel.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using static Belrinia.Global.Device.State;
using Android.Preferences;
using Android.Net;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Marked as the main launcher, so this login screen is the app's entry activity; the soft
    /// keyboard starts hidden and the window pans rather than resizes when it opens.
    /// </summary>
    [Activity(Label = "Fire Mobile", MainLauncher = true, Icon = "@drawable/logo", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class Login : BaseView<LoginViewModel>
    {
        TextView check_tv, tv_loginmsg, txt_releasedttm, txt_dbname;
        EditText username, password;
        Button login_btn, cancel_btn, demo_btn, btn_toolicon;
        /// <summary>
        /// Exit confirmation built by AlertDialog; OnPause dismisses it and sets it back to null so
        /// a paused activity does not keep it showing.
        /// </summary>
        Android.App.Dialog dialog;
        LinearLayout rl_spinner, linear_Releasedttm;
        ProgressBar pb_login;
        string Dttm = string.Empty;
        string Time = string.Empty;
        /// <summary>
        /// Text cut from the package version name in OnCreate and shown in parentheses after it;
        /// stays empty when the version name has 15 characters or fewer.
        /// </summary>
        private string Releasedttm = "";
        /// <summary>
        /// Screen diagonal in inches from ScreenSize; 0 when measuring fails, which falls into the
        /// 7-inch portrait branch of OnCreate.
        /// </summary>
        double screenInches;
        ISharedPreferences _preferences;
        ImageView login_titlelogo_iv;
        /// <summary>
        /// Set only by a login click and cleared on pause, on Back and by the stop notification;
        /// the start notification locks the form only while it is true, so a start notification
        /// without a preceding click here changes nothing.
        /// </summary>
        bool IsloginClicked;
        /// <summary>
        /// Set by the tool icon button; the next OnPause then finishes the activity. The stop
        /// notification clears it again.
        /// </summary>
        bool IsBackCalled;
        DateTime dt;

        /// <summary>
        /// Sets the login_new layout once the view model is attached; a failure here is only
        /// logged.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.login_new);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex);
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            // The base call comes first; the FindViewById calls below rely on the login layout
            // already being set.
            base.OnCreate(bundle);
            try
            {
                // Default shared preferences hold IsCloudFire, InspectionType and Is2018, which
                // this class reads and writes across launches.
                _preferences = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);
                PackageInfo pInfo = null;

                pInfo = PackageManager.GetPackageInfo(PackageName, 0);
                AppGlobal.androidBuildVersion = Android.OS.Build.VERSION.Release;

                ZENDATROLog.Debug("Login", "Login Pages Controls are initialized");

                rl_spinner = FindViewById<LinearLayout>(Resource.Id.rl_spinner);
                linear_Releasedttm = FindViewById<LinearLayout>(Resource.Id.linear_Releasedttm);
                pb_login = FindViewById<ProgressBar>(Resource.Id.pb_login);
                username = FindViewById<EditText>(Resource.Id.et_username);
                password = FindViewById<EditText>(Resource.Id.et_password);
                login_btn = FindViewById<Button>(Resource.Id.btn_login);
                cancel_btn = FindViewById<Button>(Resource.Id.btn_cancel);
                btn_toolicon = FindViewById<Button>(Resource.Id.btn_toolicon);
                tv_loginmsg = FindViewById<TextView>(Resource.Id.tv_loginmsg);
                check_tv = FindViewById<TextView>(Resource.Id.check_tv);
                txt_releasedttm = FindViewById<TextView>(Resource.Id.txt_releasedttm);

                login_titlelogo_iv = FindViewById<ImageView>(Resource.Id.login_titlelogo_iv);
                txt_dbname = FindViewById<TextView>(Resource.Id.txt_dbname);

                if (!string.IsNullOrEmpty(pInfo.VersionName))
                {
                    // Pieces are cut at fixed positions, so the name must be long enough; more
                    // than 15 characters covers the last read, which ends at index 11. Example: if
                    // characters 6 to 11 are 'ab', 'cd', 'ef' in order, the result is 'cd/ef/ab',
                    // and any '.' inside a piece becomes '/'.
                    if (pInfo.VersionName.Length > 15)
                    {
                        string a = pInfo.VersionName.Substring(8, 2).ToString() + "/" + pInfo.VersionName.Substring(10, 2).ToString() + "/" + pInfo.VersionName.Substring(6, 2).ToString();
                        Releasedttm = a.Replace('.', '/');
                    }
                }

                // The version name is always shown, followed by Releasedttm in parentheses, which
                // is just '()' for short names.
                txt_releasedttm.Text = pInfo.VersionName + "(" + Releasedttm + ")";

                // The location service is started from the launcher screen; the login
                // notifications later reset its IsFirstLocationUpdate flag.
                var newactivity = new Intent(this, typeof(ARLocationService));
                StartService(newactivity);

                Android.Content.Res.Configuration config = _getScreenOrientation();

                // The diagonal picks the device size class. Example: 6 in by 9.6 in gives sqrt(36
                // + 92.16), about 11.3, so DeviceSize 12 with orientation taken from the current
                // configuration; 3 in by 5.5 in gives about 6.3, so DeviceSize 7 and a portrait
                // lock.
                screenInches = ScreenSize();

                // Above 8.5 inches AppGlobal.Orientation records the current orientation (1
                // landscape, 0 portrait) and is left unchanged for any other orientation value;
                // only the band above 9.4 up to 10 inches is then locked to portrait.
                if (screenInches > 8.5)
                {
                    if (config.Orientation == Android.Content.Res.Orientation.Landscape)
                    {
                        AppGlobal.Orientation = 1;
                    }
                    else if (config.Orientation == Android.Content.Res.Orientation.Portrait)
                    {
                        AppGlobal.Orientation = 0;
                    }
                    
                     if (screenInches > 10.0)
                    {
                        AppGlobal.DeviceSize = 12;
                    }                              
                     else if (screenInches <= 10.0 && screenInches > 9.4)
                    {
                        AppGlobal.DeviceSize = 10;
                       RequestedOrientation = ScreenOrientation.SensorPortrait;
                        
                    }
                    else
                    {
                        // Sizes over 8.5 but at most 9.4 inches get DeviceSize 0 and no
                        // orientation lock.
                        AppGlobal.DeviceSize = 0;
                    }

                }
                else
                {
                    // Small screens are always treated as portrait: above 7.5 up to 8.5 inches is
                    // size 8, anything smaller, including a failed measurement of 0, is size 7.
                    if (screenInches > 7.5)
                    {
                        AppGlobal.DeviceSize = 8;
                    }
                    else
                    { 
                    AppGlobal.DeviceSize = 7;
                    }
                    AppGlobal.Orientation = 0;
                    RequestedOrientation = ScreenOrientation.SensorPortrait;
                }

                // IsCloudFire defaults to true when never stored, so a fresh install shows
                // logo_2019; only a stored false shows permit_logo.
                var inspectiontype = true;
                var cloudfirestatus = _preferences.GetBoolean("IsCloudFire", inspectiontype);
                var cloudfirecheck =  cloudfirestatus.ToString();

                 var pdt_insp_type = _preferences.GetString("InspectionType", "");
                if (!string.IsNullOrEmpty(cloudfirecheck) )
                {
                    if (_preferences.GetBoolean("IsCloudFire", inspectiontype) == true)
                        login_titlelogo_iv.SetBackgroundResource(Resource.Drawable.logo_2019);
                    else
                        login_titlelogo_iv.SetBackgroundResource(Resource.Drawable.permit_logo);
                }
                else
                login_titlelogo_iv.SetBackgroundResource(Resource.Drawable.logo_2019);

                // InspectionType '8' selects hydrant inspection, '7' permit inspection, any other
                // non-empty value neither; a missing or empty value leaves both AppGlobal flags as
                // they were.
                if (!string.IsNullOrEmpty(pdt_insp_type))
                {
                    try
                    {
                        if (pdt_insp_type == "8")
                        {
                            AppGlobal.IsHydrantInspection = true;
                            AppGlobal.IsPermitInspection = false;
                        }
                        else if (pdt_insp_type == "7")
                        {
                            AppGlobal.IsHydrantInspection = false;
                            AppGlobal.IsPermitInspection = true;
                        }

                        else
                        {
                            AppGlobal.IsHydrantInspection = false;
                            AppGlobal.IsPermitInspection = false;
                        }


                    }
                    catch (Exception ex)
                    {
                        ViewModel.StatusMsg = ex.Message;

                    }
                }

                // Shows the database instance name if one is already set in AppGlobal; otherwise
                // the label is blanked.
                if (!string.IsNullOrEmpty(AppGlobal.InstanceDBName))
                {
                    txt_dbname.Text = AppGlobal.InstanceDBName;
                }
                else
                    txt_dbname.Text = "";


                ZENDATROLog.Debug("Login", "Login controls initialized Completed");
            }
            catch (Exception ex)
            {
                // Any failure during setup skips the remaining steps and shows the exception
                // message through the view model's status.
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);
            }
        }

        /// <summary>
        /// Login click: restores the stored database version first, then on the UI thread records
        /// network reachability, marks empty fields and runs the view model's login command.
        /// </summary>
        void login_btn_Click(object obj, EventArgs args)
        {
            try
            {

                // Runs before the command so AppGlobal.Is2018 and DBVersion reflect the stored
                // value; a non-numeric stored value throws here and is reported by the catch
                // below, so the command is not run.
                GetDbVersion();

                RunOnUiThread(() =>
                    {
                        ZENDATROLog.Debug("Login", "Login process calling");
                        ViewModel.StatusMsg = "";                   
                        if (DetectNetwork())
                        {
                            AppGlobal.IsNetworkReachable = true;
                        }
                        else
                        {
                            AppGlobal.IsNetworkReachable = false;
                        }

                        // Empty fields only receive the 'Required Fields' error markers; the login
                        // command below runs in every case.
                        if (username.Length() == 0 || password.Length() == 0)
                        {
                            if (username.Length() == 0 && password.Length() == 0)
                            {
                                password.Error = "Required Fields";
                                username.Error = "Required Fields";

                            }
                            else if (username.Length() != 0 && password.Length() == 0)
                            {
                                password.Error = "Required Fields";
                            }
                            else if (password.Length() != 0 && username.Length() == 0)
                            {
                                username.Error = "Required Fields";
                            }
                        }

                        // Set before Execute so the start notification, if raised during the
                        // command, locks the form.
                        IsloginClicked = true;
                        ViewModel.cmdLoginClicked.Execute();

                    });
            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);
            }
        }
        /// <summary>
        /// Cancel only clears the field error markers; the typed text stays.
        /// </summary>
        void cancel_btn_Click(object obj, EventArgs args)
        {
            username.Error = null;
            password.Error = null;
        }

        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                ZENDATROLog.Debug("Login", "OnResume Method calling");

                // Each subscription made here is removed in OnPause, so repeated pause and resume
                // cycles never stack duplicate handlers.
                ViewModel.evtLoginNotificationstart += ViewModel_evtLoginNotificationstart;
                ViewModel.evtLoginNotificationstop += ViewModel_evtLoginNotificationstop;
                login_btn.Click += login_btn_Click;
                cancel_btn.Click += cancel_btn_Click;
                btn_toolicon.Click += btn_toolicon_Click;

                ZENDATROLog.Debug("Login", "OnResume Method calling completed");


            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                ZENDATROLog.Debug("Login", "OnPause Method calling");

                // Closes the exit dialog so it is not left attached to a paused window.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (pb_login != null)
                {
                    pb_login = null;
                }

                IsloginClicked = false;
                // Handlers are detached to mirror OnResume, so no view-model event or click
                // reaches this activity while it is paused.
                ViewModel.evtLoginNotificationstop -= ViewModel_evtLoginNotificationstop;
                ViewModel.evtLoginNotificationstart -= ViewModel_evtLoginNotificationstart;
                login_btn.Click -= login_btn_Click;
                cancel_btn.Click -= cancel_btn_Click;
                btn_toolicon.Click -= btn_toolicon_Click;
                ZENDATROLog.Debug("Login", "OnPause Method calling is completed");
                // After the tool icon was tapped, leaving the screen finishes the activity instead
                // of keeping it on the back stack.
                if (IsBackCalled)
                {
                    Finish();
                }

            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);

            }
        }

        void btn_toolicon_Click(object obj, EventArgs args)
        {
            // Only sets the flag; the activity closes on the next OnPause, not immediately.
            IsBackCalled = true;
        }

        /// <summary>
        /// Syncs the Is2018 database-version setting between AppGlobal and preferences: after a
        /// web-service login the current AppGlobal value is saved, otherwise the saved value is
        /// loaded.
        /// </summary>
        void GetDbVersion()
        {
            if (ViewModel.IsFromWebServiceLogin == true)
            {
                var PDF_Is2018 = Convert.ToString(AppGlobal.Is2018);
                // Commit writes synchronously, so the value is stored before login continues.
                _preferences.Edit().PutString("Is2018", PDF_Is2018).Commit();
                ISharedPreferences pref = _preferences;
                string pref_Is2018 = pref.GetString("Is2018", "");
            }
            else
            {
                ISharedPreferences prefIs2018 = _preferences;
                string pref_Is2018 = prefIs2018.GetString("Is2018", "");
                // With nothing stored, AppGlobal keeps its current values.
                if (pref_Is2018 != "")
                {
                    // The stored string is parsed before matching, so a non-numeric value throws
                    // here. Exact '2', '3' and '4' map to themselves; any other value containing
                    // '1' maps to 1, so '10' is first parsed to 10 and then set to 1; values such
                    // as '0' or '5' give 0 with DBVersion false.
                    AppGlobal.Is2018 = Convert.ToInt16(pref_Is2018);
                    var pdf_insp = int.Parse(pref_Is2018);
                    if (pref_Is2018 == "3")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 3;
                    }
                    else if (pref_Is2018 == "2")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 2;
                    }
                    else if (pref_Is2018 == "4")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 4;
                    }
                    else if (pref_Is2018.Contains("1"))
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 1;
                    }
                    else
                    {
                        AppGlobal.DBVersion = false;
                        AppGlobal.Is2018 = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Drops the references to all views, disposes the logo image view, and resets the text,
        /// flag and measurement fields, so the setup from OnCreate would be needed again before any
        /// of them is used.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                check_tv = null;
                tv_loginmsg = null;
                txt_releasedttm = null;
                txt_dbname = null;
                username = null;
                password = null;
                login_btn = null;
                cancel_btn = null;
                demo_btn = null;
                btn_toolicon = null;
                rl_spinner = null;
                pb_login = null;
                screenInches = double.MinValue;
                if (login_titlelogo_iv != null)
                {
                    login_titlelogo_iv.Dispose();
                    login_titlelogo_iv = null;
                }
                Dttm = string.Empty;
                Time = string.Empty;
                IsloginClicked = false;
                Releasedttm = "";
            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
            }
        }

        /// <summary>
        /// Start notification from the view model: on the UI thread, if a login click began the
        /// attempt, shows the spinner, disables every input and button, hides check_tv and shows
        /// the current status message.
        /// </summary>
        void ViewModel_evtLoginNotificationstart()
        {
            try
            {
                RunOnUiThread(() =>
                    {
                        if (IsloginClicked == true)
                        {
                            // The location service flag is reset at both the start and the end of
                            // a login.
                            ARLocationService.IsFirstLocationUpdate = false;
                            ZENDATROLog.Debug("Login", "Login process stared");
                            rl_spinner.Visibility = ViewStates.Visible;
                            username.Enabled = false;
                            password.Enabled = false;
                            login_btn.Enabled = false;
                            cancel_btn.Enabled = false;
                            btn_toolicon.Enabled = false;
                            check_tv.Visibility = ViewStates.Invisible;
                            tv_loginmsg.Text = ViewModel.StatusMsg;
                        }
                    });

            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);
            }
        }

        /// <summary>
        /// Stop notification: syncs Is2018 as GetDbVersion does, then re-enables the form and
        /// clears both IsBackCalled and IsloginClicked. Unlike the start notification, it touches
        /// the views directly rather than through RunOnUiThread.
        /// </summary>
        void ViewModel_evtLoginNotificationstop()
        {
            try
            {
                if (ViewModel.IsFromWebServiceLogin == true)
                {
                    var PDF_Is2018 = Convert.ToString(AppGlobal.Is2018);
                    _preferences.Edit().PutString("Is2018", PDF_Is2018).Commit();

                }
                else
                {
                    ISharedPreferences pref_isdb = _preferences;
                    string PDF_isdb = pref_isdb.GetString("Is2018", "");

                    // Here only exact strings match: '1' gives 1, while '10' or '21' give 0 with
                    // DBVersion false, unlike the Contains('1') rule in GetDbVersion.
                    if (PDF_isdb == "4")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 4;
                    }

                    else if (PDF_isdb == "3")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 3;
                    }

                    else if (PDF_isdb == "2")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 2;
                    }
                    else if (PDF_isdb == "1")
                    {
                        AppGlobal.DBVersion = true;
                        AppGlobal.Is2018 = 1;
                    }
                    else
                    {
                        AppGlobal.DBVersion = false;
                        AppGlobal.Is2018 = 0;
                    }
                }
                ZENDATROLog.Debug("Login", "Login process completed");
                // Clearing IsBackCalled means a tool-icon tap before this login no longer finishes
                // the activity on pause.
                IsBackCalled = false;
                IsloginClicked = false;
                ARLocationService.IsFirstLocationUpdate = false;
                username.Enabled = true;
                password.Enabled = true;
                login_btn.Enabled = true;
                cancel_btn.Enabled = true;
                btn_toolicon.Enabled = true;
                rl_spinner.Visibility = ViewStates.Invisible;
                check_tv.Visibility = ViewStates.Visible;
            }
            catch (Exception ex)
            {
                ViewModel.StatusMsg = ex.Message;
                ZENDATROLog.Debug("Login", ex.Message);


            }
        }

        protected override void OnStart()
        {
            base.OnStart();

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
        /// Reports a network when the active connection is connected or the Wi-Fi network reports
        /// Connected; any exception, such as no Wi-Fi info being returned, gives false.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ZENDATROLog.Debug("Login", "Checking Netwok work availablity");

                ConnectivityManager connectivityManager = (ConnectivityManager)this.GetSystemService(Android.Content.Context.ConnectivityService);
                NetworkInfo.State wifiInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeNetInfo = connectivityManager.ActiveNetworkInfo;
                if ((activeNetInfo != null && activeNetInfo.IsConnected) || wifiInfo == NetworkInfo.State.Connected)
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
                ZENDATROLog.Debug("Login", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces any existing dialog with a new untitled exit confirmation that a touch outside
        /// cannot close. Both buttons only close it: OK dismisses, Cancel cancels, which also
        /// raises the dialog's cancel event.
        /// </summary>
        public void AlertDialog()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Android.App.Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.dialog_login_relogin);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtview_dialogtitle = (TextView)dialog.FindViewById(Resource.Id.txtview_dialogtitle);
                txtview_dialogtitle.Text = "Do you want to Exit this application ?";

                Button btn_dialogOK = (Button)dialog.FindViewById(Resource.Id.btn_dialogOK);
                Button btn_dialogCancel = (Button)dialog.FindViewById(Resource.Id.btn_dialogCancel);
                btn_dialogOK.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };
                btn_dialogCancel.Click += (c, e) =>
                {
                    dialog.Cancel();
                };
                dialog.Show();


            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);
            }
        }
        
        /// <summary>
        /// Returns the current resource configuration, or null if reading it throws.
        /// </summary>
        Android.Content.Res.Configuration _getScreenOrientation()
        {
            try
            {
                return Resources.Configuration;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Diagonal in inches: each pixel count is divided by the physical dots per inch on its
        /// axis, and the Pythagorean sum of the two sides gives the diagonal. Example: 1080 px and
        /// 1920 px at 400 dpi give 2.7 and 4.8 inches, a diagonal of about 5.5. Any failure returns
        /// 0.
        /// </summary>
        double ScreenSize()
        {
            try
            {
                Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();

                this.WindowManager.DefaultDisplay.GetMetrics(metrics);
                // Xdpi is a float, so this division is not integer division.
                double x = Math.Pow(metrics.WidthPixels / metrics.Xdpi, 2);
                double y = Math.Pow(metrics.HeightPixels / metrics.Ydpi, 2);

                var screenInches = Math.Sqrt(x + y); // Screen size in inches

                Android.Util.Log.Debug("debug", "Screen inches : " + screenInches);

                return screenInches;

            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Back is consumed: it unlocks the form and returns true, so the base handler never sees
        /// it and the activity stays open. Other keys, and Back when unlocking throws, go to the
        /// base.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Android.Views.Keycode.Back)
                {
                    IsloginClicked = false;
                    username.Enabled = true;
                    password.Enabled = true;
                    login_btn.Enabled = true;
                    cancel_btn.Enabled = true;
                    btn_toolicon.Enabled = true;
                    rl_spinner.Visibility = ViewStates.Invisible;
                    check_tv.Visibility = ViewStates.Visible;
                    return true;
                }


            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);
            }

            return base.OnKeyDown(keyCode, e);
        }
    }

    /// <summary>
    /// List adapter that shows a CodedList through the row_lookupmenustack layout, reusing rows
    /// through a ViewHolder kept in each view's Tag; TypeCount picks how each row is labelled.
    /// </summary>
    public class LookupControl : BaseAdapter<Coded>
    {
        CodedList items;
        int TypeCount;
        IMvxAndroidView objactivity;

        public LookupControl(IMvxAndroidView objactivity, CodedList items, int TypeCount)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;
        }

        public class ViewHolder : Java.Lang.Object
        {

            /// <summary>
            /// txt_codeId is filled only for TypeCount 3.
            /// </summary>
            public TextView txt_inspecttype, txt_dueDttm, txt_codeId;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Coded this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Builds or reuses a row for the Coded item at position. A new row looks up
        /// txt_inspecttype; TypeCount 2 and 3 repoint it to txt_regTypedesc and swap which linear
        /// sections are shown.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Coded coded_info = items[position];
            ViewHolder holder = null;

            View view = convertView;

            if (view == null)
            {


                holder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.row_lookupmenustack, null);
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_inspecttype);
                holder.txt_dueDttm = view.FindViewById<TextView>(Resource.Id.txt_dueDttm);
                view.Tag = holder;
            }
            else
                holder = (ViewHolder)view.Tag;


            // TypeCount 2 shows code and description on one line. Example: CodeValue 'A1' and
            // Description 'Boiler' give 'A1  -  Boiler'; an ELEVATOR item uses Custom1 in place of
            // CodeValue. Both DBVersion branches produce the same text.
            if (TypeCount == 2)
            {
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_regTypedesc);
                view.FindViewById<LinearLayout>(Resource.Id.RegInspLinear_dueDttm).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.RegInspLinear_codevalue).Visibility = ViewStates.Visible;

                if(RemoteInspection.VM.AppGlobal.DBVersion != true)
                {
                    if (coded_info.Custom2 == "ELEVATOR")
                    {
                        holder.txt_inspecttype.Text = coded_info.Custom1 + "  -  " + coded_info.Description;
                    }
                    else
                    {
                        holder.txt_inspecttype.Text = coded_info.CodeValue + "  -  " + coded_info.Description;
                    }
                }else
                {
                    if (coded_info.Custom2 == "ELEVATOR")
                    {
                        holder.txt_inspecttype.Text = coded_info.Custom1 + "  -  " + coded_info.Description;
                    }
                    else
                    {
                        holder.txt_inspecttype.Text = coded_info.CodeValue + "  -  " + coded_info.Description;
                    }
                }
                
            }
            else if (TypeCount == 3)
            {
                // TypeCount 3 puts CodeValue and Description in separate text views and makes the
                // code view visible.
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_regTypedesc);
                holder.txt_codeId = view.FindViewById<TextView>(Resource.Id.txt_regcodeId);
                view.FindViewById<LinearLayout>(Resource.Id.RegInspLinear_dueDttm).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.RegInspLinear_codevalue).Visibility = ViewStates.Visible;
                holder.txt_codeId.Visibility = ViewStates.Visible;
                holder.txt_codeId.Text = coded_info.CodeValue;
                holder.txt_inspecttype.Text = coded_info.Description;
            }
            else
            {
                // Any other TypeCount shows only the description, in whichever text view the
                // holder currently points to.
                holder.txt_inspecttype.Text = coded_info.Description;
            }

            return view;
        }
    }

    /// <summary>
    /// Checkbox list adapter over a CodedList. Descriptions named in MenuTypedesc start checked,
    /// and a click stores the row position in the static RowCount and raises the static add or
    /// remove event, so subscribers read RowCount to learn which row changed.
    /// </summary>
    public class MenuLookupControl : BaseAdapter<Coded>
    {
        CodedList items;
        int TypeCount;
        IMvxAndroidView objactivity;
        string[] MenuType;
        /// <summary>
        /// Shared by all instances; holds the position of the last clicked checkbox and is set
        /// before either event fires.
        /// </summary>
        public static int RowCount;

        public static event BelriniaNotification evtAddLookupControl;
        public static event BelriniaNotification evtRemoveLookupControl;

        /// <summary>
        /// MenuTypedesc is a ';'-separated list of descriptions to pre-check; 'Alarm;Sprinkler'
        /// checks the rows whose descriptions are exactly those. Null or empty means no row starts
        /// checked.
        /// </summary>
        public MenuLookupControl(IMvxAndroidView objactivity, CodedList items, int TypeCount, string MenuTypedesc)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;

            if (!string.IsNullOrEmpty(MenuTypedesc))
            {
                MenuType = MenuTypedesc.Split(';');
            }
            else
            {
                MenuType = null;
            }

        }

        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox chk_type;
            public TextView txt_typedesc;
            /// <summary>
            /// Kept so the previous binding's click handler can be detached when the view is
            /// recycled.
            /// </summary>
            public EventHandler ClickHandler;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Coded this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Coded coded_info = items[position];
            ViewHolder holder = null;

            View view = convertView;

            if (view == null)
            {


                holder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.row_lookupmenu, null);
                holder.chk_type = view.FindViewById<CheckBox>(Resource.Id.chk_type);
                holder.txt_typedesc = view.FindViewById<TextView>(Resource.Id.txt_typedesc);
                view.Tag = holder;
            }
            else
                holder = (ViewHolder)view.Tag;


            holder.txt_typedesc.Text = coded_info.Description;

            // The old handler is removed before a new one is built; otherwise a recycled row would
            // raise events once per earlier binding, some with stale positions.
            holder.chk_type.Click -= holder.ClickHandler;
            holder.ClickHandler = (object sender, System.EventArgs agrs) =>
            {
                var chk_type = (CheckBox)sender;

                RowCount = position;

                // Checked is read after the click has toggled it, so a newly checked box raises
                // the add event and an unchecked one raises the remove event.
                if (chk_type.Checked)
                {
                    if (evtAddLookupControl != null)
                    {
                        evtAddLookupControl();
                    }

                }
                else
                {
                    if (evtRemoveLookupControl != null)
                    {
                        evtRemoveLookupControl();
                    }
                }

            };

            holder.chk_type.Click += holder.ClickHandler;
           
            // The checkbox is cleared first, so a recycled row is checked only when its
            // description is in MenuType.
            holder.chk_type.Checked = false;
            if (MenuType != null)
            {
                if (MenuType.Length > 0)
                {
                    // Matching is exact and case-sensitive; duplicate entries just set Checked
                    // again.
                    for (int i = 0; i < MenuType.Length; i++)
                    {
                        if (MenuType[i] == coded_info.Description)
                        {

                            holder.chk_type.Checked = true;
                        }
                    }
                }
            }

            return view;
        }
    }

    public class LoginView
    {
        public static LoginView _Dologin;
       
        /// <summary>
        /// Runs the logout command on a fresh MenuViewModel and returns whatever _Dologin holds;
        /// nothing here creates that instance.
        /// </summary>
        public static LoginView DoLogin()
        {
            RemoteInspection.VM.MenuViewModel _menuvm = new RemoteInspection.VM.MenuViewModel();
            _menuvm.cmdLogoutClicked.Execute();
            
            return _Dologin;
        }
        
    }

}
