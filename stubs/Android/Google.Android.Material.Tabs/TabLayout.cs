// Stand-in for Google.Android.Material.Tabs.TabLayout: tabs made from a ViewPager's adapter titles;
// picking a tab selects it, moves the pager and raises TabSelected.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Stubs.Host;

namespace Google.Android.Material.Tabs
{
    public class TabLayout : ViewGroup
    {
        readonly List<Tab> abas = new List<Tab>();
        ViewPager pager;

        public TabLayout(Context context) : base(context) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        internal IReadOnlyList<Tab> Abas => abas;

        internal int Selecionada { get; private set; } = -1;

        public Tab GetTabAt(int index) => index >= 0 && index < abas.Count ? abas[index] : null;

        // New tabs from the adapter, then the pager's page is selected (raising TabSelected to the
        // handlers already attached, as the real one does when set up again).
        public void SetupWithViewPager(ViewPager viewPager)
        {
            pager = viewPager;
            abas.Clear();
            Selecionada = -1;
            var adapter = viewPager?.Adapter;
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
                abas.Add(new Tab(i, adapter.GetPageTitleFormatted(i)?.ToString()));
            if (abas.Count > 0) Selecionar(viewPager.CurrentItem);
        }

        internal void Selecionar(int posicao)
        {
            if (posicao == Selecionada) return;
            Selecionada = posicao;
            if (pager != null && pager.CurrentItem != posicao) pager.CurrentItem = posicao;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(abas[posicao]));
        }

        public class Tab : Java.Lang.Object
        {
            internal Tab(int posicao, string texto)
            {
                Position = posicao;
                Text = texto;
            }

            public int Position { get; }

            internal string Text { get; private set; }

            internal string Icone { get; private set; }

            public Tab SetIcon(int resId)
            {
                Icone = Hospedeiro.Recursos.NomeDrawable(resId) ?? "#" + resId;
                return this;
            }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }

            public Tab Tab { get; }
        }
    }
}
