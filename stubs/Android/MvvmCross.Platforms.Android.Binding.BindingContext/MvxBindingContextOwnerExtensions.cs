// Stand-in for MvvmCross's BindingInflate: inflates a layout and binds its MvxBind attributes to the
// fragment's or activity's view model.
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.AppCompat;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this MvxFragment owner, int resourceId, ViewGroup viewGroup) =>
            (owner.Activity?.LayoutInflater ?? new LayoutInflater(global::Android.App.Application.Context)).Inflar(resourceId, viewGroup, owner.Binding);

        public static View BindingInflate(this MvxAppCompatActivity owner, int resourceId, ViewGroup viewGroup) =>
            owner.LayoutInflater.Inflar(resourceId, viewGroup, owner.Binding);
    }
}
