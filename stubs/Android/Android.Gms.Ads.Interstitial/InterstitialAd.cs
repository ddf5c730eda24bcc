// Stand-in for Google Mobile Ads interstitials: Load records the request and, with no ad network
// reachable, answers the callback with a "no fill" error on the main looper; Show records a show.
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Stubs.Host;

namespace Android.Gms.Ads.Interstitial
{
    public abstract class InterstitialAd : Java.Lang.Object
    {
        public static void Load(Context context, string adUnitId, AdRequest adRequest, InterstitialAdLoadCallback loadCallback)
        {
            Hospedeiro.Anotar(Hospedeiro.Registros.Anuncios, "interstitial " + adUnitId);
            Hospedeiro.Fila.Post(_ => loadCallback?.OnAdFailedToLoad(new LoadAdError()), null);
        }

        public void Show(Activity activity)
        {
            Hospedeiro.Anotar(Hospedeiro.Registros.Anuncios, "interstitial shown " + activity?.GetType().Name);
        }
    }

    public abstract class InterstitialAdLoadCallback : Java.Lang.Object
    {
        public virtual void OnAdFailedToLoad(LoadAdError loadAdError) { }
    }
}
