using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using CopaDoBrasil.Model;

namespace CopaDoBrasil.Droid.Adapters
{
    /// <summary>
    /// One row per team, with its name and crest, in the order of the list it is given.
    /// </summary>
    public class CustomListAdapterTime : BaseAdapter<Time>
    {
        private readonly Activity context;
        private readonly List<Time> listTimes;

        public CustomListAdapterTime(Activity context, List<Time> listTimes)
        {
            this.context = context;
            this.listTimes = listTimes;
        }

        public override Time this[int position]
        {
            get { return listTimes[position]; }
        }

        public override int Count
        {
            get { return listTimes.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.lista_time_item, null);

            Time time = listTimes[position];

            view.FindViewById<TextView>(Resource.Id.tvNomeTime).Text = time.N;

            // The crest is a drawable name, looked up the same way as in SettingsActivity.
            int resourceId = (int)typeof(Resource.Drawable).GetField(time.EscudoTime).GetValue(null);
            view.FindViewById<ImageView>(Resource.Id.ivEscudoTime).SetImageResource(resourceId);

            return view;
        }
    }
}
