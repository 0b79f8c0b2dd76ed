/*
 * Immutable record pairing any object with a name string.
 */
namespace FendeNor
{
    public record ObjectAndName(object ObjectValue, string Name);
}
