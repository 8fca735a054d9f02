/*
 * Defines the contract between a detail form and the data control that owns it. The owner exposes
 * the control and its context, raises an event when that context changes, shows or closes the edit
 * form, and saves or deletes an item asynchronously through a Task<bool>. A detail form view model
 * gets its owner, its parent view model and its unbound data through Initialize.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;

namespace DevExpress.Maui.Core.Internal {
    public interface IDetailFormOwner {
        object DataControl { get; }
        object DataControlContext { get; }

        event EventHandler DataControlContextChangedWeakEvent;

        void ShowEditForm(bool animated, DetailFormViewModelBase parentViewModel);
        void Close();

        Task<bool> SaveAsync(object editItem, object context, bool isNew);
        Task<bool> DeleteAsync(object editItem, object context);
    }

    public interface IDetailFormViewModel {
        void Initialize(IDetailFormOwner owner, DetailFormViewModelBase parentViewModel, ExpandoObject unboundData);
    }
}
