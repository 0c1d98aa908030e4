// Stand-in for MvvmCross: the Mvx IoC entry point, a small container of registered singletons.
using System;
using System.Collections.Concurrent;

namespace MvvmCross
{
    public static class Mvx
    {
        static readonly ConcurrentDictionary<Type, object> singletons = new ConcurrentDictionary<Type, object>();

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            singletons[typeof(TInterface)] = instance;
        }

        public static TInterface Resolve<TInterface>() where TInterface : class
        {
            object instance;
            // An unregistered type throws InvalidOperationException here, where MvvmCross throws
            // MvxIoCResolveException.
            if (!singletons.TryGetValue(typeof(TInterface), out instance))
                throw new InvalidOperationException("Nothing is registered for " + typeof(TInterface).FullName);
            return (TInterface)instance;
        }
    }
}
