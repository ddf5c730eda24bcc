/*
 * Inflates the jogo_eventos layout with MvvmCross bindings and, through the same presentation
 * attribute as JogoEscalacaoFragment, ties the fragment to JogoViewModel.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using CopaDoBrasil.ViewModel;

namespace CopaDoBrasil.Droid.Views.Fragments
{
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.JogoEventosFragment")]
    [MvxFragmentPresentation(ViewModelType = typeof(JogoViewModel))]
    public class JogoEventosFragment : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // With a null root the returned view is left for the fragment manager to place in the
            // container.
            var view = this.BindingInflate(Resource.Layout.jogo_eventos, null);

            return view;
        }
    }
}
