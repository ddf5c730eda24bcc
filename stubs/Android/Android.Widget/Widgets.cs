// Stand-in for Android.Widget's views: TextView, Button, CompoundButton/Switch (setting Checked raises
// CheckedChange when the value changes), ImageView (drawable by name), ProgressBar and the layouts.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text.Method;
using Android.Views;
using Stubs.Host;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = string.Empty;

        public IMovementMethod MovementMethod { get; set; }

        internal string CorTexto { get; set; }

        public void SetTextColor(Color color) { CorTexto = color.ToString(); }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        bool marcado;

        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => marcado;
            set
            {
                if (marcado == value) return;
                marcado = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        internal void DefinirSemEvento(bool valor) { marcado = valor; }

        // A tap toggles the switch (raising CheckedChange) before the click listeners run.
        internal override void Clicar()
        {
            Checked = !Checked;
            base.Clicar();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            /// <summary>
            /// The isChecked argument is dropped, so these args have no IsChecked property, unlike
            /// Android's CheckedChangeEventArgs.
            /// </summary>
            public CheckedChangeEventArgs(bool isChecked) { }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        // Drawable name (no image files exist here).
        internal string Imagem { get; set; }

        public void SetImageResource(int resId) { Imagem = Hospedeiro.Recursos.NomeDrawable(resId) ?? "#" + resId; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public enum ToastLength
    {
        Short = 0,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string texto;

        Toast(string texto) { this.texto = texto; }

        /// <summary>
        /// Context and duration are ignored, and Show only records the text, whereas an Android
        /// Toast is drawn on screen for that duration.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() { Hospedeiro.Anotar(Hospedeiro.Registros.Toasts, texto); }
    }
}
