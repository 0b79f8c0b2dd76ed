/*
 * Lets view models drive windows, dialogs, message boxes and the clipboard asynchronously without
 * holding a window reference.
 */
using MsBox.Avalonia.Enums;
using MsBox.Avalonia.Models;
using System;
using System.Threading.Tasks;

namespace FendeNor;

public interface IWindowService
{
  /// <summary>
  /// Callers can pass any number of button definitions, and the result may be null.
  /// </summary>
  Task<string?> ShowMessageBoxAsync(string title, string text, Icon icon, params ButtonDefinition[] buttonDefinitions);

  Task Close(Func<Task<bool>>? onClosing = null);
  Task<bool?> ShowDialog(CommunityToolkit.Mvvm.ComponentModel.ObservableObject dataContext, string title);
  Task CloseDialog(bool? dialogResult, Func<Task>? onClosing = null);
  Task CopyTextToClipboard(string text);
}
