/*
 * Keeps UI services in one list, and every operation locks that list, so calls may come from
 * different threads. Register appends without checking for duplicates. Lookup scans from the end,
 * so the most recently registered match wins. Unregister removes only the newest entry holding
 * that exact instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Mvvm {
    public class UIServiceContainer : IUIServiceContainer {
        readonly List<ServiceInfo> services = new List<ServiceInfo>();
        public UIServiceContainer() {
        }
        object IUIServiceContainer.GetService(Type type, string key) {
            if(type == null)
                throw new ArgumentNullException(nameof(type));
            ServiceInfo ret;
            lock(services)
                ret = services.LastOrDefault(x => x.Is(type, key));
            return ret?.Service;
        }
        void IUIServiceContainer.Register(object service, string key) {
            if(service == null)
                throw new ArgumentNullException(nameof(service));
            lock(services)
                services.Add(new ServiceInfo(key, service));
        }
        void IUIServiceContainer.Unregister(object service) {
            if(service == null)
                throw new ArgumentNullException(nameof(service));
            lock(services) {
                // The search uses reference equality from the end. An instance registered twice
                // keeps its older entry, and an instance that is not registered leaves the list
                // unchanged.
                int idx = services.Count - 1;
                for(; idx >= 0; idx--)
                    if(services[idx].Service == service)
                        break;
                if(idx >= 0)
                    services.RemoveAt(idx);
            }
        }
        void IUIServiceContainer.Clear() {
            lock(services)
                services.Clear();
        }
        sealed class ServiceInfo {
            public string Key { get; private set; }
            public object Service { get; private set; }

            public ServiceInfo(string key, object service) {
                // Null and empty keys are treated alike here and in Is, so a service registered
                // with a null key is found by an empty key and the other way round.
                Key = key ?? string.Empty;
                Service = service;
            }
            public bool Is(Type t, string key) {
                key = key ?? string.Empty;
                return t.IsAssignableFrom(Service.GetType()) && Key == key;
            }
        }
    }
}
