/*
 * An activity labelled Pdf_View that only runs base creation and sets no content view.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "Pdf_View", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class InspectionRpt : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }
    }
}
