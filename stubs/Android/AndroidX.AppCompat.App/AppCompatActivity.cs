// Stand-in for AndroidX.AppCompat.App: AppCompatActivity (support action bar from a Toolbar) and ActionBar.
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }

        // The Up arrow shown on the toolbar; the device's "up" command needs it.
        internal bool Up { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { Up = showHomeAsUp; }
    }
}
