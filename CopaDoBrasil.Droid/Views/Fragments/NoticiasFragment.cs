/*
 * Wires the news list so that a tap serializes the chosen Noticia to JSON and opens
 * NoticiaItemActivity with it. The rows themselves are filled by binding to
 * MainViewModel.Noticias.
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
    /// News tab: a tap opens the item's article.
    /// </summary>
    [global::Android.Runtime.Register("copadobrasil.droid.views.fragments.NoticiasFragment")]
    public class NoticiasFragment : MvxFragment
    {
        public MainViewModel _MainViewModel
        {
            get { return (MainViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.noticias_fragment, null);

            try
            {
                view.FindViewById<ListView>(Resource.Id.lvNoticias).ItemClick += LvNoticias_ItemClick;
            }
            catch (Exception ex)
            {
            }

            return view;
        }

        private void LvNoticias_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The row position indexes Noticias directly, as the rows follow the collection's
                // order; after a failed load the collection is empty, so there is no row to tap.
                Noticia noticia = _MainViewModel.Noticias[e.Position];

                var intent = new Intent(Activity, typeof(NoticiaItemActivity));
                // The key "NoticiaItem" must match what NoticiaItemActivity reads.
                intent.PutExtra("NoticiaItem", JsonConvert.SerializeObject(noticia));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
