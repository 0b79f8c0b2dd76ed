/*
 * Holds the namespace URI string as a compile-time constant.
 */
namespace Point.WebApi
{
  public static class Namespaces
  {
    /// <summary>
    /// Being const, this string is compiled into each caller.
    /// </summary>
    public const string Uri = "http://www.galvolia.by/PointOpcUaTypesModel/";
  }
}
