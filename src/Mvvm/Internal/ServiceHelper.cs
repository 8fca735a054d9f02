using System;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace DevExpress.Maui.Mvvm.Internal {
    public static class ServiceHelper {

        static Func<IServiceProvider> getServiceProvider;

        /// <summary>
        /// Gets the <see cref="ILocalizer"/> service.
        /// </summary>
        public static ILocalizer ILocalizer { get { return iLocalizer ?? (iLocalizer = Ioc.GetRequiredService<ILocalizer>()); } }

        /// <summary>
        /// Configures the <see cref="ServiceHelper"/> (provides a method that returns a <see cref="IServiceProvider"/> instance).
        /// </summary>
        /// <param name="getServiceProvider">A method that returns a <see cref="IServiceProvider"/> instance.</param>
        public static void Configure(Func<IServiceProvider> getServiceProvider) {
            ServiceHelper.getServiceProvider = getServiceProvider;
        }

        static Ioc Ioc {
            get { return GetIoc(); }
        }

        static Ioc ioc;

        /// <summary>
        /// The Ioc is built once, on first use, from the provider returned at that moment; calling
        /// Configure later does not replace an Ioc already built.
        /// </summary>
        static Ioc GetIoc() {
            if(ioc != null)
                return ioc;
            if(getServiceProvider == null)
                throw new InvalidOperationException("ServiceHelper is not configured.");
            ioc = new Ioc();
            ioc.ConfigureServices(getServiceProvider());
            return ioc;
        }
        static ILocalizer iLocalizer;
    }
}
