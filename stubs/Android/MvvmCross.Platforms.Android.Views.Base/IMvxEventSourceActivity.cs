// Stand-in for MvvmCross's IMvxEventSourceActivity: the activities declare the events themselves.
namespace MvvmCross.Platforms.Android.Views.Base
{
    public interface IMvxEventSourceActivity
    {
    }
}
