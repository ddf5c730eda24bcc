// Stand-in for Xamarin.Android's Android.Runtime (Register and GeneratedEnum attributes, ResourceIdManager).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // Real Xamarin copies library resource ids into the app's Resource class; here the ids are
        // the app's own constants already, so there is nothing to update.
        public static void UpdateIdValues()
        {
        }
    }
}
