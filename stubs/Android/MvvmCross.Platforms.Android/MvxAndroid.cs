// Stand-in for what MvvmCross Android keeps for the running app: the setup (found in the app
// assembly), the App, the value converters by name, and the view model locator (view name ->
// view model name; a located view model gets Prepare and Initialize like MvvmCross's loader).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using Stubs.Host;

namespace MvvmCross.Platforms.Android
{
    internal interface IMvxSetupDoApp
    {
        MvxApplication CriarApp();
    }

    internal static class MvxAndroid
    {
        static MvxApplication app;

        internal static readonly Dictionary<string, IMvxValueConverter> Conversores = new Dictionary<string, IMvxValueConverter>();

        public static void Reiniciar()
        {
            app = null;
            Conversores.Clear();
        }

        public static void ExecutarSetup(Assembly assemblyApp)
        {
            if (app != null) return;
            var tipo = assemblyApp.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(IMvxSetupDoApp).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No MvxAppCompatSetup<> subclass in " + assemblyApp.GetName().Name);
            var novo = ((IMvxSetupDoApp)Activator.CreateInstance(tipo)).CriarApp();
            novo.Initialize();
            foreach (var t in novo.GetType().Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(IMvxValueConverter).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
            {
                // Only a trailing "Converter" is cut here, so a FooValueConverter is registered as
                // "FooValue"; MvvmCross's registry filler also strips a "ValueConverter" tail and
                // an "Mvx" head.
                string nome = t.Name.EndsWith("Converter") ? t.Name.Substring(0, t.Name.Length - "Converter".Length) : t.Name;
                Conversores[nome] = (IMvxValueConverter)Activator.CreateInstance(t);
            }
            app = novo;
        }

        // The app start: its view model (Prepare, Initialize) handed to the view of the same name.
        public static void IniciarApp(Activity splash)
        {
            var vm = Carregar(app.AppStartViewModelType);
            string nomeVista = app.AppStartViewModelType.Name.Substring(0, app.AppStartViewModelType.Name.Length - "Model".Length);
            var tipoVista = splash.GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == nomeVista && typeof(Activity).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No view " + nomeVista + " for " + app.AppStartViewModelType.Name);
            splash.StartActivity(new Intent(splash, tipoVista) { ViewModelEntregue = vm });
        }

        static object Carregar(Type tipo)
        {
            // View models are built only through a parameterless constructor, while MvvmCross's
            // loader constructs them through its IoC container, which fills constructor arguments.
            var vm = Activator.CreateInstance(tipo);
            if (vm is MvxViewModel m)
            {
                m.Prepare();
                Hospedeiro.Fila.Acompanhar(m.Initialize());
            }
            return vm;
        }

        // XActivity / XView -> XViewModel, when such a view model exists.
        public static object ViewModelPara(Type vista)
        {
            string nome = vista.Name;
            foreach (var sufixo in new[] { "Activity", "View" })
                if (nome.EndsWith(sufixo)) { nome = nome.Substring(0, nome.Length - sufixo.Length); break; }
            nome += "ViewModel";
            var assemblies = app != null ? new[] { app.GetType().Assembly } : AppDomain.CurrentDomain.GetAssemblies();
            foreach (var a in assemblies)
            {
                Type[] tipos;
                try { tipos = a.GetTypes(); }
                catch (ReflectionTypeLoadException) { continue; }
                var tipo = tipos.FirstOrDefault(t => t.Name == nome && !t.IsAbstract && typeof(MvxViewModel).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
                if (tipo != null) return Carregar(tipo);
            }
            return null;
        }
    }
}
