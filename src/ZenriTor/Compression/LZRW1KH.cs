/*
 * Compresses a byte block with an LZ77 scheme and decodes it back. Byte 0 is a flag: 128 means the
 * rest is the data stored as is, and 64 means items follow. Those items are grouped under
 * big-endian 16-bit control words, each placed before its up to 16 items, whose bits read from the
 * top mark a literal byte (0) or a copy command (1). Compression finds repeats through _Hash via
 * GetMatch. Decompression fills a 32768-byte buffer and reports the decoded length through
 * finalSize.
 */
using System;
using System.IO;

namespace ZenriTor.Compression
{
    public class LZRW1KH
    {
        private const int FLAG_Copied = 128;
        private const int FLAG_Compress = 64;
        /// <summary>
        /// Maps a 12-bit hash of three bytes to the newest source position seen, with -1 for an
        /// empty slot; Compression clears it on each call, so no match reaches into earlier input.
        /// </summary>
        private Int16[] _Hash;
        public LZRW1KH()
        {
            _Hash = new Int16[4096];
            IniHasTable();
        }
        /// <summary>
        /// orgSize is the count of compressBlock bytes to decode. Returns null when it is 1 or
        /// less; otherwise returns the whole buffer, of which only the first finalSize bytes are
        /// output.
        /// </summary>
        public byte[] Decompression(byte[] compressBlock, int orgSize, ref int finalSize)
        {
            UInt16 PosX = 0;
            try
            {
                UInt16 i = 0;                          /* Current position in destDataBlock[]*/
                UInt16 j = 0;                          /* Current position in compressBlock[] */
                int k;                         /* Loop index */
                UInt16 offset;                 /* Index into sourceDataBlock[] to yield next string */
                int actual_block_size = orgSize;       /* Current size in bytes of compressBlock[] */
                byte[] sourceDataBlock = new byte[32768];

                if (actual_block_size <= 1) return null;       /* Do not think it is possible to have a file 1 byte long compressed*/
                if (compressBlock == null || actual_block_size > compressBlock.Length)
                    throw new InvalidDataException("Compressed block size does not match the data.");
                if (compressBlock[0] == FLAG_Copied)
                {
                    /* A FLAG_Copied block ? */
                    if (actual_block_size - 1 > sourceDataBlock.Length)
                        throw new InvalidDataException("Compressed block is corrupt.");
                    // Raw block: orgSize 5 gives 4 data bytes and finalSize 4; PosX keeps the last
                    // index written, because the loop leaves i one past it.
                    for (i = 1; i <= actual_block_size - 1; i++)
                    {
                        sourceDataBlock[i - 1] = compressBlock[i];
                        PosX = i;
                    }
                    i = PosX;
                }
                else
                {
                    i = 0;
                    j = 3;
                    if (actual_block_size < 3)
                        throw new InvalidDataException("Compressed block is corrupt.");
                    UInt16 actual16Bits = (UInt16)((compressBlock[1] << 8) + compressBlock[2]);
                    byte actual16Bit_Position = 16;
                    UInt16 lenght = 0;

                    // Stops when the input runs out, not after an item count, so the zero padding
                    // bits of the last control word are never read.
                    while (j < actual_block_size)
                    {
                        if (actual16Bit_Position == 0)
                        {
                            if (j + 1 >= actual_block_size)
                                throw new InvalidDataException("Compressed block is corrupt.");
                            actual16Bits = (UInt16)((compressBlock[j] << 8) + compressBlock[j + 1]);
                            actual16Bit_Position = 16;
                            j += 2;
                        }

                        if ((actual16Bits & 32768) == 0)
                        {
                            if (j >= actual_block_size || i >= sourceDataBlock.Length)
                                throw new InvalidDataException("Compressed block is corrupt.");
                            sourceDataBlock[i] = compressBlock[j];
                            j++;
                            i++;
                        }
                        else
                        {
                            if (j + 1 >= actual_block_size)
                                throw new InvalidDataException("Compressed block is corrupt.");
                            // The 12-bit offset comes from byte one and the high nibble of byte
                            // two; a real distance is never 0, so 0 marks a run.
                            offset = (UInt16)((compressBlock[j] << 4) + (compressBlock[j + 1] >> 4));
                            if (offset == 0)
                            {
                                if (j + 3 >= actual_block_size)
                                    throw new InvalidDataException("Compressed block is corrupt.");
                                // Run layout is 0, count high, count low, byte; lenght + 1 bytes
                                // are written, so 0, 0, 4, x gives 20 copies of x.
                                lenght = (UInt16)((compressBlock[(j + 1)] << 8) + compressBlock[(j + 2)] + 15);
                                if (i + lenght + 1 > sourceDataBlock.Length)
                                    throw new InvalidDataException("Compressed block is corrupt.");
                                for (k = 0; k <= lenght; k++)
                                    sourceDataBlock[i + k] = compressBlock[j + 3];
                                j = (UInt16)(j + 4);
                                i = (UInt16)(i + lenght + 1);
                            }
                            else
                            {
                                // The nibble plus 2, then one more byte in the loop: nibble 0
                                // copies 3 bytes and 15 copies 18.
                                lenght = (UInt16)((compressBlock[j + 1] & 15) + 2);
                                if (offset > i || i + lenght + 1 > sourceDataBlock.Length)
                                    throw new InvalidDataException("Compressed block is corrupt.");
                                // Copying forward one byte at a time lets an offset below the
                                // length repeat recent output: offset 1 with length 5 writes the
                                // previous byte five times.
                                for (k = 0; k <= lenght; k++)
                                    sourceDataBlock[i + k] = sourceDataBlock[i - offset + k];
                                j = (UInt16)(j + 2);
                                i = (UInt16)(i + lenght + 1);
                            }
                        }
                        actual16Bits <<= 1;
                        actual16Bit_Position--;
                    }
                }
                finalSize = i;
                return sourceDataBlock;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the dest bytes used, flag included. dest needs room for sourceSize + 1 raw
        /// bytes, and encoded writes can reach index sourceSize + 5 before the loop sees the output
        /// outgrow the input.
        /// </summary>
        public ushort Compression(byte[] source, ref byte[] dest, long sourceSize)
        {
            FillChar(ref _Hash, 4096, 255);
            dest[0] = FLAG_Compress;
            UInt16 srcPos = 0;
            UInt16 offset;                /* Copy (p - offset) of string value is at p */
            UInt16 destPtr = 3;
            UInt16 len;                       /* Length of best match at p */
            UInt16 trioPos = 1;                 /* Position in dest of cmd_trio for trio */
            UInt16 trio = 0;                  /* New command trio where bits will be set */
            UInt16 actual16Bit_Position = 0;        /* Position of bit in the trio */
            int pos = 0;

            // Stops once output exceeds input, since the raw fallback below then replaces it.
            while ((UInt32)srcPos < sourceSize && (UInt32)destPtr <= sourceSize)
            {
                // After 16 items, stores the finished control word in its two reserved bytes and
                // reserves the next two at the write position.
                if (actual16Bit_Position > 15)
                {
                    dest[trioPos] = (byte)(trio >> 8);
                    dest[trioPos + 1] = (byte)(trio & 255);
                    trioPos = destPtr;
                    actual16Bit_Position = 0;
                    destPtr = (UInt16)(destPtr + 2);
                }

                len = 1;
                // Counts bytes equal to source[srcPos], capped at 4095 so (len - 16) >> 8 stays
                // under 16 and the run's 12-bit offset field reads as 0 in Decompression.
                for (; source[srcPos] == source[srcPos + len] && (len < 4095 && srcPos + len < sourceSize); len++) ;
                // Runs of 16 or more cost 4 bytes; shorter ones go to GetMatch, which overwrites
                // len.
                if (len >= 16)
                {
                    dest[destPtr] = 0;
                    dest[destPtr + 1] = (byte)((len - 16) >> 8);
                    dest[destPtr + 2] = (byte)((len - 16) & 255);
                    dest[destPtr + 3] = source[srcPos];
                    destPtr = (UInt16)(destPtr + 4);
                    srcPos = (UInt16)(srcPos + len);
                    trio = (UInt16)((trio << 1) + 1);
                }
                else
                {
                    if (GetMatch(source, srcPos, sourceSize, ref _Hash, ref len, ref pos))
                    {
                        UInt16 off;
                        offset = srcPos;
                        off = (UInt16)(offset - pos);
                        // The distance (1 to 4095) sits above len - 3; GetMatch keeps len in
                        // 3..18, so the nibble spans 0 to 15.
                        UInt16 orgVal = (UInt16)((off << 4) + (len - 3));
                        dest[(int)destPtr] = (byte)(orgVal >> 8);
                        dest[(int)(destPtr + 1)] = (byte)(orgVal & 255);
                        destPtr = (UInt16)(2 + destPtr);
                        srcPos = (UInt16)(len + srcPos);
                        trio = (UInt16)(trio << 1);
                        trio = (UInt16)(trio + 1);
                    }
                    else
                    {
                        dest[destPtr] = source[srcPos];
                        destPtr++;
                        srcPos++;
                        trio <<= 1;
                    }
                }
                actual16Bit_Position++;
            }
            // Left-aligns a partly filled control word so its first item's bit is the top bit the
            // decoder tests.
            trio <<= (16 - actual16Bit_Position);
            dest[trioPos] = (byte)(trio >> 8);
            dest[(int)(trioPos + 1)] = (byte)(trio & 255);
            // Falls back to flag 128 plus the raw bytes, returning sourceSize + 1.
            if ((UInt32)destPtr > sourceSize)
            {
                /* The compressed block is too long */
                Array.Copy(source, 0, dest, 1, sourceSize);
                dest[0] = FLAG_Copied;
                destPtr = (UInt16)(sourceSize + 1);
            }
            return destPtr;
        }
        /// <summary>
        /// Tries the position stored in the three-byte hash slot when it is under 4096 bytes back,
        /// counting equal bytes up to 18; a match needs at least 3. The slot always takes x, so
        /// later lookups see the newest position.
        /// </summary>
        private bool GetMatch(byte[] source, int x, long sourceSize, ref short[] hash, ref ushort size, ref int pos)
        {
            ushort hashValue;
            short h;
            bool gm = false;

            hashValue = (UInt16)(((((UInt16)(40543U * (UInt32)(((int)source[x] << 4 ^ (int)source[x + 1]) << 4 ^ (int)source[x + 2])) >> 4)) & 4095));
            h = hash[hashValue];
            if ((h != -1) && (x - h < 4096))  /* Really protect from the 4k textLenght window - see header file for max. offset distance */
            {
                pos = h;
                size = 0;
                while (size < 18 && source[(x) + (size)] == source[(pos) + (size)] && (x + size < sourceSize))
                    size++;
                gm = size >= 3;
            }
            hash[hashValue] = (short)x;
            return gm;
        }
        /// <summary>
        /// Writes -1, the empty-slot marker, into the first count entries.
        /// </summary>
        private void FillChar(ref short[] data, int count, byte b)
        {
            for (int i = 0; i < count; i++)
            {
                data[i] = -1;
            }
        }
        private void IniHasTable()
        {
            for (int i = 1; i <= _Hash.Length; i++)
            {
                _Hash[i - 1] = -1;
            }
        }
    }
}
