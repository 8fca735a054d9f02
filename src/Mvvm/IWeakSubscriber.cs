/*
 * Represents a disposable subscription that exposes the handler it holds.
 */
using System;

namespace DevExpress.Maui.Mvvm {
    public interface IWeakSubscriber<THandler> : IDisposable {
        THandler Handler { get; }
    }
}
