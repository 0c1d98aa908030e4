/*
 * Activity for HazmatViewModel that shows hazmat flags in a GridView. OnResume subscribes to the
 * view model's alert, data-received and add-started events and then runs cmdGetHazMatList. OnPause
 * detaches the same handlers and dismisses any open dialog, so the events reach the activity only
 * while it is in the foreground. Data arrival binds a new HazMatFlag adapter to the grid,
 * add-started shows a progress dialog with the view model's message, and alerts show a custom
 * dialog with a single OK button. Most handlers send their exceptions to
 * ViewModel.PageNavagationAlert.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    #region HazmatView
    [Activity(Label = "Hazmat", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan,
                    Theme = "@style/Remote.AppTheme")]
    public class HazmatView : BaseView<HazmatViewModel>
    {
        #region Controls
        /// <summary>
        /// Public, and replaced with the view model's current list on every data load.
        /// </summary>
        public HazMatFlagList objHazMatFlagList;
        HazMatFlag objHazMatFlag;
        /// <summary>
        /// Created in OnResume only when absent, then replaced by ProgressDialog.Show when an add
        /// starts; every dismissal checks it for null first.
        /// </summary>
        ProgressDialog objProgressDialog;
        /// <summary>
        /// Set to a new empty Dialog in OnResume and replaced by each alert dialog; OnPause
        /// dismisses it and clears it to null.
        /// </summary>
        Dialog dialog;
        GridView gv_hazmat;
        #endregion

        #region Overriders
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.view_hazmatflag);
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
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
                // Removing with a new delegate over the same method matches the one added in
                // OnResume, because delegates compare equal by target and method.
                ViewModel.evtPageNavagationAlert -= new RemoteInspection.VM.BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtHazmatDataReceived -= new RemoteInspection.VM.BelriniaNotification(ViewModel_evtHazmatDataReceived);
                ViewModel.evtAddHazmatFlagStarted -= new RemoteInspection.VM.BelriniaNotification(ViewModel_evtAddHazmatFlagStarted);
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                dialog = new Dialog(this);
                if (objProgressDialog == null)
                {
                    objProgressDialog = new ProgressDialog(this);
                }
                ViewModel.evtPageNavagationAlert += new RemoteInspection.VM.BelriniaNotification(ViewModel_evtPageNavagationAlert);
                ViewModel.evtHazmatDataReceived += new RemoteInspection.VM.BelriniaNotification(ViewModel_evtHazmatDataReceived);
                ViewModel.evtAddHazmatFlagStarted += new RemoteInspection.VM.BelriniaNotification(ViewModel_evtAddHazmatFlagStarted);
                // The subscriptions come before this command, so its data-received event reaches
                // HazmatGrid even if it is raised during the call.
                ViewModel.cmdGetHazMatList.Execute();
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.SensorPortrait;
                }
                // HazmatGrid depends on this field, so the layout must already be set when this
                // lookup runs.
                gv_hazmat = FindViewById<GridView>(Resource.Id.gv_hazmat);
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }
        #endregion

        #region Page Event
        private void ViewModel_evtHazmatDataReceived()
        {
            try
            {
                HazmatGrid();
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }

        private void ViewModel_evtAddHazmatFlagStarted()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Any earlier progress dialog is dismissed first so that only one is on screen;
                // the message is NavagationErrorMsg and the spinner is indeterminate.
                objProgressDialog = ProgressDialog.Show(this, " Hazmat Flag ", ViewModel.NavagationErrorMsg, true);
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }

        private void ViewModel_evtPageNavagationAlert()
        {
            // Errors in this handler are written to the debug log rather than sent to
            // PageNavagationAlert.
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                // A fresh dialog is built for each alert, after dismissing the previous dialog and
                // any progress dialog.
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.customdialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView text = (TextView)dialog.FindViewById(Resource.Id.text);
                text.Text = ViewModel.NavagationErrorMsg;
                LinearLayout llbtn = (LinearLayout)dialog.FindViewById(Resource.Id.llbtn);
                LinearLayout llokbtn = (LinearLayout)dialog.FindViewById(Resource.Id.llokbtn);
                // Hides the two-button row of the shared customdialog layout and shows only the OK
                // row.
                llbtn.Visibility = ViewStates.Gone;
                llokbtn.Visibility = ViewStates.Visible;
                Button btnok = (Button)dialog.FindViewById(Resource.Id.btnok);
                // The handler is attached to the button of each new dialog, so it fires once per
                // alert and dismisses whatever dialog the field currently holds.
                btnok.Click += btnok_Click;
                dialog.Show();
            }
            catch (Exception ex) { Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message); return; }
        }

        private void btnok_Click(Object sender, EventArgs e)
        {
            try
            {
                dialog.Dismiss();
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }
        #endregion

        #region Metods
        public void HazmatGrid()
        {
            try
            {
                // A null or empty list leaves the previous adapter and grid contents in place,
                // while the finally block dismisses the progress dialog in every case.
                objHazMatFlagList = null;
                objHazMatFlagList = ViewModel.objHazMatFlagList;
                if (objHazMatFlagList != null && objHazMatFlagList.Count > 0)
                {
                    objHazMatFlag = new HazMatFlag(this, objHazMatFlagList);
                    gv_hazmat.Adapter = objHazMatFlag;
                    // Removing before adding keeps one ItemClick subscription across repeated
                    // loads.
                    gv_hazmat.ItemClick -= OnListItemClick;
                    gv_hazmat.ItemClick += OnListItemClick;
                }
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); }
            finally { if (objProgressDialog != null) { objProgressDialog.Dismiss(); } }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); }
        }
        #endregion

        #region BackButton
        public override void OnBackPressed()
        {
            // base.OnBackPressed runs first, and then a new RegistrationDtlsViewModel is created
            // only to execute its cmdBack command.
            base.OnBackPressed();
            try
            {
                RegistrationDtlsViewModel objvm = new RegistrationDtlsViewModel();
                objvm.cmdBack.Execute();
            }
            catch (Exception ex) { ViewModel.PageNavagationAlert(ex.Message); return; }
        }
        #endregion
    }
    #endregion
}
