// Stand-in for MvvmCross Android's binding engine: the MvxBind bindings of an inflated layout against
// one source (the view model, or a list row's item). "Target Path[, Converter=Name]; ..." is applied
// when the source is set, and again when the source raises PropertyChanged (for the changed path's
// first segment, or all on an empty name), on the main looper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Views;
using Stubs.Host;

namespace MvvmCross.Platforms.Android.Binding
{
    internal sealed class ContextoBinding
    {
        sealed class Ligacao
        {
            public View Vista;
            public string Alvo, Conversor, Parametro;
            public string[] Caminho;
        }

        readonly List<Ligacao> ligacoes = new List<Ligacao>();
        object fonte;

        public object Fonte
        {
            get => fonte;
            set
            {
                Desligar();
                fonte = value;
                if (fonte is INotifyPropertyChanged n) n.PropertyChanged += Mudou;
                AplicarTodas();
            }
        }

        public void Desligar()
        {
            if (fonte is INotifyPropertyChanged n) n.PropertyChanged -= Mudou;
        }

        public void Adicionar(View vista, string especificacao)
        {
            foreach (var parte in especificacao.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                var pedacos = parte.Split(',');
                string primeiro = pedacos[0].Trim();
                int espaco = primeiro.IndexOf(' ');
                var l = new Ligacao
                {
                    Vista = vista,
                    Alvo = espaco < 0 ? primeiro : primeiro.Substring(0, espaco),
                    Caminho = (espaco < 0 ? "" : primeiro.Substring(espaco + 1)).Split(new[] { '.', ' ' }, StringSplitOptions.RemoveEmptyEntries),
                };
                foreach (var opcao in pedacos.Skip(1).Select(o => o.Split(new[] { '=' }, 2)))
                {
                    string chave = opcao[0].Trim(), valor = opcao.Length > 1 ? opcao[1].Trim() : null;
                    if (chave == "Converter") l.Conversor = valor;
                    else if (chave == "ConverterParameter") l.Parametro = valor;
                }
                ligacoes.Add(l);
            }
        }

        public void AplicarTodas()
        {
            foreach (var l in ligacoes.ToList()) Aplicar(l);
        }

        void Mudou(object remetente, PropertyChangedEventArgs e)
        {
            if (SynchronizationContext.Current != Hospedeiro.Fila)
            {
                Hospedeiro.Fila.Post(_ => Mudou(remetente, e), null);
                return;
            }
            if (remetente != fonte) return;
            // Only the source's own PropertyChanged is heard; MvvmCross also follows changes on
            // objects further along a dotted path.
            foreach (var l in ligacoes.ToList())
                if (string.IsNullOrEmpty(e.PropertyName) || l.Caminho.Length == 0 || l.Caminho[0] == e.PropertyName)
                    Aplicar(l);
        }

        void Aplicar(Ligacao l)
        {
            if (fonte == null) return;
            object valor = fonte;
            // Only plain dotted names are read; MvvmCross also parses indexers such as Items[0],
            // which here are looked up as a property of that literal name.
            foreach (var segmento in l.Caminho)
            {
                if (valor == null) break;
                var propriedade = valor.GetType().GetProperty(segmento, BindingFlags.Public | BindingFlags.Instance);
                if (propriedade == null)
                {
                    Aviso(l, "no property " + segmento + " on " + valor.GetType().Name);
                    return;
                }
                valor = propriedade.GetValue(valor);
            }
            if (l.Conversor != null)
            {
                if (!MvxAndroid.Conversores.TryGetValue(l.Conversor, out var conversor))
                {
                    Aviso(l, "no converter " + l.Conversor);
                    return;
                }
                // A value the converter cannot take (null for an int) gives the fallback, as MvvmCross's UnsetValue.
                try { valor = conversor.Convert(valor, typeof(object), l.Parametro, CultureInfo.CurrentCulture); }
                catch (Exception) { valor = null; }
            }
            try { Definir(l.Vista, l.Alvo, valor); }
            catch (Exception ex) { Aviso(l, ex.GetType().Name + ": " + ex.Message); }
        }

        static void Aviso(Ligacao l, string texto)
        {
            Hospedeiro.Anotar(Hospedeiro.Registros.AvisosBinding,
                l.Alvo + " " + string.Join(".", l.Caminho) + " on " + (Hospedeiro.Recursos?.NomeId(l.Vista.Id) ?? l.Vista.GetType().Name) + ": " + texto);
        }

        static string NomeRecurso(object valor)
        {
            string nome = valor?.ToString();
            return nome != null && nome.StartsWith("res:") ? nome.Substring(4) : nome;
        }

        static void Definir(View vista, string alvo, object valor)
        {
            switch (alvo)
            {
                case "Text":
                    ((TextView)vista).Text = valor == null ? string.Empty : Convert.ToString(valor, CultureInfo.CurrentCulture);
                    break;
                case "Visibility":
                    vista.Visibility = valor switch
                    {
                        bool b => b ? ViewStates.Visible : ViewStates.Gone,
                        ViewStates s => s,
                        string s when s.Equals("invisible", StringComparison.OrdinalIgnoreCase) => ViewStates.Invisible,
                        string s when s.Equals("gone", StringComparison.OrdinalIgnoreCase) => ViewStates.Gone,
                        null => ViewStates.Gone,
                        _ => ViewStates.Visible,
                    };
                    break;
                case "TextColor":
                    if (valor is System.Drawing.Color c) ((TextView)vista).SetTextColor(new Color(c.ToArgb()));
                    else if (valor is Color cor) ((TextView)vista).SetTextColor(cor);
                    break;
                case "Drawable":
                    ((ImageView)vista).Imagem = NomeRecurso(valor);
                    break;
                case "Background":
                    vista.Fundo = NomeRecurso(valor);
                    break;
                case "ItemsSource":
                    ((MvxListView)vista).ItemsSource = (IEnumerable)valor;
                    break;
                default:
                    var propriedade = vista.GetType().GetProperty(alvo, BindingFlags.Public | BindingFlags.Instance);
                    if (propriedade == null || !propriedade.CanWrite) throw new InvalidOperationException("no target " + alvo);
                    propriedade.SetValue(vista, valor);
                    break;
            }
        }
    }
}
