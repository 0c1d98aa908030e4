/*
 * Hosts the filter screen for FilterViewModel. Once the view model is set, it loads the
 * Filter_view layout, applies a font from assets to every TextView under the content root, and
 * locks the orientation to sensor landscape or sensor portrait according to AppGlobal.Orientation.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    #region Filter
    [Activity(Label = "Filter_screen", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan,
                    Theme = "@style/Remote.AppTheme")]

    public class Filter : BaseView<FilterViewModel>
    {
        #region Overriders
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.Filter_view);
            overrideFonts(this, FindViewById(Android.Resource.Id.Content));
            // 1 requests landscape and 0 requests portrait; any other value leaves the requested
            // orientation unchanged.
            if (AppGlobal.Orientation == 1)
            {
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            }
            else if (AppGlobal.Orientation == 0)
            {
                RequestedOrientation = ScreenOrientation.SensorPortrait;
            }
        }

        /* Override Fonts*/
        private void overrideFonts(Context context, View v)
        {
            // Any failure, such as a missing font asset, is swallowed inside the call that hit it,
            // so the parent loop still goes on to the other children.
            try
            {
                // Walks the view tree depth-first: groups recurse into each child, and TextViews,
                // including subclasses such as Button, get a newly created Typeface.
                if (v is ViewGroup)
                {
                    ViewGroup vg = (ViewGroup)v;
                    for (int i = 0; i < vg.ChildCount; i++)
                    {
                        View child = vg.GetChildAt(i);
                        overrideFonts(context, child);

                    }
                }
                else if (v is TextView)
                {
                    ((TextView)v).SetTypeface(Typeface.CreateFromAsset(context.Assets, "verdana.ttf"), TypefaceStyle.Normal);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
    #endregion
}
