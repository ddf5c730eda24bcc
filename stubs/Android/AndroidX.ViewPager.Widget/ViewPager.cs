// Stand-in for AndroidX.ViewPager.Widget: ViewPager shows its adapter's current page (pages are made
// on the next layout pass, the current one and its neighbours, as with the real offscreen limit of 1)
// and PagerAdapter.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Stubs.Host;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        internal virtual View CriarPagina(ViewGroup container, int posicao) => null;
    }

    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, View> paginas = new Dictionary<int, View>();
        PagerAdapter adapter;
        int atual;
        bool agendado;

        public ViewPager(Context context) : base(context) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                paginas.Clear();
                RemoverFilhos();
                atual = 0;
                Agendar();
            }
        }

        public int CurrentItem
        {
            get => atual;
            set
            {
                // Stored as given, whereas Android's ViewPager clamps it to the range 0 to Count -
                // 1.
                atual = value;
                Agendar();
            }
        }

        internal View PaginaAtual => paginas.TryGetValue(atual, out var v) ? v : null;

        void Agendar()
        {
            if (agendado) return;
            agendado = true;
            Hospedeiro.Fila.Post(_ =>
            {
                agendado = false;
                if (adapter == null) return;
                for (int p = Math.Max(0, atual - 1); p <= Math.Min(adapter.Count - 1, atual + 1); p++)
                {
                    // Pages once made are kept, unlike Android's ViewPager, which destroys pages
                    // that fall outside the offscreen limit.
                    if (paginas.ContainsKey(p)) continue;
                    paginas[p] = null;
                    try
                    {
                        var v = paginas[p] = adapter.CriarPagina(this, p);
                        if (v != null) AddView(v);
                    }
                    catch (Exception ex) { Hospedeiro.RegistrarErro("ViewPager page " + p, ex); }
                }
            }, null);
        }
    }
}
