/*
 * Translates installation data between the local model (InstallationType, IInstallation) and the
 * service-object side (InstallationSOType, InstallationSO), and between InstallationSOType and a
 * raw byte. The two whole-object converters pass the type field to the enum converters in this
 * class and the company code to AACompanyCodeConverter. A bad type therefore stops the whole
 * object with InstallationTypeNotValidException. The enum-to-enum pair covers the same six types
 * in both directions and round-trips them, while the byte pair covers a smaller set. All methods
 * are static and keep no state.
 */
using System;

using CustomExceptions.Entities.Installation;
using Interfaces.Entities.Installation;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using DataModel.Installation;
using TransceiverUtils.Converters.AACompanyCodeConverter;
using Types.General;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversion utilities for installations
    /// </summary>
    public static class InstallationSOConversions
    {
        /// <summary>
        /// Conversion from installation type to installation SO type
        /// </summary>
        /// <param name="installationType">Installation type to convert</param>
        /// <returns><see cref="InstallationSOType"/></returns>
        public static InstallationSOType InstallationTypeToInstallationSOType(InstallationType installationType)
        {
            // Each named local type maps to the service type of the same name, and no two inputs
            // share an output, so InstallationSOTypeToInstallationType undoes this exactly; for
            // example, Reseller goes to InstallationSOType.Reseller and back to
            // InstallationType.Reseller.
            switch (installationType)
            {
                case InstallationType.AdministrationTool:
                    return InstallationSOType.AdministrationTool;

                case InstallationType.Factory:
                    return InstallationSOType.Factory;

                case InstallationType.CLIQExpress:
                    return InstallationSOType.CLIQExpress;

                case InstallationType.LockingSystem:
                    return InstallationSOType.LockingSystem;

                case InstallationType.Physical:
                    return InstallationSOType.Physical;

                case InstallationType.Reseller:
                    return InstallationSOType.Reseller;

                default:
                    // Reached by any value outside the six named members, such as an integer cast
                    // to InstallationType; the value is narrowed to a byte and carried in the
                    // exception.
                    throw new InstallationTypeNotValidException((Byte)installationType);
            }
        }

        /// <summary>
        /// Conversion from installation SO type to installation type
        /// </summary>
        /// <param name="installationType">Installation type to convert</param>
        /// <returns><see cref="InstallationType"/></returns>
        public static InstallationType InstallationSOTypeToInstallationType(InstallationSOType installationType)
        {
            // Mirror of InstallationTypeToInstallationSOType with the same six pairs in the
            // opposite direction; the case order differs, but that has no effect because every
            // case returns.
            switch (installationType)
            {
                case InstallationSOType.AdministrationTool:
                    return InstallationType.AdministrationTool;

                case InstallationSOType.Factory:
                    return InstallationType.Factory;

                case InstallationSOType.CLIQExpress:
                    return InstallationType.CLIQExpress;

                case InstallationSOType.LockingSystem:
                    return InstallationType.LockingSystem;

                case InstallationSOType.Reseller:
                    return InstallationType.Reseller;

                case InstallationSOType.Physical:
                    return InstallationType.Physical;

                default:
                    // Any other value throws, including one that is undefined in the service enum;
                    // the type is passed as a byte so it can be reported.
                    throw new InstallationTypeNotValidException((Byte)installationType);
            }
        }

        /// <summary>
        /// Conversion from installation SO to installation
        /// </summary>
        /// <param name="installationSO">Installation SO to convert</param>
        /// <returns>Installation</returns>
        public static IInstallation InstallationSOToInstallation(InstallationSO installationSO)
        {
            // A null service object yields a null model rather than an exception, so callers must
            // be ready for a null result.
            if (installationSO == null)
                return null;

            // Initialiser entries run in order, so if the type conversion or the company code
            // conversion throws, no Installation is returned; IDReseller is written to
            // Ref_IDReseller, and the other fields, including Guid and RecordVersion, are copied
            // under the same names.
            return new Installation()
            {
                ID = installationSO.ID,
                Name = installationSO.Name,
                Notes = installationSO.Notes,
                InstallationType = InstallationSOTypeToInstallationType(installationSO.InstallationType),
                AACompanyCode = AACompanyCodeConverter.ByteToAACompanyCode(installationSO.AACompanyCode),
                IsMaster = installationSO.IsMaster,
                Ref_IDReseller = installationSO.IDReseller,
                Active = installationSO.Active,
                RecordVersion = installationSO.RecordVersion,
                Guid = installationSO.Guid
            };
        }

        /// <summary>
        /// Conversion from installation to installation SO
        /// </summary>
        /// <param name="installation">Installation to convert</param>
        /// <returns><see cref="InstallationSO"/></returns>
        public static InstallationSO InstallationToInstallationSO(IInstallation installation)
        {
            // Field-by-field inverse of InstallationSOToInstallation: Ref_IDReseller goes back to
            // IDReseller, the type goes through InstallationTypeToInstallationSOType, and the
            // company code goes through AACompanyCodeToByte.
            return new InstallationSO()
            {
                ID = installation.ID, 
                Name = installation.Name,
                Notes = installation.Notes,
                InstallationType = InstallationTypeToInstallationSOType(installation.InstallationType),
                AACompanyCode = AACompanyCodeConverter.AACompanyCodeToByte(installation.AACompanyCode),
                IsMaster = installation.IsMaster,
                IDReseller = installation.Ref_IDReseller,
                Active = installation.Active,
                RecordVersion = installation.RecordVersion,
                Guid = installation.Guid
            };
        }

        /// <summary>
        /// Conversion from byte to installation SO type
        /// </summary>
        /// <param name="installationSOType">Installation SO type to convert</param>
        /// <returns><see cref="InstallationSOType"/></returns>
        public static InstallationSOType ByteToInstallationSOType(Byte installationSOType)
        {
            // This overload rejects LockingSystem, unlike VersionsSOConversions.ByteToInstallationSOType,
            // which accepts it.
            switch (installationSOType)
            {
                // Each case label is the byte value of the matching enum member, so the incoming
                // byte must use the same numbering as InstallationSOType, and the result is that
                // same member.
                case (byte)InstallationSOType.AdministrationTool:
                    return InstallationSOType.AdministrationTool;

                case (byte)InstallationSOType.Factory:
                    return InstallationSOType.Factory;

                case (byte)InstallationSOType.CLIQExpress:
                    return InstallationSOType.CLIQExpress;

                case (byte)InstallationSOType.Reseller:
                    return InstallationSOType.Reseller;

                case (byte)InstallationSOType.Physical:
                    return InstallationSOType.Physical;

                default:
                    // The raw byte goes into the exception as it is, since the input is already a
                    // byte.
                    throw new InstallationTypeNotValidException(installationSOType);
            }
        }

        /// <summary>
        /// Conversion from installation type SO to byte
        /// </summary>
        /// <param name="installationType">Installation SO type to convert</param>
        /// <returns>Byte</returns>
        public static Byte InstallationSOTypeToByte(InstallationSOType installationType)
        {
            // The same rule applies here: LockingSystem throws.
            switch (installationType)
            {
                // Each accepted member returns its own value cast to byte, so for these five
                // members, passing the result to ByteToInstallationSOType gives back the same
                // member.
                case InstallationSOType.AdministrationTool:
                    return (byte)InstallationSOType.AdministrationTool;

                case InstallationSOType.Factory:
                    return (byte)InstallationSOType.Factory;

                case InstallationSOType.CLIQExpress:
                    return (byte)InstallationSOType.CLIQExpress;

                case InstallationSOType.Reseller:
                    return (byte)InstallationSOType.Reseller;

                case InstallationSOType.Physical:
                    return (byte)InstallationSOType.Physical;

                default:
                    // Any member not listed, and any undefined value, ends here; the value is
                    // narrowed to a byte for the exception.
                    throw new InstallationTypeNotValidException((Byte)installationType);
            }
        }
    }
}
