/*
 * Lists horizontal placement options for a popup, with fixed integer values from 0 to 3.
 */
namespace DevExpress.Maui.Mvvm
{
    public enum DXPopupHorizontalAlignment {
        Left = 0,
        Center = 1,
        Right = 2,
        Stretch = 3
    }
}
