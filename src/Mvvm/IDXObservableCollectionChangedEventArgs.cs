/*
 * Describes a batch of affected items: the items themselves, their starting index and how many
 * there are.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Maui.Mvvm
{
    public interface IDXObservableCollectionChangedEventArgs {
        IEnumerable Items { get; }
        int Index { get; }
        int Count { get; }
    }
}
