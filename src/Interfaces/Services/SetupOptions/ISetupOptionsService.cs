/*
 * Exposes setup options as three read-only scopes: per installation, per user and per computer.
 */
using Interfaces.Services.SetupOptions.SubParts;

namespace Interfaces.Services.SetupOptions
{
    public interface ISetupOptionsService
    {
        IInstallationSetupOptions InstallationOptions { get; }

        IUserSetupOptions UserOptions { get; }

        IComputerSetupOptions ComputerOptions { get; }
    }
}
