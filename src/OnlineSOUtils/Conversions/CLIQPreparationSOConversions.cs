/*
 * Converts a CLIQ preparation element type from the domain enum to the SO enum, and between the SO
 * enum and a single byte. A value goes out by calling CLIQPreparationElementTypeToSO and then
 * CLIQPreparationElementTypeSOToByte, and ByteToCLIQPreparationElementTypeSO reverses only the
 * second step. Nothing is shared between the methods. Both switches throw
 * CLIQPreparationCustomElementTypeNotValidException for a value they do not list.
 */
using OnlineSOs.CLIQPreparationTypes;
using CustomExceptions.CLIQPreparation;
using Types.CLIQPreparation;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Static class with no fields, so its methods can be called in any order and from any thread.
    /// </summary>
    public static class CLIQPreparationSOConversions
    {
        // Type reads...

        public static CLIQPreparationElementTypeSO CLIQPreparationElementTypeToSO(CLIQPreparationElementType elementType)
        {
            // Members are matched by name, not by number, so the two enums may give the same
            // member different underlying values without breaking this mapping.
            switch (elementType)
            {
                case CLIQPreparationElementType.SystemKey:
                    {
                        return (CLIQPreparationElementTypeSO.SystemKey);
                    }
                case CLIQPreparationElementType.Key:
                    {
                        return (CLIQPreparationElementTypeSO.Key);
                    }
                case CLIQPreparationElementType.WallPD:
                    {
                        return (CLIQPreparationElementTypeSO.WallPD);
                    }
                case CLIQPreparationElementType.MobilePD:
                    {
                        return (CLIQPreparationElementTypeSO.MobilePD);
                    }
                // Unknown is a real member and maps like any other. Only values that match no
                // listed member reach the default branch.
                case CLIQPreparationElementType.Unknown:
                    {
                        return (CLIQPreparationElementTypeSO.Unknown);
                    }
                case CLIQPreparationElementType.KeyControl:
                    {
                        return (CLIQPreparationElementTypeSO.KeyControl);
                    }
                case CLIQPreparationElementType.KeyNoControl:
                    {
                        return (CLIQPreparationElementTypeSO.KeyNoControl);
                    }
                case CLIQPreparationElementType.Cylinder:
                    {
                        return (CLIQPreparationElementTypeSO.Cylinder);
                    }
                case CLIQPreparationElementType.Code:
                    {
                        return (CLIQPreparationElementTypeSO.Code);
                    }
                default:
                    {
                        // An enum value outside the listed members throws instead of being mapped
                        // to Unknown, so new members must be added here.
                        throw new CLIQPreparationCustomElementTypeNotValidException();
                    }
            }
        }

        // Type conversions...

        public static byte CLIQPreparationElementTypeSOToByte(CLIQPreparationElementTypeSO elementTypeSO)
        {
            // The byte is the enum's underlying numeric value, so changing member values changes
            // what goes on the wire.
            return ((byte)elementTypeSO);
        }

        /// <summary>
        /// Mirrors the byte cast in CLIQPreparationElementTypeSOToByte, so any byte that comes from
        /// a defined member converts back to that same member.
        /// </summary>
        public static CLIQPreparationElementTypeSO ByteToCLIQPreparationElementTypeSO(byte elementTypeSO)
        {
            // The case labels are the SO members cast to byte, so they follow the enum's own
            // values. For example, the byte made from Code matches the Code case and returns Code.
            // Because each label is a constant, two members with the same value would give
            // duplicate labels and fail to compile. A member whose value does not fit in a byte
            // would also fail to compile here.
            switch (elementTypeSO)
            {
                case (byte)CLIQPreparationElementTypeSO.SystemKey:
                    {
                        return (CLIQPreparationElementTypeSO.SystemKey);
                    }
                case (byte)CLIQPreparationElementTypeSO.Key:
                    {
                        return (CLIQPreparationElementTypeSO.Key);
                    }
                case (byte)CLIQPreparationElementTypeSO.WallPD:
                    {
                        return (CLIQPreparationElementTypeSO.WallPD);
                    }
                case (byte)CLIQPreparationElementTypeSO.MobilePD:
                    {
                        return (CLIQPreparationElementTypeSO.MobilePD);
                    }
                // As with the forward mapping, a byte equal to Unknown's value returns Unknown and
                // does not throw. Only bytes that match no member reach the exception.
                case (byte)CLIQPreparationElementTypeSO.Unknown:
                    {
                        return (CLIQPreparationElementTypeSO.Unknown);
                    }
                case (byte)CLIQPreparationElementTypeSO.KeyControl:
                    {
                        return (CLIQPreparationElementTypeSO.KeyControl);
                    }
                case (byte)CLIQPreparationElementTypeSO.KeyNoControl:
                    {
                        return (CLIQPreparationElementTypeSO.KeyNoControl);
                    }
                case (byte)CLIQPreparationElementTypeSO.Cylinder:
                    {
                        return (CLIQPreparationElementTypeSO.Cylinder);
                    }
                case (byte)CLIQPreparationElementTypeSO.Code:
                    {
                        return (CLIQPreparationElementTypeSO.Code);
                    }
                default:
                    {
                        // A byte that matches no defined member throws instead of falling back to
                        // Unknown.
                        throw new CLIQPreparationCustomElementTypeNotValidException();
                    }
            }
        }
    }
}
