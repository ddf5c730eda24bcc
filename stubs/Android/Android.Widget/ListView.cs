// Stand-in for Android.Widget's lists: AdapterView (ItemClick), ListView (one row view per adapter
// item, built on the next layout pass like the real one) and BaseAdapter / BaseAdapter<T>.
using System;
using Android.Content;
using Android.Views;
using Stubs.Host;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal virtual long IdDoItem(int posicao) => posicao;

        internal void ClicarItem(int posicao)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Filhos[posicao], posicao, IdDoItem(posicao)));
        }

        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// Only the position is kept; Android's ItemClickEventArgs also exposes the parent, the
            /// row view and the id.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Position = position; }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        BaseAdapter adapter;
        bool agendado;

        public ListView(Context context) : base(context) { }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                AgendarLinhas();
            }
        }

        internal override long IdDoItem(int posicao) => adapter?.GetItemId(posicao) ?? posicao;

        void AgendarLinhas()
        {
            if (agendado) return;
            agendado = true;
            Hospedeiro.Fila.Post(_ =>
            {
                agendado = false;
                RemoverFilhos();
                if (adapter == null) return;
                // A row is built for every item and convertView is always null, whereas Android's
                // ListView builds only the visible rows and recycles old ones.
                for (int i = 0; i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
            }, null);
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }
}
