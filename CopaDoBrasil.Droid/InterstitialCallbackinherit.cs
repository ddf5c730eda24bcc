using Android.Gms.Ads.Interstitial;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Load callback for the interstitials that JogoActivity and NoticiaItemActivity request; the
    /// loaded ad is not shown, as those screens leave right after asking for it.
    /// </summary>
    public class InterstitialCallbackinherit : InterstitialAdLoadCallback
    {
    }
}
