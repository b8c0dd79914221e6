/*
 * Bundles the entities returned together when a new installation is created: the user, the
 * installation, its installation rights, the reseller and an IAAKey value.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Services.Functionality;

namespace Interfaces.Services.Installations
{
    public interface ICreateNewInstallationResult
    {
        IUser User { get; set; }

        IInstallation Installation { get; set; }

        IInstallationRights InstallationRights { get; set; }

        IReseller Reseller { get; set; }

        IAAKey AAKey { get; set; }
    }
}
