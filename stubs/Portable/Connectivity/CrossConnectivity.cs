// Stand-in for Plugin.Connectivity (not served by any registry here): IsConnected is the device's
// network state, which the device stand-in and the tests switch off and on.
namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        private volatile bool isConnected = true;

        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }
    }
}
