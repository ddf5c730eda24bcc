// Stand-in for Android.Content.Res.Resources: only its NotFoundException, thrown for a missing layout or menu.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : System.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
