/*
 * Runs the screen for adding or editing a penalty on the registration held in
 * AppGlobal.SelectedRegistrationData, and sends the user to login when none is selected. OnCreate
 * binds the widgets and fills the header. OnResume subscribes to view model and click events, runs
 * cmdLoadCrInvoice and enables Save and Delete by penalty mode and add/change flags, and OnPause
 * removes those same subscriptions. When the view model raises evtPenaltyDataReceived, the
 * controls are locked or unlocked for that penalty, and two coded-list lookup dialogs write the
 * chosen penalty type or item code back into the view model. Back, Save and Cancel set
 * IsBackCalled so that the next OnPause finishes the activity.
 */
using System;
using RemoteInspection.VM;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;

using Android.Text;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard is shown on entry and the window resizes around it instead of panning; the
    /// view model type comes from the BaseView generic argument.
    /// </summary>
    [Android.App.ActivityAttribute(Label = "AddEdit_Penalty", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateVisible | SoftInput.AdjustResize)]
    public class AddPenalty : BaseView<AddPenaltyViewModel>
    {
        private TextView txt_addpnltbusinessname, txt_addpnltstateregno, txt_addpnltlocation, txt_VIDivision,textView16, txt_ItemDetail;
        private EditText txt_DailyPnltyStopDate, BasePenalty, PenaltyType;
        /// <summary>
        /// ShowDialog passes these ids to OnCreateDialog, which builds a date picker only for
        /// DATE_DIALOG_ID and returns null for any other id, including TIME_DIALOG_ID.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        private const int TIME_DIALOG_ID = 1;
        /// <summary>
        /// Layout section that starts hidden and is shown only once a Daily or non-Flat penalty
        /// type is loaded or picked.
        /// </summary>
        private LinearLayout objlinearLayout16;
        private Button btn_date,  btn_lookup, btn_penaltyddelete, mapback_btn, btn_addpenSaveRtn, btn_penaltydCancel, btn_ItemCode;
        /// <summary>
        /// Date last picked; it starts at today, seeds the date picker and is checked by
        /// UpdateDateDisplay.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// The lookup click handlers index these lists by grid position, so each must still be the
        /// list bound to the open dialog's adapter.
        /// </summary>
        private CodedList objPenaltyType;
        private CodedList objItemCode;
        private CheckBox chk_addpendedicated;
        /// <summary>
        /// Shared dialog for lookups and alerts; OnResume creates it, OnPause dismisses it and sets
        /// it to null, and Bind_ItemValues does nothing while it is null.
        /// </summary>
        private Dialog dialog;
        private TextView txt_VIGridCount;
        private TextView txt_addpnltcontact;
        private PenaltylookupAdapter objPenaltylookupAdapter;
        /// <summary>
        /// Set by Back, Save and Cancel so that OnPause finishes the activity instead of leaving it
        /// in the back stack.
        /// </summary>
        private bool IsBackCalled;

        /// <summary>
        /// The FindViewById calls in OnCreate depend on this layout already being set; any failure
        /// is shown through the view model's alert.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.addpenalty);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {

                // Creating the dialog here keeps it non-null after every resume, which
                // Bind_ItemValues needs before it will open the item-code lookup.
                dialog = new Dialog(this);
                // Each subscription here is paired with a removal in OnPause, so a handler is
                // attached once per visible period and does not pile up across resumes.
                ViewModel.evtPenaltyDataReceived += new BelriniaNotification(ViewModel_evtPenaltyDataReceived);
                ViewModel.evtPageNavagationAlert += new BelriniaNotification(ViewModel_evtPageNavagationAlert);

                txt_addpnltstateregno.Click += new EventHandler(txt_addpnltstateregno_Click);
                chk_addpendedicated.Click += new EventHandler(chk_addpendedicated_Click);
                btn_penaltyddelete.Click += new EventHandler(btn_penaltyddelete_Click);
                btn_date.Click += new EventHandler(btn_date_Click);

                btn_lookup.Click += new EventHandler(btn_lookup_Click);
                btn_ItemCode.Click += new EventHandler(btn_ItemCode_Click);

                mapback_btn.Click += new EventHandler(mapback_btn_Click);
                btn_addpenSaveRtn.Click += new EventHandler(btn_addpenSaveRtn_Click);
                btn_penaltydCancel.Click += new EventHandler(btn_penaltydCancel_Click);

                // Runs only after the handlers above are attached, so any event it raises reaches
                // this screen.
                ViewModel.cmdLoadCrInvoice.Execute();
                // Modes 1 and 3 check KAdd and modes 2 and 4 check KChange; a flag of 0 disables
                // Save and Delete. For example, initial penalty mode 2 with KChange 0 leaves both
                // buttons disabled. Any other mode leaves the buttons unchanged.
                if (AppGlobal.IsInitialPenalty)
                {
                    if (AppGlobal.InitlPenaltyMode == 1)
                    {
                        if (AppGlobal.KAdd == 0)
                        {
                            btn_addpenSaveRtn.Enabled = false;
                            btn_penaltyddelete.Enabled = false;

                        }
                        else
                        {
                            btn_addpenSaveRtn.Enabled = true;
                            btn_penaltyddelete.Enabled = true;
                        }
                    }
                    else if (AppGlobal.InitlPenaltyMode == 2)
                    {
                        if (AppGlobal.KChange == 0)
                        {
                            btn_addpenSaveRtn.Enabled = false;
                            btn_penaltyddelete.Enabled = false;

                        }
                        else
                        {
                            btn_addpenSaveRtn.Enabled = true;
                            btn_penaltyddelete.Enabled = true;
                        }
                    }
                }
                else
                {
                    // The additional-penalty branch follows the same rule, using modes 3 and 4.
                    if (AppGlobal.AddtnlPenaltyMode == 3)
                    {
                        if (AppGlobal.KAdd == 0)
                        {
                            btn_addpenSaveRtn.Enabled = false;
                            btn_penaltyddelete.Enabled = false;

                        }
                        else
                        {
                            btn_addpenSaveRtn.Enabled = true;
                            btn_penaltyddelete.Enabled = true;
                        }
                    }
                    else if (AppGlobal.AddtnlPenaltyMode == 4)
                    {
                        if (AppGlobal.KChange == 0)
                        {
                            btn_addpenSaveRtn.Enabled = false;
                            btn_penaltyddelete.Enabled = false;

                        }
                        else
                        {
                            btn_addpenSaveRtn.Enabled = true;
                            btn_penaltyddelete.Enabled = true;
                        }
                    }
                }

                

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                // Removing a newly built delegate works because C# delegates compare equal by
                // target and method, so this detaches the handler added in OnResume.
                ViewModel.evtPenaltyDataReceived -= new BelriniaNotification(ViewModel_evtPenaltyDataReceived);
                ViewModel.evtPageNavagationAlert -= new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                txt_addpnltstateregno.Click -= new EventHandler(txt_addpnltstateregno_Click);
                chk_addpendedicated.Click -= new EventHandler(chk_addpendedicated_Click);
                btn_penaltyddelete.Click -= new EventHandler(btn_penaltyddelete_Click);
                btn_date.Click -= new EventHandler(btn_date_Click);
                btn_lookup.Click -= new EventHandler(btn_lookup_Click);
                btn_ItemCode.Click -= new EventHandler(btn_ItemCode_Click);
                mapback_btn.Click -= new EventHandler(mapback_btn_Click);
                btn_addpenSaveRtn.Click -= new EventHandler(btn_addpenSaveRtn_Click);
                btn_penaltydCancel.Click -= new EventHandler(btn_penaltydCancel_Click);

                ViewModel.RemoveWSEvents();
                RemoveUIDeclaration();

                // Finish only when leaving through Back, Save or Cancel; any other pause, such as
                // a dialog or another app, keeps the activity alive.
                if (IsBackCalled)
                {
                    this.Finish();
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Drops the lookup list and adapter references when the screen pauses.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                objPenaltyType = null;
                objPenaltylookupAdapter = null;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// These three handlers only set the flag; none of them navigates or saves by itself.
        /// </summary>
        void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        void btn_addpenSaveRtn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        void btn_penaltydCancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Binds widgets and fills the header only when a registration is selected; otherwise the
        /// fields stay unassigned.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to sensor landscape and 0 to sensor portrait; any other
                    // value keeps the default.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    txt_addpnltstateregno = FindViewById<TextView>(Resource.Id.txt_addpnltstateregno);
                    txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_VIDivision);
                    txt_addpnltbusinessname = FindViewById<TextView>(Resource.Id.txt_addpnltbusinessname);

                    txt_addpnltlocation = FindViewById<TextView>(Resource.Id.txt_addpnltlocation);
                    txt_ItemDetail = FindViewById<EditText>(Resource.Id.txt_ItemDetail);


                    txt_VIDivision.Text = AppGlobal.FireDeptName;
                    txt_addpnltbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_addpnltlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

                    // The same repository key supplies both the label text and the field-usage
                    // letter below. An empty value falls back to the "System ID#" label. The text
                    // is underlined because tapping it opens registration details.
                    string str = AppGlobal.AllRepositoryList.GetValue(7410002);
                    if (String.IsNullOrEmpty(str))
                    {
                        txt_addpnltstateregno.SetText(Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_addpnltstateregno.SetText(Html.FromHtml("<u>" + str + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    // Usage letter M colours the label red, Y black and N silver; any other letter
                    // gives dark blue.
                    char fldValue = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    if (fldValue == 'M')
                    {
                        txt_addpnltstateregno.SetTextColor(Color.Red);
                    }
                    else if (fldValue == 'Y')
                    {
                        txt_addpnltstateregno.SetTextColor(Color.Black);
                    }
                    else if (fldValue == 'N')
                    {
                        txt_addpnltstateregno.SetTextColor(Color.Silver);
                    }
                    else
                    {
                        txt_addpnltstateregno.SetTextColor(Color.DarkBlue);
                    }

                    BasePenalty = FindViewById<EditText>(Resource.Id.txt_BasePenalty);
                    txt_DailyPnltyStopDate = FindViewById<EditText>(Resource.Id.txt_DailyPnltyStopDate);
                    chk_addpendedicated = FindViewById<CheckBox>(Resource.Id.chk_addpendedicated);
                    btn_date = FindViewById<Button>(Resource.Id.btn_date);

                    textView16 = FindViewById<TextView>(Resource.Id.textView16);
                    btn_lookup = FindViewById<Button>(Resource.Id.btn_lookup);
                    PenaltyType = FindViewById<EditText>(Resource.Id.txt_PenaltyType);

                    objlinearLayout16 = FindViewById<LinearLayout>(Resource.Id.linearLayout16);
                    // Hidden until the penalty type is known; evtPenaltyDataReceived or the type
                    // lookup shows it.
                    objlinearLayout16.Visibility = ViewStates.Gone;

                    btn_penaltyddelete = FindViewById<Button>(Resource.Id.btn_addpendelete);
                    btn_penaltyddelete = FindViewById<Button>(Resource.Id.btn_addpendelete);
                    txt_addpnltcontact = FindViewById<TextView>(Resource.Id.txt_apctact);

                    mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);

                    btn_ItemCode = FindViewById<Button>(Resource.Id.btn_ItemCode);

                    btn_penaltydCancel = FindViewById<Button>(Resource.Id.btn_addpenCancelRtn);
                    btn_addpenSaveRtn = FindViewById<Button>(Resource.Id.btn_addpenSaveRtn);

                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    // For example, 3 done out of 10 shows "Inspections : 3/10".
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();

                    // The contact field shows the registration's total balance in red, or stays
                    // empty when that balance is null.
                    if (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull)
                    {
                        txt_addpnltcontact.Text = "";
                    }
                    else
                    {
                        txt_addpnltcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalance;
                    }

                    txt_addpnltcontact.SetTextColor(Color.Red);
                    // Seeds the date picker with today's date at midnight.
                    date = DateTime.Today;
                }
                else
                {
                    // With no selected registration, the user is sent to login and no widget is
                    // bound.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void btn_ItemCode_Click(object obj, EventArgs args)
        {
            try
            {
                // Opens the item-code lookup; it shows only if the shared dialog currently exists.
                Bind_ItemValues(AppGlobal.SelectedRegistrationData.JurisID);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void btn_lookup_Click(object obj, EventArgs args)
        {
            try
            {
                // Opens the penalty-type lookup for code list "2997" in the registration's
                // jurisdiction.
                bind("2997", AppGlobal.SelectedRegistrationData.JurisID,1);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void btn_date_Click(object obj, EventArgs args)
        {
            try
            {
                // Goes through OnCreateDialog, which builds the date picker seeded from the date
                // field.
                ShowDialog(DATE_DIALOG_ID);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void btn_penaltyddelete_Click(object obj, EventArgs args)
        {
            try
            {
                // Deletion waits for confirmation in AlertDialog; nothing is deleted here.
                AlertDialog();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void chk_addpendedicated_Click(object obj, EventArgs args)
        {
            try
            {
                // Copies the checkbox state straight into the view model on each click.
                ViewModel.IsDedicated = chk_addpendedicated.Checked ? true : false;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        void txt_addpnltstateregno_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch(Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
          
        /// <summary>
        /// Replaces any open dialog with an alert showing ViewModel.NavagationErrorMsg, so only one
        /// alert is visible at a time.
        /// </summary>
        void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.alertoption);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txtalertmessage = (TextView)dialog.FindViewById(Resource.Id.txtalertmessage);
                txtalertmessage.Text = ViewModel.NavagationErrorMsg;
                LinearLayout objboxlayout = (LinearLayout)dialog.FindViewById(Resource.Id.view_basic_layout);
                LinearLayout objchklayout = (LinearLayout)dialog.FindViewById(Resource.Id.view_chk_layout);
                // The alert layout holds two button groups; this screen hides the basic one and
                // shows the group with the OK button.
                objboxlayout.Visibility = ViewStates.Gone;
                objchklayout.Visibility = ViewStates.Visible;

                Button bt_Ashow = (Button)dialog.FindViewById(Resource.Id.okbutton);
                // OK dismisses whatever dialog the field holds when it is clicked, which is this
                // alert unless another dialog has replaced it.
                bt_Ashow.Click += (c, e) => dialog.Dismiss();
                dialog.Show();
            }
            catch (Exception ex)
            {
                // Failures here are only logged at debug level and are not shown as another alert.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Sets which controls can be used for the loaded penalty; it runs whenever the view model
        /// reports penalty data.
        /// </summary>
        void ViewModel_evtPenaltyDataReceived()
        {
            try
            {
                // Delete starts disabled and is turned back on below only for device penalties in
                // an edit mode.
                btn_penaltyddelete.Enabled = false;

                chk_addpendedicated.Checked = ViewModel.IsDedicated ? true : false;
                txt_ItemDetail.Text = ViewModel.ViewItemcode!=null ? ViewModel.ViewItemcode : string.Empty;
                BasePenalty.Enabled = true;
                // Initial penalty in edit mode 2: a penalty with IsDevicePenalty 0 has its type,
                // amount, item code and dedicated flag locked. Delete is enabled for
                // IsDevicePenalty 1 unless the additional mode is 4.
                if (AppGlobal.InitlPenaltyMode == 2&& AppGlobal.IsInitialPenalty)
                {
                    if (ViewModel.IsDevicePenalty == 0)
                    {
                        BasePenalty.Enabled = false;
                        PenaltyType.Enabled = false;
                        btn_lookup.Enabled = false;
                        btn_ItemCode.Enabled = false;
                        chk_addpendedicated.Enabled = false;
                    }
                    if (ViewModel.IsDevicePenalty == 1 && AppGlobal.AddtnlPenaltyMode != 4)
                    {
                        btn_penaltyddelete.Enabled = true;
                    }
                }
                // Additional penalty in edit mode 4 follows the same locking rule, and Delete is
                // enabled for any device penalty.
                if (AppGlobal.AddtnlPenaltyMode == 4 && !AppGlobal.IsInitialPenalty)
                {
                    if (ViewModel.IsDevicePenalty == 0)
                    {
                        BasePenalty.Enabled = false;
                        PenaltyType.Enabled = false;
                        btn_lookup.Enabled = false;
                        btn_ItemCode.Enabled = false;
                        chk_addpendedicated.Enabled = false;
                    }
                    if (ViewModel.IsDevicePenalty == 1)
                    {
                        btn_penaltyddelete.Enabled = true;
                    }
                }

                // Only "Daily" shows the extra section here; other types leave it as it already
                // is.
                if (ViewModel.PenaltyType == "Daily")
                {
                    objlinearLayout16.Visibility = ViewStates.Visible;
                }

                // Checked last, so a missing invoice type overrides every enabling above: Save,
                // Delete and the type lookup are disabled and the user is alerted.
                if (ViewModel.InvoiceType <=0)
                {
                    btn_addpenSaveRtn.Enabled = false;
                    btn_penaltyddelete.Enabled = false;
                    btn_lookup.Enabled = false;
                    ViewModel.PageNavagationAlert("Invoice Type not set in System Parameter 3114.");
                }

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the invoice item-code lookup in the shared dialog; a chosen row is handled by
        /// ItemCodeOnClick.
        /// </summary>
        public void Bind_ItemValues(int JurisID)
        {
            try
            {
                CodedVM objCode = null;
                objCode = new CodedVM();

                // Nothing is shown while the field is null, which is the case between OnPause and
                // the next OnResume.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = new Dialog(this);
                    dialog.SetContentView(Resource.Layout.coded);
                    dialog.OnCreatePanelView((int)WindowFeatures.OptionsPanel);
                    dialog.Window.SetBackgroundDrawableResource(Resource.Color.ViolationColor);

                    LinearLayout objshortcutbar = (LinearLayout)dialog.FindViewById(Resource.Id.shortcut_bar);
                    objshortcutbar.Visibility = ViewStates.Gone;

                    dialog.SetTitle(" Penalty Item Code ");

                    objItemCode = new CodedList();
                    // The list is fetched for the logged-on user's jurisdiction from
                    // AppGlobal.objCurLogOn.
                    objItemCode = objCode.GetInvoiceItemcodeList(AppGlobal.objCurLogOn.iJurisID);

                    // With a null or empty list, the dialog still opens but the grid gets no
                    // adapter or click handler.
                    if (objItemCode != null && objItemCode.Count > 0)
                    {
                        GridView objGridView = (GridView)dialog.FindViewById(Resource.Id.gridView1);
                        objPenaltylookupAdapter = new PenaltylookupAdapter(this, objItemCode, 1);
                        objGridView.Adapter = objPenaltylookupAdapter;

                        objGridView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(ItemCodeOnClick);
                    }
                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Shows the penalty-type lookup in a new dialog; a chosen row is handled by
        /// CompoundButtonOnCheckedChange.
        /// </summary>
        public void bind(string Codevalue, int JurisID,int Display)
        {
         
            CodedVM objCode = new CodedVM();
            try
            {
                objPenaltyType = new CodedList();
                objPenaltyType = objCode.GetCodeList(Codevalue, JurisID);

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.coded);
                dialog.OnCreatePanelView((int)WindowFeatures.OptionsPanel);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.ViolationColor);
                // Devices with DeviceSize above 10 get a fixed dialog width of 600 pixels; smaller
                // ones wrap to their content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(600, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }

                dialog.SetTitle(" Penalty ");

                if (objPenaltyType != null && objPenaltyType.Count > 0)
                {
                    GridView objGridView = (GridView)dialog.FindViewById(Resource.Id.gridView1);
                    objPenaltylookupAdapter = new PenaltylookupAdapter(this, objPenaltyType, 1);
                    objGridView.Adapter = objPenaltylookupAdapter;

                    objGridView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(CompoundButtonOnCheckedChange);
                }

                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Clears the local CodedVM reference whether or not the dialog opened.
                objCode = null;
            }
        }

        /// <summary>
        /// The clicked position indexes objItemCode. The row's Description becomes the shown item,
        /// Custom2 becomes the view model's item code ID, and Custom1 fills the base penalty field.
        /// </summary>
        private void ItemCodeOnClick(Object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded objItemCod = objItemCode[e.Position];
                txt_ItemDetail.Text = objItemCod.Description;
                ViewModel.ItemcodeID = objItemCod.Custom2;
                ViewModel.ViewItemcode = objItemCod.Description;
                BasePenalty.Text = objItemCod.Custom1;
                this.dialog.Dismiss();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The clicked position indexes objPenaltyType; its code and description become the view
        /// model's penalty type.
        /// </summary>
        private void CompoundButtonOnCheckedChange(Object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var checkedValue = objPenaltyType[e.Position];

                ViewModel.PenaltyTypeCode = checkedValue.CodeValue;
                ViewModel.PenaltyType      = checkedValue.Description;

                // Looks the layout up again, so the field is set even after it has been cleared.
                objlinearLayout16 = FindViewById<LinearLayout>(Resource.Id.linearLayout16);

                // The comparison ignores case: "flat" or "FLAT" hides the section, while "Daily"
                // or any other description shows it.
                if ("Flat".ToUpper() == checkedValue.Description.ToUpper())
                {
                    objlinearLayout16.Visibility = ViewStates.Gone;
                }
                else
                {
                    objlinearLayout16.Visibility = ViewStates.Visible;
                }
                this.dialog.Dismiss();

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Uses a local dialog, separate from the shared field, so lookups and alerts that replace
        /// the field do not dismiss this confirmation.
        /// </summary>
        public void AlertDialog()
        {
            Dialog dialog = null;
            try
            {
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.alertoption);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txtalertmessage = (TextView)dialog.FindViewById(Resource.Id.txtalertmessage);
                Button bt_yes = (Button)dialog.FindViewById(Resource.Id.alert_yesbuttonchkbox);
                Button bt_no = (Button)dialog.FindViewById(Resource.Id.alert_nobuttonchkbox);
              
                // The wording depends on AppGlobal.IsInspectionPenalty, naming the penalty as an
                // inspection penalty or a violation penalty.
                txtalertmessage.Text = "This action will delete this " 
                    + (AppGlobal.IsInspectionPenalty ? "inspection" : "violation") + " Penalty.\n Do you want to proceed?";

                // Yes closes the confirmation before running the delete command.
                bt_yes.Click += (c, e) =>
                {
                    dialog.Dismiss();
                    ViewModel.cmdDeleteClicked.Execute();
                };

                // No cancels the dialog, which leaves the penalty unchanged.
                bt_no.Click += (c, e) => dialog.Cancel();

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Accepts a picked stop date of today or later. An earlier date alerts the user and stores
        /// today instead, both as MM-dd-yy.
        /// </summary>
        void UpdateDateDisplay()
        {
            

            // Round-tripping Now through ToShortDateString gives today at midnight. A picker date
            // of today at midnight is equal to it and passes, while yesterday fails.
            if (Convert.ToDateTime(date) >= Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
            {
                ViewModel.DailyPnltyStopDate = date.ToString("MM-dd-yy");
            }
            else
            {
                ViewModel.PageNavagationAlert("Daily Penalty Stop on date and time should be greater than the selected date and time");
                ViewModel.DailyPnltyStopDate = System.DateTime.Now.ToString("MM-dd-yy");
            }
        }

        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The picker's chosen date is kept so that it also seeds the picker the next time it
            // opens.
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                // DatePickerDialog months run from 0 to 11 and DateTime months from 1 to 12, so
                // the month is lowered by one.
                return new DatePickerDialog(this, new EventHandler<DatePickerDialog.DateSetEventArgs>(HandleDateSet), date.Year, date.Month - 1, date.Day);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The back key is consumed: it returns true so the default back handling does not run, and
        /// cmdBack handles navigation instead. IsBackCalled makes the following OnPause finish this
        /// activity.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                try
                {
                    IsBackCalled = true;
                    ViewModel.cmdBack.Execute();
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
                return true;
            }
            else
            {
                return base.OnKeyDown(keyCode, e);
            }
        }
    }
}
