/*
 * Hooks the matches tab's arrows and list to MainViewModel. The arrows ask it for the previous or
 * next phase. A tapped match is serialized to JSON and handed to JogoActivity. The phase name, the
 * arrow visibility and the rows themselves come from the bindings set up by BindingInflate.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CopaDoBrasil.Model;
using CopaDoBrasil.ViewModel;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Newtonsoft.Json;

namespace CopaDoBrasil.Droid.Views.Fragments
{
    /// <summary>
    /// Matches tab: the phase's matches, with arrows that move to the previous or next phase.
    /// </summary>
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.JogosFragment")]
    public class JogosFragment : MvxFragment
    {
        /// <summary>
        /// A direct cast of the bound view model, so this fragment works only when bound to a
        /// MainViewModel.
        /// </summary>
        public MainViewModel _MainViewModel
        {
            get { return (MainViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Called for the MvvmCross setup; the view it returns is discarded in favour of the
            // bound one below.
            base.OnCreateView(inflater, container, savedInstanceState);

            // BindingInflate, not the inflater argument, so the layout's bindings reach
            // MainViewModel's properties.
            var view = this.BindingInflate(Resource.Layout.jogos_fragment, null);

            try
            {
                view.FindViewById<ImageView>(Resource.Id.ivSetaEsquerda).Click += IvSetaEsquerda_Click;
                view.FindViewById<ImageView>(Resource.Id.ivSetaDireita).Click += IvSetaDireita_Click;
                view.FindViewById<ListView>(Resource.Id.lvJogos).ItemClick += LvJogos_ItemClick;
            }
            catch (Exception ex)
            {
            }

            return view;
        }

        private async void IvSetaEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 asks for the previous phase; MudaFaseAsync ignores a move before the first
                // phase or while no phase is known.
                await _MainViewModel.MudaFaseAsync(-1);
            }
            catch (Exception ex)
            {
            }
        }

        private async void IvSetaDireita_Click(object sender, EventArgs e)
        {
            try
            {
                // +1 asks for the next phase; past the last phase nothing changes.
                await _MainViewModel.MudaFaseAsync(1);
            }
            catch (Exception ex)
            {
            }
        }

        private void LvJogos_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The rows show Jogos in order, so the position indexes the collection directly.
                Jogo jogo = _MainViewModel.Jogos[e.Position];

                var intent = new Intent(Activity, typeof(JogoActivity));
                // The match goes as JSON under the key "ObjJogo", which JogoActivity must read
                // with the same key.
                intent.PutExtra("ObjJogo", JsonConvert.SerializeObject(jogo));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
