/*
 * Defines the popup view model contract; the popup is handed in through a write-only Popup
 * property.
 */
namespace DevExpress.Maui.Mvvm
{
    public interface IDXPopupViewModel
    {
        IDXPopup Popup { set; }
    }
}
