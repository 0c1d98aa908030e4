// Stand-in for the Android platform: Android.OS.StrictMode; this device checks no policy, it only keeps it.
namespace Android.OS
{
    public sealed class StrictMode : Java.Lang.Object
    {
        public static VmPolicy CurrentVmPolicy { get; private set; }

        public static void SetVmPolicy(VmPolicy policy) { CurrentVmPolicy = policy; }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build() { return new VmPolicy(); }
            }
        }
    }
}
