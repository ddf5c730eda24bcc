// Stand-in for MvvmCross's MvxListView: one row per ItemsSource item, inflated from the
// MvxItemTemplate layout and bound to the item; follows the collection's changes.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Stubs.Host;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxListView : ListView
    {
        readonly List<ContextoBinding> contextos = new List<ContextoBinding>();
        IEnumerable itens;
        bool agendado;

        public MvxListView(Context context) : base(context) { }

        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get => itens;
            set
            {
                if (itens is INotifyCollectionChanged antigo) antigo.CollectionChanged -= Mudou;
                itens = value;
                if (itens is INotifyCollectionChanged novo) novo.CollectionChanged += Mudou;
                Agendar();
            }
        }

        void Mudou(object remetente, NotifyCollectionChangedEventArgs e) { Agendar(); }

        // Rows are rebuilt on the next turn of the main looper, once per burst of changes.
        void Agendar()
        {
            if (agendado) return;
            agendado = true;
            Hospedeiro.Fila.Post(_ =>
            {
                agendado = false;
                foreach (var c in contextos) c.Desligar();
                contextos.Clear();
                RemoverFilhos();
                if (itens == null) return;
                var inflater = new LayoutInflater(Context);
                foreach (var item in itens.Cast<object>().ToList())
                {
                    if (ItemTemplateId == 0)
                    {
                        AddView(new TextView(Context) { Text = item?.ToString() ?? string.Empty });
                        continue;
                    }
                    var contexto = new ContextoBinding();
                    AddView(inflater.Inflar(ItemTemplateId, null, contexto));
                    contexto.Fonte = item;
                    contextos.Add(contexto);
                }
            }, null);
        }
    }
}
