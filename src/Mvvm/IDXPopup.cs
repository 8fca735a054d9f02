/*
 * Lets code that holds a popup close it.
 */
namespace DevExpress.Maui.Mvvm
{
    public interface IDXPopup
    {
        void Close();
    }
}
