/*
 * Exposes option storage addressed by a byte index. It can be read and written per bit, per nibble
 * or per whole byte, exported with GetBytes and reset with Reset.
 */
namespace Interfaces.Entities.ElectronicProducts
{
    public interface ICLIQOptions
    {
        byte[] GetBytes();
        void Reset();

        /// <summary>
        /// AddBit and RemoveBit take no value, while SetBit takes the bit value as a bool, so one
        /// bit can be written in either form.
        /// </summary>
        void AddBit(byte optionByte, int optionBit);
        void RemoveBit(byte optionByte, int optionBit);
        void SetBit(byte optionByte, int optionBit, bool value);
        bool GetBit(byte optionByte, int optionBit);

        /// <summary>
        /// highNibble chooses which half of the addressed byte is read or written.
        /// </summary>
        void SetNibble(byte optionByte, bool highNibble, byte value);
        byte GetNibble(byte optionByte, bool highNibble);

        void SetByte(byte optionByte, byte value);
        byte GetByte(byte optionByte);
    }

}
