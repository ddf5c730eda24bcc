// Stand-in for AndroidX.CardView.Widget.CardView.
using Android.Content;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
    }
}
