/*
 * Reinterprets a byte array as a struct with MemoryMarshal.Cast and takes the first element. The
 * three-type overload picks a layout by exact length: T1 first, then T2, otherwise it throws the
 * data-length exception.
 */
#region

using System;
using System.Runtime.InteropServices;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPIBasicCommands.Diagnostics.Parser;

#endregion

namespace CLIQAPIBasicCommands.Extensions {
    internal static class ByteArrayExtensions {
        /// <summary>
        /// Bytes beyond the struct's size are ignored. A shorter array gives an empty span, so [0]
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static T AsRawStruct<T>(this byte[] value) where T : struct
            => MemoryMarshal.Cast<byte, T>(value.AsSpan())[0];

        public static T AsRawStruct<T, T1, T2>(this byte[] value) where T1 : struct, T where T2 : struct, T {
            Span<byte> structBytes = value.AsSpan();

            if (NativeSupport.GetRawStructSize<T1>() == value.Length) {
                return MemoryMarshal.Cast<byte, T1>(structBytes)[0];
            }

            if (NativeSupport.GetRawStructSize<T2>() == value.Length) {
                return MemoryMarshal.Cast<byte, T2>(structBytes)[0];
            }

            throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
        }
    }
}
