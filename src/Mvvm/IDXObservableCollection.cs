/*
 * Extends a non-generic list with collection and property change notifications. It adds range
 * operations that add, insert or remove several items at once. It also has paired events raised
 * around clearing and around adding or removing items.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Mvvm
{
    public interface IDXObservableCollection : IList, INotifyCollectionChanged, INotifyPropertyChanged {
        event EventHandler Clearing;
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsAdding;
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsRemoving;
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsAdded;
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsRemoved;
        void AddRange(IEnumerable items);
        void InsertRange(int index, IEnumerable items);
        void RemoveRange(int index, int count);
    }
}
