/*
 * Drives DetailFormViewModelBase through RecordingOwner, an owner that logs each call as a tuple
 * and raises its context-changed event on demand. One test checks that every form action reaches
 * the owner in call order, with the form's item, its context and the right isNew flag. The other
 * checks that DataControl and DataControlContext are read from the owner and that the event
 * becomes a single PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Xunit;

namespace Mvvm.Tests {
    public class DetailFormViewModelBaseTests {
        class FormViewModel : DetailFormViewModelBase {
            public FormViewModel(DetailFormType type, object item, object context) : base(type, item, context) { }
        }
        class RecordingOwner : IDetailFormOwner {
            public readonly List<object> Calls = new List<object>();
            public object DataControl { get { return "control"; } }
            public object DataControlContext { get; set; }
            public event EventHandler DataControlContextChangedWeakEvent;
            public void RaiseContextChanged() { DataControlContextChangedWeakEvent?.Invoke(this, EventArgs.Empty); }
            public void ShowEditForm(bool animated, DetailFormViewModelBase parentViewModel) { Calls.Add(("edit", animated, parentViewModel)); }
            public void Close() { Calls.Add("close"); }
            public Task<bool> SaveAsync(object editItem, object context, bool isNew) {
                Calls.Add(("save", editItem, context, isNew));
                return Task.FromResult(true);
            }
            public Task<bool> DeleteAsync(object editItem, object context) {
                Calls.Add(("delete", editItem, context));
                return Task.FromResult(true);
            }
        }
        /// <summary>
        /// Initialize is an explicit interface member, hence the cast. A null parent and null
        /// unbound data are enough for these tests.
        /// </summary>
        static FormViewModel Create(DetailFormType type, RecordingOwner owner) {
            var form = new FormViewModel(type, "item", "context");
            ((IDetailFormViewModel)form).Initialize(owner, null, null);
            return form;
        }

        [Fact]
        public async Task FormActionsReachTheOwner() {
            var owner = new RecordingOwner();
            Assert.True(await Create(DetailFormType.New, owner).SaveAsync());
            // The Edit save is logged with isNew false, the second expected entry.
            await Create(DetailFormType.Edit, owner).SaveAsync();
            var view = Create(DetailFormType.View, owner);
            await view.DeleteAsync();
            view.ShowEditForm();
            view.Close();
            // The casts give the expected tuples the same element types the owner recorded: object
            // for item and context, and DetailFormViewModelBase for the form. Tuples of different
            // types do not compare equal.
            Assert.Equal(new object[] {
                ("save", (object)"item", (object)"context", true),
                ("save", (object)"item", (object)"context", false),
                ("delete", (object)"item", (object)"context"),
                ("edit", true, (DetailFormViewModelBase)view),
                "close" }, owner.Calls);
        }

        [Fact]
        public void DataControlAndItsContextComeFromTheOwner() {
            var owner = new RecordingOwner { DataControlContext = "first" };
            var form = Create(DetailFormType.View, owner);
            var changed = new List<string>();
            form.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.Equal("control", form.DataControl);
            // Setting the property alone raises nothing; only RaiseContextChanged makes the form
            // notify.
            owner.DataControlContext = "second";
            owner.RaiseContextChanged();
            Assert.Equal(new[] { "DataControlContext" }, changed);
            Assert.Equal("second", form.DataControlContext);
        }
    }
}
