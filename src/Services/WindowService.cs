/*
 * Gives view models window operations bound to one Avalonia window: closing with an optional veto,
 * showing custom message boxes, copying to the clipboard, and opening a modal DialogWindow.
 * ShowDialog remembers the dialog it created, and CloseDialog acts on that dialog, so CloseDialog
 * must follow a ShowDialog call.
 */
using Avalonia.Controls;
using Avalonia.Input.Platform;
using CommunityToolkit.Mvvm.ComponentModel;
using MsBox.Avalonia;
using MsBox.Avalonia.Dto;
using MsBox.Avalonia.Enums;
using MsBox.Avalonia.Models;
using FendeNor.Views;

namespace FendeNor
{
    public class WindowService(Window window) : IWindowService
    {
        private readonly Window _window = window;
        private DialogWindow? _dialog;

        /// <summary>
        /// Close window.
        /// </summary>
        public async Task Close(Func<Task<bool>>? onClosing = null)
        {
            if (onClosing != null)
            {                
                // A callback returning false cancels the close, for example after the user
                // declines to discard changes.
                var canClose = await onClosing();
                if (!canClose)
                    return;
            }

            _window.Close();
        }

        /// <summary>
        /// Display message box.
        /// </summary>       
        public async Task<string> ShowMessageBoxAsync(string title, string text, Icon icon, params ButtonDefinition[] buttonDefinitions)
        {
            MessageBoxCustomParams @params = new()
            {
                ButtonDefinitions = buttonDefinitions,
                ContentTitle = title,
                ContentMessage = text,
                Icon = icon,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // The box is modal to the owning window, and the returned string is the result the
            // message box reports for the button the user pressed.
            return await MessageBoxManager.GetMessageBoxCustom(@params).ShowWindowDialogAsync(_window);
        }

        /// <summary>
        /// Copy text to clipboard.
        /// </summary>       
        public async Task CopyTextToClipboard(string text)
        {
            // When the window has no clipboard, the call silently does nothing.
            if (_window.Clipboard is not null)
            {
                await _window.Clipboard.SetTextAsync(text);
            }
        }

        public async Task<bool?> ShowDialog(ObservableObject dataContext, string title)
        {
            // Each call replaces the stored reference, so with nested dialogs CloseDialog reaches
            // only the most recent one.
            _dialog = new DialogWindow
            {
                DataContext = dataContext,
                Title = title
            };

            // The awaited value is the dialogResult later passed to CloseDialog.
            return await _dialog.ShowDialog<bool?>(_window);
        }

        public async Task CloseDialog(bool? dialogResult, Func<Task>? onClosing = null)
        {
            // Calling this before any ShowDialog throws.
            if (_dialog == null)
                throw new InvalidOperationException();

            // The callback is awaited before Close, so it runs while the dialog is still open.
            if (onClosing != null)
                await onClosing();

            _dialog.Close(dialogResult);            
        }
    }
}
