using CopaDoBrasil.ViewModel;
using MvvmCross.IoC;
using MvvmCross.ViewModels;

namespace CopaDoBrasil
{
    /// <summary>
    /// Our Mvx <see cref="T:MvvmCross.ViewModels.MvxApplication" />.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class App : MvxApplication
    {
        /// <inheritdoc />
        public override void Initialize()
        {
            // Register all interfaces that end in Service as lazy singletons.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            // Show the main view model by default.
            RegisterAppStart<MainViewModel>();
        }
    }
}
