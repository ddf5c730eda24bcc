/*
 * Inflates the jogo_escalacao layout through MvvmCross so its bindings resolve against the
 * fragment's view model, and the presentation attribute links the fragment to JogoViewModel for
 * the MvvmCross presenter.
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
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.JogoEscalacaoFragment")]
    [MvxFragmentPresentation(ViewModelType = typeof(JogoViewModel))]
    public class JogoEscalacaoFragment : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // With a null root the view is not attached here; the fragment manager adds the
            // returned view to the container.
            var view = this.BindingInflate(Resource.Layout.jogo_escalacao, null);
                       
            return view;
        }
    }
}
