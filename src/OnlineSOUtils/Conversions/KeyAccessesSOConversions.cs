using System;

using CustomExceptions.Entities.KeyAccesses;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.KeyAccesses;
using Types.Accesses;
using Types.UI;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Utilities for key accesses SO conversions
    /// </summary>
    public static class KeyAccessesSOConversions
    {
        /// <summary>
        /// ListNodeState to KeyAccessNodeStatusSO convertor
        /// </summary>
        /// <param name="listNodeStatus">List node status</param>
        /// <returns><see cref="KeyAccessNodeStatusSO"/></returns>
        public static KeyAccessNodeStatusSO ListNodeStateToKeyAccessNodeStatusSO(ListNodeState listNodeStatus)
        {
            // Only Collapsed and Expanded keep their state; every other node state becomes Closed
            // and never throws.
            switch (listNodeStatus)
            {
                case ListNodeState.Collapsed:
                    return KeyAccessNodeStatusSO.Collapsed;

                case ListNodeState.Expanded:
                    return KeyAccessNodeStatusSO.Expanded;

                default:
                    return KeyAccessNodeStatusSO.Closed;
            }
        }

        /// <summary>
        /// Convert a KeyListItemNode to KeyAccessesNodeSO
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns><see cref="KeyAccessesNodeSO"/></returns>
        public static KeyAccessesNodeSO KeyListItemNodeToKeyAccessesNodeSO(Interfaces.UI.KeyList.IKeyListItemNode node)
        {
            // NumRecordToLoad is sent as NumRecords, and the node state goes through the mapping
            // above.
            return new KeyAccessesNodeSO()
            {
                ID = node.ID,
                NodeStatus = ListNodeStateToKeyAccessNodeStatusSO(node.NodeState),
                FromElecKey = node.FromElecKey,
                NumRecords = node.NumRecordToLoad
            };
        }

        /// <summary>
        /// Key access type to key type accesses SO convertor
        /// </summary>
        /// <param name="accessKeyType">Key access type</param>
        /// <returns><see cref="KeyTypeAccessesSO"/></returns>
        public static KeyTypeAccessesSO KeyAccessTypeToKeyTypeAccessesSO(KeyAccessesKeyType accessKeyType)
        {
            // Invite, Over and Normal map by name; any other value throws with its byte form.
            switch (accessKeyType)
            {
                case KeyAccessesKeyType.Invite:
                    return KeyTypeAccessesSO.Invite;

                case KeyAccessesKeyType.Over:
                    return KeyTypeAccessesSO.Over;

                case KeyAccessesKeyType.Normal:
                    return KeyTypeAccessesSO.Normal;

                default:
                    throw new KeyAccessesKeyTypeNotValidException((byte)accessKeyType);
            }
        }

        /// <summary>
        /// Key access type SO to key type SO convertor
        /// </summary>
        /// <param name="keyType">Key access type SO</param>
        /// <returns><see cref="OnlineSOs.Enumerations.Keys.KeyTypeSO" /></returns>
        public static OnlineSOs.Enumerations.Keys.KeyTypeSO KeyTypeAccessesSOTOKeyTypeSO(KeyTypeAccessesSO keyType)
        {
            // Invite has no key type, so it throws here along with any unknown value.
            switch (keyType)
            {
                case KeyTypeAccessesSO.Normal:
                    return OnlineSOs.Enumerations.Keys.KeyTypeSO.Normal;

                case KeyTypeAccessesSO.Over:
                    return OnlineSOs.Enumerations.Keys.KeyTypeSO.Over;
                    
                default:
                    throw new CustomExceptions.Entities.Keys.KeyTypeNotValidException();
            }
        }

        /// <summary>
        /// Byte to key accesses mode SO convertor
        /// </summary>
        /// <param name="keyAccessesMode">Key accesses mode byte</param>
        /// <returns><see cref="KeyAccessesModeSO"/></returns>
        public static KeyAccessesModeSO ByteToKeyAccessesModeSO(Byte keyAccessesMode)
        {
            // LocalList and MasterList are accepted from a byte; any other value throws.
            if (keyAccessesMode == (byte)KeyAccessesModeSO.LocalList)
                return KeyAccessesModeSO.LocalList;
            if (keyAccessesMode == (byte)KeyAccessesModeSO.MasterList)
                return KeyAccessesModeSO.MasterList;
            throw new KeyAccessesModeNotValidException(keyAccessesMode);
        }

        /// <summary>
        /// Key accesses mode to byte convertor
        /// </summary>
        /// <param name="keyAccessesMode">Key accesses mode</param>
        /// <returns>Byte</returns>
        public static Byte KeyAccessesModeSOToByte(KeyAccessesModeSO keyAccessesMode)
        {
            // No check is made here; the byte is the enum value that
            // ByteToKeyAccessesModeSO reads back.
            return (Byte)keyAccessesMode;
        }

        /// <summary>
        /// Key accesses mode to KeyAccessesModeSO convertor
        /// </summary>
        /// <param name="keyAccessesMode">Key accesses mode</param>
        /// <returns><see cref="KeyAccessesModeSO"/></returns>
        public static KeyAccessesModeSO KeyAccessesModeToKeyAccessesModeSO(KeyAccessesMode keyAccessesMode)
        {
            // Every mode other than LocalList, including unknown ones, becomes MasterList.
            if (keyAccessesMode == KeyAccessesMode.LocalList)
                return KeyAccessesModeSO.LocalList;
            return KeyAccessesModeSO.MasterList;
        }

        /// <summary>
        /// Key accesses SO to KeyAccessesMode convertor
        /// </summary>
        /// <param name="keyAccessesModeSO">Key accesses mode SO</param>
        /// <returns><see cref="KeyAccessesMode"/></returns>
        public static KeyAccessesMode KeyAccessesModeSOToKeyAccessesMode(KeyAccessesModeSO keyAccessesModeSO)
        {
            // Going the other way, unknown modes throw instead of defaulting.
            if (keyAccessesModeSO == KeyAccessesModeSO.MasterList)
                return KeyAccessesMode.MasterList;
            if (keyAccessesModeSO == KeyAccessesModeSO.LocalList)
                return KeyAccessesMode.LocalList;
            throw new KeyAccessesModeNotValidException();
        }

        /// <summary>
        /// Key type access SO to byte convertor
        /// </summary>
        /// <param name="keyTypeAccess">KEy type access SO</param>
        /// <returns>Byte</returns>
        public static Byte KeyTypeAccessesSOToByte(KeyTypeAccessesSO keyTypeAccess)
        {
            // The byte is the model KeyAccessesKeyType value, not the transfer enum value, so both
            // enums can differ numerically and still round-trip through ByteToKeyTypeAccessesSO.
            switch (keyTypeAccess)
            {
                case KeyTypeAccessesSO.ElectronicKey:
                    return (Byte)KeyAccessesKeyType.ElectronicKey;

                case KeyTypeAccessesSO.Normal:
                    return (Byte)KeyAccessesKeyType.Normal;

                case KeyTypeAccessesSO.Over:
                    return (Byte)KeyAccessesKeyType.Over;

                case KeyTypeAccessesSO.Invite:
                    return (Byte)KeyAccessesKeyType.Invite;

                default:
                    throw new KeyAccessesKeyTypeNotValidException((Byte)keyTypeAccess);
            }
        }

        /// <summary>
        /// Byte to KeyTypeAccessesSO convertor
        /// </summary>
        /// <param name="keyType">Key type accesses byte</param>
        /// <returns><see cref="KeyTypeAccessesSO"/></returns>
        public static KeyTypeAccessesSO ByteToKeyTypeAccessesSO(Byte keyType)
        {
            // The bytes are read as KeyAccessesKeyType values, matching KeyTypeAccessesSOToByte.
            switch (keyType)
            {
                case (Byte)KeyAccessesKeyType.Normal:
                    return KeyTypeAccessesSO.Normal;

                case (Byte)KeyAccessesKeyType.Over:
                    return KeyTypeAccessesSO.Over;

                case (Byte)KeyAccessesKeyType.Invite:
                    return KeyTypeAccessesSO.Invite;

                default:
                    throw new KeyAccessesKeyTypeNotValidException(keyType);
            }
        }
    }
}
