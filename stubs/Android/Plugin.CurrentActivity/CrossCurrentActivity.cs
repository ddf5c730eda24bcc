// Stand-in for Plugin.CurrentActivity: the activity the app last registered.
using Android.App;
using Stubs.Host;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new AtividadeAtual();

        sealed class AtividadeAtual : ICurrentActivity
        {
            public Activity Activity
            {
                // The value changes only when set; the plugin, once initialized, also updates it
                // from activity lifecycle callbacks.
                get => Hospedeiro.Registros.AtividadePlugin;
                set => Hospedeiro.Registros.AtividadePlugin = value;
            }
        }
    }
}
