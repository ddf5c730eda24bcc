using Android.App;
using MvvmCross.Droid.Support.V7.AppCompat;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Launcher: shows the splash while Setup runs, then MvvmCross shows MainView.
    /// </summary>
    [Activity(Label = "Copa do Brasil", MainLauncher = true, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenAppCompatActivity
    {
        public SplashScreen() : base(Resource.Layout.SplashScreen)
        {
        }
    }
}
