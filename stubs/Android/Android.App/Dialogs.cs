// Stand-in for Android.App's dialogs: AlertDialog.Builder (title, message, two buttons),
// DialogFragment shown through FragmentManager/FragmentTransaction (its OnCreateView view is the
// dialog). Open dialogs belong to their activity on the device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Stubs.Host;

namespace Android.App
{
    internal sealed class Dialogo
    {
        public Activity Dono;
        public string Nome, Titulo, Mensagem;
        public readonly List<KeyValuePair<string, Action>> Botoes = new List<KeyValuePair<string, Action>>();
        public View Vista;
        public Func<bool> Cancelavel = () => true;
    }

    public class AlertDialog : Java.Lang.Object
    {
        readonly Dialogo dialogo;

        AlertDialog(Dialogo dialogo) { this.dialogo = dialogo; }

        public void Show() { Hospedeiro.AbrirDialogo(dialogo); }

        public void Dismiss() { Hospedeiro.FecharDialogo(dialogo); }

        public class Builder : Java.Lang.Object
        {
            readonly Dialogo dialogo = new Dialogo { Nome = "AlertDialog" };
            AlertDialog criado;

            public Builder(Context context) { dialogo.Dono = context as Activity ?? Hospedeiro.AtividadeAtual; }

            public Builder SetTitle(string title) { dialogo.Titulo = title; return this; }

            public Builder SetMessage(string message) { dialogo.Mensagem = message; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Botao(text, handler, -1);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Botao(text, handler, -2);

            // Pressing a button runs its handler, then the dialog closes.
            Builder Botao(string texto, EventHandler<DialogClickEventArgs> handler, int qual)
            {
                dialogo.Botoes.Add(new KeyValuePair<string, Action>(texto, () =>
                {
                    handler?.Invoke(criado, new DialogClickEventArgs(qual));
                    Hospedeiro.FecharDialogo(dialogo);
                }));
                return this;
            }

            public AlertDialog Create() => criado = new AlertDialog(dialogo);
        }
    }

    public class DialogFragment : Java.Lang.Object
    {
        Dialogo dialogo;
        bool dispensado;

        public Activity Activity { get; private set; }

        public bool Cancelable { get; set; } = true;

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        // Like a committed transaction, the dialog is created on the main looper after Show returns.
        public int Show(FragmentTransaction transaction, string tag)
        {
            Activity = transaction.Atividade;
            dispensado = false;
            Hospedeiro.Fila.Post(_ =>
            {
                if (dispensado) return;
                var d = new Dialogo { Dono = Activity, Nome = GetType().Name, Cancelavel = () => Cancelable };
                d.Vista = OnCreateView(Activity.LayoutInflater, null, null);
                dialogo = d;
                if (!dispensado) Hospedeiro.AbrirDialogo(d);
            }, null);
            // Always returns 0; Android returns the committed transaction's identifier, which is
            // negative unless the transaction was added to the back stack.
            return 0;
        }

        public void Dismiss()
        {
            dispensado = true;
            if (dialogo != null) Hospedeiro.FecharDialogo(dialogo);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity atividade;

        internal FragmentManager(Activity atividade) { this.atividade = atividade; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(atividade);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        /// <summary>
        /// This transaction only carries its activity, with no Add, Remove or Commit, unlike
        /// Android's FragmentTransaction.
        /// </summary>
        internal FragmentTransaction(Activity atividade) { Atividade = atividade; }

        internal Activity Atividade { get; }
    }
}
