/*
 * Abstracts asynchronous choice of a save target, which may yield null.
 */
using Avalonia.Platform.Storage;
using System.Threading.Tasks;

namespace FendeNor;

public interface ISaveFileSelector
{
  Task<IStorageFile?> GetFileToSaveAsync();
}
