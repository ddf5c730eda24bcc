// Stand-in for Firebase Cloud Messaging topics: subscriptions are recorded ("+topic" / "-topic").
using Stubs.Host;

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic) { Hospedeiro.Anotar(Hospedeiro.Registros.Topicos, "+" + topic); }

        public void UnsubscribeFromTopic(string topic) { Hospedeiro.Anotar(Hospedeiro.Registros.Topicos, "-" + topic); }
    }
}
