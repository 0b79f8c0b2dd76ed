/*
 * Builds the desktop app's object graph once Avalonia finishes initializing: the main window's
 * storage provider feeds both JSON pickers, and these pickers, a window service and a bottom-right
 * notification manager showing up to three items go into the main view model, which becomes the
 * window's data context.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Notifications;
using Avalonia.Markup.Xaml;
using Avalonia.Platform.Storage;
using FendeNor.ViewModels;
using FendeNor.Views;

namespace FendeNor;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        // Other lifetimes get no window and go straight to the base call.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            MainWindow mainWindow = new();

            // The pickers and the notifications both need this top level, so startup throws
            // without one.
            TopLevel topLevel = TopLevel.GetTopLevel(mainWindow)
                ?? throw new InvalidOperationException();

            IStorageProvider storageProvider = topLevel.StorageProvider;

            JsonFileSelector jsonFileSelector = new(storageProvider);
            JsonSaveFileSelector jsonSaveFileSelector = new(storageProvider);
            WindowService windowService = new(mainWindow);
            WindowNotificationManager notificationManager = new(topLevel)
            {
                Position = NotificationPosition.BottomRight,
                MaxItems = 3,
            };

            MainWindowViewModel mainWindowViewModel = new(
                windowService,
                jsonFileSelector,
                jsonSaveFileSelector,
                notificationManager);
            mainWindow.DataContext = mainWindowViewModel;

            desktop.MainWindow = mainWindow;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
