// Stand-in for MvvmCross: the activity of a view model. OnCreate takes the view model that navigation made
// for this activity (or makes one, as when the device starts the MainLauncher) and calls OnViewModelSet.
// Its content and BindingInflate's views are bound to the view model by their layout's local:MvxBind.
using System;
using Android.App;
using Android.OS;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public class MvxActivity<TViewModel> : Activity, IMvxAndroidView where TViewModel : MvxViewModel
    {
        public TViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxViewModel.MainThreadDispatcher = RunOnUiThread;
            ViewModel = (TViewModel)MvxNavigationService.TakeViewModel(GetType()) ?? (TViewModel)Activator.CreateInstance(typeof(TViewModel));
            OnViewModelSet();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // With no activity left, view models run their main-thread work on the calling thread again.
            if (Host.Current == null) MvxViewModel.MainThreadDispatcher = action => action();
        }

        protected virtual void OnViewModelSet()
        {
        }

        public override void SetContentView(int layoutResId)
        {
            SetContentView(BindingInflate(layoutResId, null));
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            var view = LayoutInflater.Inflate(resourceId, viewGroup, false);
            MvxLayoutBinding.Bind(view, ViewModel);
            if (viewGroup == null) return view;
            viewGroup.AddView(view);
            return viewGroup;
        }
    }
}
