// Stand-ins for namespaces that the app's files name in using lines but take no type from. A
// namespace exists only through a type, so each gets an internal marker.
namespace Android.Renderscripts { internal static class Marcador { } }

namespace Android.Util { internal static class Marcador { } }

namespace Android.Gms.Common.Apis { internal static class Marcador { } }

namespace AndroidX.Core.Content { internal static class Marcador { } }

namespace Java.Interop { internal static class Marcador { } }

namespace MvvmCross.Platforms.Android.Views { internal static class Marcador { } }
