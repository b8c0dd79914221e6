using Types.KeyList;
using Types.Accesses;

namespace Conversions.KeyAccesses
{
    /// <summary>
    /// Provides static methods to convert KeyListItemType to KeyAccesseskeyType.
    /// </summary>
    public static class KeyAccessesConversions
    {
        /// <summary>
        /// Converts the KeyListItemType to KeyAccessesKeyType.
        /// </summary>
        /// <param name="keyType">The key type.</param>
        /// <returns>The KeyAccessesKeyType.</returns>
        public static KeyAccessesKeyType KeyTypeToKeyAccessesKeyType(KeyListItemType keyType)
        {
            // A key group item counts as a mechanical key for accesses, not as a group.
            switch (keyType)
            {
                case KeyListItemType.KeyGroup:
                    return KeyAccessesKeyType.MechanicalKey;
                case KeyListItemType.ElectronicKey:
                    return KeyAccessesKeyType.ElectronicKey;
                default:
                    return KeyAccessesKeyType.Unknown;
            }
        }
    }
}
