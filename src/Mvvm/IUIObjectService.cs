/*
 * Exposes a single object through a read-only Object property.
 */
using System;

namespace DevExpress.Maui.Mvvm {
    public interface IUIObjectService {
        object Object { get; }
    }
}
