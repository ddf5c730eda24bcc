// Stand-in for Google Play services availability: this device has them.
using Android.Content;

namespace Android.Gms.Common
{
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }

    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }
}
