// Stand-in for Android.Content.Context, the base of activities and of the application context.
using Stubs.Host;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context ApplicationContext => Android.App.Application.Context;

        public string PackageName => Hospedeiro.Recursos?.Pacote;

        // An explicit intent starts an activity through the device's back stack; an implicit one
        // goes to another app (browser, chooser) or throws ActivityNotFoundException.
        public virtual void StartActivity(Intent intent)
        {
            Hospedeiro.IniciarAtividade(intent, null, null);
        }
    }

    public class ActivityNotFoundException : System.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class DialogClickEventArgs : System.EventArgs
    {
        public DialogClickEventArgs(int which) { }
    }
}
