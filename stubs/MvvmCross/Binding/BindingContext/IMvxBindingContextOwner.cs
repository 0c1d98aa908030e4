// Stand-in for MvvmCross: what owns a binding context and inflates layouts with it (an MvxActivity).
using Android.Views;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        View BindingInflate(int resourceId, ViewGroup viewGroup);
    }
}
