namespace DevExpress.Maui.Mvvm
{
    /// <summary>
    /// What a popup shows: its title and its message.
    /// </summary>
    public sealed class DXPopupSettings {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
