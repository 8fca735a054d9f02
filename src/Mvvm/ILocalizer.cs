using System;

namespace DevExpress.Maui.Mvvm {
    /// <summary>
    /// Represents a localizer that provides UI elements with localized strings.
    /// </summary>
    public interface ILocalizer {
        event EventHandler CultureChanged;
        /// <summary>
        /// Raised alongside CultureChanged for subscribers that must not be held alive.
        /// </summary>
        event EventHandler CultureChangedWeakEvent;
        bool TryGetString(string key, out string value);
        void NotifyCultureChanged();
    }
}
