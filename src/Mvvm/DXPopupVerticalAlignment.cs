/*
 * Lists vertical placement options for a popup, with fixed integer values from 0 to 2.
 */
namespace DevExpress.Maui.Mvvm
{
    public enum DXPopupVerticalAlignment {
        Top = 0,
        Center = 1,
        Bottom = 2
    }
}
