// Stand-in for MvvmCross's MvxFragmentPresentationAttribute (names the fragment's view model type).
using System;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxFragmentPresentationAttribute : Attribute
    {
        public Type ViewModelType { get; set; }
    }
}
