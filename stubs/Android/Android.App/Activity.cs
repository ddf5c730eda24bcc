// Stand-in for Android.App.Activity: the lifecycle methods (driven by the device's back stack in
// Stubs.Host.Hospedeiro), content view from the app's layout XML, FindViewById, options menu,
// window flags, intents and Finish.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Stubs.Host;

namespace Android.App
{
    /// <summary>
    /// Only Canceled is defined here; Android's Result also has Ok (-1) and FirstUser (1).
    /// </summary>
    public enum Result
    {
        Canceled = 0,
    }

    public class Activity : Context
    {
        LayoutInflater inflater;

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public LayoutInflater LayoutInflater => inflater ??= new LayoutInflater(this);

        public MenuInflater MenuInflater { get; } = new MenuInflater();

        public FragmentManager FragmentManager => new FragmentManager(this);

        internal bool IsFinishing { get; set; }

        // Device-side state: the content view, the options menu, open dialogs, lifecycle stage.
        internal View Conteudo { get; set; }

        internal Menu Menu { get; set; }

        internal readonly List<Dialogo> Dialogos = new List<Dialogo>();

        internal bool Iniciada, Retomada, Destruida;

        internal Activity Chamadora;

        internal int? CodigoPedido;

        public virtual void SetContentView(int layoutResID) { Conteudo = LayoutInflater.Inflate(layoutResID, null); }

        public T FindViewById<T>(int id) where T : View => Conteudo?.FindViewById<T>(id);

        public override void StartActivity(Intent intent) { Hospedeiro.IniciarAtividade(intent, this, null); }

        public virtual void StartActivityForResult(Intent intent, int requestCode) { Hospedeiro.IniciarAtividade(intent, this, requestCode); }

        public virtual void Finish() { Hospedeiro.Terminar(this); }


        public virtual void OnBackPressed() { Finish(); }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnRestart() { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnStop() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnNewIntent(Intent intent) { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        protected virtual void OnSaveInstanceState(Bundle outState) { }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }

        // The host's entry points into the protected lifecycle.
        internal void Ciclo(string etapa)
        {
            switch (etapa)
            {
                // OnCreate always gets a null bundle here, while Android passes the saved state
                // when it recreates an activity.
                case "OnCreate": OnCreate(null); break;
                case "OnStart": OnStart(); break;
                case "OnRestart": OnRestart(); break;
                case "OnResume": OnResume(); break;
                case "OnPause": OnPause(); break;
                case "OnSaveInstanceState": OnSaveInstanceState(new Bundle()); break;
                case "OnStop": OnStop(); break;
                case "OnDestroy": OnDestroy(); break;
            }
        }

        /// <summary>
        /// Any result given back is always Canceled with null data; Android delivers the result
        /// code and intent that the finished activity set.
        /// </summary>
        internal void ResultadoDe(int requestCode) { OnActivityResult(requestCode, Result.Canceled, null); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Theme { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        static readonly Application contexto = new Application();

        public static Context Context => contexto;
    }
}
