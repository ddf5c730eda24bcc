// Stand-in for MvvmCross core (MvxApplication, MvxViewModel; not served by any registry here):
// the app start and the view model lifecycle calls that the Android setup makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace MvvmCross.ViewModels
{
    public class MvxApplication
    {
        /// <summary>The view model that the app shows first, set by RegisterAppStart.</summary>
        public Type AppStartViewModelType { get; private set; }

        public virtual void Initialize()
        {
        }

        /// <summary>Non-abstract classes of the app's assembly that have a public constructor.</summary>
        protected IEnumerable<Type> CreatableTypes()
        {
            return GetType().Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract)
                .Where(t => t.GetConstructors(BindingFlags.Public | BindingFlags.Instance).Length > 0);
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : MvxViewModel
        {
            AppStartViewModelType = typeof(TViewModel);
        }
    }

    /// <summary>Unlike the real one it does not implement INotifyPropertyChanged: the app's view models declare their own event.</summary>
    public abstract class MvxViewModel
    {
        public virtual void Prepare()
        {
        }

        public virtual Task Initialize()
        {
            return Task.CompletedTask;
        }
    }
}
