// Stand-in for MvvmCross: the Android setup that the app's start derives from. Initialize (run by the device
// host before the MainLauncher starts) creates the app and registers the navigation service.
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Core
{
    public class MvxAndroidSetup<TApplication> where TApplication : MvxApplication, new()
    {
        public void Initialize()
        {
            Mvx.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(GetType().Assembly));
            new TApplication();
        }
    }
}
