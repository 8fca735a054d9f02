namespace DevExpress.Maui.Mvvm
{
    /// <summary>
    /// An option of a radio or check box sheet: its caption and whether it starts selected.
    /// </summary>
    public sealed class DXPopupOptionInfo {
        public DXPopupOptionInfo(string text, bool isChecked) {
            Text = text;
            IsChecked = isChecked;
        }
        public string Text { get; }
        public bool IsChecked { get; }
    }
}
