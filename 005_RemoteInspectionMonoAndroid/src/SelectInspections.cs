/*
 * Runs the screen where an inspector chooses which due inspections to run for the registration
 * held in AppGlobal.SelectedRegistrationData, sets a start date and time, and can add extra
 * inspectors, a manual inspection type, a station or a building status. OnCreate fills the header
 * fields from global state and seeds the start time. OnResume attaches every click and view-model
 * handler and starts the data load, and OnPause detaches them again. Loaded dues arrive through
 * the data-received event, which fills the grid and a static selection array shared with
 * SelectInspectionAdapter; row events from that adapter rebuild AppGlobal.CurrentDueList from the
 * array. Date and time edits pass through a picker dialog into UpdateDateDisplay, which writes
 * ViewModel.StartDttm and resets to the present when the chosen day is after today.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using System;
using System.Globalization;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The window opens with the soft keyboard hidden and pans instead of resizing when input
    /// appears. The generic base type binds the activity to SelectInspectionsViewModel, reached
    /// through ViewModel in every handler below.
    /// </summary>
    [global::Android.App.Activity(Label = "Remote_Inspection", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = global::Android.Views.SoftInput.StateAlwaysHidden | global::Android.Views.SoftInput.AdjustPan)]
    public class SelectInspections : BaseView<SelectInspectionsViewModel>
    {   
        /// <summary>
        /// date is the chosen start date. After the picker's OK it also carries hour and minute,
        /// and OnCreateDialog, UpdateTimeDisplay and UpdateDateDisplay all read it.
        /// </summary>
        DateTime date; Button btn_date, btn_time;
        Button btn_vidInspectionlookup;
        Button btn_vidBuildinglookup;
        Button noentry_btn;
        Button btn_vidStationlookup;    Button cmdBack,startinspection_btn,btn_download,btn_addInsPectors;
        EditText et_currentdate, et_currenttime, ac_vidInspectedType;        
        TextView txt_sbusinessname, txt_slocation,txt_sstateregno;
        TextView txt_siinspectedType, txt_scontact;
        CheckBox selectall_chk, chk_manual, chk_printcs,chk_invoice;
        /// <summary>
        /// dialog is shared by the lookup popups, the inspector lookup and the alert popups. Each
        /// opener dismisses the previous instance before replacing it, so only one is referenced at
        /// a time, and OnPause dismisses and nulls it.
        /// </summary>
        Dialog dialog, InspectorsDialog, datetimedialog;
        /// <summary>
        /// These ids select the picker that OnCreateDialog builds.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;
        /// <summary>
        /// hour and minute are the requested start time. OnCreate seeds them from the clock and
        /// TimePickerCallback replaces them, and UpdateTimeDisplay and HandleDateSet compare them
        /// against currentDate.
        /// </summary>
        int hour, minute;
        string StateRegNo=string.Empty;
        InsDueList objInsDueList, objstationlist;
        CodedList objCodedList;
        public static bool check;
        /// <summary>
        /// currentDate is captured once, when the activity object is constructed. The time checks
        /// in UpdateTimeDisplay and HandleDateSet therefore compare against that moment, not the
        /// moment of the check.
        /// </summary>
        DateTime currentDate = System.DateTime.Now;
        /// <summary>
        /// Both flags are recomputed on every CheckInsGenInvoice call and decide whether the
        /// invoice checkbox is shown.
        /// </summary>
        bool IsInspectionInvoice, IsManualInspectionInvoice;
        /// <summary>
        /// buttontype records which lookup is open: 1 inspection type, 2 station, 3 building
        /// status. CodedList reads it to fill the list and OnListItemClick reads it again to store
        /// the pick, so both must see the same value. RemoveUIDeclaration sets it to int.MinValue,
        /// which matches no mode.
        /// </summary>
        int buttontype;
        int ViolationSecParam;
        ProgressDialog objProgressDialog;
        SelectlookupAdapter objSelectlookupAdapter;
        /// <summary>
        /// Set by the back and start buttons and by OnBackPressed. OnPause finishes the activity
        /// only while this is true, and the navigation alert clears it so the screen stays open
        /// behind an error.
        /// </summary>
        bool IsBackCalled;
        GridView lv_checklist;
        /// <summary>
        /// Holds the field-usage character read in OnCreate. It stays char.MinValue until then, and
        /// that value falls to the default colour branch.
        /// </summary>
        char lblStateRegNo = char.MinValue;
        EditText txt_addInspectors;
        Button btn_addInspectors, btn_add, btn_clear, btn_close, btncancel;
        GridView grid_inspectors, grid_lookupInspectors;
        /// <summary>
        /// Local copy of the additional inspectors. Every add, remove and dialog close writes it
        /// back to ViewModel.objInsInspectorList, and the data-received handler reloads it from
        /// there.
        /// </summary>
        InsInspectorList objInsInspectorList;
        /// <summary>
        /// The pending inspector chosen in the inspector lookup. Grid_lookupInspectors_ItemClick
        /// sets it, the Add button appends it, and clear() drops it.
        /// </summary>
        InsInspector objInsInspector;
        Dialog RemoveDialog;
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        int DateType=0;
        /// <summary>
        /// DTTMType is 1 when the picker dialog was opened from the date button and 2 when opened
        /// from the time button. ShowDateTimeDialog uses it to disable the other picker and
        /// UpdateDateDisplay uses it to choose which text field to refresh. At its initial 0,
        /// UpdateDateDisplay refreshes neither field and only sets StartDttm.
        /// </summary>
        short DTTMType = 0;
        #region Android lifecycle Event
        /// <summary>
        /// Inflates the screen layout. A failure is passed to ViewModel.DoNotAllowNavagation
        /// instead of escaping the lifecycle call.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Select_Inspections);
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method is calling...");
                // The progress dialog and the shared dialog are recreated here because OnPause
                // dismisses and nulls them. The grid is looked up again because OnPause disposes
                // it.
                objProgressDialog = new ProgressDialog(this);
                dialog = new Dialog(this);
                lv_checklist = FindViewById<GridView>(Resource.Id.gridView_CheckList);

                #region Subscribing of events
                // Each subscription in this region has a matching removal in OnPause. Adding one
                // without the other stacks handlers on every resume, so one click would run
                // several times. The adapter events are static, so a handler left attached also
                // keeps this activity referenced.
                ViewModel.evtPageNavagationAlert += new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtInspectionDataReceived += new BelriniaNotification(ViewModel_evtInspectionDataReceived);
                ViewModel.evtInspectionDataStart += new BelriniaNotification(ViewModel_evtInspectionDataStart);
                // txt_sstateregno and the buttons below are assigned in OnCreate only when a
                // registration is selected. Without one, the first access here throws and the
                // outer catch reports it.
                txt_sstateregno.Click += new EventHandler(txt_sstateregno_Click);
                chk_printcs.Click += new EventHandler(chk_printcs_Click);
                chk_invoice.Click += new EventHandler(chk_invoice_Click);
                btn_date.Click += new EventHandler(btn_date_Click);
                btncancel.Click += new EventHandler(btncancel_Click);
                btn_time.Click += new EventHandler(btn_time_Click);
                selectall_chk.Click += new EventHandler(selectall_chk_Click);
                chk_manual.Click += new EventHandler(chk_manual_Click);
                btn_vidInspectionlookup.Click += new EventHandler(btn_vidInspectionlookup_Click);
                btn_vidStationlookup.Click += new EventHandler(btn_vidStationlookup_Click);
                btn_vidBuildinglookup.Click += new EventHandler(btn_vidBuildinglookup_Click);
                cmdBack.Click += new EventHandler(cmdBack_Click);
                noentry_btn.Click += new EventHandler(noentry_btn_Click);
                btn_download.Click += new EventHandler(btn_download_Click);
                startinspection_btn.Click += new EventHandler(startinspection_btn_Click);
                ViewModel.evtDownloadFutureDueStarted += new BelriniaNotification(ViewModel_evtDownloadstart);
                ViewModel.evtDownloadFutureDueCompleted += new BelriniaNotification(ViewModel_evtDownloadCompleted);
                // SelectInspectionAdapter raises this static event when a row is ticked or
                // unticked, passing the row index and "Add" or another type string.
                SelectInspectionAdapter.evtViewContactAdapterCall += new ViewContactAdapterCall(SelectInspectionAdapter_evtViewContactAdapterCall);
                btn_addInsPectors.Click += Btn_addInsPectors_Click;
                SelectInspectionAdapter.evtViewRequestAdapterCall += new ViewRequestAdapterCall(SelectInspectionAdapter_evtViewRequestAdapterCall);
                InspectorgridAdapter.evtdeleteMailId += new deleteMailId(InspectorgridAdapter_evtdeleteMailId);
                #endregion

                // The global violation list is reset on every resume, before the data load begins.
                AppGlobal.currentViolationList = new InsViolationList();
                try
                {
                    // The load reports back through evtInspectionDataStart and
                    // evtInspectionDataReceived, so those handlers must be subscribed above before
                    // this runs.
                    ViewModel.cmdLoadData.Execute();
                    // When UniqueViolSeqNo is "1", select-all is disabled and dues can only be
                    // ticked one row at a time.
                    if (AppGlobal.UniqueViolSeqNo == "1")
                    {

                        selectall_chk.Enabled = false;
                    }
                }
                catch (Exception exp)
                {
                    ViewModel.DoNotAllowNavagation(exp.Message);
                }
                ViewModel.Debug("OnResume method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// InspectorgridAdapter raises this with the row position of the inspector to delete. After
        /// the user confirms, the inspector is removed by its PFID, the list is written back to the
        /// view model and the grid is rebuilt. Exceptions here are caught and dropped without a
        /// message.
        /// </summary>
        private void InspectorgridAdapter_evtdeleteMailId(int Position)
        {
            try
            {
                // The RemoveAlert layout has two button rows. The two-button row (OK and Cancel)
                // is shown and the single-button row is hidden.
                RemoveDialog = new Dialog(this);
                RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                RemoveDialog.SetContentView(Resource.Layout.RemoveAlert);
                RemoveDialog.SetCanceledOnTouchOutside(false);
                TextView txt_Alerttitle = (TextView)RemoveDialog.FindViewById(Resource.Id.txt_Alerttitle);
                txt_Alerttitle.Text = "Are you sure you want to remove?";
                LinearLayout mainleftbtn = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.mainleftbtn);
                LinearLayout mainrightbtn = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.mainrightbtn);
                mainleftbtn.Visibility = ViewStates.Visible;
                mainrightbtn.Visibility = ViewStates.Gone;
                Button btn_RemoveOk = (Button)RemoveDialog.FindViewById(Resource.Id.btn_RemoveOk);
                Button btn_RemoveCancel = (Button)RemoveDialog.FindViewById(Resource.Id.btn_RemoveCancel);
                btn_RemoveOk.Click += (sender, e) =>
                {
                    // The position indexes objInsInspectorList directly. This holds because the
                    // grid adapter is built from this same list and is rebuilt after each change.
                    objInsInspector = objInsInspectorList[Position];
                    objInsInspectorList.Remove(objInsInspectorList[Position].PFID);
                    ViewModel.objInsInspectorList = objInsInspectorList;
                    // gridInspectorBinding ends by calling clear(), so any pending lookup pick and
                    // typed text are dropped after a removal.
                    gridInspectorBinding();
                    if (RemoveDialog != null)
                        RemoveDialog.Dismiss();
                };
                btn_RemoveCancel.Click += (sender, e) =>
                {
                    RemoveDialog.Cancel();
                };
                RemoveDialog.Show();
            }
            catch (Exception)
            {

            }
        }

        private void isCheckViolationParam()
        {
            try
            {
                if (ViewModel.ViolationSecParam == 1)
                {
                    ViolationSecParam = 1;
                }
                else
                {
                    ViolationSecParam = 0;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a new inspectors dialog on every click, so its button handlers attach to freshly
        /// inflated views and never pile up across opens. The flow is: the lookup button opens the
        /// coded list, an item click fills the text box and objInsInspector, Add appends that
        /// inspector unless its PFID is already listed, and Close writes the list back and updates
        /// the main button caption.
        /// </summary>
        private void Btn_addInsPectors_Click(object sender, EventArgs e)
        {
            try
            {
                InspectorsDialog = new Dialog(this);
                InspectorsDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                InspectorsDialog.SetContentView(Resource.Layout.AdditionalInspectors);
                InspectorsDialog.SetCanceledOnTouchOutside(false);
                btn_close = (Button)InspectorsDialog.FindViewById(Resource.Id.btn_close);
                btn_addInspectors = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_addInspector);
                btn_add = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_add);
                btn_clear = InspectorsDialog.FindViewById<Button>(Resource.Id.btn_clear);
                grid_inspectors = InspectorsDialog.FindViewById<GridView>(Resource.Id.grid_inspectors);
                txt_addInspectors = InspectorsDialog.FindViewById<EditText>(Resource.Id.txt_addInspector);
                btn_add.Click += (s, ev) =>
                {
                    try
                    {
                        // The text only has to be non-empty. The inspector that gets added is
                        // objInsInspector, built from the lookup pick, not from the typed text.
                        if (!string.IsNullOrEmpty(txt_addInspectors.Text))
                        {
                            if (objInsInspectorList == null)
                            {
                                objInsInspectorList = new InsInspectorList();
                            }
                            // Duplicates are detected by PFID. A duplicate leaves the list
                            // unchanged and only shows the message.
                            if (objInsInspectorList.Find(objInsInspector.PFID))
                            {
                                ViewModel.DoNotAllowNavagation("Inspector name already exist");
                            }
                            else
                            {
                                objInsInspectorList.Add(objInsInspector);
                                ViewModel.objInsInspectorList = objInsInspectorList;
                            }
                            // The grid is rebound after both a successful add and a duplicate, and
                            // the rebind clears the pending pick either way.
                            gridInspectorBinding();
                        }
                        else
                        {
                            ViewModel.DoNotAllowNavagation("Require Entry missing");
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.DoNotAllowNavagation(ex.Message);
                    }
                };
                // The grid shows any inspectors already chosen as soon as the dialog opens.
                gridInspectorBinding();
                txt_addInspectors.Text = string.Empty;
                btn_close.Click += (s, ev) =>
                {
                    // Close writes the list back even when nothing changed, and clears the pending
                    // entry before the dialog goes away.
                    ViewModel.objInsInspectorList = objInsInspectorList;
                    clear();
                    if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                    {
                        btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                    }
                    else
                    {
                        btn_addInsPectors.Text = "Additional Inspectors";
                    }
                    InspectorsDialog.Dismiss();
                };
                btn_clear.Click += (s, ev) =>
                {
                    clear();
                };
                btn_addInspectors.Click += (s, ev) =>
                {
                    try
                    {
                        // The inspector lookup replaces the shared dialog.
                        // ViewModel.InspectorCodedList is called first, and ViewModel.objCodedList
                        // is then read for the grid, which uses LookupControl in mode 3.
                        dialog = new Dialog(this);
                        dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        dialog.SetContentView(Resource.Layout.Selectlookup);
                        dialog.SetCanceledOnTouchOutside(false);
                        grid_lookupInspectors = dialog.FindViewById<GridView>(Resource.Id.List_Lookup);
                        ViewModel.InspectorCodedList();
                        if (ViewModel.objCodedList != null && ViewModel.objCodedList.Count > 0)
                        {
                            grid_lookupInspectors.Adapter = new LookupControl(this, ViewModel.objCodedList, 3);
                        }
                        else
                        {
                            grid_lookupInspectors.Adapter = null;
                        }
                        // Removing and then re-adding the handler leaves exactly one subscription
                        // on this grid.
                        grid_lookupInspectors.ItemClick -= Grid_lookupInspectors_ItemClick;
                        grid_lookupInspectors.ItemClick += Grid_lookupInspectors_ItemClick;
                        if (dialog != null)
                            dialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.DoNotAllowNavagation(ex.Message);
                    }
                    // Show sits outside the try, so the lookup dialog still appears after a
                    // failure in loading the list, just without an adapter.
                    dialog.Show();
                };
                InspectorsDialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }

        }

        /// <summary>
        /// After clear(), Add needs a new lookup pick, because both the text and the pending
        /// inspector are empty.
        /// </summary>
        void clear()
        {
            txt_addInspectors.Text = string.Empty;
            objInsInspector = null;
        }

        /// <summary>
        /// The adapter is set only when the list has items, and is set to null otherwise so the
        /// grid shows empty. The caption carries the count, so two inspectors give "Additional
        /// Inspectors (2) ".
        /// </summary>
        private void gridInspectorBinding()
        {
            try
            {
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    grid_inspectors.Adapter = new InspectorgridAdapter(this, objInsInspectorList);
                }
                else
                {
                    grid_inspectors.Adapter = null;
                }
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                }
                else
                {
                    btn_addInsPectors.Text = "Additional Inspectors";
                }
                clear();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Builds the pending inspector from the coded entry at the clicked position. CodeID
        /// becomes PFID through Convert.ToInt64, Description becomes the name and the text-box
        /// value, and CodeValue becomes PFCode. Jurisdiction and creator come from the logged-on
        /// user. A CodeID that cannot convert throws and is reported.
        /// </summary>
        private void Grid_lookupInspectors_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();
                txt_addInspectors.Text = ViewModel.objCodedList[e.Position].Description;
                objInsInspector = new InsInspector();
                objInsInspector.PFID = Convert.ToInt64(ViewModel.objCodedList[e.Position].CodeID);
                objInsInspector.Name = ViewModel.objCodedList[e.Position].Description;
                objInsInspector.PFCode = ViewModel.objCodedList[e.Position].CodeValue;
                objInsInspector.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objInsInspector.CreatedPFID = AppGlobal.objCurLogOn.PFID;

            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                ViewModel.Debug("OnCreate method is calling...");
                // The screen only builds when a registration is selected. Otherwise the user is
                // sent to the login flow, and the fields remain unassigned.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to sensor landscape and 0 to sensor portrait. Any other
                    // value leaves the requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }
                    ViewModel.Inspector = AppGlobal.PFName;
                    ViewModel.Division = AppGlobal.FireDeptName;
                    // Manual mode and the current due list are reset so no selection from an
                    // earlier visit carries over.
                    ViewModel.IsManual = 0;
                    AppGlobal.CurrentDueList = null;
                    TextView txt_slabel = FindViewById<TextView>(Resource.Id.txt_sLabel);
                    txt_sstateregno = FindViewById<TextView>(Resource.Id.txt_sstateregno);
                    txt_sbusinessname = FindViewById<TextView>(Resource.Id.txt_sbusinessname);
                    txt_slocation = FindViewById<TextView>(Resource.Id.txt_slocation);
                    ac_vidInspectedType = FindViewById<EditText>(Resource.Id.ac_vidInspectedType);
                    txt_siinspectedType = FindViewById<TextView>(Resource.Id.txt_siinspectedType);
                    txt_siinspectedType.SetTextColor(Android.Graphics.Color.DarkRed);
                    ac_vidInspectedType.Enabled = false;
                    ac_vidInspectedType.SetTextColor(Android.Graphics.Color.Black);

                    btn_vidStationlookup = FindViewById<Button>(Resource.Id.btn_vidStationlookup);
                    btn_vidBuildinglookup = FindViewById<Button>(Resource.Id.btn_vidBuildinglookup);
                    btncancel = FindViewById<Button>(Resource.Id.btn_sCancel);
                    noentry_btn = (Button)FindViewById(Resource.Id.btn_sNoEntry);
                    txt_scontact = FindViewById<TextView>(Resource.Id.txt_scontact);
                    btn_addInsPectors = FindViewById<Button>(Resource.Id.btn_addInsPectors);
                    // Shows done over total counts, for example "Inspections : 3/10".
                    txt_slabel.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    txt_sbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_slocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // A label prefix is read from the repository under key 7410002. The Html
                    // underline makes the number look like a link, and tapping it opens the
                    // registration details. With an empty prefix the text becomes "System ID#  "
                    // plus the number, so RegNo 1234 shows as an underlined "System ID#  1234".
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    txt_sstateregno.Text = StateRegNo + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_sstateregno.SetTextColor(Android.Graphics.Color.DarkBlue);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_sstateregno.SetText(Html.FromHtml("<u>"+"System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString()+"</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_sstateregno.SetText(Html.FromHtml("<u>"+StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString()+"</u>"), TextView.BufferType.Normal);
                    }
                    // The usage character for the same key picks the colour: 'M' red, 'Y' black,
                    // 'N' silver, and any other value dark blue.
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    if (lblStateRegNo == 'M')
                    {
                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Red);
                    }
                    else if (lblStateRegNo == 'Y')
                    {

                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Black);
                    }
                    else if (lblStateRegNo == 'N')
                    {


                        txt_sstateregno.SetTextColor(Android.Graphics.Color.Silver);
                    }
                    else
                    {


                        txt_sstateregno.SetTextColor(Android.Graphics.Color.DarkBlue);
                    }






                    // The balance appears in red, and as an empty string when the registration
                    // flags it as null.
                    txt_scontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" :AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_scontact.SetTextColor(Android.Graphics.Color.Red);
                    btn_vidInspectionlookup = FindViewById<Button>(Resource.Id.btn_vidInspectionlookup);
                    chk_printcs = (CheckBox)FindViewById(Resource.Id.chk_printcs);
                    chk_invoice = (CheckBox)FindViewById(Resource.Id.chk_invoice);

                    et_currentdate = FindViewById<EditText>(Resource.Id.et_currentdate);
                    btn_date = FindViewById<Button>(Resource.Id.btn_date);
                    // date starts as today at midnight. The date and time text fields are
                    // disabled, so their values change only through the picker and the update
                    // methods.
                    date = DateTime.Today;
                    et_currentdate.Text = date.ToString("MM-dd-yy");
                    et_currentdate.Enabled = false;
                    et_currentdate.SetTextColor(Android.Graphics.Color.Black);
                    chk_printcs.Visibility = ViewStates.Visible;
                    selectall_chk = FindViewById<CheckBox>(Resource.Id.cb_selectall);
                    chk_manual = FindViewById<CheckBox>(Resource.Id.chk_manual);
                    et_currenttime = FindViewById<EditText>(Resource.Id.et_currenttime);
                    btn_time = FindViewById<Button>(Resource.Id.btn_time);
                    cmdBack = FindViewById<Button>(Resource.Id.btn_eBack);
                    btn_download = FindViewById<Button>(Resource.Id.btn_download);
                    startinspection_btn = FindViewById<Button>(Resource.Id.btn_sStart);
                    et_currenttime.Enabled = false;

                    // The hour and minute come from the clock as invariant two-digit strings and
                    // are parsed back, so 14:07 gives hour 14 and minute 7.
                    hour = Convert.ToInt32(DateTime.Now.ToString("HH", CultureInfo.InvariantCulture));
                    minute = Convert.ToInt32(DateTime.Now.ToString("mm", CultureInfo.InvariantCulture));
                    // The date text is already set, because some branches of UpdateTimeDisplay
                    // parse it into StartDttm. With DTTMType still 0, UpdateDateDisplay only sets
                    // StartDttm here.
                    UpdateTimeDisplay();
                    // Rewrites the date field from date, picking up a day that UpdateTimeDisplay
                    // may have added.
                    et_currentdate.Text = date.ToString("MM-dd-yy");

                    try
                    {
                        // StartDttm is rebuilt from both fields in the "MM-dd-yy HH:mm" form with
                        // a two-digit year. A field that does not match that form throws and is
                        // reported.
                        if (!string.IsNullOrEmpty(et_currentdate.Text) && !string.IsNullOrEmpty(et_currenttime.Text))
                        {
                            ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.DoNotAllowNavagation(ex.Message);
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
                ViewModel.Debug("OnCreate method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Each lookup button only sets the mode and opens CodedList. Building status is mode 3,
        /// station is mode 2 and inspection type is mode 1.
        /// </summary>
        private void btn_vidBuildinglookup_Click(Object obj, EventArgs args)
        {
            try
            {
                buttontype = 3;
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        private void btn_vidStationlookup_Click(Object obj, EventArgs args)
        {
            try
            {
                buttontype = 2;
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        private void btn_vidInspectionlookup_Click(Object obj, EventArgs args)
        {
            try
            {
               
                buttontype = 1;
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// Checking shows the inspection-type lookup and the invoice checkbox and sets manual mode
        /// in both the view model and AppGlobal. Unchecking hides them. Either way the chosen type
        /// is cleared, so a type must be picked again after each toggle.
        /// </summary>
        private void chk_manual_Click(Object obj, EventArgs args)
        {
            try
            {
                if (chk_manual.Checked == true)
                {
                    txt_siinspectedType.Visibility = ViewStates.Visible;
                    ac_vidInspectedType.Visibility = ViewStates.Visible;
                    btn_vidInspectionlookup.Visibility = ViewStates.Visible;
                    chk_invoice.Visibility = ViewStates.Visible;
                    ViewModel.IsManual = 1;
                    ViewModel.InspectionType = "";
                    AppGlobal.IsMannualInspection = 1;
                }
                else
                {
                    ViewModel.IsManual = 0;
                    txt_siinspectedType.Visibility = ViewStates.Invisible;
                    ac_vidInspectedType.Visibility = ViewStates.Invisible;
                    btn_vidInspectionlookup.Visibility = ViewStates.Invisible;
                    chk_invoice.Visibility = ViewStates.Invisible;
                    ViewModel.InspectionType = "";
                    AppGlobal.IsMannualInspection = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// The message is set before the command runs because the download-start handler shows
        /// NavagationErrorMsg in its progress dialog.
        /// </summary>
        private void btn_download_Click(Object obj, EventArgs args)
        {
            try
            {
               
                ViewModel.NavagationErrorMsg = "Downloading All Dues";
                ViewModel.cmdDoDownloadFutureDue.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// The invoice checkbox is shown when the manual inspection type generates invoices, or,
        /// failing that, when any selected due's type does. Unselected rows are null slots and
        /// count as false. With slots [null, A, B] where only B's type returns true, the loop sees
        /// false, false, true and stops at B.
        /// </summary>
        public void CheckInsGenInvoice()
        {
            try
            {
                // With no manual type set, IsManualInspectionInvoice is false.
                IsManualInspectionInvoice = false;
                if (!string.IsNullOrEmpty(ViewModel.InspectionType))
                {
                    IsManualInspectionInvoice = ViewModel.SetInsGenInvoice(ViewModel.InspectionType) ? true : false;
                }
                // Reset on every call, so an earlier true does not survive when the selection
                // array is empty or null.
                IsInspectionInvoice = false;
                if (IsManualInspectionInvoice==false && SelectInspectionAdapter.objInsDueAdapter != null && SelectInspectionAdapter.objInsDueAdapter.Length > 0)
                {
                    for (int i = 0; i < SelectInspectionAdapter.objInsDueAdapter.Length; i++)
                    {
                        IsInspectionInvoice = SelectInspectionAdapter.objInsDueAdapter[i] != null && ViewModel.SetInsGenInvoice(SelectInspectionAdapter.objInsDueAdapter[i].InsType)
                                              ? true : false;
                        if (IsInspectionInvoice == true)
                        {
                            break;
                        }
                    }

                }
                if (IsManualInspectionInvoice == true || IsInspectionInvoice == true)
                {
                    chk_invoice.Visibility = ViewStates.Visible;
                }
                else
                {
                    chk_invoice.Visibility = ViewStates.Invisible;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// The time and date buttons open the same picker dialog. DTTMType records which one was
        /// pressed.
        /// </summary>
        private void btn_time_Click(Object obj, EventArgs args)
        {
            try
            {
                DTTMType = 2;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        private void btn_date_Click(Object obj, EventArgs args)
        {
            try
            {
                DTTMType = 1;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Cancel needs at least one selected due. The view model is asked for open violations
        /// first, and ViewModel.objInsViolationList is then read. If any exist, a confirmation
        /// shows their count before cancelling; otherwise the cancel runs at once. Exceptions from
        /// the inner block are dropped.
        /// </summary>
        private void btncancel_Click(Object obj, EventArgs args)
        {
            try
            {
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    ViewModel.SelectInsViolation();
                    try
                    {
                        if (ViewModel.objInsViolationList != null && ViewModel.objInsViolationList.Count > 0)
                        {
                            RemoveDialog = new Dialog(this);
                            RemoveDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                            RemoveDialog.SetContentView(Resource.Layout.RemoveAlert);
                            RemoveDialog.SetCanceledOnTouchOutside(false);
                            TextView txt_Alerttitle = (TextView)RemoveDialog.FindViewById(Resource.Id.txt_Alerttitle);
                            // With three open violations the prompt begins "There are still (3)
                            // open violation exist."
                            txt_Alerttitle.Text = "There are still (" + ViewModel.objInsViolationList.Count.ToString() + ") " + "open violation exist.\n Do you want to abate all now?";
                            LinearLayout mainleftbtn = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.mainleftbtn);
                            LinearLayout mainrightbtn = (LinearLayout)RemoveDialog.FindViewById(Resource.Id.mainrightbtn);
                            mainleftbtn.Visibility = ViewStates.Visible;
                            mainrightbtn.Visibility = ViewStates.Gone;
                            Button btn_RemoveOk = (Button)RemoveDialog.FindViewById(Resource.Id.btn_RemoveOk);
                            Button btn_RemoveCancel = (Button)RemoveDialog.FindViewById(Resource.Id.btn_RemoveCancel);
                            btn_RemoveOk.Click += (sender, e) =>
                            {
                                // IsInsCancelled is set before the command runs, in both the
                                // confirmed path and the direct path.
                                ViewModel.IsInsCancelled = 1;
                                ViewModel.cmdCancelledClicked.Execute();
                                if (RemoveDialog != null)
                                    RemoveDialog.Dismiss();
                            };
                            btn_RemoveCancel.Click += (sender, e) =>
                            {
                                RemoveDialog.Cancel();
                            };
                            RemoveDialog.Show();
                        }
                        else
                        {
                            ViewModel.IsInsCancelled = 1;
                            ViewModel.cmdCancelledClicked.Execute();
                        }
                    }
                    catch (Exception exp)
                    {
                        
                    }
                }
                else
                {
                    ViewModel.DoNotAllowNavagation("No Inspection Selected ! Pick minimum one to Cancel");
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// The picker dialog is rebuilt on each open, and any previous one is dismissed first.
        /// Width depends on AppGlobal.DeviceSize: 550 for size 7 in portrait, 575 for size 6, and
        /// -2 (Android's WRAP_CONTENT) otherwise. The height always wraps its content.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                    datetimedialog.Dismiss();
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);

                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DatePicker);
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, -2);
                }
                else if (AppGlobal.DeviceSize == 6)
                { datetimedialog.Window.SetLayout(575, -2); }
                else
                {
                    datetimedialog.Window.SetLayout(-2, -2);
                }
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Android DatePicker months are zero-based, so the stored date's month is passed
                // minus 1, for example March as 2.
                datePicker1.UpdateDate(date.Year, date.Month - 1, date.Day);
                // The time picker uses 24-hour mode and starts at the current clock time, not at
                // the stored hour and minute, while the date picker starts from date.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_datecancel);
                // Only the other picker is disabled. OK still reads both, so in date mode the time
                // comes from the disabled time picker, which shows the current time.
                if (DTTMType == 1)
                {
                    timePicker1.Enabled = false;
                }
                if(DTTMType==2)
                {
                    datePicker1.Enabled = false;
                }
                btn_Dateok.Click += (c, e) =>
                {
                    try
                    {
                        // Month + 1 undoes the zero-based picker month. The picked day and time
                        // are joined into date with seconds set to zero.
                        date = new DateTime(datePicker1.Year , datePicker1.Month + 1,this.datePicker1.DayOfMonth,(int)timePicker1.CurrentHour,(int)timePicker1.CurrentMinute,0);
                        // UpdateDateDisplay checks the new date against today and refreshes the
                        // field DTTMType points to before the dialog closes.
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.DoNotAllowNavagation(ex.Message);
                    }
                };
                btn_Datecancel.Click += (c, e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.DoNotAllowNavagation(ex.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// The invoice checkbox maps to 1 or 0 on ViewModel.IsGenarateInvoice.
        /// </summary>
        private void chk_invoice_Click(Object obj, EventArgs args)
        {
            try
            {
                if (chk_invoice.Checked == true)
                {
                    ViewModel.IsGenarateInvoice = 1;
                }
                else
                {
                    ViewModel.IsGenarateInvoice = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// The print checkbox maps to 1 or 0 on ViewModel.IsPrintCodeSection. The data-received
        /// handler sets both checkboxes back from these values.
        /// </summary>
        private void chk_printcs_Click(Object obj, EventArgs args)
        {
            try
            {
                if (chk_printcs.Checked == true)
                {
                    ViewModel.IsPrintCodeSection = 1;
                }
                else
                {
                    ViewModel.IsPrintCodeSection = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Tapping the underlined registration number runs the view model's navigation to
        /// registration details.
        /// </summary>
        private void txt_sstateregno_Click(Object obj, EventArgs args)
        {
            try
            {

                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Dismisses the dialogs so none stays attached to the paused window. It then clears
        /// InstypeParam, detaches every handler added in OnResume, disposes the grid, and finishes
        /// the activity only if a back or start action set IsBackCalled.
        /// </summary>
        protected override void OnPause()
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
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                
                AppGlobal.InstypeParam = "";
                #region Unsubscribing of events

                ViewModel.evtPageNavagationAlert -= new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtInspectionDataReceived -= new BelriniaNotification(ViewModel_evtInspectionDataReceived);
                ViewModel.evtInspectionDataStart -= new BelriniaNotification(ViewModel_evtInspectionDataStart);
                txt_sstateregno.Click -= new EventHandler(txt_sstateregno_Click);
                // Drops the lookup lists and adapter and resets buttontype, so the next lookup
                // starts from nothing.
                RemoveUIDeclaration();
                chk_printcs.Click -= new EventHandler(chk_printcs_Click);
                chk_invoice.Click -= new EventHandler(chk_invoice_Click);
                btn_date.Click -= new EventHandler(btn_date_Click);
                btn_time.Click -= new EventHandler(btn_time_Click);
                btncancel.Click -= new EventHandler(btncancel_Click);
                selectall_chk.Click -= new EventHandler(selectall_chk_Click);
                chk_manual.Click -= new EventHandler(chk_manual_Click);
                btn_vidInspectionlookup.Click -= new EventHandler(btn_vidInspectionlookup_Click);
                btn_vidStationlookup.Click -= new EventHandler(btn_vidStationlookup_Click);
                btn_vidBuildinglookup.Click -= new EventHandler(btn_vidBuildinglookup_Click);
                cmdBack.Click -= new EventHandler(cmdBack_Click);
                noentry_btn.Click -= new EventHandler(noentry_btn_Click);
                btn_download.Click -= new EventHandler(btn_download_Click);
                startinspection_btn.Click -= new EventHandler(startinspection_btn_Click);
                ViewModel.evtDownloadFutureDueStarted -= new BelriniaNotification(ViewModel_evtDownloadstart);
                ViewModel.evtDownloadFutureDueCompleted -= new BelriniaNotification(ViewModel_evtDownloadCompleted);
                SelectInspectionAdapter.evtViewContactAdapterCall -= new ViewContactAdapterCall(SelectInspectionAdapter_evtViewContactAdapterCall);
                btn_addInsPectors.Click -= Btn_addInsPectors_Click;
                InspectorgridAdapter.evtdeleteMailId -= new deleteMailId(InspectorgridAdapter_evtdeleteMailId);
                SelectInspectionAdapter.evtViewRequestAdapterCall -= new ViewRequestAdapterCall(SelectInspectionAdapter_evtViewRequestAdapterCall);
                
                #endregion
                ViewModel.Debug("OnPause method calling is completed...");
                // The grid is disposed and nulled here. OnResume looks it up again before any
                // binding can use it.
                if (lv_checklist != null)
                    lv_checklist.Dispose();
                lv_checklist = null;
                // Only a pause that follows back, start or OnBackPressed ends the activity; any
                // other pause keeps it alive for OnResume.
                if (IsBackCalled)
                {
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Any earlier progress dialog is closed before a new one opens with the message set by
        /// btn_download_Click.
        /// </summary>
        private void ViewModel_evtDownloadstart()
        {
            try
            {
                try
                {
                    if (objProgressDialog != null)
                    {
                        objProgressDialog.Dismiss();
                    }
                    objProgressDialog = ProgressDialog.Show(this, "  Select Inspection  ", ViewModel.NavagationErrorMsg, true);
                }
                catch (Exception ex)
                {
                    ViewModel.DoNotAllowNavagation(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// When the download completes, the progress dialog closes and the grid and due selection
        /// are rebuilt from ViewModel.objInsDueList.
        /// </summary>
        private void ViewModel_evtDownloadCompleted()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                GridBinding();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Only sets the flag. OnPause acts on it when the screen is left.
        /// </summary>
        private void cmdBack_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// A "No Entry" progress dialog stays open while the command runs. It is closed by a later
        /// navigation alert, data event or OnPause.
        /// </summary>
        private void noentry_btn_Click(Object obj, EventArgs args)
        {

            try
            {

                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Select Inspection  ", "No Entry", true);

                ViewModel.cmdNoEntryClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }

        }
        private void startinspection_btn_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;

        }
        /// <summary>
        /// Clears the lookup state: the due and station lists, the coded list, the lookup mode and
        /// the adapter.
        /// </summary>
        void RemoveUIDeclaration()
        {
            try
            {
                objInsDueList = null;
                objstationlist = null;
                objCodedList = null;

                buttontype = int.MinValue;
                objSelectlookupAdapter = null;
            }
            catch (Exception ex)
            {

                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Shows "loading..." while the view model loads. The data-received handler closes it.
        /// </summary>
        private void ViewModel_evtInspectionDataStart()
        {
            try
            {
                #region Progress Dialog
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Select Inspection  ", "loading...", true);
                #endregion
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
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
        /// Applies loaded data to the screen. It rebuilds the grid and the pre-selection, syncs
        /// both checkboxes, restores a saved start time, restores the inspector list and caption,
        /// and sets which action buttons are enabled.
        /// </summary>
        private void ViewModel_evtInspectionDataReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                InitialGridBinding();
                if (ViewModel.IsPrintCodeSection == 1)
                {
                    chk_printcs.Checked = true;
                }
                else
                {
                    chk_printcs.Checked = false;
                }

                if (ViewModel.IsGenarateInvoice == 1)
                {
                    chk_invoice.Checked = true;
                }
                else
                {
                    chk_invoice.Checked = false;
                }
                // StartDttm above DateTime.MinValue means the view model already holds a start
                // time, which then replaces the defaults from OnCreate.
                if (ViewModel.StartDttm > DateTime.MinValue)
                {
                    et_currenttime.Text = ViewModel.StartDttm.ToString("HH:mm");
                    et_currentdate.Text = ViewModel.StartDttm.ToString("MM-dd-yy");
                }
                // A done or in-progress inspection disables no entry and cancel. The block below
                // recomputes both.
                if (ViewModel.IsDoneRInProgIns)
                {
                    noentry_btn.Enabled = false;
                    btncancel.Enabled = false;
                    noentry_btn.SetTextColor(Android.Graphics.Color.Gray);
                }
                objInsInspectorList = ViewModel.objInsInspectorList;
                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    btn_addInsPectors.Text = "Additional Inspectors (" + objInsInspectorList.Count.ToString() + ") ";
                }
                else
                {
                    btn_addInsPectors.Text = "Additional Inspectors";
                }
                // A cancelled history disables start, no entry and cancel. Otherwise start is
                // enabled, and no entry and cancel are enabled unless the inspection is done or in
                // progress.
                if (ViewModel.IsInsCancelledHistoryID == 1)
                {
                    // A cancelled history disables start and greys it. Otherwise start is enabled,
                    // and no entry and cancel follow IsDoneRInProgIns.
                    startinspection_btn.Enabled = false;
                    startinspection_btn.SetTextColor(Android.Graphics.Color.Silver);
                    noentry_btn.Enabled = false;
                    btncancel.Enabled = false;
                   
                }
                else
                {
                    startinspection_btn.Enabled = true;
                    noentry_btn.Enabled = !ViewModel.IsDoneRInProgIns;
                    btncancel.Enabled = !ViewModel.IsDoneRInProgIns;
                }
                // This runs after the cancelled-history block, so when DBVersion is false, cancel
                // stays enabled whatever that block chose.
                if (AppGlobal.DBVersion == false)
                {
                    btncancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// IsBackCalled is cleared so the following pause does not finish the activity behind the
        /// alert. The progress dialog and any open dialog are closed, and an OK-only alert shows
        /// NavagationErrorMsg. Exceptions here are only logged through Debug, not reported through
        /// DoNotAllowNavagation as elsewhere.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                IsBackCalled = false;
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.Alert);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_Alerttitle = (TextView)dialog.FindViewById(Resource.Id.txt_Alerttitle);
                txt_Alerttitle.Text = ViewModel.NavagationErrorMsg;
                LinearLayout mainleftbtn = (LinearLayout)dialog.FindViewById(Resource.Id.mainleftbtn);
                LinearLayout mainrightbtn = (LinearLayout)dialog.FindViewById(Resource.Id.mainrightbtn);
                mainleftbtn.Visibility = ViewStates.Gone;
                mainrightbtn.Visibility = ViewStates.Visible;
                Button btn_error_Ok = (Button)dialog.FindViewById(Resource.Id.btn_alertOk);
                btn_error_Ok.Click += (sender, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.Debug(ex.Message);
            }

        }

        /// <summary>
        /// Manual mode is shown only when an inspection type is set and the global manual flag is
        /// 1. Otherwise the manual fields and the invoice checkbox are hidden. CheckInsGenInvoice
        /// runs after this in both grid bindings and may show the invoice checkbox again.
        /// </summary>
        public void SetViewsEnableDisable()
        {
            try
            {
                if (string.IsNullOrEmpty(ViewModel.InspectionType) == false && AppGlobal.IsMannualInspection == 1)
                {
                    chk_manual.Checked = true;
                    txt_siinspectedType.Visibility = ViewStates.Visible;
                    ac_vidInspectedType.Visibility = ViewStates.Visible;
                    btn_vidInspectionlookup.Visibility = ViewStates.Visible;

                }
                else
                {
                    chk_manual.Checked = false;
                    txt_siinspectedType.Visibility = ViewStates.Invisible;
                    ac_vidInspectedType.Visibility = ViewStates.Invisible;
                    btn_vidInspectionlookup.Visibility = ViewStates.Invisible;
                    chk_invoice.Visibility = ViewStates.Invisible;
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Opens the lookup for the current buttontype. Mode 1 takes the view model's inspection
        /// types, mode 3 its building statuses, and mode 2 turns each station into a coded entry
        /// with its ID as text and its description. The grid adapter is attached only when the list
        /// has entries; otherwise the dialog opens empty.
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
                dialog.SetContentView(Resource.Layout.Selectlookup);
                dialog.OnCreatePanelView(Resource.Drawable.Dailog_header_blue);
                var txtview = new TextView(this);



                txtview.Text = " Select Inspection ";
                txtview.SetPadding(10, 5, 0, 5);
                txtview.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Dailog_header_blue);
                dialog.Window.SetTitle(txtview.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));

                // A fresh list is created here so station entries are not appended to entries from
                // an earlier lookup. Modes 1 and 3 replace this list outright.
                objCodedList = new CodedList();

                // Device size 7 gets a fixed 500 by 600 window, sizes above 10 get 1000 wide with
                // wrapped height, and all others wrap both ways.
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


                if (buttontype == 1)
                {

                    objCodedList = ViewModel.InspectiontypeList();
                }
                else if (buttontype == 2)
                {

                    #region Dialog II
                    objstationlist = ViewModel.Stationlist();
                    Coded tempCoded = null;

                    if (objstationlist != null && objstationlist.Count > 0)
                    {

                        for (int i = 0; i < objstationlist.Count; i++)
                        {

                            tempCoded = new Coded();
                            tempCoded.CodeValue = objstationlist[i].FireStationID.ToString();
                            tempCoded.Description = objstationlist[i].FireStationDesc;
                            objCodedList.Add(tempCoded);
                        }
                    }

                    #endregion
                }
                else if (buttontype == 3)
                {

                    #region Dialog III
                    objCodedList = ViewModel.BuildingStatusList();
                    #endregion

                }
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView Lookup_Gv = (GridView)dialog.FindViewById(Resource.Id.List_Lookup);
                    objSelectlookupAdapter = new SelectlookupAdapter(this, objCodedList, 1);
                    Lookup_Gv.Adapter = objSelectlookupAdapter;
                    // Removing and then re-adding the handler leaves exactly one subscription on
                    // this grid.
                    Lookup_Gv.ItemClick -= OnListItemClick;
                    Lookup_Gv.ItemClick += OnListItemClick;
                }

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// The base handler runs first, and the flag and the view model's back command follow it.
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
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// Picks the time text from either the requested time (time1) or currentDate's time
        /// (time2), both zero-padded. A date before today takes time1 when minute is above 0. Today
        /// takes time1 for an earlier hour with minute above 0, or for the same hour with minute
        /// not past currentDate's minute. Otherwise it takes time2 with a warning. Example:
        /// currentDate 10:30 and a request of 10:45 set "10:30" and warn.
        /// </summary>
        void UpdateTimeDisplay()
        {
            try
            {
                // The hour and minute are zero-padded to the "HH:mm" form that UpdateDateDisplay
                // parses. For example, hour 9 and minute 5 give "09:05".
                var time1 = string.Format("{0}:{1}", hour.ToString().PadLeft(2, '0'), minute.ToString().PadLeft(2, '0'));
                var AvailableTime = time1.Split(':');
                var time2 = string.Format("{0}:{1}", currentDate.Hour.ToString().PadLeft(2, '0'),
                                          currentDate.Minute.ToString().PadLeft(2, '0'));
                var CurrentTime = time2.Split(':');

                // The right side is today at midnight, rebuilt through the current culture's short
                // date. date keeps its time of day, so a date later than midnight today counts as
                // after today here.
                if (Convert.ToDateTime(date) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    if (Convert.ToDateTime(date) < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        if (hour < 24 && minute > 0)
                        {
                            et_currenttime.Text = time1;
                            UpdateDateDisplay();
                        }
                        else
                        {
                            date = date.AddDays(1);
                            et_currenttime.Text = time2;
                            UpdateDateDisplay();
                        }

                    }
                    else
                    {
                        if (hour < currentDate.Hour && hour < 24 && minute > 0)
                        {
                            et_currenttime.Text = time1;
                            UpdateDateDisplay();
                        }
                        else if (hour == currentDate.Hour)
                        {
                            if (minute <= currentDate.Minute)
                            {
                                et_currenttime.Text = time1;
                                ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                                UpdateDateDisplay();
                            }
                            else
                            {
                                et_currenttime.Text = time2;
                                ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                                ViewModel.DoNotAllowNavagation("Time should not be greater.");
                            }
                        }
                        else
                        {
                            et_currenttime.Text = time2;
                            ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                            ViewModel.DoNotAllowNavagation("Time should not be greater.");
                        }
                    }
                }
                else
                {
                    // For a date after today, the date is moved one more day and the time becomes
                    // currentDate's. UpdateDateDisplay then finds the day in the future and resets
                    // everything to now.
                    date = date.AddDays(1);
                    et_currenttime.Text = time2;
                    UpdateDateDisplay();
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// TimePickerDialog, built in OnCreateDialog, reports the chosen hour and minute here. They
        /// then go through the same checks as the initial time.
        /// </summary>
        void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            try
            {
                hour = e.HourOfDay;
                minute = e.Minute;
                UpdateTimeDisplay();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Compares only the day of date with today. A day not after today refreshes the date field
        /// for DTTMType 1 or the time field for DTTMType 2, then sets StartDttm from date's day
        /// plus the time field. For DTTMType 1 the existing time text is kept with the new day. A
        /// later day resets both fields, date and StartDttm to now and reports an error.
        /// </summary>
        void UpdateDateDisplay()
        {
            try
            {
                if (Convert.ToDateTime(date.ToShortDateString()) <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    if (DTTMType == 1)
                    {
                        et_currentdate.Text = date.ToString("MM-dd-yy");
                    }
                    if (DTTMType == 2)
                    {
                        et_currenttime.Text = date.ToString("HH:mm");
                    }
                    // With DTTMType 2 and 08:15 picked today, the time field reads "08:15" and
                    // StartDttm becomes today at 08:15.
                    ViewModel.StartDttm = DateTime.ParseExact(date.ToString("MM-dd-yy") +" "+ et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                }
                else
                {
                    et_currentdate.Text = DateTime.Now.ToString("MM-dd-yy");
                    et_currenttime.Text = DateTime.Now.ToString("HH:mm");
                    // Formatting now to minutes and parsing it back drops the seconds, so date and
                    // StartDttm hold whole minutes.
                    date = DateTime.ParseExact(DateTime.Now.ToString("MM-dd-yy HH:mm"), "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                    ViewModel.StartDttm = DateTime.ParseExact(DateTime.Now.ToString("MM-dd-yy HH:mm"), "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                    ViewModel.DoNotAllowNavagation("Start date and time should be lesser than the end date and time");
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// The DatePickerDialog from OnCreateDialog reports here. A picked day equal to today is
        /// accepted only if the stored time is not after currentDate, using the same rules as
        /// UpdateTimeDisplay. Any other day is stored as is, and UpdateDateDisplay rejects days
        /// after today.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                if (Convert.ToDateTime(e.Date.ToShortDateString()) == Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    var time1 = string.Format("{0}:{1}", hour.ToString().PadLeft(2, '0'), minute.ToString().PadLeft(2, '0'));
                    var AvailableTime = time1.Split(':');
                    var time2 = string.Format("{0}:{1}", currentDate.Hour.ToString().PadLeft(2, '0'),
                                              currentDate.Minute.ToString().PadLeft(2, '0'));
                    var CurrentTime = time2.Split(':');

                    if (hour < currentDate.Hour && hour < 24 && minute > 0)
                    {
                        et_currenttime.Text = time1;
                        date = e.Date;
                        UpdateDateDisplay();
                    }
                    else if (hour == currentDate.Hour)
                    {
                        if (minute <= currentDate.Minute)
                        {
                            et_currenttime.Text = time1;
                            date = e.Date;
                            UpdateDateDisplay();
                        }
                        else
                        {
                            et_currenttime.Text = time2;
                            ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                            ViewModel.DoNotAllowNavagation("Start date and time should be lesser than the end date and time");
                        }
                    }
                    else
                    {
                        et_currenttime.Text = time2;
                        ViewModel.StartDttm = DateTime.ParseExact(et_currentdate.Text + " " + et_currenttime.Text, "MM-dd-yy HH:mm", CultureInfo.InvariantCulture);
                        ViewModel.DoNotAllowNavagation("Start date and time should be lesser than the end date and time");
                    }
                }
                else
                {
                    date = e.Date;
                    UpdateDateDisplay();
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Builds the managed picker dialogs by id. The date picker gets a zero-based month, and
        /// the time picker opens in 12-hour mode with the stored hour and minute. Any other id
        /// returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case TIME_DIALOG_ID:
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);
            }
            return null;
        }

        /// <summary>
        /// Checking select-all makes CurrentDueList the loaded due list itself and fills every slot
        /// of the static selection array. Unchecking nulls CurrentDueList and replaces the array
        /// with empty slots of the same length. Either way a new adapter redraws the rows, and
        /// invoice visibility is recomputed.
        /// </summary>
        void selectall_chk_Click(Object obj, EventArgs args)
        {
            try
            {
                ViewModel.Debug("selectall_chk_Click method is calling...");
                if (objInsDueList != null && objInsDueList.Count > 0)
                {
                    if (selectall_chk.Checked == true)
                    {
                        AppGlobal.CurrentDueList = objInsDueList;
                        SelectInspectionAdapter.objInsDueAdapter = new InsDue[objInsDueList.Count];
                        for (int i = 0; i < objInsDueList.Count; i++)
                        {
                            SelectInspectionAdapter.objInsDueAdapter[i] = objInsDueList[i];
                        }
                        lv_checklist.Adapter = new SelectInspectionAdapter(this, objInsDueList, selectall_chk, noentry_btn);
                    }
                    else
                    {
                        AppGlobal.CurrentDueList = null;
                        SelectInspectionAdapter.objInsDueAdapter = new InsDue[objInsDueList.Count];
                        lv_checklist.Adapter = new SelectInspectionAdapter(this, objInsDueList, selectall_chk, noentry_btn);
                    }
                }
                // This runs even when no dues are loaded, so the invoice checkbox is updated from
                // the current selection array or the manual type alone.
                CheckInsGenInvoice();
                ViewModel.Debug("selectall_chk_Click method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Reads the clicked entry from objCodedList, the same list the lookup adapter was built
        /// on, and stores it according to the mode. InspectiontypeVioslsec is written only while
        /// empty, so the first pick keeps it. ManualInspectionType takes the code of every pick, in
        /// all three modes.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var c = objCodedList[e.Position];

                if (buttontype == 1)
                {
                    ViewModel.InspectionType = c.Description;
                    ViewModel.InspectionTypeCode = c.CodeValue;
                    AppGlobal.ManualInspectionDesc = c.Description;
                    // A newly chosen manual type can change whether invoices apply, so the
                    // checkbox visibility is recomputed at once.
                    CheckInsGenInvoice();
                }
                if (buttontype == 2)
                {
                    ViewModel.Station = c.Description;
                    ViewModel.StationID = c.CodeValue;
                }
                if (buttontype == 3)
                {
                    ViewModel.BuildingStatus = c.Description;
                    ViewModel.BuildingStatusCode = c.CodeValue;
                }
                if (string.IsNullOrEmpty(AppGlobal.InspectiontypeVioslsec))
                {
                    AppGlobal.InspectiontypeVioslsec = c.CodeValue;
                }

                AppGlobal.ManualInspectionType = c.CodeValue;
                if (dialog != null)
                {
                    dialog.Cancel();
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the selection after a load. The static array is sized to the due list so its
        /// indexes match grid rows. Dues already inspected are pre-selected, and so are dues whose
        /// InsType and InsSysType are both "11", provided no inspection is done or in progress. All
        /// other slots stay null, and CurrentDueList collects the selected dues in row order.
        /// </summary>
        void InitialGridBinding()
        {
            try
            {
                try
                {
                    AppGlobal.CurrentDueList = new InsDueList();
                    objInsDueList = ViewModel.objInsDueList;
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        SelectInspectionAdapter.objInsDueAdapter = new InsDue[objInsDueList.Count];
                        for (int i = 0; i < objInsDueList.Count; i++)
                        {
                            if (objInsDueList[i].IsInspected > 0)
                            {
                                SelectInspectionAdapter.objInsDueAdapter[i] = objInsDueList[i];
                                AppGlobal.CurrentDueList.Add(objInsDueList[i]);
                            }
                            else if (objInsDueList[i].InsType == "11")
                            {
                                if (AppGlobal.IsDoneRInProgIns == false && objInsDueList[i].InsSysType == "11")
                                {
                                    SelectInspectionAdapter.objInsDueAdapter[i] = objInsDueList[i];
                                    AppGlobal.CurrentDueList.Add(objInsDueList[i]);
                                }
                            }
                        }
                        // The adapter receives the select-all checkbox and the no-entry button
                        // along with the dues.
                        lv_checklist.Adapter = new SelectInspectionAdapter(this, objInsDueList, selectall_chk, noentry_btn);
                    }
                    else
                    {
                        lv_checklist.Adapter = null;
                    }
                    // Manual mode is applied before the invoice check, so the invoice check has
                    // the final say on that checkbox.
                    SetViewsEnableDisable();
                    CheckInsGenInvoice();
                }
                catch (Exception ex)
                {
                    ViewModel.DoNotAllowNavagation(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Repeats InitialGridBinding step for step and is used after the future-due download
        /// completes, so a change to the pre-selection rules must be made in both methods.
        /// </summary>
        void GridBinding()
        {
            try
            {
                try
                {
                    AppGlobal.CurrentDueList = new InsDueList();
                    objInsDueList = ViewModel.objInsDueList;                 

                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        SelectInspectionAdapter.objInsDueAdapter = new InsDue[objInsDueList.Count];
                        for (int i = 0; i < objInsDueList.Count; i++)
                        {
                            if (objInsDueList[i].IsInspected > 0)
                            {
                                SelectInspectionAdapter.objInsDueAdapter[i] = objInsDueList[i];
                                AppGlobal.CurrentDueList.Add(objInsDueList[i]);
                            }
                            else if (objInsDueList[i].InsType == "11")
                            {
                                if (AppGlobal.IsDoneRInProgIns == false && objInsDueList[i].InsSysType == "11")
                                {
                                    SelectInspectionAdapter.objInsDueAdapter[i] = objInsDueList[i];
                                    AppGlobal.CurrentDueList.Add(objInsDueList[i]);
                                }
                            }
                        }
                        lv_checklist.Adapter = new SelectInspectionAdapter(this, objInsDueList, selectall_chk, noentry_btn);
                    }
                    else
                    {
                        lv_checklist.Adapter = null;
                    }
                    SetViewsEnableDisable();
                    CheckInsGenInvoice();
                }
                catch (Exception ex)
                {
                    ViewModel.DoNotAllowNavagation(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Shows the text passed in Type in the alert layout under the title "Nature Of
        /// Request/Complaint". The content area is fixed at 500 high and scrolls vertically, and
        /// the single OK button is relabelled Close. Any progress dialog and open dialog are closed
        /// first.
        /// </summary>
        private void SelectInspectionAdapter_evtViewRequestAdapterCall(int SelectItemCount, string Type)
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.Alert);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_Alerttitle = (TextView)dialog.FindViewById(Resource.Id.txt_Alerttitle);
                TextView txt_Title = (TextView)dialog.FindViewById(Resource.Id.txt_title);
                txt_Title.Text = "Nature Of Request/Complaint";
                txt_Alerttitle.Text = Type.ToString();
                LinearLayout ll_InspTypes = (LinearLayout)dialog.FindViewById(Resource.Id.ll_InspTypes);
                LinearLayout viewGroup = new LinearLayout(this);
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                layoutParams.Gravity = GravityFlags.Right;
                layoutParams.Height = 500;
                ll_InspTypes.LayoutParameters = layoutParams;
                ll_InspTypes.Orientation = Orientation.Vertical;
                ll_InspTypes.VerticalScrollBarEnabled = true;
                LinearLayout mainleftbtn = (LinearLayout)dialog.FindViewById(Resource.Id.mainleftbtn);
                LinearLayout mainrightbtn = (LinearLayout)dialog.FindViewById(Resource.Id.mainrightbtn);
                mainleftbtn.Visibility = ViewStates.Gone;
                mainrightbtn.Visibility = ViewStates.Visible;
                Button btn_error_Ok = (Button)dialog.FindViewById(Resource.Id.btn_alertOk);
                btn_error_Ok.Text = "Close";
                btn_error_Ok.Click += (ev, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }

        }

        /// <summary>
        /// Keeps the selection array in step with row ticks. "Add" copies the due at that index
        /// from objInsDueList and any other type clears the slot. CurrentDueList is then rebuilt
        /// from the non-null slots in row order, and select-all is checked only when every due is
        /// selected. Example: four dues with slots [A, null, C, D] give a count of 3, so select-all
        /// is unchecked; ticking row 1 gives 4 and checks it.
        /// </summary>
        private void SelectInspectionAdapter_evtViewContactAdapterCall(int SelectItemCount, string Type)
        {
            try
            {
                if (Type == "Add")
                {
                    SelectInspectionAdapter.objInsDueAdapter[SelectItemCount] = objInsDueList[SelectItemCount];
                }
                else
                {
                    SelectInspectionAdapter.objInsDueAdapter[SelectItemCount] = null;
                }
                // The rebuild happens only when the array exists and has slots; otherwise
                // CurrentDueList keeps its previous value.
                if (SelectInspectionAdapter.objInsDueAdapter != null && SelectInspectionAdapter.objInsDueAdapter.Length > 0)
                {
                    AppGlobal.CurrentDueList = new InsDueList();
                    for (int i = 0; i < SelectInspectionAdapter.objInsDueAdapter.Length; i++)
                    {
                        if ((SelectInspectionAdapter.objInsDueAdapter[i] != null) )
                        {
                            AppGlobal.CurrentDueList.Add(SelectInspectionAdapter.objInsDueAdapter[i]);
                        }
                    }
                }
                if (AppGlobal.CurrentDueList != null && objInsDueList != null)
                {
                    if (AppGlobal.CurrentDueList.Count == objInsDueList.Count)
                    {
                        selectall_chk.Checked = true;
                    }
                    else
                    {
                        selectall_chk.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.DoNotAllowNavagation(ex.Message);
            }

        }
    }
}
