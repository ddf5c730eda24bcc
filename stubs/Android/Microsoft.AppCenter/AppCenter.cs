// Stand-in for Microsoft App Center (AppCenter, LogLevel, Analytics, Crashes): Start is recorded.
using System;
using System.Linq;
using Stubs.Host;

namespace Microsoft.AppCenter
{
    public enum LogLevel
    {
        Verbose = 2,
    }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; }

        /// <summary>
        /// appSecret is ignored and no service starts here.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Hospedeiro.Anotar(Hospedeiro.Registros.AppCenter, "Start " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
    }
}
