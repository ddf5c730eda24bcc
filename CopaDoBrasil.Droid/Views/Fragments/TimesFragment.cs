/*
 * Inflates the teams layout through MvvmCross binding so its list follows the view model's
 * collection. There is no click handling here.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace CopaDoBrasil.Droid.Views.Fragments
{
    /// <summary>
    /// Teams tab: the teams of the tournament, bound to MainViewModel.Times.
    /// </summary>
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.TimesFragment")]
    public class TimesFragment : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Binding inflation is what connects the layout to the view model.
            var view = this.BindingInflate(Resource.Layout.times_fragment, null);

            return view;
        }
    }
}
