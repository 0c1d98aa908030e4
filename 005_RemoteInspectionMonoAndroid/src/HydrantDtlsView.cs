/*
 * Activity for HydrantDetailsViewModel. It loads the hydrant details layout, sets the orientation
 * from AppGlobal.Orientation, asks the view model to go to the hydrant specification, and consumes
 * the Back key.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    #region HydrantDtlsView
    [Activity(Label = "HydrantDtlsView", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan,
                    Theme = "@style/Remote.AppTheme")]

    public class HydrantDtlsView : BaseView<HydrantDetailsViewModel>
    {
        #region Overriders
        protected override void OnResume()
        {
            base.OnResume();
        }


        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnViewModelSet()
        {
            try
            {                
                // Any exception from loading the layout is swallowed, with no message shown.
                SetContentView(Resource.Layout.view_hydrantdetails);
            }
            catch
            {
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // 1 requests sensor landscape and 0 sensor portrait; other values leave the
                // orientation as it is.
                if (AppGlobal.Orientation == 1)
                {
                    RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.SensorPortrait;
                }
                try
                {
                    // This call has its own catch, so a failure here is ignored without undoing
                    // the orientation already requested.
                    ViewModel.Vm_gotoHydrantSpecification();
                }
                catch
                {
                }
                                
            }
            catch
            {
            }
        }

        /* Back button */
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Returning true marks Back as handled, so the default Back handling does not run and
            // the screen stays open; every other key goes to the base class.
            if (keyCode == Keycode.Back)
            {
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion
    }
    #endregion
}
