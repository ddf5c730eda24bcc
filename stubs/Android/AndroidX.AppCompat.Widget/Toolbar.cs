// Stand-in for AndroidX.AppCompat.Widget.Toolbar (a view group set as the support action bar).
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }
}
