/*
 * Wraps the container lookup with typed methods. GetService casts the result and may return null,
 * while GetRequiredService throws InvalidOperationException when nothing matches. Each method
 * first throws ArgumentNullException for a null container.
 */
using System;

namespace DevExpress.Maui.Mvvm {
    public static class UIServiceContainerExtensions {
        public static T GetService<T>(this IUIServiceContainer container, string key = null) where T : class {
            if(container == null)
                throw new ArgumentNullException(nameof(container));
            return (T)container.GetService(typeof(T), key);
        }
        public static T GetRequiredService<T>(this IUIServiceContainer container, string key = null) where T : class {
            if(container == null)
                throw new ArgumentNullException(nameof(container));
            // Delegates to the non-generic overload, which runs the missing-service check before
            // this cast.
            return (T)container.GetRequiredService(typeof(T), key);
        }
        public static object GetRequiredService(this IUIServiceContainer container, Type type, string key = null) {
            if(container == null)
                throw new ArgumentNullException(nameof(container));
            object ret = container.GetService(type, key);
            // A null result means no registration matched the type and key, and this is turned
            // into an exception.
            if(ret == null)
                ThrowServiceNotRegistered();
            return ret;
        }
        static void ThrowServiceNotRegistered() {
            throw new InvalidOperationException("The requested service was not registered.");
        }
    }
}
