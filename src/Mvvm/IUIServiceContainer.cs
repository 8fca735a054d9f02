/*
 * Registers UI services and looks them up by type and optional key. A single instance can be
 * removed, or all services cleared.
 */
using System;

namespace DevExpress.Maui.Mvvm {
    public interface IUIServiceContainer {
        object GetService(Type type, string key = null);
        void Register(object service, string key = null);
        void Unregister(object service);
        void Clear();
    }
}
