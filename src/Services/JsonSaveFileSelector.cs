/*
 * Shows a save dialog limited to *.json, with a suggested name and an overwrite prompt, and
 * returns the chosen storage file. The options are built once and reused.
 */
using System.Threading.Tasks;
using Avalonia.Platform.Storage;

namespace FendeNor;

public class JsonSaveFileSelector : ISaveFileSelector
{
    private readonly IStorageProvider _storageProvider;
    private readonly FilePickerSaveOptions _saveFileOptions;

    public JsonSaveFileSelector(IStorageProvider storageProvider)
    {
        _storageProvider = storageProvider;
        _saveFileOptions = new FilePickerSaveOptions
        {
            Title = "Сохранить как...",
            SuggestedFileName = "Новая конфигурация",
            ShowOverwritePrompt = true,
            FileTypeChoices = [new FilePickerFileType("Файлы JSON") { Patterns = ["*.json"] }],
        };
    }

    public async Task<IStorageFile> GetFileToSaveAsync()
    {
        // Returns whatever the picker gives, including null when the dialog is cancelled, with no
        // extension check.
        return await _storageProvider.SaveFilePickerAsync(_saveFileOptions);
    }
}
