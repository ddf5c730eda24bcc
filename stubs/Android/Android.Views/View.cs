// Stand-in for Android.Views.View and ViewGroup: a view tree with ids, visibility, click and touch
// events, background colour, tags and layout params.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MotionEventActions
    {
        Down = 0,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action) { Action = action; }

        public MotionEventActions Action { get; }
    }

    public class View : Java.Lang.Object
    {
        internal const int NoId = -1;
        Dictionary<int, Java.Lang.Object> tags;

        public View(Context context) { Context = context; }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        // Background shown on the device screen: a colour (#RRGGBB) or a drawable name.
        internal string Fundo { get; set; }

        internal ViewGroup Pai { get; set; }

        internal virtual IReadOnlyList<View> Filhos => Array.Empty<View>();

        public void SetBackgroundColor(Color color) { Fundo = color.ToString(); }

        public void SetTag(int key, Java.Lang.Object tag) { (tags ??= new Dictionary<int, Java.Lang.Object>())[key] = tag; }

        public Java.Lang.Object GetTag(int key) => tags != null && tags.TryGetValue(key, out var t) ? t : null;

        public T FindViewById<T>(int id) where T : View => (T)Procurar(id);

        internal View Procurar(int id)
        {
            if (id == NoId) return null;
            if (Id == id) return this;
            foreach (var filho in Filhos)
            {
                var achada = filho.Procurar(id);
                if (achada != null) return achada;
            }
            return null;
        }

        internal virtual void Clicar() { Click?.Invoke(this, EventArgs.Empty); }

        internal void Tocar(MotionEventActions acao) { Touch?.Invoke(this, new TouchEventArgs(false, new MotionEvent(acao))); }

        public class TouchEventArgs : EventArgs
        {
            /// <summary>
            /// The handled argument is dropped: this stub has no Handled property, unlike Xamarin's
            /// View.TouchEventArgs, where a handler sets it.
            /// </summary>
            public TouchEventArgs(bool handled, MotionEvent e) { Event = e; }

            public MotionEvent Event { get; }
        }
    }

    public abstract class ViewGroup : View
    {
        readonly List<View> filhos = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        internal override IReadOnlyList<View> Filhos => filhos;

        public void AddView(View child)
        {
            // A child that already has a parent is moved here, whereas Android's ViewGroup.addView
            // throws an IllegalStateException for it.
            child.Pai?.filhos.Remove(child);
            filhos.Add(child);
            child.Pai = this;
        }

        internal void RemoverFilhos()
        {
            foreach (var f in filhos) f.Pai = null;
            filhos.Clear();
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped, unlike Android's LayoutParams, which keeps them as
            /// Width and Height.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int BottomMargin { get; set; }
        }
    }

    // A layout tag that the stand-in has no class for (CoordinatorLayout, View dividers, ...).
    internal sealed class VistaGenerica : ViewGroup
    {
        public VistaGenerica(Context context, string tag) : base(context) { Tag = tag; }

        public string Tag { get; }
    }
}
