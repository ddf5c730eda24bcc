// Stand-in for Android.Content.Intent: explicit (component type) or implicit (action, data, type), with extras.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        /// <summary>
        /// packageContext is ignored here; Android builds the component from its package name and
        /// the type.
        /// </summary>
        public Intent(Context packageContext, Type type) { Componente = type; }

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        internal Type Componente { get; }

        internal string Tipo { get; private set; }

        // The view model that MvvmCross hands to the view it starts (the splash's app start).
        internal object ViewModelEntregue { get; set; }

        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }

        public Intent PutExtra(string name, string[] value) { Extras[name] = value; return this; }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;

        public Intent SetType(string type) { Tipo = type; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            // The title is dropped here; Android stores it in the chooser's EXTRA_TITLE.
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            return chooser;
        }

        public override string ToString()
        {
            if (Componente != null) return "Intent { cmp=" + Componente.Name + " }";
            var partes = new List<string> { Action?.Replace("android.intent.action.", "") };
            if (Data != null) partes.Add(Data.ToString());
            if (Tipo != null) partes.Add(Tipo);
            foreach (var e in Extras)
            {
                string nome = e.Key.Replace("android.intent.extra.", "");
                string valor = e.Value is string[] a ? string.Join(",", a) : e.Value?.ToString();
                partes.Add(nome + "=" + (e.Value is string s && s.Length == 0 ? "\"\"" : valor));
            }
            return string.Join(" ", partes.Where(p => p != null));
        }
    }
}
