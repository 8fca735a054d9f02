/*
 * Checks the string-caption popup overloads against RecordingPopupService, a stub that stores the
 * info arrays it receives and returns fixed answers. The first test shows each caption becoming
 * one info in order, with no icon and unchecked, and the sheet's answer passed back. The second
 * shows a null caption array becoming an empty one and a null service raising
 * ArgumentNullException.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Maui.Mvvm;
using Xunit;

namespace Mvvm.Tests {
    public class DXPopupServiceExtensionsTests {
        class RecordingPopupService : IDXPopupService {
            /// <summary>
            /// Each call of the matching sheet overwrites these, so every assertion reads the
            /// arrays from the most recent sheet.
            /// </summary>
            public DXPopupActionInfo[] Actions;
            public DXPopupOptionInfo[] Options;
            public Task<bool> ShowAlert(DXPopupSettings settings, string ok, string cancel) { throw new NotSupportedException(); }
            public Task<string> ShowActionSheet(DXPopupSettings settings, string cancel, params DXPopupActionInfo[] actionButtons) {
                Actions = actionButtons;
                return Task.FromResult("action");
            }
            public Task<string> ShowRadioOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons) {
                Options = optionButtons;
                return Task.FromResult("radio");
            }
            public Task<string[]> ShowCheckBoxOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons) {
                Options = optionButtons;
                return Task.FromResult(new[] { "check" });
            }
            public Task<T> ShowPopup<T>(Action<T> init = null) where T : IDXPopupViewModel { throw new NotSupportedException(); }
            public Task ShowPopup<T>(T viewModel) where T : IDXPopupViewModel { throw new NotSupportedException(); }
        }

        [Fact]
        public async Task CaptionsBecomeInfosInOrderAndTheAnswerIsReturned() {
            var service = new RecordingPopupService();
            var settings = new DXPopupSettings();
            Assert.Equal("action", await service.ShowActionSheet(settings, "Cancel", "Copy", "Paste"));
            Assert.Equal(new[] { "Copy", "Paste" }, service.Actions.Select(x => x.Text));
            // The overload leaves the icon null for every caption.
            Assert.All(service.Actions, x => Assert.Null(x.Icon));
            Assert.Equal("radio", await service.ShowRadioOptionSheet(settings, "OK", "Cancel", "Red", "Blue"));
            Assert.Equal(new[] { "Red", "Blue" }, service.Options.Select(x => x.Text));
            Assert.All(service.Options, x => Assert.False(x.IsChecked));
            Assert.Equal(new[] { "check" }, await service.ShowCheckBoxOptionSheet(settings, "OK", "Cancel", "Green"));
            // Options now holds the check box sheet's single info, replacing the two from the
            // radio sheet.
            Assert.Equal("Green", Assert.Single(service.Options).Text);
            Assert.False(service.Options[0].IsChecked);
        }

        [Fact]
        public async Task NullCaptionsGiveNoOptionsAndANullServiceThrows() {
            var service = new RecordingPopupService();
            // The string[] cast selects the string-caption overload. A null array arrives as an
            // empty info array, not null.
            await service.ShowActionSheet(null, "Cancel", (string[])null);
            Assert.Empty(service.Actions);
            await service.ShowRadioOptionSheet(null, "OK", "Cancel", (string[])null);
            Assert.Empty(service.Options);
            // Calling through a null service still reaches the overload, which rejects the null
            // service with ArgumentNullException rather than NullReferenceException.
            await Assert.ThrowsAsync<ArgumentNullException>(() => ((IDXPopupService)null).ShowActionSheet(null, "Cancel", "Copy"));
            await Assert.ThrowsAsync<ArgumentNullException>(() => ((IDXPopupService)null).ShowRadioOptionSheet(null, "OK", "Cancel", "Red"));
            await Assert.ThrowsAsync<ArgumentNullException>(() => ((IDXPopupService)null).ShowCheckBoxOptionSheet(null, "OK", "Cancel", "Red"));
        }
    }
}
