/*
 * Checks that GetString returns a stored string or throws KeyNotFoundException naming the quoted
 * key. It also checks that ServiceHelper.ILocalizer fails before configuration and then keeps the
 * first provider's localizer.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Mvvm;
using DevExpress.Maui.Mvvm.Internal;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Mvvm.Tests {
    public class LocalizerTests {
        /// <summary>
        /// The empty event accessors mean culture changes are never delivered.
        /// </summary>
        class DictionaryLocalizer : Dictionary<string, string>, ILocalizer {
            public event EventHandler CultureChanged { add { } remove { } }
            public event EventHandler CultureChangedWeakEvent { add { } remove { } }
            public bool TryGetString(string key, out string value) { return TryGetValue(key, out value); }
            public void NotifyCultureChanged() { }
        }

        [Fact]
        public void GetStringReturnsTheStringOrThrowsNamingTheMissingKey() {
            ILocalizer localizer = new DictionaryLocalizer { ["Hello"] = "Hallo" };
            Assert.Equal("Hallo", localizer.GetString("Hello"));
            var e = Assert.Throws<KeyNotFoundException>(() => localizer.GetString("Missing"));
            // The message quotes the key, so Missing appears as 'Missing'.
            Assert.Contains("'Missing'", e.Message);
        }

        [Fact]
        public void ServiceHelperResolvesTheLocalizerOfTheFirstConfiguredProvider() {
            // ServiceHelper is static, so this holds only while nothing in the same test process
            // has configured it yet.
            Assert.Throws<InvalidOperationException>(() => ServiceHelper.ILocalizer);
            var localizer = new DictionaryLocalizer { ["Hello"] = "Hallo" };
            var provider = new ServiceCollection().AddSingleton<ILocalizer>(localizer).BuildServiceProvider();
            ServiceHelper.Configure(() => provider);
            Assert.Same(localizer, ServiceHelper.ILocalizer);
            var later = new ServiceCollection().AddSingleton<ILocalizer>(new DictionaryLocalizer()).BuildServiceProvider();
            // The second provider is ignored: ILocalizer still returns the first localizer.
            ServiceHelper.Configure(() => later);
            Assert.Same(localizer, ServiceHelper.ILocalizer);
        }
    }
}
