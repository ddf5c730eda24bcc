// Stand-in for Firebase Analytics: LogEvent records the event and its parameters.
using Android.Content;
using Android.OS;
using Stubs.Host;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instancia = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => instancia;

        public void LogEvent(string name, Bundle parameters)
        {
            Hospedeiro.Anotar(Hospedeiro.Registros.EventosAnalytics, name + " " + (parameters?.ToString() ?? "{}"));
        }
    }
}
