/*
 * Marks a type that exposes a UI service container.
 */
namespace DevExpress.Maui.Mvvm {
    public interface IUIServiceClient {
        IUIServiceContainer ServiceContainer {
            get;
        }
    }
}
