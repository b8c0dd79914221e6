/*
 * Maps the application's installation type, company codes and function codes onto the CLIQ API's
 * enum types and back. The company methods convert by numeric cast and then check the result with
 * Enum.IsDefined, while the function-code methods convert member by member through switches. Every
 * failure throws one of the custom not-valid exceptions, and the company and function-code
 * exceptions carry the numeric input. The methods share no state, but each pair of opposite
 * conversions must keep the same set of members so that round trips agree.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CustomExceptions.CLIQ.General;
using CustomExceptions.Entities.AACompanyCode;
using CustomExceptions.Entities.Installation;
using Types.General;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;

namespace Conversions.BRISANIA.CLIQAPI
{
    [ExcludeFromCodeCoverage]
    public static class CLIQAPIWrapperConversions
    {
        /// <summary>
        /// Both CLIQConnectPC and CLIQWeb installations map to the same API software type. Every
        /// other installation type throws.
        /// </summary>
        public static CLIQAPISoftwareType InstallationTypeToCLIQAPISoftwareType(InstallationType installationType)
        {
            // CLIQWeb is folded into CLIQConnectPC, so the API value alone cannot tell which of
            // the two installation types it came from.
            if (installationType == InstallationType.CLIQConnectPC || installationType == InstallationType.CLIQWeb)
                return CLIQAPISoftwareType.CLIQConnectPC;

            // This covers every other member and any numeric value cast into InstallationType, and
            // the exception carries nothing about which value was rejected.
            throw new InstallationTypeNotValidException();
        }

        /// <summary>
        /// The cast keeps the numeric value, so the two enums must share numbering. Enum.IsDefined
        /// rejects values the API enum does not name.
        /// </summary>
        public static CLIQAPIAACompany AACompanyCodeToCLIQAPIAACompany(AACompanyCode aaCompanyCode)
        {
            // A cast between enums never fails by itself, so a company number with no API member
            // still produces a CLIQAPIAACompany holding that number, and only the check below
            // rejects it.
            var convertedAACompanyCode = (CLIQAPIAACompany) aaCompanyCode;

            // Enum.IsDefined compares the value against the named members of the API enum, and the
            // boxed argument already has that type, so the call does not fail on a type mismatch.
            if (!Enum.IsDefined(typeof(CLIQAPIAACompany), convertedAACompanyCode))
                throw new AACompanyCodeNotValidException((byte)aaCompanyCode);

            // When the input was itself a named AACompanyCode, reaching this return means the
            // number is named in both enums, so the result can go back through
            // CLIQAPIAACompanyToAACompanyCode without throwing.
            return convertedAACompanyCode;
        }

        /// <summary>
        /// This is the mirror of the method above. A value defined in the API enum but not in
        /// AACompanyCode throws instead of being passed through.
        /// </summary>
        public static AACompanyCode CLIQAPIAACompanyToAACompanyCode(CLIQAPIAACompany aaCompanyCode)
        {
            var convertedAACompanyCode = (AACompanyCode)aaCompanyCode;

            // The exception is given the input narrowed to a byte, so the reported code is the low
            // eight bits of the numeric value.
            if (!Enum.IsDefined(typeof(AACompanyCode), convertedAACompanyCode))
                throw new AACompanyCodeNotValidException((byte)aaCompanyCode);

            return convertedAACompanyCode;
        }

        /// <summary>
        /// The mapping is by name, not by cast, so the two enums may number their members
        /// differently. New members need a case in both directions or they throw.
        /// </summary>
        public static CLIQFCode CLIQAPIFCodeToFCode(CLIQAPIFCode fCode)
        {
            // Each case pairs members of the same name, so CLIQAPIFCode.WallPD gives
            // CLIQFCode.WallPD whatever number either enum assigns to it.
            switch (fCode)
            {
                case CLIQAPIFCode.AAKeyAES: return CLIQFCode.AAKeyAES;
                case CLIQAPIFCode.AAKeyDES: return CLIQFCode.AAKeyDES;
                case CLIQAPIFCode.AASoftware: return CLIQFCode.AASoftware;
                case CLIQAPIFCode.ConstructionLockWithSaunaSchedule: return CLIQFCode.ConstructionLockWithSaunaSchedule;
                case CLIQAPIFCode.CSoftware: return CLIQFCode.CSoftware;
                case CLIQAPIFCode.DKey: return CLIQFCode.DKey;
                case CLIQAPIFCode.DSoftware: return CLIQFCode.DSoftware;
                case CLIQAPIFCode.TemporaryKey: return CLIQFCode.TemporaryKey;
                case CLIQAPIFCode.IndustrialKey: return CLIQFCode.IndustrialKey;
                case CLIQAPIFCode.IndustrialLock: return CLIQFCode.IndustrialLock;
                case CLIQAPIFCode.IndustrialLockWithSaunaSchedule: return CLIQFCode.IndustrialLockWithSaunaSchedule;
                case CLIQAPIFCode.Key: return CLIQFCode.Key;
                case CLIQAPIFCode.Level1CKey: return CLIQFCode.Level1CKey;
                case CLIQAPIFCode.Level2CKey: return CLIQFCode.Level2CKey;
                case CLIQAPIFCode.Level3CKey: return CLIQFCode.Level3CKey;
                case CLIQAPIFCode.Lock: return CLIQFCode.Lock;
                case CLIQAPIFCode.LowCostProgrammingDevice: return CLIQFCode.LowCostProgrammingDevice;
                case CLIQAPIFCode.NormalKey: return CLIQFCode.NormalKey;
                case CLIQAPIFCode.NormalLock: return CLIQFCode.NormalLock;
                case CLIQAPIFCode.ProgrammingDevice: return CLIQFCode.ProgrammingDevice;
                case CLIQAPIFCode.SystemKey: return CLIQFCode.SystemKey;
                case CLIQAPIFCode.None: return CLIQFCode.None;
                case CLIQAPIFCode.WallPD: return CLIQFCode.WallPD;
                case CLIQAPIFCode.MobilePD: return CLIQFCode.MobilePD;
                default:
                    // Casting to int reports the raw number, which is all an unmatched value has
                    // once it falls past every named case.
                    throw new CLIQFCodeNotValidException((int)fCode);
            }
        }

        /// <summary>
        /// This must stay the exact inverse of CLIQAPIFCodeToFCode so that round trips keep the
        /// same code.
        /// </summary>
        public static CLIQAPIFCode FCodeToCLIQAPIFCode(CLIQFCode fCode)
        {
            // This switch has the same 24 members as the one in CLIQAPIFCodeToFCode, listed in the
            // same order, so the two can be compared line by line.
            switch (fCode)
            {
                case CLIQFCode.AAKeyAES: return CLIQAPIFCode.AAKeyAES;
                case CLIQFCode.AAKeyDES: return CLIQAPIFCode.AAKeyDES;
                case CLIQFCode.AASoftware: return CLIQAPIFCode.AASoftware;
                case CLIQFCode.ConstructionLockWithSaunaSchedule: return CLIQAPIFCode.ConstructionLockWithSaunaSchedule;
                case CLIQFCode.CSoftware: return CLIQAPIFCode.CSoftware;
                case CLIQFCode.DKey: return CLIQAPIFCode.DKey;
                case CLIQFCode.DSoftware: return CLIQAPIFCode.DSoftware;
                case CLIQFCode.TemporaryKey: return CLIQAPIFCode.TemporaryKey;
                case CLIQFCode.IndustrialKey: return CLIQAPIFCode.IndustrialKey;
                case CLIQFCode.IndustrialLock: return CLIQAPIFCode.IndustrialLock;
                case CLIQFCode.IndustrialLockWithSaunaSchedule: return CLIQAPIFCode.IndustrialLockWithSaunaSchedule;
                case CLIQFCode.Key: return CLIQAPIFCode.Key;
                case CLIQFCode.Level1CKey: return CLIQAPIFCode.Level1CKey;
                case CLIQFCode.Level2CKey: return CLIQAPIFCode.Level2CKey;
                case CLIQFCode.Level3CKey: return CLIQAPIFCode.Level3CKey;
                case CLIQFCode.Lock: return CLIQAPIFCode.Lock;
                case CLIQFCode.LowCostProgrammingDevice: return CLIQAPIFCode.LowCostProgrammingDevice;
                case CLIQFCode.NormalKey: return CLIQAPIFCode.NormalKey;
                case CLIQFCode.NormalLock: return CLIQAPIFCode.NormalLock;
                case CLIQFCode.ProgrammingDevice: return CLIQAPIFCode.ProgrammingDevice;
                case CLIQFCode.SystemKey: return CLIQAPIFCode.SystemKey;
                case CLIQFCode.None: return CLIQAPIFCode.None;
                case CLIQFCode.WallPD: return CLIQAPIFCode.WallPD;
                case CLIQFCode.MobilePD: return CLIQAPIFCode.MobilePD;
                default:
                    // An undefined number cast into CLIQFCode lands here and is reported by its
                    // integer value.
                    throw new CLIQFCodeNotValidException((int)fCode);
            }
        }
    }
}
