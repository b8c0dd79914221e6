using System;
using CustomExceptions.Entities.Installation;
using OnlineSOs.Enumerations.Installation;
using Types.General;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// The program that asks the security token service (the administration tool, the factory
    /// program or the express program) as the service-message type of the same name.
    /// </summary>
    public static class ProgramTypeSOConversions
    {
        public static InstallationSOType ProgramTypeToInstallationSOType(InstallationType programType)
        {
            switch (programType)
            {
                case InstallationType.AdministrationTool:
                    return InstallationSOType.AdministrationTool;

                case InstallationType.Factory:
                    return InstallationSOType.Factory;

                case InstallationType.CLIQExpress:
                    return InstallationSOType.CLIQExpress;

                default:
                    throw new InstallationTypeNotValidException((Byte)programType);
            }
        }
    }
}
