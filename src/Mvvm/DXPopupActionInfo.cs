namespace DevExpress.Maui.Mvvm
{
    /// <summary>
    /// An action button of an action sheet: its caption and an optional icon.
    /// </summary>
    public sealed class DXPopupActionInfo {
        public DXPopupActionInfo(string text, string icon) {
            Text = text;
            Icon = icon;
        }
        public string Text { get; }
        public string Icon { get; }
    }
}
