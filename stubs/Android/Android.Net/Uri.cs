// Stand-in for Android.Net.Uri: Parse keeps the text; the scheme picks who can open it.
namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString)
        {
            if (uriString == null) throw new System.NullReferenceException("uriString");
            return new UriTexto(uriString);
        }

        public abstract string Scheme { get; }

        sealed class UriTexto : Uri
        {
            readonly string texto;

            public UriTexto(string texto) { this.texto = texto; }

            public override string Scheme
            {
                get
                {
                    int i = texto.IndexOf(':');
                    // Unlike Android's Uri, which keeps the scheme as written, this lowercases it
                    // and takes the text before the first colon anywhere in the string.
                    return i > 0 ? texto.Substring(0, i).ToLowerInvariant() : null;
                }
            }

            public override string ToString() => texto;
        }
    }
}
