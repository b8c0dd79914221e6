/*
 * Converts mechanical position data from the service-object form into the data model, and handles
 * the key creation place in three forms: the service enum, its byte value and the local
 * KeyCreationPlace enum. MechanicalPositionSOToMechanicalPosition copies each field, hands the
 * creation place to KeyCreationPlaceSOToKeyCreationPlace and hands the lockings to
 * MiscSOConversions. An unknown creation place therefore stops the whole conversion with
 * KeyCreationPlaceNotValidException. The byte pair accepts the same four named places and
 * round-trips them.
 */
using System;

using CustomExceptions.Entities.MechanicalPositions;

using Interfaces.Entities.Systems;

using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.Keys;

using Types.Entities.Systems;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversion utilities for MechanicalPositions
    /// </summary>
    public static class MechanicalPositionSOConversions
    {
        /// <summary>
        /// MechanicalPositionSO to MechanicalPosition conversion
        /// </summary>
        /// <param name="mechanicalPositionSO">MechanicalPositionSO to convert</param>
        /// <returns><see cref="IMechanicalPosition"/></returns>
        public static IMechanicalPosition MechanicalPositionSOToMechanicalPosition(MechanicalPositionSO mechanicalPositionSO)
        {
            // The object is built through the IMechanicalPosition interface and filled one
            // property at a time; every line reads mechanicalPositionSO directly, so the argument
            // must be non-null.
            IMechanicalPosition mechanicalPosition = new DataModel.Systems.MechanicalPosition();
            mechanicalPosition.AlternativeMarking = mechanicalPositionSO.AlternativeMarking;
            // If this conversion throws, the partly filled object is dropped and never returned.
            mechanicalPosition.CreationPlace = KeyCreationPlaceSOToKeyCreationPlace(mechanicalPositionSO.CreationPlace);
            mechanicalPosition.Deleted = mechanicalPositionSO.Deleted;
            mechanicalPosition.HasKeyGroups = mechanicalPositionSO.HasKeyGroups;
            mechanicalPosition.HasMechanicalKeys = mechanicalPositionSO.HasMechanicalKeys;
            mechanicalPosition.ID = mechanicalPositionSO.ID;
            mechanicalPosition.IDAux = mechanicalPositionSO.IDAux;
            // The service IDs IDSystem and IDInstallation land in the model fields with the Ref_
            // prefix.
            mechanicalPosition.Ref_IDSystem = mechanicalPositionSO.IDSystem;
            mechanicalPosition.Ref_IDInstallation = mechanicalPositionSO.IDInstallation;
            // Lockings is converted through MiscSOConversions rather than assigned directly.
            mechanicalPosition.Lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(mechanicalPositionSO.Lockings);
            mechanicalPosition.Marking = mechanicalPositionSO.Marking;
            mechanicalPosition.Name = mechanicalPositionSO.Name;
            mechanicalPosition.Notes = mechanicalPositionSO.Notes;
            mechanicalPosition.RecordVersion = mechanicalPositionSO.RecordVersion;
            return mechanicalPosition;
        }

        /// <summary>
        /// Byte to KeyCreationPlaceSO convertor
        /// </summary>
        /// <param name="keyCreationPlace">Key creation place to convert</param>
        /// <returns><see cref="KeyCreationPlaceSO"/></returns>
        public static KeyCreationPlaceSO ByteToKeyCreationPlaceSO(byte keyCreationPlace)
        {
            // Each label is the byte value of a KeyCreationPlaceSO member, so a byte written by
            // KeyCreationPlaceSOToByte maps back to the member it came from.
            switch (keyCreationPlace)
            {
                case (Byte)KeyCreationPlaceSO.Factory:
                    return KeyCreationPlaceSO.Factory;

                case (Byte)KeyCreationPlaceSO.Locally:
                    return KeyCreationPlaceSO.Locally;

                case (Byte)KeyCreationPlaceSO.LockingSystems:
                    return KeyCreationPlaceSO.LockingSystems;

                case (Byte)KeyCreationPlaceSO.Electronic:
                    return KeyCreationPlaceSO.Electronic;

                default:
                    // Any byte that is not one of the four members throws, and the byte is carried
                    // in the exception.
                    throw new KeyCreationPlaceNotValidException(keyCreationPlace);
            }
        }

        /// <summary>
        /// KeyCreationPlaceSO to byte convertor
        /// </summary>
        /// <param name="keyCreationPlace">Key creation place to convert</param>
        /// <returns>Byte</returns>
        public static byte KeyCreationPlaceSOToByte(KeyCreationPlaceSO keyCreationPlace)
        {
            // Returns the value of each of the four members as a byte; undefined enum values fall
            // to the default.
            switch (keyCreationPlace)
            {
                case KeyCreationPlaceSO.Factory:
                    return (Byte)KeyCreationPlaceSO.Factory;
                case KeyCreationPlaceSO.Locally:
                    return (Byte)KeyCreationPlaceSO.Locally;
                case KeyCreationPlaceSO.LockingSystems:
                    return (Byte)KeyCreationPlaceSO.LockingSystems;
                    
                case KeyCreationPlaceSO.Electronic:
                    return (Byte)KeyCreationPlaceSO.Electronic;
                    
                default:
                    // This exception is built without the value, unlike those thrown by the other
                    // two converters in this class.
                    throw new KeyCreationPlaceNotValidException();
            }
        }

        /// <summary>
        /// KeyCreationPlaceSO to KeyCreationPlace convertor
        /// </summary>
        /// <param name="keyCreationPlaceSO">Key creation place to convert</param>
        /// <returns>KeyCreationPlace</returns>
        public static KeyCreationPlace KeyCreationPlaceSOToKeyCreationPlace(KeyCreationPlaceSO keyCreationPlaceSO)
        {
            // Maps the four members by name to the local enum; any other value throws, with the
            // value narrowed to a byte.
            switch (keyCreationPlaceSO)
            {
                case KeyCreationPlaceSO.Factory:
                    return KeyCreationPlace.Factory;

                case KeyCreationPlaceSO.Locally:
                    return KeyCreationPlace.Locally;

                case KeyCreationPlaceSO.LockingSystems:
                    return KeyCreationPlace.LockingSystems;

                case KeyCreationPlaceSO.Electronic:
                    return KeyCreationPlace.Electronic;
                    
                default:
                    throw new KeyCreationPlaceNotValidException((Byte)keyCreationPlaceSO);
            }
        }
    }
}
