/*
 * Adds a strict lookup to localizers: GetString returns the string it finds or throws
 * KeyNotFoundException naming the missing key.
 */
using System.Collections.Generic;

namespace DevExpress.Maui.Mvvm {
    public static class LocalizerExtensions {
        public static string GetString(this ILocalizer service, string key) {
            string ret;
            if(!service.TryGetString(key, out ret))
                throw new KeyNotFoundException("The given id '" + key + "' was not present in the localization resources.");
            return ret;
        }
    }
}
