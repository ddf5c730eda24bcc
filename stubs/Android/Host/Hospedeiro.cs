// Not an Android type: the host that plays the phone's system for the stand-ins. It keeps the
// activity back stack and drives the lifecycle (StartActivity, Finish, NoHistory), hands implicit
// intents to "other apps" (recorded; a scheme nobody handles throws ActivityNotFoundException),
// keeps open dialogs, and records what the app asked of the vendor SDK stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Stubs.Host
{
    public static class Hospedeiro
    {
        static readonly List<Activity> pilha = new List<Activity>();

        public static FilaPrincipal Fila { get; private set; } = new FilaPrincipal();

        public static Registros Registros { get; private set; } = new Registros();

        internal static Recursos Recursos { get; private set; }

        public static IReadOnlyList<Activity> Pilha => pilha;

        public static Activity AtividadeAtual => pilha.Count > 0 ? pilha[pilha.Count - 1] : null;

        // A new device: empty back stack, fresh looper and records (this also drops test purchases,
        // topics, the MvvmCross setup and the current-activity plugin's value; the network is on).
        public static void Reiniciar()
        {
            pilha.Clear();
            Fila = new FilaPrincipal();
            Registros = new Registros();
            Recursos = null;
            MvvmCross.Platforms.Android.MvxAndroid.Reiniciar();
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = true;
        }

        public static void CarregarApp(Assembly app) { Recursos = new Recursos(app); }

        internal static void Anotar<T>(List<T> lista, T valor)
        {
            lock (lista) lista.Add(valor);
        }

        internal static void RegistrarErro(string onde, Exception ex)
        {
            if (ex is TargetInvocationException tie && tie.InnerException != null) ex = tie.InnerException;
            string quadro = ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Anotar(Registros.Erros, onde + ": " + ex.GetType().Name + ": " + ex.Message + (quadro != null ? " (" + quadro + ")" : ""));
        }

        internal static void IniciarAtividade(Intent intent, Activity origem, int? codigo)
        {
            if (intent.Componente == null)
            {
                AbrirFora(intent);
                return;
            }
            Fila.Post(_ => Lancar(intent, origem, codigo), null);
        }

        static void AbrirFora(Intent intent)
        {
            string esquema = intent.Data?.Scheme;
            if (intent.Action == Intent.ActionChooser)
                Anotar(Registros.Fora, "CHOOSER " + intent.Extras[Intent.ExtraIntent]);
            else if (intent.Action == Intent.ActionSend || (intent.Action == Intent.ActionView && (esquema == "http" || esquema == "https")))
                Anotar(Registros.Fora, intent.ToString());
            else
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
        }

        static bool SemHistorico(Activity a) => a.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;

        static void Etapa(Activity a, string etapa)
        {
            try { a.Ciclo(etapa); }
            catch (Exception ex) { RegistrarErro(a.GetType().Name + "." + etapa, ex); }
        }

        static void Retomar(Activity a)
        {
            Etapa(a, "OnResume");
            a.Retomada = true;
            if (a.Menu != null) return;
            var menu = new Menu();
            bool mostra = false;
            try { mostra = a.OnCreateOptionsMenu(menu); }
            catch (Exception ex) { RegistrarErro(a.GetType().Name + ".OnCreateOptionsMenu", ex); }
            a.Menu = mostra ? menu : new Menu();
        }

        // Like Android: A.OnPause, B.OnCreate/OnStart/OnResume, A.OnSaveInstanceState/OnStop (and
        // A.OnDestroy when A is NoHistory).
        static void Lancar(Intent intent, Activity origem, int? codigo)
        {
            var anterior = AtividadeAtual;
            Activity nova;
            try { nova = (Activity)Activator.CreateInstance(intent.Componente); }
            catch (Exception ex) { RegistrarErro("new " + intent.Componente.Name, ex); return; }
            nova.Intent = intent;
            nova.Chamadora = origem;
            nova.CodigoPedido = codigo;
            if (anterior != null && anterior.Retomada)
            {
                Etapa(anterior, "OnPause");
                anterior.Retomada = false;
            }
            pilha.Add(nova);
            Etapa(nova, "OnCreate");
            if (nova.IsFinishing)
            {
                // Finish() inside OnCreate: destroyed without ever being shown.
                Etapa(nova, "OnDestroy");
                nova.Destruida = true;
                pilha.Remove(nova);
                if (anterior != null && anterior == AtividadeAtual) Retomar(anterior);
                return;
            }
            Etapa(nova, "OnStart");
            nova.Iniciada = true;
            Retomar(nova);
            if (anterior == null || anterior.Destruida) return;
            bool semHistorico = SemHistorico(anterior);
            if (!semHistorico && !anterior.IsFinishing) Etapa(anterior, "OnSaveInstanceState");
            Etapa(anterior, "OnStop");
            anterior.Iniciada = false;
            if (semHistorico)
            {
                anterior.IsFinishing = true;
                Etapa(anterior, "OnDestroy");
                anterior.Destruida = true;
                pilha.Remove(anterior);
            }
        }

        internal static void Terminar(Activity a)
        {
            if (a.IsFinishing) return;
            a.IsFinishing = true;
            Fila.Post(_ => Encerrar(a), null);
        }

        // Like Android: A.OnPause, B.OnRestart/OnStart/(OnActivityResult)/OnResume, A.OnStop/OnDestroy.
        static void Encerrar(Activity a)
        {
            if (a.Destruida || !pilha.Contains(a)) return;
            bool topo = a == AtividadeAtual;
            if (a.Retomada)
            {
                Etapa(a, "OnPause");
                a.Retomada = false;
            }
            pilha.Remove(a);
            var abaixo = AtividadeAtual;
            if (topo && abaixo != null)
            {
                if (!abaixo.Iniciada)
                {
                    Etapa(abaixo, "OnRestart");
                    Etapa(abaixo, "OnStart");
                    abaixo.Iniciada = true;
                }
                if (a.CodigoPedido is int codigo && a.Chamadora == abaixo)
                {
                    try { abaixo.ResultadoDe(codigo); }
                    catch (Exception ex) { RegistrarErro(abaixo.GetType().Name + ".OnActivityResult", ex); }
                }
                Retomar(abaixo);
            }
            if (a.Iniciada)
            {
                Etapa(a, "OnStop");
                a.Iniciada = false;
            }
            Etapa(a, "OnDestroy");
            a.Destruida = true;
        }

        internal static void AbrirDialogo(Dialogo d)
        {
            if (d.Dono != null && !d.Dono.Dialogos.Contains(d)) d.Dono.Dialogos.Add(d);
        }

        internal static void FecharDialogo(Dialogo d) { d.Dono?.Dialogos.Remove(d); }
    }

    // What the app did that leaves no trace on the screen's views, in order.
    public sealed class Registros
    {
        public List<string> Toasts { get; } = new List<string>();

        // Intents handed to other apps: browser links, mail/share choosers.
        public List<string> Fora { get; } = new List<string>();

        public List<string> EventosAnalytics { get; } = new List<string>();

        public List<string> Anuncios { get; } = new List<string>();

        // Push topic operations, "+topic" / "-topic".
        public List<string> Topicos { get; } = new List<string>();

        public List<string> Compartilhamentos { get; } = new List<string>();

        public List<string> Avaliacoes { get; } = new List<string>();

        public List<string> AppCenter { get; } = new List<string>();

        public List<string> Compras { get; } = new List<string>();

        // Bindings that MvvmCross would log as failed (missing property, converter or target).
        public List<string> AvisosBinding { get; } = new List<string>();

        // Exceptions that would crash the app on a phone (lifecycle, handlers, posted work).
        public List<string> Erros { get; } = new List<string>();

        internal readonly HashSet<string> ComprasDeTeste = new HashSet<string>();

        internal Activity AtividadePlugin;

        public IEnumerable<string> TopicosAssinados
        {
            get
            {
                var assinados = new SortedSet<string>(StringComparer.Ordinal);
                lock (Topicos)
                    foreach (var op in Topicos)
                        if (op[0] == '+') assinados.Add(op.Substring(1));
                        else assinados.Remove(op.Substring(1));
                return assinados;
            }
        }
    }
}
