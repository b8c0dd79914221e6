using System;
using Types.Entities.Systems;
using Types.General;
using CustomExceptions.Entities.KeyGroups;

namespace Conversions.KeyGroups
{
    /// <summary>
    /// Provides static methods to convert KeyGroupTypes to CLIQ F-Codes.
    /// </summary>
    public static class KeyGroupConversions
    {
        /// <summary>
        /// Converts the KeyGroupType to CLIQ F-Code.
        /// </summary>
        /// <param name="keyGroupType">Type of the key group.</param>
        /// <returns>Values of the source.</returns>
        /// <exception cref="KeyGroupTypeNotValidException">keyGroupType</exception>
        public static CLIQFCode KeyGroupTypeToCLIQFCode(KeyGroupType keyGroupType)
        {
            // Only these two group types have an F-Code; every other type throws, and the
            // exception carries the type's value cast to byte.
            switch (keyGroupType)
            {
                case KeyGroupType.KaktusCLIQ: return CLIQFCode.CKeyGroup;
                case KeyGroupType.ElectronicPinPatternGroup: return CLIQFCode.ElectronicPinPatternGroup;
                default:
                    throw new KeyGroupTypeNotValidException((byte)keyGroupType);
            }
        }
    }
}
