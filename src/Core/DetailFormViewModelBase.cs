/*
 * Holds a form's type, item and context. Once Initialize has been called with an owner, it
 * forwards save, delete, edit-form and close requests to that owner and reads the data control and
 * its context through it. Initialize also subscribes to the owner's context-changed event, so the
 * form can re-raise it as a DataControlContext property change.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Base view model of a detail form; every action goes through the form's owner, the data control.
    /// </summary>
    public abstract class DetailFormViewModelBase : ObservableObject, IDetailFormViewModel {
        /// <summary>
        /// Null until Initialize runs, so every member that goes through it throws
        /// NullReferenceException before then.
        /// </summary>
        IDetailFormOwner owner;

        protected DetailFormViewModelBase(DetailFormType detailFormType, object item, object context) {
            DetailFormType = detailFormType;
            Item = item;
            Context = context;
        }

        public DetailFormType DetailFormType { get; }
        public object Item { get; }
        public object Context { get; }
        public DetailFormViewModelBase ParentViewModel { get; private set; }
        public ExpandoObject UnboundData { get; private set; }
        public object DataControl { get { return owner.DataControl; } }
        public object DataControlContext { get { return owner.DataControlContext; } }

        void IDetailFormViewModel.Initialize(IDetailFormOwner owner, DetailFormViewModelBase parentViewModel, ExpandoObject unboundData) {
            this.owner = owner;
            ParentViewModel = parentViewModel;
            UnboundData = unboundData;
            owner.DataControlContextChangedWeakEvent += OnDataControlContextChanged;
        }
        void OnDataControlContextChanged(object sender, EventArgs e) {
            OnPropertyChanged(nameof(DataControlContext));
        }

        public Task<bool> SaveAsync() {
            // isNew is true only for a New form; Edit and View forms save as existing items.
            return owner.SaveAsync(Item, Context, DetailFormType == DetailFormType.New);
        }
        public Task<bool> DeleteAsync() {
            return owner.DeleteAsync(Item, Context);
        }
        public void ShowEditForm(bool animated = true) {
            owner.ShowEditForm(animated, this);
        }
        public void Close() {
            owner.Close();
        }
    }
}
