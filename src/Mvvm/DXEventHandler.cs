/*
 * Declares a generic event handler delegate whose event argument type is contravariant because of
 * the in modifier.
 */
namespace DevExpress.Maui.Mvvm
{
    public delegate void DXEventHandler<in T>(object sender, T e);
}
