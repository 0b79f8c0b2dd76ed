/*
 * Checks whether a type is an enum carrying FlagsAttribute on its own declaration.
 */
using System;

namespace FendeNor;

public static class EnumExtensions
{
    public static bool IsFlagEnum(this Type type)
    {
        return type.IsEnum &&
                type.IsDefined(typeof(FlagsAttribute), false);
    }
}
