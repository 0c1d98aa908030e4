/*
 * Shows the lock box list for the registration selected in AppGlobal and lets the user pick a
 * manufacturer or type from a coded-list lookup, set an alarm flag and an install date, all
 * written into AddLockBoxViewModel. OnCreate fills the header from the registration. OnResume
 * subscribes to view-model events, wires the buttons and runs cmdGetLockBoxList, and OnPause
 * removes those subscriptions so handlers do not pile up across resume cycles. The load-started
 * and load-finished events drive a progress dialog and the LockBox grid adapter, while the shared
 * InsType field tells the coded-list event and the lookup item click which view-model fields to
 * fill. Tapping a grid row records its index and runs cmdEditLockBox.
 */
using System;
using Android.App;
using Android.OS;

using RemoteInspection.VM;

using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using Android.Content.PM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden when the screen opens, and the window pans rather than
    /// resizes when input appears.
    /// </summary>
    [Activity(Label = "AddLockBox", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class AddLockBoxView : BaseView<AddLockBoxViewModel>
    {
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_rdcontact;
        GridView Grid;
        string StateRegNo = string.Empty;
        ProgressDialog spinner;
        Dialog dialog;
        /// <summary>
        /// Last lock box list taken from the view model; OnListItemClick indexes it by grid
        /// position, so it must be the same list that backs the adapter in Grid.
        /// </summary>
        InsLockboxList objInsLockboxList;
        LockBox objLockBox;
        private char lblStateRegNo;
        private LinearLayout ll_lblocation, ll_lblManu18, ll_lblserial, ll_lblalarm;
        private CheckBox chk_Alarm;
        private Button btn_Manu, btn_Type, btn_Insdate;
        private Button btnalarmData, btnins, btnserial, btntype, btnmanuF, button2;
        private CodedList objCodedList;
        private EditText txt_Installdttm;
        /// <summary>
        /// Selects which lookup is active: 1 for manufacturer, 2 for type. The two lookup buttons
        /// set it, and it is read when the coded list arrives and when a lookup row is tapped; any
        /// other value makes both handlers do nothing.
        /// </summary>
        private int InsType;
        private CodedList objcodedList;
        /// <summary>
        /// Install date built by the date/time dialog and copied to ViewModel.Installeddttm.
        /// </summary>
        private DateTime date;
        private Dialog datetimedialog;
        private Button button4;
        private DatePicker datePicker1;
        private TimePicker timePicker1;
        private Button btn_Dateok, btn_Datecancel;
        /// <summary>
        /// Coded list bound to the lookup dialog's grid, so a clicked row position indexes the same
        /// list the adapter shows.
        /// </summary>
        private CodedList objInsGroup;

        /// <summary>
        /// Sets the AddLockbox layout; the FindViewById calls in OnCreate and OnResume depend on
        /// this content view being in place, and a failure is reported through the view model
        /// rather than thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddLockbox);
            }
            catch (Exception njex)
            {
                ViewModel.NotifyErrorToUI(njex.Message);
            }
        }
        /// <summary>
        /// Drops the references to the loaded list and its adapter on pause;
        /// ViewModel_evtLoadLockBoxFinished rebuilds both on the next load.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                objInsLockboxList = null;
                objLockBox = null;
            }
            catch (Exception njex)
            {
                ViewModel.NotifyErrorToUI(njex.Message);
            }
        }
        /// <summary>
        /// Undoes what OnResume set up: the progress dialog is dismissed and cleared, and each
        /// event and click handler is removed. Removing with a newly built delegate works because
        /// C# delegate equality compares target and method, so these match the instances added in
        /// OnResume.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }
                ViewModel.evtLockBoxError -= new BelriniaNotification(ViewModel_evtLockBoxError);
                ViewModel.evtLoadLockBoxStarted -= new BelriniaNotification(ViewModel_evtLoadLockBoxStarted);
                ViewModel.evtLoadLockBoxFinished -= new BelriniaNotification(ViewModel_evtLoadLockBoxFinished);
                ViewModel.evtCodedListLoaded -= new BelriniaNotification(ViewModel_evtCodedListLoaded);
                btn_Manu.Click -= btn_InspectionZonelookup_Click;
                btn_Type.Click -= btn_Type_Click;
                btn_Insdate.Click -= btn_Insdate_Click;
                chk_Alarm.Click -= chk_Alarm_Click;

                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
            }
            catch (Exception njex)
            {
                ViewModel.NotifyErrorToUI(njex.Message);
            }
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// Runs on every return to the screen, so each subscription made here is paired with a
        /// removal in OnPause; views are looked up again each time before their Click handlers are
        /// attached.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();


            try
            {
                // Replaces the dialogs built in OnCreate with ones created on this activity.
                spinner = new ProgressDialog(this);
                dialog = new Android.App.Dialog(this);
                ViewModel.evtLockBoxError += new BelriniaNotification(ViewModel_evtLockBoxError);
                ViewModel.evtLoadLockBoxStarted += new BelriniaNotification(ViewModel_evtLoadLockBoxStarted);
                ViewModel.evtLoadLockBoxFinished += new BelriniaNotification(ViewModel_evtLoadLockBoxFinished);

                ViewModel.evtCodedListLoaded += new BelriniaNotification(ViewModel_evtCodedListLoaded);

                btn_Manu = FindViewById<Button>(Resource.Id.btn_manufact);
                btn_Type = FindViewById<Button>(Resource.Id.btn_type);
                btn_Insdate = FindViewById<Button>(Resource.Id.btn_installdttm);
                chk_Alarm = FindViewById<CheckBox>(Resource.Id.chk_isalarm);
                btnalarmData = FindViewById<Button>(Resource.Id.btnalarmdata);
                btnins = FindViewById<Button>(Resource.Id.btnins);
                btnserial = FindViewById<Button>(Resource.Id.btnserial);
                btntype = FindViewById<Button>(Resource.Id.btntype);
                btnmanuF = FindViewById<Button>(Resource.Id.btnmanufact);
                button2 = FindViewById<Button>(Resource.Id.button2);
                txt_Installdttm = FindViewById<EditText>(Resource.Id.txt_installdttm);
                btn_Manu.Click += btn_InspectionZonelookup_Click;
                btn_Type.Click += btn_Type_Click;
                btn_Insdate.Click += btn_Insdate_Click;
                chk_Alarm.Click += chk_Alarm_Click;

                // When AppGlobal.DBVersion is false the screen shows only a location column. The
                // manufacturer, type, date and alarm inputs and their label rows are hidden, and
                // the column headers are blanked except btnmanuF, which reads Location because the
                // LockBox adapter writes item.LockBox into the manufacturer cell in that mode.
                if (!AppGlobal.DBVersion)
                {
                    btn_Manu.Visibility = ViewStates.Gone;
                    btn_Type.Visibility = ViewStates.Gone;
                    btn_Insdate.Visibility = ViewStates.Gone;
                    chk_Alarm.Visibility = ViewStates.Gone;

                    ll_lblManu18 = FindViewById<LinearLayout>(Resource.Id.ll_lblmanu18);
                    ll_lblserial = FindViewById<LinearLayout>(Resource.Id.ll_lblserial);
                    ll_lblalarm = FindViewById<LinearLayout>(Resource.Id.ll_lblalarm);
                    ll_lblManu18.Visibility = ViewStates.Gone;
                    ll_lblserial.Visibility = ViewStates.Gone;
                    ll_lblalarm.Visibility = ViewStates.Gone;
                    btnalarmData.Text = "";
                    btnins.Text = "";
                    btnserial.Text = "";
                    btntype.Text = "";
                    btnmanuF.Text = "Location";
                    button2.Text = "";
                }
                // The resulting list is read from ViewModel.objInsLockboxList when
                // evtLoadLockBoxFinished fires.
                ViewModel.cmdGetLockBoxList.Execute();
                txt_Installdttm.Text = "";
            }
            catch (Exception njex)
            {
                ViewModel.NotifyErrorToUI(njex.Message);
            }
           
           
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
        /// The base back handling runs first, then cmdBack; an exception from the command is
        /// reported instead of thrown.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (Exception njex)
            {
                ViewModel.NotifyErrorToUI(njex.Message);
            }
            
           
        }
        /// <summary>
        /// Fills the registration header. Without a selected registration none of the views are
        /// looked up, and LoginView.DoLogin is called instead.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to landscape and 0 to portrait, each still following the
                    // sensor within that mode; other values leave the orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                    Grid = FindViewById<GridView>(Resource.Id.Grid);
                
                    spinner = new ProgressDialog(this.ApplicationContext);
                    dialog = new Android.App.Dialog(this.ApplicationContext);
                    // StateRegNo is the caption stored for repository key 7410002. If it is null
                    // or empty the caption System ID# is used instead, and either way the
                    // underlined text ends with RegNo.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + (AppGlobal.SelectedRegistrationData.RegNo.ToString()) + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + (AppGlobal.SelectedRegistrationData.RegNo.ToString()) + "</u>"), TextView.BufferType.Normal);
                    }
                    // The field usage character of the same key picks the colour: M red, Y black,
                    // N silver, anything else dark blue.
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
                    // Location, City and State are joined with comma separators, so empty parts
                    // still leave their commas.
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // TotalBalance is shown in red, or nothing when TotalBalanceIsNull is set.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);
          
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

         
        }

        #region Event
        /// <summary>
        /// Opens the lookup only for the list that matches InsType, and only if that list has
        /// items. A null or empty list, or an exception, leaves the screen unchanged.
        /// </summary>
        private void ViewModel_evtCodedListLoaded()
        {
            try
            {
                if (InsType == 1)
                {
                    objcodedList = ViewModel.objManufactList;
                    if (objcodedList != null && objcodedList.Count > 0)
                    {
                        LockboxLookupControls();
                    }
                }
                if (InsType == 2)
                {
                    objcodedList = ViewModel.objTypefactList;
                    if (objcodedList != null && objcodedList.Count > 0)
                    {
                        LockboxLookupControls();
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Marks the manufacturer lookup (InsType 1) before fetching coded lists, so
        /// ViewModel_evtCodedListLoaded picks objManufactList. InsType is set before Execute in
        /// case the event fires during the command.
        /// </summary>
        private void btn_InspectionZonelookup_Click(object obj, EventArgs args)
        {
            try
            {
                InsType = 1;
                ViewModel.cmdGetAllCodedList.Execute();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Same flow as the manufacturer button but with InsType 2, which selects objTypefactList
        /// and the type fields.
        /// </summary>
        private void btn_Type_Click(object obj, EventArgs args)
        {
            try
            {
                InsType = 2;
                ViewModel.cmdGetAllCodedList.Execute();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Mirrors the checkbox into ViewModel.IsAlarm as 1 when checked and 0 otherwise.
        /// </summary>
        private void chk_Alarm_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_Alarm.Checked == true)
                {
                    ViewModel.IsAlarm = 1;
                }
                else
                {
                    ViewModel.IsAlarm = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// date is seeded with the current time; the dialog also starts its pickers at the current
        /// date and time.
        /// </summary>
        private void btn_Insdate_Click(object obj, EventArgs args)
        {
            try
            {
                date = DateTime.Now;
                ShowDateTimeDialog();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Builds a fresh untitled date/time dialog on each call, dismissing any earlier one so
        /// only one is open. Because its buttons are new each time, their anonymous Click handlers
        /// are attached once per dialog and do not accumulate.
        /// </summary>
        private void ShowDateTimeDialog()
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
                datetimedialog.SetContentView(Resource.Layout.dateTimeLayout);
                // Width depends on device class: DeviceSize 7 in portrait (Orientation 0) gets 550
                // px, and DeviceSize 6 gets 575 px. Every other case wraps its content, including
                // DeviceSize 7 in landscape.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.dialogButtonOK1);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Android's DatePicker months run 0 to 11, so the .NET month is reduced by one
                // here; for March, month 3 becomes picker month 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // 24-hour mode lets CurrentHour be set straight from DateTime.Now.Hour, which runs
                // 0 to 23.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_ok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_cancel);
                btn_Dateok.Click += delegate
                {
                    try
                    {
                        // Reverses the month shift (picker month 2 back to 3), takes hour and
                        // minute from the time picker and fixes seconds at 0. If the construction
                        // throws, the error is reported and the dialog stays open because Dismiss
                        // is skipped.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, timePicker1.CurrentHour.IntValue(), timePicker1.CurrentMinute.IntValue(), 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                btn_Datecancel.Click += delegate
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Takes the date from a DatePickerDialog event and passes it on through
            // UpdateDateDisplay.
            date = e.Date; UpdateDateDisplay();
        }
        /// <summary>
        /// Pushes the current date field into ViewModel.Installeddttm; any failure is swallowed
        /// silently.
        /// </summary>
        void UpdateDateDisplay()
        {
            try
            {
                ViewModel.Installeddttm = date;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Shows the coded list chosen in ViewModel_evtCodedListLoaded as a pickable grid in a new
        /// dialog, replacing the dialog held in the shared field. The list is referenced from
        /// objInsGroup, so OnListGroupItemClick reads the same rows the adapter displays.
        /// </summary>
        private void LockboxLookupControls()
        {
            try
            {
                objInsGroup = new CodedList();
                objInsGroup = objcodedList;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);

                dialog.SetContentView(Resource.Layout.SelectListDialog);
                dialog.OnCreatePanelView(Resource.Id.SelectList);
                var titleView = new TextView(this);
                titleView.Text = "Coded";

                titleView.SetPadding(10, 5, 0, 5);
                titleView.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.dialogheader);
                dialog.Window.SetTitle(titleView.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                // Size depends on device class: 7 gets 500 by 600 px, and anything above 10 gets
                // 900 px wide with wrapped height. All other sizes, including 8 to 10, wrap in
                // both directions.
                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, 600);

                }
                else if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(900, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                if (objInsGroup != null && objInsGroup.Count > 0)
                {
                    // This local Grid is the dialog's list and hides the activity's Grid field
                    // inside this block.
                    GridView Grid = (GridView)dialog.FindViewById(Resource.Id.SelectList);
                    Grid.Adapter = new SelectlookupAdapter(this, objInsGroup, 1);
                    // Removing the handler before adding it keeps a single ItemClick handler on
                    // this grid.
                    Grid.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnListGroupItemClick);
                    Grid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListGroupItemClick);
                }
                dialog.Show();

            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Copies the tapped row's CodeValue and Description into the manufacturer fields for
        /// InsType 1 or the type fields for InsType 2, then closes the lookup with Cancel. The
        /// position indexes objInsGroup, which is the list given to the dialog's adapter.
        /// </summary>
        protected void OnListGroupItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if(InsType == 1)
                {
                    var source = objInsGroup[e.Position];
                    ViewModel.LckBoxManufactCode = source.CodeValue;
                    ViewModel.ManufacturerDesc = source.Description;
                }
                if (InsType == 2)
                {
                    var source = objInsGroup[e.Position];
                    ViewModel.LockBoxTypecode = source.CodeValue;
                    ViewModel.LockBoxType = source.Description;
                }               
                if (dialog != null)
                {
                    dialog.Cancel();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// The grid adapter is replaced when the list has items. For an empty result, the grid
        /// is cleared.
        /// </summary>
        private void ViewModel_evtLoadLockBoxFinished()
        {
            try
            {
                // Ends the progress dialog shown by ViewModel_evtLoadLockBoxStarted.
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                // Each reload resets the alarm checkbox; OnListItemClick sets it again from the
                // selected row.
                chk_Alarm.Checked = false;
                objInsLockboxList = null;
                // OnListItemClick later indexes this same reference by grid position, so it stays
                // paired with the adapter built below.
                objInsLockboxList = ViewModel.objInsLockboxList;
                if (objInsLockboxList != null && objInsLockboxList.Count > 0)
                {
                    objLockBox = new LockBox(this, objInsLockboxList);
                    Grid.Adapter = objLockBox;
                    // Removing and then adding keeps exactly one item-click subscription on Grid
                    // across repeated loads, so one tap runs cmdEditLockBox once.
                    Grid.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                    Grid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                }
                else
                {
                    objLockBox = null;
                    Grid.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Dismisses any earlier progress dialog before showing a new one, so back-to-back loads
        /// leave only one on screen.
        /// </summary>
        private void ViewModel_evtLoadLockBoxStarted()
        {
            if (spinner != null)
            {
                spinner.Dismiss();
            }
            spinner = ProgressDialog.Show(this, " ElevatorRoom ", " loading... ");
        }
        /// <summary>
        /// Shows ViewModel.ErrorMsg in the one-button information layout with the two-button row
        /// hidden. The shared dialog field is dismissed first, so a lookup dialog open at that
        /// moment closes. Any exception is swallowed by the bare catch.
        /// </summary>
        private void ViewModel_evtLockBoxError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.DialogInformation);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtHeading = (TextView)dialog.FindViewById(Resource.Id.textView1);
                txtHeading.Text = ViewModel.ErrorMsg;
                LinearLayout twoBtnlayout = (LinearLayout)dialog.FindViewById(Resource.Id.twoBtn);
                LinearLayout oneBtnlayout = (LinearLayout)dialog.FindViewById(Resource.Id.oneBtn);
                twoBtnlayout.Visibility = ViewStates.Gone;
                oneBtnlayout.Visibility = ViewStates.Visible;
                Button okBtn = (Button)dialog.FindViewById(Resource.Id.OneBtnOk);
                okBtn.Click += delegate
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch
            { }
        }
        /// <summary>
        /// Sets the global edit flag, stores the tapped position as CurrentLockBoxIndex and syncs
        /// the alarm checkbox with that row's IsAlarmed (1 checked, any other value unchecked)
        /// before running cmdEditLockBox.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AppGlobal.IsEditSystem = true;

                int pos = e.Position;
                ViewModel.CurrentLockBoxIndex = e.Position;

                // The position comes from the adapter built over this same list, so it is in range
                // whenever the list has items.
                if (objInsLockboxList.Count > 0)
                {
                    chk_Alarm.Checked = objInsLockboxList[pos].IsAlarmed == 1;
                }
                ViewModel.cmdEditLockBox.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #endregion Event

    }
    /// <summary>
    /// Grid adapter over an InsLockboxList. It keeps the activity so rows can be inflated through
    /// its BindingInflate.
    /// </summary>
    public class LockBox : BaseAdapter<InsLockbox>
    {
        InsLockboxList items;
        MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity;

        public LockBox(MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity, InsLockboxList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// Item ids are simply positions, so they change when the list is replaced.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsLockbox this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Uses the view-holder pattern: a new row inflates LockBoxList and stores its TextViews in
        /// a ViewHolder tagged under the layout id. A recycled row reads the tag back with the same
        /// key, so both places must use the same id.
        /// </summary>
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var item = items[position];

            ViewHolder holder = null;

            // Re-use the recycled view , if it doesn't exist create new one
            var view = convertView;
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.LockBoxList, null);
                holder.txt_SNo = view.FindViewById<TextView>(Resource.Id.txt_sno);
                holder.txt_ALocation = view.FindViewById<TextView>(Resource.Id.txt_Alocation);
                holder.txt_manuf = view.FindViewById<TextView>(Resource.Id.txt_manuf);
                holder.txt_type = view.FindViewById<TextView>(Resource.Id.txt_Type);
                holder.txt_serial = view.FindViewById<TextView>(Resource.Id.txt_Serial);
                holder.txt_ins = view.FindViewById<TextView>(Resource.Id.txt_ins);
                holder.txt_alarm = view.FindViewById<TextView>(Resource.Id.txt_alarm);
                view.SetTag(Resource.Layout.LockBoxList, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.LockBoxList);
            }

            // Full mode fills all seven columns. Row numbers are 1-based, so position 0 shows 1.
            if (AppGlobal.DBVersion)
            {
                holder.txt_SNo.Text = (position + 1).ToString();
                holder.txt_ALocation.Text = item.LockBox;
                holder.txt_manuf.Text = item.ManufacturerDesc;
                holder.txt_type.Text = item.LockBoxType;
                holder.txt_serial.Text = item.SerialNbr;
                // DateTime.MinValue marks a missing install date and shows blank; other dates
                // print as month-day-two-digit-year.
                holder.txt_ins.Text = item.InstalledDttm != DateTime.MinValue  ? item.InstalledDttm.ToString("MM-dd-yy") : "";
                // IsAlarmed 1 shows Y; any other value shows N.
                if (item.IsAlarmed == 1)
                {
                    holder.txt_alarm.Text = "Y";
                }
                else
                {
                    holder.txt_alarm.Text = "N";
                }
            }
            else
            {
                // Reduced mode shows only the row number and the LockBox value. The value goes in
                // the manufacturer cell, widened to 250 px, to sit under the Location heading set
                // in OnResume.
                holder.txt_SNo.Text = (position + 1).ToString();
                holder.txt_manuf.LayoutParameters.Width = 250;
                holder.txt_manuf.Text = item.LockBox;
            }

            return view;
        }
        /// <summary>
        /// Holds a row's TextViews; it derives from Java.Lang.Object so it can be stored with
        /// View.SetTag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_SNo, txt_ALocation, txt_manuf, txt_type, txt_serial, txt_ins, txt_alarm;
        }

    }

}
