/*
 * Names the three modes a detail form can open in: viewing, editing, or creating a new item.
 */
namespace DevExpress.Maui.Core {
    public enum DetailFormType {
        View, Edit, New
    }
}
