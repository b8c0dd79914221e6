/*
 * Extension methods read short, ushort, int, byte or ASCII string values from byte spans, throwing
 * ArgumentException when a span's length is not one the method accepts.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CLIQAPIBasicCommands.Diagnostics.Converter
{
	public static class SpanConverter
	{
		public static short ConvertToShort(this Span<byte> span)
		{
			// One byte is widened unsigned, so 0xFF gives 255, while two bytes are read in native
			// byte order.
			return span.Length switch
			{
				1 => MemoryMarshal.Read<byte>(span),
				2 => MemoryMarshal.Read<short>(span),
				_ => throw new ArgumentException(Message(span))
			};
		}

		public static ushort ConvertToUnsignedShort(this Span<byte> span)
		{
			if (span.Length == 2)
			{
				return MemoryMarshal.Read<ushort>(span);
			}

			throw new ArgumentException(Message(span));
		}

		public static int ConvertToInt(this Span<byte> span)
		{
			// Three bytes combine low byte first without sign extension, so FF FF FF gives
			// 16777215.
			return span.Length switch
			{
				3 => span[0] | (span[1] << 8) | (span[2] << 16),
				4 => MemoryMarshal.Read<int>(span),
				_ => throw new ArgumentException(Message(span))
			};
		}

		public static string ConvertToString(this Span<byte> span)
		{
			// Every byte is decoded as ASCII, with no trimming of trailing zero bytes.
			return Encoding.ASCII.GetString(span.ToArray());
		}

		public static byte ConvertToByte(this Span<byte> span)
		{
			if (span.Length != 1)
			{
				throw new ArgumentException(Message(span));
			}

			return span[0];
		}

		private static string Message(Span<byte> span) => "Incorrect length of span.";
	}
}
