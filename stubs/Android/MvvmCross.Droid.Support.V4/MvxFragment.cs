// Stand-in for MvvmCross's MvxFragment: a fragment with a view model that BindingInflate binds to.
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Binding;

namespace MvvmCross.Droid.Support.V4
{
    public class MvxFragment : Fragment
    {
        internal readonly ContextoBinding Binding = new ContextoBinding();

        public object ViewModel
        {
            get => Binding.Fonte;
            set => Binding.Fonte = value;
        }
    }
}
