// Stand-in for MvvmCross Android's activity event parameters.
using Android.Content;

namespace MvvmCross.Platforms.Android.Views.Base
{
    public class MvxStartActivityForResultParameters
    {
        public MvxStartActivityForResultParameters(Intent intent, int requestCode) { }
    }

    public class MvxActivityResultParameters
    {
    }
}
