using System;

using CustomExceptions.Entities.Installation;
using OnlineSOs.Enumerations.Installation;
using Types.General;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Utilities for the conversion of versions
    /// </summary>
    public static class VersionsSOConversions
    {
        /// <summary>
        /// Installation type byte to installation type SO convertor
        /// </summary>
        /// <param name="installationType">Installation type</param>
        /// <returns><see cref="InstallationSOType"/></returns>
        public static InstallationSOType ByteToInstallationSOType(Byte installationType)
        {
            // Every named installation type is accepted; the unknown byte is carried in the
            // exception.
            switch (installationType)
            {
                case (Byte)InstallationSOType.AdministrationTool:
                    return InstallationSOType.AdministrationTool;

                case (Byte)InstallationSOType.Factory:
                    return InstallationSOType.Factory;

                case (Byte)InstallationSOType.CLIQExpress:
                    return InstallationSOType.CLIQExpress;

                case (Byte)InstallationSOType.LockingSystem:
                    return InstallationSOType.LockingSystem;

                case (Byte)InstallationSOType.Reseller:
                    return InstallationSOType.Reseller;

                case (Byte)InstallationSOType.Physical:
                    return InstallationSOType.Physical;

                default:
                    throw new InstallationTypeNotValidException(installationType);
            }
        }

        /// <summary>
        /// Installation type SO to byte convertor
        /// </summary>
        /// <param name="installationType">Installation type</param>
        /// <returns>Int32</returns>
        public static Int32 InstallationSOTypeToBye(InstallationSOType installationType)
        {
            // No check is made here: any enum value, named or not, is cast to a byte and then
            // widened to Int32.
            return (Byte)installationType;
        }

        /// <summary>
        /// Installation type SO to installation type convertor
        /// </summary>
        /// <param name="installationType">Installation type SO</param>
        /// <returns><see cref="InstallationType"/></returns>
        public static InstallationType InstallationSOTypeToInstallationType(InstallationSOType installationType)
        {
            // The case order differs from the byte switch, but the mapping is by name and one to
            // one.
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

                case InstallationSOType.Physical:
                    return InstallationType.Physical;

                case InstallationSOType.Reseller:
                    return InstallationType.Reseller;

                default:
                    throw new InstallationTypeNotValidException((Byte)installationType);
            }
        }
    }
}
