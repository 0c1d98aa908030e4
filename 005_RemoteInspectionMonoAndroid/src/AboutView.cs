/*
 * Android activity for an about screen: it sets its layout when the view model is attached, then
 * on creation fills the view model's app version and app name from the package manager. Any
 * failure while reading package data is caught, so the screen still opens without those values.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using RemoteInspection.VM;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "AboutView", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden, Theme = "@style/Remote.AppTheme")]
    public class AboutView : BaseView<AboutViewModel>
    {
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AboutView);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // Flag 0 asks for the basic application and package records only, with no optional
                // extra data.
                ApplicationInfo applicationInfo = PackageManager.GetApplicationInfo(PackageName, 0);
                PackageInfo packageInfo = PackageManager.GetPackageInfo(PackageName, 0);
                PackageManager packageManager = ApplicationContext.PackageManager;

                ViewModel.AppVersion = packageInfo.VersionName;
                // GetApplicationLabel returns a character sequence, so it is turned into a string
                // for the view model.
                ViewModel.AppName = packageManager.GetApplicationLabel(applicationInfo).ToString();
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
