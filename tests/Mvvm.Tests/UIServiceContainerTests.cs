/*
 * Exercises UIServiceContainer's registration rules. A lookup matches both the key and a type the
 * instance is assignable to, and the latest matching registration wins. Unregister removes only
 * the newest entry for an instance, and missing services or null arguments throw.
 */
using System;
using DevExpress.Maui.Mvvm;
using Xunit;

namespace Mvvm.Tests {
    public class UIServiceContainerTests {
        class Base { }
        /// <summary>
        /// Derived is assignable to both Base and IDisposable, so one instance answers lookups by
        /// class or by interface.
        /// </summary>
        class Derived : Base, IDisposable { public void Dispose() { } }

        [Fact]
        public void RegisterLookUpUnregisterAndClear() {
            IUIServiceContainer container = new UIServiceContainer();
            var service = new Derived();
            container.Register(service);
            Assert.Same(service, container.GetService<Derived>());
            container.Unregister(service);
            Assert.Null(container.GetService<Derived>());
            container.Register(service, "key");
            container.Clear();
            Assert.Null(container.GetService<Derived>("key"));
        }

        [Fact]
        public void LookupMatchesKeyAndAssignableType_LatestWins() {
            IUIServiceContainer container = new UIServiceContainer();
            var first = new Derived();
            var second = new Derived();
            var keyed = new Derived();
            container.Register(first);
            container.Register(second, "");
            container.Register(keyed, "key");
            // first and second both match, and second wins as the newer. keyed is newer still but
            // is skipped because its key does not match.
            Assert.Same(second, container.GetService<Base>());
            Assert.Same(second, container.GetService<IDisposable>(""));
            Assert.Same(keyed, container.GetRequiredService(typeof(Base), "key"));
            Assert.Null(container.GetService<Base>("other"));
            // No registered instance is a string, so the lookup returns null rather than throwing.
            Assert.Null(container.GetService<string>());
        }

        [Fact]
        public void UnregisterRemovesOnlyTheLatestEntryOfThatInstance() {
            IUIServiceContainer container = new UIServiceContainer();
            var service = new Derived();
            var other = new Derived();
            container.Register(service);
            container.Register(other);
            container.Register(service);
            // Unregistering an instance that was never registered is ignored.
            container.Unregister(new Derived());
            // The entries are service, other, service. This drops only the last one, so other
            // becomes the newest match, and removing other afterwards leaves the first service.
            container.Unregister(service);
            Assert.Same(other, container.GetService<Derived>());
            container.Unregister(other);
            Assert.Same(service, container.GetService<Derived>());
        }

        [Fact]
        public void MissingServiceAndNullArgumentsThrow() {
            IUIServiceContainer container = new UIServiceContainer();
            Assert.Throws<InvalidOperationException>(() => container.GetRequiredService<Base>());
            Assert.Throws<InvalidOperationException>(() => container.GetRequiredService(typeof(Base)));
            Assert.Throws<ArgumentNullException>(() => container.GetService(null));
            Assert.Throws<ArgumentNullException>(() => container.Register(null));
            Assert.Throws<ArgumentNullException>(() => container.Unregister(null));
            // The lookup rejects a null container with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ((IUIServiceContainer)null).GetService<Base>());
        }
    }
}
