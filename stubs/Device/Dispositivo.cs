// The phone (a stand-in for an Android device): boots the app's launcher activity on the Android
// stand-in, shows the screen as text and takes the user's commands. Tests use it directly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Plugin.Connectivity;
using Stubs.Host;

namespace Stubs.Device
{
    public class Dispositivo
    {
        const string AssemblyApp = "CopaDoBrasil.Droid";
        static readonly CultureInfo Cultura = new CultureInfo("pt-BR");

        readonly Dictionary<List<string>, int> vistos = new Dictionary<List<string>, int>();
        bool ocioso = true;

        // A new device: empty back stack and records, network on, no purchases.
        public Dispositivo()
        {
            Hospedeiro.Reiniciar();
        }

        public Activity AtividadeAtual => Hospedeiro.AtividadeAtual;

        public IReadOnlyList<Activity> Pilha => Hospedeiro.Pilha;

        static Registros R => Hospedeiro.Registros;

        public IReadOnlyList<string> Toasts => R.Toasts;

        public IReadOnlyList<string> AbertosFora => R.Fora;

        public IReadOnlyList<string> EventosAnalytics => R.EventosAnalytics;

        public IReadOnlyList<string> CarregamentosAnuncio => R.Anuncios;

        public IReadOnlyList<string> OperacoesTopicos => R.Topicos;

        public IEnumerable<string> Topicos => R.TopicosAssinados;

        public IReadOnlyList<string> MensagensCompartilhadas => R.Compartilhamentos;

        public IReadOnlyList<string> PedidosAvaliacao => R.Avaliacoes;

        public IReadOnlyList<string> PedidosCompra => R.Compras;

        public IReadOnlyList<string> AppCenter => R.AppCenter;

        public IReadOnlyList<string> Erros => R.Erros;

        public IReadOnlyList<string> AvisosBinding => R.AvisosBinding;

        public void Iniciar()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = Cultura;
            var app = Assembly.Load(AssemblyApp);
            Hospedeiro.CarregarApp(app);
            launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No [Activity(MainLauncher = true)] in " + AssemblyApp);
            Abrir();
            RunUntilIdle();
        }

        Type launcher;

        // The app's icon: starts the launcher activity.
        void Abrir() { Hospedeiro.Fila.Post(_ => Application.Context.StartActivity(new Intent(Application.Context, launcher)), null); }

        // Runs the main looper until the app is idle; false if it was still busy at the time limit.
        public bool RunUntilIdle()
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = Cultura;
            return ocioso = Hospedeiro.Fila.RodarAteOcioso();
        }

        // Lets time pass (timers such as Task.Delay), then runs until idle.
        public string Esperar(int milissegundos)
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = Cultura;
            ocioso = Hospedeiro.Fila.RodarAteOcioso(null, TimeSpan.FromMilliseconds(milissegundos));
            return Tela();
        }

        public string Executar(string comando)
        {
            var partes = (comando ?? string.Empty).Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string nome = partes.Length > 0 ? partes[0].ToLowerInvariant() : string.Empty;
            string arg = partes.Length > 1 ? partes[1] : null;
            if (nome == "quit") return string.Empty;
            if (nome == "wait") return Esperar(int.TryParse(arg, out int ms) ? ms : 1000);
            string erro;
            try { erro = Comando(nome, arg, partes.Length > 2 ? partes[2] : null); }
            catch (Exception ex) { erro = ex.Message; }
            RunUntilIdle();
            return (erro != null ? "erro: " + erro + "\n" : string.Empty) + Tela();
        }

        static void NaFila(Action acao) { Hospedeiro.Fila.Post(_ => acao(), null); }

        string Comando(string nome, string arg, string arg2)
        {
            var a = AtividadeAtual;
            if (nome == "net")
            {
                if (arg != "on" && arg != "off") return "use: net on|off";
                CrossConnectivity.Current.IsConnected = arg == "on";
                return null;
            }
            if (nome == "start")
            {
                if (a != null) return "o app já está aberto";
                Abrir();
                return null;
            }
            if (a == null) return "nenhuma tela aberta";
            var dialogo = a.Dialogos.LastOrDefault();
            View raiz = dialogo != null ? dialogo.Vista : a.Conteudo;
            switch (nome)
            {
                case "tap":
                    {
                        var v = Visiveis(raiz).FirstOrDefault(x => x.Id != -1 && NomeId(x.Id) == arg);
                        if (v == null) return "nenhuma view visível com id " + arg + (dialogo != null ? " no diálogo" : "");
                        NaFila(() => { if (v is WebView) v.Tocar(MotionEventActions.Down); else v.Clicar(); });
                        return null;
                    }
                case "row":
                    {
                        var lista = Visiveis(raiz).OfType<AdapterView>().FirstOrDefault(x => NomeId(x.Id) == arg);
                        if (lista == null) return "nenhuma lista visível com id " + arg;
                        return Linha(lista, arg2);
                    }
                case "tab":
                    {
                        if (dialogo != null) return "há um diálogo aberto";
                        var abas = Visiveis(a.Conteudo).OfType<TabLayout>().FirstOrDefault();
                        if (abas == null) return "nenhuma aba nesta tela";
                        if (!int.TryParse(arg, out int n) || n < 0 || n >= abas.Abas.Count) return "aba inexistente: " + arg;
                        NaFila(() => abas.Selecionar(n));
                        return null;
                    }
                case "menu":
                    {
                        if (dialogo != null) return "há um diálogo aberto";
                        var item = a.Menu?.Itens.FirstOrDefault(i => i.Nome == arg);
                        if (item == null) return "nenhum item de menu " + arg;
                        NaFila(() => a.OnOptionsItemSelected(item));
                        return null;
                    }
                case "back":
                    if (dialogo == null) NaFila(a.OnBackPressed);
                    else if (dialogo.Cancelavel()) Hospedeiro.FecharDialogo(dialogo);
                    else return "o diálogo não fecha com voltar";
                    return null;
                case "up":
                    if (dialogo != null) return "há um diálogo aberto";
                    if (!((a as AppCompatActivity)?.SupportActionBar?.Up ?? false)) return "esta tela não tem o botão Up";
                    NaFila(() => a.OnOptionsItemSelected(new ItemMenu(global::Android.Resource.Id.Home, "home", "Up")));
                    return null;
                case "dialog":
                    {
                        if (dialogo == null) return "nenhum diálogo aberto";
                        if (int.TryParse(arg, out _))
                        {
                            var lista = Visiveis(dialogo.Vista).OfType<AdapterView>().FirstOrDefault();
                            return lista == null ? "o diálogo não tem lista" : Linha(lista, arg);
                        }
                        string texto = string.Join(" ", new[] { arg, arg2 }.Where(s => s != null));
                        var botao = dialogo.Botoes.FirstOrDefault(b => string.Equals(b.Key, texto, StringComparison.OrdinalIgnoreCase));
                        if (botao.Value != null)
                        {
                            NaFila(botao.Value);
                            return null;
                        }
                        var vista = Visiveis(dialogo.Vista).OfType<Button>()
                            .FirstOrDefault(b => string.Equals(b.Text, texto, StringComparison.OrdinalIgnoreCase) || NomeId(b.Id) == texto);
                        if (vista == null) return "nenhum botão \"" + texto + "\" no diálogo";
                        NaFila(vista.Clicar);
                        return null;
                    }
                default:
                    return "comando desconhecido: " + nome + " (tap, row, tab, menu, back, up, dialog, net, start, wait, quit)";
            }
        }

        static string Linha(AdapterView lista, string arg)
        {
            if (!int.TryParse(arg, out int n) || n < 0 || n >= lista.Filhos.Count) return "linha inexistente: " + arg;
            NaFila(() => lista.ClicarItem(n));
            return null;
        }

        static string NomeId(int id) => Hospedeiro.Recursos?.NomeId(id);

        // The views a user sees: visible ones under visible parents, only the pager's current page.
        static IEnumerable<View> Visiveis(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            var filhos = v is ViewPager p ? new[] { p.PaginaAtual } : v.Filhos;
            foreach (var f in filhos)
                foreach (var x in Visiveis(f))
                    yield return x;
        }

        public string Tela()
        {
            var sb = new StringBuilder();
            var a = AtividadeAtual;
            if (a == null) sb.AppendLine("== (nenhuma tela: o app está fechado) ==");
            else
            {
                string rotulo = a.GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
                bool up = (a as AppCompatActivity)?.SupportActionBar?.Up ?? false;
                sb.AppendLine("== " + a.GetType().Name + (rotulo != null ? " " + Q(rotulo) : "") + (up ? " [up]" : "") + " ==");
                if (a.Menu?.Itens.Count > 0)
                    sb.AppendLine("menu: " + string.Join(" | ", a.Menu.Itens.Select(i => i.Nome + " " + Q(i.Titulo))));
                Desenhar(sb, a.Conteudo, 1);
                foreach (var d in a.Dialogos)
                {
                    var cabecalho = new List<string> { "dialog " + d.Nome };
                    if (d.Titulo != null) cabecalho.Add(Q(d.Titulo));
                    if (d.Mensagem != null) cabecalho.Add(Q(d.Mensagem));
                    cabecalho.AddRange(d.Botoes.Select(b => "[" + b.Key + "]"));
                    sb.AppendLine(string.Join(" ", cabecalho));
                    Desenhar(sb, d.Vista, 1);
                }
            }
            Novos(sb, "toast", R.Toasts);
            Novos(sb, "fora", R.Fora);
            Novos(sb, "compartilhado", R.Compartilhamentos);
            Novos(sb, "avaliação", R.Avaliacoes);
            Novos(sb, "compra", R.Compras);
            Novos(sb, "analytics", R.EventosAnalytics);
            Novos(sb, "erro", R.Erros);
            if (!ocioso) sb.AppendLine("(o app ainda está ocupado)");
            return sb.ToString().TrimEnd('\n');
        }

        void Novos(StringBuilder sb, string rotulo, List<string> lista)
        {
            lock (lista)
            {
                vistos.TryGetValue(lista, out int desde);
                foreach (var item in lista.Skip(desde)) sb.AppendLine(rotulo + ": " + item);
                vistos[lista] = lista.Count;
            }
        }

        static string Q(string s) => "\"" + (s ?? string.Empty).Replace("\n", "\\n") + "\"";

        static void Desenhar(StringBuilder sb, View v, int nivel)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            string linha = Descrever(v, true);
            if (linha != null)
            {
                sb.Append(' ', nivel * 2).AppendLine(linha);
                nivel++;
            }
            switch (v)
            {
                case AdapterView lista:
                    for (int i = 0; i < lista.Filhos.Count; i++)
                        sb.Append(' ', nivel * 2).AppendLine(("[" + i + "] " + string.Join(" ", Visiveis(lista.Filhos[i]).Select(x => Descrever(x, false)).Where(x => x != null))).TrimEnd());
                    return;
                case ViewPager p:
                    Desenhar(sb, p.PaginaAtual, nivel);
                    return;
                case TabLayout _:
                case WebView _:
                case AdView _:
                    return;
            }
            foreach (var filho in v.Filhos) Desenhar(sb, filho, nivel);
        }

        // One view as text: "Type#id "text" state", or, inside a list row, only the id and what it shows.
        static string Descrever(View v, bool comTipo)
        {
            string id = v.Id != -1 ? NomeId(v.Id) : null;
            var partes = new List<string>();
            bool mostra = comTipo && id != null;
            switch (v)
            {
                case TextView tv:
                    if (tv.Text.Length > 0) { partes.Add(Q(tv.Text)); mostra = true; }
                    if (tv is CompoundButton cb) { partes.Add(cb.Checked ? "[x]" : "[ ]"); mostra = true; }
                    if (tv.CorTexto != null) partes.Add("cor:" + tv.CorTexto);
                    break;
                case ImageView iv:
                    if (iv.Imagem != null) { partes.Add("img:" + iv.Imagem); mostra = true; }
                    break;
                case ProgressBar _:
                    partes.Add("(carregando)");
                    mostra = true;
                    break;
                case WebView w:
                    partes.Add(w.Url != null ? "url:" + w.Url : "(vazia)");
                    mostra = true;
                    break;
                case AdView ad:
                    partes.Add(ad.Carregamentos > 0 ? "(anúncio carregado)" : "(sem anúncio)");
                    mostra = true;
                    break;
                case TabLayout t:
                    partes.AddRange(t.Abas.Select(aba => "[" + aba.Position + " " + Q(aba.Text) + (aba.Icone != null ? " " + aba.Icone : "") + "]" + (aba.Position == t.Selecionada ? "*" : "")));
                    mostra = true;
                    break;
                case AdapterView l:
                    partes.Add("(" + l.Filhos.Count + " linhas)");
                    mostra = true;
                    break;
                case ViewPager p:
                    partes.Add("página " + p.CurrentItem);
                    mostra = true;
                    break;
            }
            if (v.Fundo != null) partes.Add("bg:" + v.Fundo);
            if (!mostra) return null;
            string nome = v is VistaGenerica g ? g.Tag : v.GetType().Name;
            if (comTipo) partes.Insert(0, id != null ? nome + "#" + id : nome);
            else if (id != null && partes.Count > 0) partes[0] = id + "=" + partes[0];
            return string.Join(" ", partes);
        }
    }
}
