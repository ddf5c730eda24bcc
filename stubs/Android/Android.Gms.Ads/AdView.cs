// Stand-in for Google Mobile Ads (Android.Gms.Ads): AdView records each banner load; no ad network
// is reachable here, so nothing is drawn.
using Android.Content;
using Android.Views;
using Stubs.Host;

namespace Android.Gms.Ads
{
    public class AdView : ViewGroup
    {
        public AdView(Context context) : base(context) { }

        internal int Carregamentos { get; private set; }

        public void LoadAd(AdRequest adRequest)
        {
            Carregamentos++;
            Hospedeiro.Anotar(Hospedeiro.Registros.Anuncios, "banner " + (Context?.GetType().Name ?? "?"));
        }
    }

    public class AdRequest : Java.Lang.Object
    {
        AdRequest() { }

        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class LoadAdError : Java.Lang.Object
    {
        internal LoadAdError() { }
    }
}
