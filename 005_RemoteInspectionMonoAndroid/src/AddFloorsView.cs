/*
 * Shows the floor list for the registration currently selected in AppGlobal, with its exposure
 * checkboxes, an include-in-total checkbox, and a searchable coded-list dialog for choosing a
 * floor code. OnResume looks up the widgets, fills the registration header, subscribes to
 * view-model events and button clicks, then runs cmdFloorsList. The view-model's load events show
 * and hide a spinner, and when loading ends the grid is rebuilt from ViewModel.objInsFloorList and
 * the totals are recomputed. OnPause undoes every subscription and disposes the adapters, so each
 * pause must be followed by a fresh OnResume before the widgets are used again.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using System;
using RemoteInspection.VM;
using Android.Graphics;
using Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// AdjustPan keeps the focused field visible by panning the window rather than resizing it, and
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens.
    /// </summary>
    [Activity(Label = "AddFloors", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden, Theme = "@style/Remote.AppTheme")]
    public class AddFloorsView : BaseView<AddFloorsViewModel>
    {
        /// <summary>
        /// Widget fields are looked up again in each OnResume, not in OnCreate.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdcontact, txt_rdstatereg;
        GridView Grid;
        ProgressDialog spinner;
        Dialog dialog;
        /// <summary>
        /// The list currently bound to the grid; OnListItemClick indexes into it by grid position,
        /// so it must be the same list the FireFloors adapter was built from.
        /// </summary>
        InsFloorList objInsFloorList;
        Button btn_SOTypeSearch;
        /// <summary>
        /// Read by CodedList, where the value 2 reveals extra search fields in the dialog;
        /// btn_SOTypeSearch_Click sets it to 1.
        /// </summary>
        int CodeType = 0;
        private string StateRegNo = string.Empty;
        CodedList bindcodelist;
        /// <summary>
        /// Chooses what a coded-list pick writes back; only the value 1, set by the search button,
        /// copies the code and description into the view-model.
        /// </summary>
        int ButtonType;       
        CheckBox chk_include, chk_a, chk_b, chk_c, chk_d;
        FireFloors objFireFloors;
        LookupControl objLookupControl;
        /// <summary>
        /// Set by the back press and by the back, submit and cancel buttons; OnPause finishes the
        /// activity only when it is true, otherwise the activity stays alive and is rebound on its
        /// next resume.
        /// </summary>
        bool IsBackCalled;
        Button performback_btn, btn_uxmit, btn_ucancel;
        /// <summary>
        /// Holds the field-usage code from the repository that picks the colour of the
        /// registration-number text.
        /// </summary>
        char lblStateRegNo;

        /// <summary>
        /// Sets the layout once the view-model is attached; a failure is reported through the
        /// view-model rather than thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.FloorInfoView);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Releases the adapters and list references that OnPause no longer needs. The grid's
        /// adapter is cleared before the floor adapter is disposed, so the grid no longer refers to
        /// it.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                bindcodelist = null;
                objInsFloorList = null;
                if (objFireFloors != null)
                {
                    Grid.Adapter = null;
                    objFireFloors.Dispose();
                }
                objFireFloors = null;
                if (objLookupControl != null)
                    objLookupControl.Dispose();
                objLookupControl = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Undoes everything OnResume set up: dialogs are dismissed and nulled, and every event and
        /// click handler is removed.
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
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                ViewModel.evtLoadFloorStarted -= ViewModel_evtLoadFloorStarted;
                ViewModel.evtLoadFloorFinished -= ViewModel_evtLoadFloorFinished;
                ViewModel.evtFloorsCodedListReceived -= ViewModel_evtFloorsCodedListReceived;
                // Removing a newly created EventHandler works because delegate equality compares
                // target and method, so it matches the one added in OnResume.
                chk_a.Click -= new System.EventHandler(this.chk_a_Click);
                chk_b.Click -= new System.EventHandler(this.chk_b_Click);
                chk_c.Click -= new System.EventHandler(this.chk_c_Click);
                chk_d.Click -= new System.EventHandler(this.chk_d_Click);
                chk_include.Click -= new System.EventHandler(this.chk_include_Click);
                btn_SOTypeSearch.Click -= new System.EventHandler(this.btn_SOTypeSearch_Click);
                ViewModel.evtFloorError -= ViewModel_evtFloorError;
                // Disposes the adapters only after the handlers are removed, so no click can reach
                // a disposed adapter afterwards.
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
                performback_btn.Click -= new System.EventHandler(this.performback_btn_Click);
                btn_uxmit.Click -= new System.EventHandler(this.btn_uxmit_Click);
                btn_ucancel.Click -= new System.EventHandler(this.btn_ucancel_Click);
                // Without this flag the activity is only paused, and OnResume will bind all
                // widgets and handlers again.
                if (IsBackCalled)
                    Finish();         
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }

        /// <summary>
        /// Rebuilds the screen on each resume; when no registration is selected it sends the user
        /// to login instead of filling the header.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // 1 forces sensor landscape and 0 sensor portrait; any other value leaves the
                    // requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                    Grid = FindViewById<GridView>(Resource.Id.Grid);
                    chk_include = FindViewById<CheckBox>(Resource.Id.chk_include);
                    chk_a = FindViewById<CheckBox>(Resource.Id.chk_a);
                    chk_b = FindViewById<CheckBox>(Resource.Id.chk_b);
                    chk_c = FindViewById<CheckBox>(Resource.Id.chk_c);
                    chk_d = FindViewById<CheckBox>(Resource.Id.chk_d);
                    btn_SOTypeSearch = FindViewById<Button>(Resource.Id.btn_SOTypeSearch);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                    btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);
                    // The label text comes from the repository; when it is empty the fixed "System
                    // ID#" prefix is used. With label "ABC" and RegNo 42 the text reads "ABC 42",
                    // underlined through the HTML u tag.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    // 'M' gives red, 'Y' black and 'N' silver; any other code falls back to dark
                    // blue.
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
                    // A null balance shows as an empty string instead of a stale or placeholder
                    // value.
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
            // A separate try block, so a failure while filling the header still lets the handlers
            // be wired and the floor list be requested.
            try
            {
                // Fresh dialog objects are created because OnPause dismissed and nulled the
                // previous ones.
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                ViewModel.evtLoadFloorStarted += ViewModel_evtLoadFloorStarted;
                ViewModel.evtLoadFloorFinished += ViewModel_evtLoadFloorFinished;
                ViewModel.evtFloorsCodedListReceived += ViewModel_evtFloorsCodedListReceived;
                chk_a.Click += new System.EventHandler(this.chk_a_Click);
                chk_b.Click += new System.EventHandler(this.chk_b_Click);
                chk_c.Click += new System.EventHandler(this.chk_c_Click);
                chk_d.Click += new System.EventHandler(this.chk_d_Click);
                chk_include.Click += new System.EventHandler(this.chk_include_Click);
                btn_SOTypeSearch.Click += new System.EventHandler(this.btn_SOTypeSearch_Click);
                ViewModel.evtFloorError += ViewModel_evtFloorError;
                performback_btn.Click += new System.EventHandler(this.performback_btn_Click);
                btn_uxmit.Click += new System.EventHandler(this.btn_uxmit_Click);
                btn_ucancel.Click += new System.EventHandler(this.btn_ucancel_Click);
                // Runs last so that the start, finish and error handlers are already subscribed
                // and receive whatever the load raises.
                ViewModel.cmdFloorsList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The back, submit and cancel buttons only set the flag here; any other action they
        /// trigger is not in this class.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        protected override void OnStop()
        {
            base.OnStop();

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            // The base call runs first; the flag is then set so the OnPause that follows finishes
            // the activity, and cmdBack lets the view-model handle navigation.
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
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        /// <summary>
        /// The four exposure checkboxes share one behaviour: any click pushes all four states
        /// through CheckExposure.
        /// </summary>
        private void chk_a_Click(object obj, System.EventArgs args)
        {
            try
            {
                CheckExposure();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void chk_b_Click(object obj, System.EventArgs args)
        {
            try
            {
                CheckExposure();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void chk_c_Click(object obj, System.EventArgs args)
        {
            try
            {
                CheckExposure();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void chk_d_Click(object obj, System.EventArgs args)
        {
            try
            {
                CheckExposure();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        private void chk_include_Click(object obj, System.EventArgs args)
        {
            try
            {
                // Stored as an Int16 of 1 or 0, the same encoding that
                // ViewModel_evtLoadFloorFinished reads back with a comparison to 1.
                ViewModel.IsIncludeTotal = chk_include.Checked == true ? Convert.ToInt16(1) : Convert.ToInt16(0);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Requests the floor coded list; the dialog opens later, when evtFloorsCodedListReceived
        /// reaches CodedList.
        /// </summary>
        private void btn_SOTypeSearch_Click(object obj, System.EventArgs args)
        {
            try
            {
                ViewModel.cmdFloorCodedList.Execute();
                ButtonType = 1;
                CodeType = 1;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

       private void ViewModel_evtFloorsCodedListReceived()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the grid from the view-model's list; an empty or null list leaves the grid with
        /// no adapter and no rows.
        /// </summary>
        private void ViewModel_evtLoadFloorFinished()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                objInsFloorList = null;
                objInsFloorList = ViewModel.objInsFloorList;
                // With an empty or null list the grid's adapter is cleared.
                if (objInsFloorList != null && objInsFloorList.Count > 0)
                {
                    objFireFloors = new FireFloors(this, objInsFloorList);
                    Grid.Adapter = objFireFloors;
                    // The handler is removed before it is added so repeated loads do not stack
                    // handlers and fire one click several times.
                    Grid.ItemClick -= OnListItemClick;
                    Grid.ItemClick += OnListItemClick;
                }
                else
                {
                    Grid.Adapter = null;
                }
                // Exposures, totals and the include checkbox are refreshed after every load,
                // whether or not the list had rows.
                setExposures();
                SetTotalSqFeet();
                chk_include.Checked = ViewModel.IsIncludeTotal == 1;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Dismisses any spinner still showing before opening a new one, so overlapping loads leave
        /// only one spinner on screen.
        /// </summary>
        private void ViewModel_evtLoadFloorStarted()
        {
            if (spinner != null)
            {
                spinner.Dismiss();
            }
            spinner = ProgressDialog.Show(this, " FireEscape ", " loading... ");
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in a modal box that cannot be closed by touching outside; the
        /// create row is hidden so the OK row is the only way to close it.
        /// </summary>
        private void ViewModel_evtFloorError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                // Any earlier error dialog is dismissed first, so only the newest message is on
                // screen.
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.SaveAllDialogBox);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_msg = (TextView)dialog.FindViewById(Resource.Id.textView4);
                txt_msg.Text = ViewModel.ErrorMsg;
                var btn_crte = (LinearLayout)dialog.FindViewById(Resource.Id.btn_create);
                var btn_okErr = (LinearLayout)dialog.FindViewById(Resource.Id.btn_okErr);
                btn_crte.Visibility = ViewStates.Gone;
                btn_okErr.Visibility = ViewStates.Visible;
                Button btn_okerr = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                btn_okerr.Click += (object sender, EventArgs e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sums square feet over the floors marked as included and TotalGPM over all floors,
        /// treating non-positive values as 0. Floors (SqFeet 1200, included, GPM 500) and (SqFeet
        /// 800, not included, GPM 0) give TotalSqFeet "1200" and TotalGPM 500. With an empty or
        /// null list the view-model totals are left unchanged.
        /// </summary>
        private void SetTotalSqFeet()
        {
            int sqft = 0;
            int ttlgpm = 0;
            if (objInsFloorList != null && objInsFloorList.Count > 0)
            {
                for (int i = 0; i < objInsFloorList.Count; i++)
                {
                    sqft += objInsFloorList[i].IsIncludeTotal > 0 && objInsFloorList[i].SqFeet > 0 ? objInsFloorList[i].SqFeet : 0;
                    ttlgpm += objInsFloorList[i].TotalGPM > 0 ? objInsFloorList[i].TotalGPM : 0;
                }
                ViewModel.TotalSqFeet = sqft.ToString();
                ViewModel.TotalGPM = ttlgpm;
            }
        }
        /// <summary>
        /// Asks the view-model to work out its exposure flags first, then copies all four into the
        /// checkboxes.
        /// </summary>
        private void setExposures()
        {
            ViewModel.setExposures();
            chk_a.Checked = ViewModel.IsExpA == true ? true : false;
            chk_b.Checked = ViewModel.IsExpB == true ? true : false;
            chk_c.Checked = ViewModel.IsExpC == true ? true : false;
            chk_d.Checked = ViewModel.IsExpD == true ? true : false;
        }
        /// <summary>
        /// Copies all four checkbox states to the view-model, then runs cmdUpdateExposure, so each
        /// update carries the full set and not just the box that was clicked.
        /// </summary>
        public void CheckExposure()
        {
            try
            {
                ViewModel.IsExpA = chk_a.Checked == true ? true : false;
                ViewModel.IsExpB = chk_b.Checked == true ? true : false;
                ViewModel.IsExpC = chk_c.Checked == true ? true : false;
                ViewModel.IsExpD = chk_d.Checked == true ? true : false;
                ViewModel.cmdUpdateExposure.Execute();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens a dialog listing ViewModel.objFloorsCodedList, replacing any dialog already
        /// showing. bindcodelist keeps the same list the adapter shows, so OnCodedListItemClick can
        /// map a position back to its Coded entry.
        /// </summary>
        public void CodedList()
        {
            try
            {
                bindcodelist = null;
                bindcodelist = ViewModel.objFloorsCodedList;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CodingGrid);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.alert_login);
                dialog.SetTitle("Coded Details");
                // Devices whose DeviceSize is over 10 get a fixed 1000 by 1200 pixel window;
                // otherwise -2, Android's wrap-content value, sizes the dialog to its content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1200);                    
                }
                else
                {                    
                    dialog.Window.SetLayout(-2, -2);
                }
                EditText Search = dialog.FindViewById<EditText>(Resource.Id.serc_loc);
                EditText Txt_Type = dialog.FindViewById<EditText>(Resource.Id.edt_textlocation);
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.Li_Char).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.li_edt_txt_loc).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.txt_title).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.li_edit_txt_loc).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                // With an empty or null list the dialog still opens, but its grid has no adapter
                // and shows no rows.
                if (bindcodelist != null && bindcodelist.Count > 0)
                {
                    // This local Grid is the grid inside the dialog and hides the activity's floor
                    // grid field.
                    GridView Grid = (GridView)dialog.FindViewById(Resource.Id.codedgrid);
                    objLookupControl = new LookupControl(this, bindcodelist, 2);
                    Grid.Adapter = objLookupControl;
                    Grid.ItemClick -= OnCodedListItemClick;
                    Grid.ItemClick += OnCodedListItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected void OnCodedListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // e.Position indexes the same list the LookupControl adapter was built from.
                Coded codelist = bindcodelist[e.Position];
                if (ButtonType == 1)
                {
                    ViewModel.FloorCode = codelist.CodeValue;
                    ViewModel.FloorDescr = codelist.Description;
                }
                // The dialog closes after any pick, even when ButtonType is not 1 and nothing is
                // copied.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Method to get selected Item from Floor List View Grid
        /// </summary>
        protected void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The edit flag is set and the position stored before cmdEditFloors runs, so that
                // command sees which floor was picked.
                AppGlobal.IsEditSystem = true;
                int index = e.Position;
                ViewModel.CurrentFloorsIndex = e.Position;
                // Mirrors the picked floor's include flag, stored as 1 or 0, in the checkbox.
                chk_include.Checked = objInsFloorList[index].IsIncludeTotal == 1 ? true : false;
                ViewModel.cmdEditFloors.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
    }
}
