/*
 * Adds overloads to the popup service that take plain string captions instead of info objects.
 * Each overload throws if the service is null, turns its captions into the info array that the
 * interface method expects, and forwards the call. It returns that method's task unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DevExpress.Maui.Mvvm {
    public static class DXPopupServiceExtensions {
        /// <summary>
        /// Convenience overload that wraps each plain button caption in an action info with no
        /// icon.
        /// </summary>
        public static Task<string> ShowActionSheet(this IDXPopupService service, DXPopupSettings settings, string cancel, params string[] actionButtons) {
            if(service == null)
                throw new ArgumentNullException(nameof(service));
            return service.ShowActionSheet(settings, cancel, ConvertActionButtons(actionButtons));
        }
        /// <summary>
        /// Follows the same path for the radio option sheet, whose task yields a single string.
        /// </summary>
        public static Task<string> ShowRadioOptionSheet(this IDXPopupService service, DXPopupSettings settings, string ok, string cancel, params string[] optionButtons) {
            if(service == null)
                throw new ArgumentNullException(nameof(service));
            return service.ShowRadioOptionSheet(settings, ok, cancel, ConvertOptionButtons(optionButtons));
        }
        /// <summary>
        /// The checkbox sheet differs only in that its task yields a string array.
        /// </summary>
        public static Task<string[]> ShowCheckBoxOptionSheet(this IDXPopupService service, DXPopupSettings settings, string ok, string cancel, params string[] optionButtons) {
            if(service == null)
                throw new ArgumentNullException(nameof(service));
            return service.ShowCheckBoxOptionSheet(settings, ok, cancel, ConvertOptionButtons(optionButtons));
        }
        static DXPopupActionInfo[] ConvertActionButtons(string[] actionButtons) {
            // Passing null explicitly for the params array gives an empty array, so the service
            // never gets null. For example, ("A", "B") becomes two infos, each with null as its
            // second argument.
            return actionButtons?.Select(x => new DXPopupActionInfo(x, null)).ToArray() ?? Array.Empty<DXPopupActionInfo>();
        }
        static DXPopupOptionInfo[] ConvertOptionButtons(string[] optionButtons) {
            // Uses the same conversion for option sheets, passing false as the second argument of
            // every option. A null input also yields an empty array.
            return optionButtons?.Select(x => new DXPopupOptionInfo(x, false)).ToArray() ?? Array.Empty<DXPopupOptionInfo>();
        }
    }
}
