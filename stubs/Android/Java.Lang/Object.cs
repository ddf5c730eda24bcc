// Stand-in for Xamarin.Android's Java.Lang types (Object, String, ICharSequence, IllegalArgumentException).
namespace Java.Lang
{
    public class Object
    {
    }

    /// <summary>
    /// Empty here, unlike Xamarin's, which declares CharAt and Length.
    /// </summary>
    public interface ICharSequence
    {
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string valor;

        public String(string s) { valor = s ?? string.Empty; }

        public override string ToString() => valor;
    }

    public class IllegalArgumentException : System.Exception
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}
