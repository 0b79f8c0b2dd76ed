/*
 * Immutable record pairing a display label with an identifier string.
 */
namespace FendeNor;

public record DisplayNameAndId(string DisplayName, string Id);
