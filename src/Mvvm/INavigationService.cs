/*
 * Provides route-based navigation: it reports the current location, goes to a route with optional
 * parameters and animation, and pops back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DevExpress.Maui.Mvvm {
    public interface INavigationService {
        string CurrentLocation { get; }
        Task GoToAsync(string route, IDictionary<string, object> parameters = null, bool animate = true);
        Task PopAsync();
    }
}
