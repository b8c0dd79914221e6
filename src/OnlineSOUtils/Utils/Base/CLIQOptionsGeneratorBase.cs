/*
 * Keeps an 8-byte option block that callers edit at bit, nibble or byte level and then read out
 * with GetBytes. Each accessor addresses a byte by index 0 to 7 and throws a plain Exception
 * outside that range; bit indexes run 0 to 7 and nibble values 0 to 0x0F. All methods work in
 * place on the same array.
 */
namespace OnlineSOUtils.Utils.Base
{
    using System;

    public class CLIQOptionsGeneratorBase
    {
        /// <summary>
        /// Always 8 bytes, all zero after construction or Reset.
        /// </summary>
        private byte[] _Options;

        public CLIQOptionsGeneratorBase()
        {
            _Options = new byte[8];
        }

        public byte[] GetBytes()
        {
            // Returns the internal array itself, not a copy, so later edits and Reset show through
            // in arrays already handed out.
            return _Options;
        }

        public void Reset()
        {
            for (int i = 0; i < 8; i++)
            {
                _Options[i] = 0x00;
            }
        }

        public void AddBit(byte optionByte,
                           int optionBit)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }
            if (optionBit < 0)
            {
                throw new Exception();
            }
            if (optionBit > 7)
            {
                throw new Exception();
            }

            // Sets one bit and keeps the others, e.g. optionByte 2 and optionBit 3 ORs 0x08 into
            // byte 2.
            _Options[optionByte] = (byte)(_Options[optionByte] | (1 << optionBit));
        }

        public void RemoveBit(byte optionByte,
                              int optionBit)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }
            if (optionBit < 0)
            {
                throw new Exception();
            }
            if (optionBit > 7)
            {
                throw new Exception();
            }

            // Clears one bit by ANDing with its complement, e.g. bit 3 turns 0x0F into 0x07.
            _Options[optionByte] = (byte)(_Options[optionByte] & ~(1 << optionBit));
        }

        public void SetBit(byte optionByte,
                           int optionBit,
                           bool value)
        {
            // Clearing first and then setting only when value is true writes either state while
            // reusing the range checks.
            RemoveBit(optionByte,
                      optionBit);
            if (value)
            {
                AddBit(optionByte,
                       optionBit);
            }
        }

        public bool GetBit(byte optionByte,
                           int optionBit)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }
            if (optionBit < 0)
            {
                throw new Exception();
            }
            if (optionBit > 7)
            {
                throw new Exception();
            }

            // True when the selected bit is 1; for a byte holding 0x08 and bit 3 the mask 0x08
            // gives true.
            return ((_Options[optionByte] & ((byte)(1 << optionBit))) != 0);
        }

        public void SetNibble(byte optionByte,
                              bool highNibble,
                              byte value)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }
            if (value < 0)
            {
                throw new Exception();
            }
            if (value > 0x0F)
            {
                throw new Exception();
            }

            if (highNibble)
            {
                // A high-nibble value moves into bits 4 to 7, e.g. 0x0A becomes 0xA0.
                value = (byte)(value << 4);
            }

            // Clears only the target half before ORing, so the other nibble is kept: byte 0x5C
            // with a low nibble of 0x03 becomes 0x53.
            if (!highNibble)
            {
                _Options[optionByte] = (byte)(_Options[optionByte] & 0xF0);
            }
            else
            {
                _Options[optionByte] = (byte)(_Options[optionByte] & 0x0F);
            }

            _Options[optionByte] = (byte)(_Options[optionByte] | value);
        }

        public byte GetNibble(byte optionByte,
                              bool highNibble)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }

            byte mask = 0x0F;
            if (highNibble)
            {
                mask = (byte)(mask << 4);
            }

            // Masks, and for the high half shifts down, so byte 0xA5 yields 0x0A high and 0x05
            // low.
            byte result = (byte)(_Options[optionByte] & mask);
            if (highNibble)
            {
                result = (byte)(result >> 4);
            }

            return result;
        }

        public void SetByte(byte optionByte,
                            byte value)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }

            // Overwrites all eight bits, replacing any bits or nibbles set earlier in that byte.
            _Options[optionByte] = value;
        }

        public byte GetByte(byte optionByte)
        {
            if (optionByte < 0)
            {
                throw new Exception();
            }
            if (optionByte > 7)
            {
                throw new Exception();
            }

            return _Options[optionByte];
        }
    }
}
