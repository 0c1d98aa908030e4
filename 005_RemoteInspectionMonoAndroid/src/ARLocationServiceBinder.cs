/*
 * Wraps an ARLocationService in an Android Binder, so a client bound to the service can get that
 * same service object back through GetARLocationServiceBinder.
 */
using Android.OS;

namespace RemoteInspection.MonoAndroid
{
    public class ARLocationServiceBinder: Binder
    {
         ARLocationService service;

        public ARLocationServiceBinder(ARLocationService service)
        {
            this.service = service;
        }

        public ARLocationService GetARLocationServiceBinder()
        {
            return service;
        }
  
    }
}
