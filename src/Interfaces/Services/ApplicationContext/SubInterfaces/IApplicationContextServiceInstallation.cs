/*
 * Holds the current installation with its rights and the program type, plus a
 * PropertyChanged-style event for subscribers.
 */
using Interfaces.Entities;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;
using System.ComponentModel;
using Types.General;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceInstallation
    {
        /// <summary>
        /// Has no setter in this contract, unlike ProgramType, so only the implementation decides
        /// its value and callers cannot assign it.
        /// </summary>
        InstallationType InstallationType { get; }
        InstallationType ProgramType { get; set; }
        IInstallation CurrentInstallation { get; set; }
        IInstallationRights CurrentInstallationRights { get; set; }

        event PropertyChangedEventHandler OnChanged;
    }
}
