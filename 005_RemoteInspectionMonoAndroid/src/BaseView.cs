/*
 * MvvmCross activity base that ties each screen to its own view-model type.
 */
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace RemoteInspection.MonoAndroid
{
    public class BaseView<TViewModel> : MvxActivity<TViewModel> where TViewModel : MvxViewModel
    {
    }
}
