/*
 * Android activity that shows the address flag list the view model supplies. It shows the list in
 * a GridView through AddressFlagAdapter. While the activity is resumed, it listens to four
 * view-model events. The started event shows a progress dialog. The data-received event caches the
 * list. The finished event closes the progress dialog and binds the grid. The alert event shows a
 * custom error dialog. OnPause removes those handlers and dismisses the dialog, so events that
 * arrive while paused do not touch the UI. LoadInformation is a separate path that builds the same
 * data by hand into a TableLayout of fixed-width text cells.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using RemoteInspection.VM;
using static Belrinia.Global.Device.State;


namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "AddressFlag", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class AddressFlag : BaseView<AddressFlagViewModel>
    {

        /// <summary>
        /// Latest flag list taken from the view model. It is refreshed by the data-received handler
        /// and again by AddressGrid, so it follows whatever the view model holds at the time of the
        /// call.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.GcAddrFlagList objGcAddrFlagList;
        /// <summary>
        /// Error dialog created in OnResume and rebuilt on each alert. OnPause dismisses it and
        /// sets it to null.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Indeterminate progress dialog. Each handler that touches it dismisses the previous one
        /// first, so at most one stays on screen.
        /// </summary>
        ProgressDialog objProgressDialog;
        GridView gv_address;
        AddressFlagAdapter objAddressFlag;
        /// <summary>
        /// Per-row cell arrays. LoadInformation reallocates them with one slot per list item on
        /// every run.
        /// </summary>
        public TextView[] txt_addremarks, txt_adddipcon, txt_addadate, txt_addiafter;
        TableLayout list_si;
        TableRow list_row, linerow;


        /// <summary>
        /// Subscribes the handlers each time the activity comes to the foreground. This pairs with
        /// the matching unsubscriptions in OnPause, so handlers do not pile up across resume
        /// cycles.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                dialog = new Dialog(this);
                this.ViewModel.evtAddressFlagStarted += new BelriniaNotification(ViewModel_evtAddressFlagStarted);
                this.ViewModel.evtPageNavagationAlert += new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                this.ViewModel.evtGcAddrFlagDataReceived += new BelriniaNotification(ViewModel_evtGcAddrFlagDataReceived);
                this.ViewModel.evtAddressFlagFinished += new BelriniaNotification(ViewModel_evtAddressFlagFinished);
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void ViewModel_evtAddressFlagFinished()
        {
            try
            {
                if (objProgressDialog != null) { objProgressDialog.Dismiss(); }
                this.AddressGrid();
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void ViewModel_evtAddressFlagStarted()
        {
            try
            {
                if (objProgressDialog != null) { objProgressDialog.Dismiss(); }
                objProgressDialog = ProgressDialog.Show(this, " Address Flag ", this.ViewModel.NavagationErrorMsg, true);

            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Unsubscribes with fresh delegate instances. C# delegate removal matches on target and
        /// method, so the handlers added in OnResume are removed.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                { dialog.Dismiss(); dialog = null; }
                this.ViewModel.evtAddressFlagStarted -= new BelriniaNotification(ViewModel_evtAddressFlagStarted);
                this.ViewModel.evtPageNavagationAlert -= new BelriniaNotification(ViewModel_evtPageNavagationAlert);
                this.ViewModel.evtGcAddrFlagDataReceived -= new BelriniaNotification(ViewModel_evtGcAddrFlagDataReceived);
                this.ViewModel.evtAddressFlagFinished -= new BelriniaNotification(ViewModel_evtAddressFlagFinished);
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Locks rotation to the sensor-driven variant of the app-wide orientation. A value of 1
        /// locks to landscape and 0 locks to portrait; any other value leaves the default. The
        /// GridView lookup needs the AddressFlagData content view, which OnViewModelSet sets.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                if (AppGlobal.Orientation == 1)
                {
                    this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                }
                gv_address = FindViewById<GridView>(Resource.Id.gv_address);
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only caches the list. Binding waits for the finished event, which calls AddressGrid.
        /// </summary>
        private void ViewModel_evtGcAddrFlagDataReceived()
        {

            try
            {
                objGcAddrFlagList = this.ViewModel.objGcAddrFlagList;
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Re-reads the list from the view model rather than trusting the cached field. It binds a
        /// new adapter when the list has at least one item. A null or empty list instead raises a
        /// "No data available" alert through the view model.
        /// </summary>
        public void AddressGrid()
        {
            try
            {
                objGcAddrFlagList = null;
                objGcAddrFlagList = this.ViewModel.objGcAddrFlagList;
                if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                {
                    objAddressFlag = new AddressFlagAdapter(this, objGcAddrFlagList);
                    gv_address.Adapter = objAddressFlag;
                }
                else
                {
                    ViewModel.PageNavagationAlert("No data available");
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Builds a new CustomDialog each time, after dismissing any progress or earlier error
        /// dialog. It hides the OK row and shows the error row with the close button. The dialog
        /// cannot be dismissed by touching outside it, so the close button is the only way out.
        /// Exceptions here are only logged.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (objProgressDialog != null) { objProgressDialog.Dismiss(); }
                if (dialog != null)
                { dialog.Dismiss(); }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.CustomDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtErrorMsg = (TextView)dialog.FindViewById(Resource.Id.txt_errormsg);
                txtErrorMsg.Text = this.ViewModel.NavagationErrorMsg;
                var lnr_ok = (LinearLayout)dialog.FindViewById(Resource.Id.lnr_ok);
                var pnxerrorlayout = (LinearLayout)dialog.FindViewById(Resource.Id.lnr_pnxerror);
                lnr_ok.Visibility = ViewStates.Gone;
                pnxerrorlayout.Visibility = ViewStates.Visible;
                dialog.FindViewById<Button>(Resource.Id.btn_close).Click += BtnClose_Click;
                dialog.Show();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }

        }

        /// <summary>
        /// Supplies the activity layout. gv_address in OnCreate is looked up from this layout.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.AddressFlagData);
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
        /// Rebuilds list_si from scratch with two children per flag: a white data row and a
        /// light-gray separator row 1 high. Three flags, for example, give six table children. The
        /// finally block clears list_si and the row fields after every run, so list_si has to be
        /// assigned again before each call.
        /// </summary>
        public void LoadInformation()
        {
            int RowCount = 0;

            try
            {
                // Clears every existing row before adding new ones, so repeated runs do not stack
                // duplicates.
                list_si.RefreshDrawableState();
                list_si.RemoveAllViewsInLayout();
                list_si.RemoveAllViews();

                if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                {
                    RowCount = objGcAddrFlagList.Count;
                    txt_addremarks = new TextView[RowCount];
                    txt_adddipcon = new TextView[RowCount];
                    txt_addadate = new TextView[RowCount];
                    txt_addiafter = new TextView[RowCount];

                    for (int i = 0; i < objGcAddrFlagList.Count; i++)
                    {
                        list_row = new TableRow(this.list_si.Context);
                        linerow = new TableRow(this.list_si.Context);

                        list_row.SetBackgroundColor(global::Android.Graphics.Color.White);
                        txt_addremarks[i] = new TextView(this.list_row.Context);
                        txt_addremarks[i].TextSize = 16;
                        txt_addremarks[i].SetSingleLine(true);
                        txt_addremarks[i].SetPadding(2, 0, 0, 0);
                        txt_addremarks[i].SetTextColor(global::Android.Graphics.Color.Black);

                        txt_adddipcon[i] = new TextView(this.list_row.Context);
                        txt_adddipcon[i].TextSize = 16;
                        txt_adddipcon[i].SetPadding(5, 0, 0, 0);
                        txt_adddipcon[i].SetSingleLine(true);
                        txt_adddipcon[i].SetTextColor(global::Android.Graphics.Color.Black);

                        txt_addadate[i] = new TextView(this.list_row.Context);
                        txt_addadate[i].TextSize = 16;
                        txt_addadate[i].SetPadding(5, 0, 0, 0);
                        txt_addadate[i].SetSingleLine(true);
                        txt_addadate[i].SetTextColor(global::Android.Graphics.Color.Black);

                        txt_addiafter[i] = new TextView(this.list_row.Context);
                        txt_addiafter[i].TextSize = 16;
                        txt_addiafter[i].SetPadding(5, 0, 0, 0);
                        txt_addiafter[i].SetSingleLine(true);
                        // The marquee repeat limit applies only to the last column, the
                        // inactive-after date.
                        txt_addiafter[i].SetMarqueeRepeatLimit(2);
                        txt_addiafter[i].SetTextColor(global::Android.Graphics.Color.Black);


                        // Empty or missing text becomes a single space rather than an empty
                        // string, so each cell still has content.
                        if (!string.IsNullOrEmpty(objGcAddrFlagList[i].Remarks))
                        { txt_addremarks[i].Text = objGcAddrFlagList[i].Remarks; }
                        else { txt_addremarks[i].Text = " "; }

                        if (!string.IsNullOrEmpty(objGcAddrFlagList[i].DispCondition))
                        { txt_adddipcon[i].Text = objGcAddrFlagList[i].DispCondition; }
                        else { txt_adddipcon[i].Text = " "; }

                        // DateTime.MinValue marks an unset date and shows as a blank cell. Set
                        // dates use the two-digit month-day-year format.
                        if (objGcAddrFlagList[i].BegDttm != DateTime.MinValue)
                        {
                            txt_addadate[i].Text = objGcAddrFlagList[i].BegDttm.ToString("MM-dd-yy");
                        }
                        else { txt_addadate[i].Text = " "; }

                        if (objGcAddrFlagList[i].DelDttm != DateTime.MinValue)
                        {
                            txt_addiafter[i].Text = objGcAddrFlagList[i].DelDttm.ToString("MM-dd-yy");
                        }
                        else { txt_addiafter[i].Text = " "; }



                        txt_addremarks[i].SetTypeface(global::Android.Graphics.Typeface.SansSerif, global::Android.Graphics.TypefaceStyle.Normal);
                        txt_adddipcon[i].SetTypeface(global::Android.Graphics.Typeface.SansSerif, global::Android.Graphics.TypefaceStyle.Normal);
                        txt_addadate[i].SetTypeface(global::Android.Graphics.Typeface.SansSerif, global::Android.Graphics.TypefaceStyle.Normal);
                        txt_addiafter[i].SetTypeface(global::Android.Graphics.Typeface.SansSerif, global::Android.Graphics.TypefaceStyle.Normal);


                        // Devices with DeviceSize 7 get 14-point text and narrower fixed widths:
                        // 150, 200, 120 and 100, each 45 high. Other devices keep 16-point text
                        // and pick widths by orientation.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            txt_addremarks[i].TextSize = 14;
                            txt_adddipcon[i].TextSize = 14;
                            txt_addadate[i].TextSize = 14;
                            txt_addiafter[i].TextSize = 14;

                            list_row.AddView(txt_addremarks[i], 150, 45);
                            list_row.AddView(txt_adddipcon[i], 200, 45);
                            list_row.AddView(txt_addadate[i], 120, 45);
                            list_row.AddView(txt_addiafter[i], 100, 45);
                        }
                        else
                        {
                            // Landscape uses 400, 250, 300 and 225 and portrait uses 250, 200, 200
                            // and 125. If the orientation is neither 0 nor 1, the row is added
                            // with no cells.
                            if (AppGlobal.Orientation == 1)
                            {
                                list_row.AddView(txt_addremarks[i], 400, 45);
                                list_row.AddView(txt_adddipcon[i], 250, 45);
                                list_row.AddView(txt_addadate[i], 300, 45);
                                list_row.AddView(txt_addiafter[i], 225, 45);
                            }
                            if (AppGlobal.Orientation == 0)
                            {
                                list_row.AddView(txt_addremarks[i], 250, 45);
                                list_row.AddView(txt_adddipcon[i], 200, 45);
                                list_row.AddView(txt_addadate[i], 200, 45);
                                list_row.AddView(txt_addiafter[i], 125, 45);
                            }

                        }
                        linerow.SetBackgroundColor(global::Android.Graphics.Color.LightGray);

                        list_si.AddView(list_row, TableLayout.LayoutParams.MatchParent, 20);
                        linerow.SetPadding(0, 1, 0, 0);
                        list_si.AddView(linerow, TableLayout.LayoutParams.MatchParent, 1);

                    }
                }
                else
                {
                    ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0.ToString());
                }

            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                list_si = null;
                list_row = null;
                linerow = null;
            }
        }

        /// <summary>
        /// Lets the activity finish first, then runs the back command on a freshly created
        /// RegistrationDtlsViewModel, not on this activity's own view model.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                RegistrationDtlsViewModel objsubject = new RegistrationDtlsViewModel();
                objsubject.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                this.ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Dismisses whichever dialog the field holds at click time, which is the alert dialog most
        /// recently built.
        /// </summary>
        void BtnClose_Click(object sender, EventArgs e)
        {
            dialog.Dismiss();

        }
    }
}
