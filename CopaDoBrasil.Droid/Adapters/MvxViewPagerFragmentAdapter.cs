using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidX.Fragment.App;
using MvvmCross.Droid.Support.V4;
using MvvmCross.ViewModels;

namespace CopaDoBrasil.Droid.Adapters
{
    /// <summary>
    /// Pager adapter for the tabs: each page is a new fragment of the given type, given the view
    /// model of its FragmentInfo.
    /// </summary>
    public class MvxViewPagerFragmentAdapter : FragmentStatePagerAdapter
    {
        public class FragmentInfo
        {
            public Type FragmentType { get; set; }
            public string Title { get; set; }
            public MvxViewModel ViewModel { get; set; }
        }

        private readonly List<FragmentInfo> _fragments;

        public MvxViewPagerFragmentAdapter(Context context, FragmentManager fragmentManager, IEnumerable<FragmentInfo> fragments)
            : base(fragmentManager)
        {
            _fragments = fragments.ToList();
        }

        public override int Count
        {
            get { return _fragments.Count; }
        }

        public override Fragment GetItem(int position)
        {
            FragmentInfo fragmentInfo = _fragments[position];

            var fragment = (Fragment)Activator.CreateInstance(fragmentInfo.FragmentType);

            // Pages share the view model they are given, so all tabs of one screen see the same data.
            if (fragment is MvxFragment mvxFragment)
            {
                mvxFragment.ViewModel = fragmentInfo.ViewModel;
            }

            return fragment;
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(_fragments[position].Title);
        }
    }
}
