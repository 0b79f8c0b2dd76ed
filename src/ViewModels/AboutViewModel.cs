/*
 * Backs an About dialog: shows the entry assembly's version and offers a Close command that asks
 * the window service to close the dialog with a true result.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace FendeNor.ViewModels;

public partial class AboutViewModel : ObservableObject
{
    private readonly IWindowService _windowService;

    public AboutViewModel(IWindowService windowService)
    {
        _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
    }

    /// <summary>
    /// Null when there is no entry assembly or it has no version.
    /// </summary>
    public string? Version { get; } = Assembly.GetEntryAssembly()?.GetName().Version?.ToString();

    /// <summary>
    /// The toolkit generates a bindable CloseCommand from this method.
    /// </summary>
    [RelayCommand]
    public async Task Close()
    {
        await _windowService.CloseDialog(true, null);
    }
}
