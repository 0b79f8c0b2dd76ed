/*
 * Abstracts an asynchronous file choice that yields the selected file as a string.
 */
using System.Threading.Tasks;

namespace FendeNor;

public interface IFileSelector
{
  Task<string> SelectFileAsync();
}
