// Stand-in for Android.Views.LayoutInflater: builds the view tree of the app's Resources/layout/<name>.xml.
// Element names map to the stand-in view classes by their last dotted segment; an unknown tag is a
// plain ViewGroup. MvxBind attributes go to the binding context when one is given (BindingInflate).
using System;
using System.Xml.Linq;
using Android.Content;
using Android.Gms.Ads;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using Stubs.Host;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context contexto;

        internal LayoutInflater(Context context) { contexto = context; }

        public View Inflate(int resource, ViewGroup root) => Inflar(resource, root, null);

        internal View Inflar(int resource, ViewGroup root, ContextoBinding binding)
        {
            var vista = Criar(Hospedeiro.Recursos.Layout(resource), binding);
            binding?.AplicarTodas();
            if (root == null) return vista;
            root.AddView(vista);
            return root;
        }

        View Criar(XElement e, ContextoBinding binding)
        {
            var recursos = Hospedeiro.Recursos;
            string tag = e.Name.LocalName;
            tag = tag.Substring(tag.LastIndexOf('.') + 1);
            View v;
            if (tag == "include")
                v = Criar(recursos.Layout(recursos.IdLayout(Recursos.NomeDaReferencia(Recursos.Atributo(e, "layout")))), binding);
            else
                v = tag switch
                {
                    "LinearLayout" => new LinearLayout(contexto),
                    "FrameLayout" => new FrameLayout(contexto),
                    "RelativeLayout" => new RelativeLayout(contexto),
                    "ScrollView" => new ScrollView(contexto),
                    "TextView" => new TextView(contexto),
                    "Button" => new Button(contexto),
                    "ImageView" => new ImageView(contexto),
                    "Switch" => new Switch(contexto),
                    "ProgressBar" => new ProgressBar(contexto),
                    "ListView" => new ListView(contexto),
                    "MvxListView" => new MvxListView(contexto),
                    "WebView" => new WebView(contexto),
                    "ViewPager" => new ViewPager(contexto),
                    "TabLayout" => new TabLayout(contexto),
                    "CardView" => new CardView(contexto),
                    "Toolbar" => new Toolbar(contexto),
                    "AdView" => new AdView(contexto),
                    _ => new VistaGenerica(contexto, tag),
                };

            foreach (var a in e.Attributes())
            {
                string valor = a.Value;
                // Only the attributes below are read; the rest, such as layout_width, padding or
                // gravity, are ignored, whereas Android's inflater applies them to the view and
                // its layout params.
                switch (a.Name.LocalName)
                {
                    case "id":
                        v.Id = recursos.IdPorReferencia(valor);
                        break;
                    case "text":
                        if (v is TextView tv) tv.Text = recursos.Texto(valor);
                        break;
                    case "visibility":
                        v.Visibility = valor == "gone" ? ViewStates.Gone : valor == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                        break;
                    case "src":
                        if (v is ImageView iv) iv.Imagem = Recursos.NomeDaReferencia(valor);
                        break;
                    case "checked":
                        // Sets the state without raising CheckedChange, as no handler can be
                        // attached yet while inflating.
                        if (v is CompoundButton cb) cb.DefinirSemEvento(valor == "true");
                        break;
                    case "MvxItemTemplate":
                        if (v is MvxListView lista) lista.ItemTemplateId = recursos.IdLayout(Recursos.NomeDaReferencia(valor));
                        break;
                    case "MvxBind":
                        binding?.Adicionar(v, valor);
                        break;
                }
            }

            if (tag != "include" && v is ViewGroup grupo)
                foreach (var filho in e.Elements())
                    grupo.AddView(Criar(filho, binding));
            return v;
        }
    }
}
