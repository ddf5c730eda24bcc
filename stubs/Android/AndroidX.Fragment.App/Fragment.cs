// Stand-in for AndroidX.Fragment.App: FragmentActivity (SupportFragmentManager), Fragment (its view
// comes from OnCreateView, called with the activity's LayoutInflater), FragmentManager and
// FragmentStatePagerAdapter (the pages of a ViewPager).
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Android.App.Activity
    {
        /// <summary>
        /// Each read returns a new FragmentManager, unlike AndroidX, which keeps one per activity.
        /// </summary>
        public FragmentManager SupportFragmentManager => new FragmentManager(this);
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(FragmentActivity atividade) { Atividade = atividade; }

        internal FragmentActivity Atividade { get; }
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        internal View Vista { get; set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }
    }

    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        readonly FragmentManager gerenciador;

        protected FragmentStatePagerAdapter(FragmentManager fm) { gerenciador = fm; }

        public abstract Fragment GetItem(int position);

        internal override View CriarPagina(ViewGroup container, int posicao)
        {
            var fragmento = GetItem(posicao);
            fragmento.Activity = gerenciador.Atividade;
            // Only OnCreateView runs, with a null saved state; the fragment's other lifecycle
            // callbacks are never called.
            return fragmento.Vista = fragmento.OnCreateView(gerenciador.Atividade.LayoutInflater, container, null);
        }
    }
}
