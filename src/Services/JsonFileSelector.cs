/*
 * Wraps the storage provider's open dialog so the user picks one JSON file and gets back its local
 * path. The dialog options are built once in the constructor and reused on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Avalonia.Platform.Storage;

namespace FendeNor;

public class JsonFileSelector : IFileSelector
{
    private readonly IStorageProvider _storageProvider;
    private readonly FilePickerOpenOptions _filePickerOptions;

    public JsonFileSelector(IStorageProvider storageProvider)
    {
        _storageProvider = storageProvider ?? throw new ArgumentNullException(nameof(storageProvider));
        _filePickerOptions = new FilePickerOpenOptions
        {
            Title = "Выберите файл конфигурации",
            FileTypeFilter = [FilePickerFileTypes.Json],
            AllowMultiple = false,
        };
    }

    public async Task<string> SelectFileAsync()
    {
        IReadOnlyList<IStorageFile> files = await _storageProvider.OpenFilePickerAsync(_filePickerOptions);
        // A cancelled dialog gives an empty list, which is returned as null rather than as an
        // error.
        if (files.Count == 0)
        {
            return null;
        }

        string path = files[0].Path.LocalPath;
        // The extension is checked again without regard to case: data.JSON passes and data.txt
        // throws.
        if (!string.Equals(Path.GetExtension(path), ".json", StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException();
        }

        return path;
    }
}
