/*
 * Unwraps a nullable int, throwing ArgumentException when it has no value.
 */
using System;

namespace UIModel.Lockchart
{
    public static class NullableIntExtension
    {
        public static int ValueOrFailure(this int? id)
        {
            return id ?? throw new ArgumentException();
        }
    }
}
