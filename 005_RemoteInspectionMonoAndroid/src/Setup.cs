using MvvmCross.Platforms.Android.Core;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    public class Setup : MvxAndroidSetup<App>
    {
    }
}
