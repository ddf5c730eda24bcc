// Stand-in for Android.OS.Bundle: string values by key.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly SortedDictionary<string, string> Valores = new SortedDictionary<string, string>();

        public void PutString(string key, string value) { Valores[key] = value; }

        public override string ToString()
        {
            // Gives {key=value, ...} with keys in sorted order, unlike Android's Bundle[...] text
            // form.
            var partes = new List<string>();
            foreach (var kv in Valores) partes.Add(kv.Key + "=" + kv.Value);
            return "{" + string.Join(", ", partes) + "}";
        }
    }
}
