using MvvmCross.Droid.Support.V7.AppCompat;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// MvvmCross setup: runs the core App (services, converters, MainViewModel as the start).
    /// </summary>
    public class Setup : MvxAppCompatSetup<App>
    {
    }
}
