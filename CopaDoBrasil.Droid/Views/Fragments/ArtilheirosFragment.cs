/*
 * Hosts a fragment whose view is inflated from artilheiros_fragment through MvvmCross, so the
 * bindings in that layout attach to the fragment's view model.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace CopaDoBrasil.Droid.Views.Fragments
{
    /// <summary>
    /// Register fixes the Java class name this fragment has on the Android side.
    /// </summary>
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.ArtilheirosFragment")]
    public class ArtilheirosFragment : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.artilheiros_fragment, null);

            return view;
        }
    }
}
