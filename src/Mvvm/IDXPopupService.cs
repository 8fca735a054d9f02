/*
 * Defines popups that complete asynchronously. An alert yields a bool, action and radio sheets
 * yield a string, and a checkbox sheet yields a string array. Custom popups are driven by a view
 * model type.
 */
using System;
using System.Threading.Tasks;

namespace DevExpress.Maui.Mvvm
{
    public interface IDXPopupService
    {
        Task<bool> ShowAlert(DXPopupSettings settings, string ok, string cancel);
        Task<string> ShowActionSheet(DXPopupSettings settings, string cancel, params DXPopupActionInfo[] actionButtons);
        Task<string> ShowRadioOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons);
        Task<string[]> ShowCheckBoxOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons);
        /// <summary>
        /// This overload takes an optional init callback, null by default, that receives a
        /// TPopupViewModel, and yields one. The next overload takes an existing instance instead.
        /// </summary>
        Task<TPopupViewModel> ShowPopup<TPopupViewModel>(Action<TPopupViewModel> init = null) where TPopupViewModel : IDXPopupViewModel;
        Task ShowPopup<TPopupViewModel>(TPopupViewModel viewModel) where TPopupViewModel : IDXPopupViewModel;
    }
}
