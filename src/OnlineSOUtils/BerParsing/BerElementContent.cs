/*
 * Holds one extracted BER element: its full size including the tag and length bytes, which is used
 * to step past it, and its content bytes.
 */
using System.Collections.Generic;

namespace OnlineSOUtils.BerParsing
{
    public class BerElementContent
    {
        public BerElementContent(byte elementSize, IReadOnlyCollection<byte> contentBytes)
        {
            ElementSize = elementSize;
            ContentBytes = contentBytes;
        }

        public byte ElementSize { get; }
        public IReadOnlyCollection<byte> ContentBytes { get; }
    }
}
