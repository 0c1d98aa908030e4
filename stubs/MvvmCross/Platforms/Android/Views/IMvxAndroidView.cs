// Stand-in for MvvmCross: an Android view (activity) of a view model, handed to adapters for BindingInflate.
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Views
{
    public interface IMvxAndroidView : IMvxBindingContextOwner
    {
    }
}
