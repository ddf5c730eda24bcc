// Stand-in for Xamarin.Essentials.Platform: the application context and the activity on top.
using Android.App;
using Android.Content;
using Stubs.Host;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Context AppContext => Application.Context;

        public static Activity CurrentActivity => Hospedeiro.AtividadeAtual;
    }
}
