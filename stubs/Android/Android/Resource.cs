// Stand-in for Android's framework resource ids (Android.Resource.Id).
namespace Android
{
    public partial class Resource
    {
        public partial class Id
        {
            // android.R.id.home: the toolbar's Up button.
            public const int Home = 16908332;
        }
    }
}
