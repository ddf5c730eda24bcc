// Stand-in for the MvvmCross IoC (not served by any registry here): a small container that
// resolves what App.Initialize registered through CreatableTypes().EndingWith().AsInterfaces().
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.IoC;

namespace MvvmCross
{
    /// <summary>
    /// An unregistered type throws InvalidOperationException in this stub, where MvvmCross throws
    /// its own MvxIoCResolveException.
    /// </summary>
    public static class Mvx
    {
        public static MvxIoCProvider IoCProvider { get; } = new MvxIoCProvider();
    }
}

namespace MvvmCross.IoC
{
    public class MvxIoCProvider
    {
        private readonly ConcurrentDictionary<Type, Lazy<object>> registros = new ConcurrentDictionary<Type, Lazy<object>>();

        public void RegisterSingleton(Type tipoServico, Lazy<object> instancia)
        {
            registros[tipoServico] = instancia;
        }

        public bool CanResolve<T>() where T : class
        {
            return registros.ContainsKey(typeof(T));
        }

        public T Resolve<T>() where T : class
        {
            if (!registros.TryGetValue(typeof(T), out var instancia))
                throw new InvalidOperationException("Tipo não registrado: " + typeof(T).FullName);
            return (T)instancia.Value;
        }
    }

    public static class MvxTypeExtensions
    {
        public class ServiceTypeAndImplementationTypePair
        {
            public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
            {
                ServiceTypes = serviceTypes;
                ImplementationType = implementationType;
            }

            public List<Type> ServiceTypes { get; }
            public Type ImplementationType { get; }
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
        {
            return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
        }

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
        }

        /// <summary>One instance per implementation, created on the first Resolve of any of its interfaces.</summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var tipo = pair.ImplementationType;
                var instancia = new Lazy<object>(() => Activator.CreateInstance(tipo));
                foreach (var servico in pair.ServiceTypes)
                    Mvx.IoCProvider.RegisterSingleton(servico, instancia);
            }
        }
    }
}
