// Stand-in for MvvmCross: the older text service that the app names MvxStrings; Get looks the key up in the
// app's strings (Resources/values/strings.xml, by its Resource.String id) through the Android stand-in.
using Android.App;

namespace Cirrious.CrossCore.Core
{
    public static class LanguageService
    {
        public static string Get(string key)
        {
            return Application.Context.GetString(Host.GetResourceId("String", key));
        }
    }
}
