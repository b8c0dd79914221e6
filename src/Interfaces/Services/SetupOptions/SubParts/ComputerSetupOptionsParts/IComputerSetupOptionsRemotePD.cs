/*
 * Holds only the remote PD port number; unlike the local PD part, it has no speed.
 */
namespace Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts
{
    public interface IComputerSetupOptionsRemotePD
    {
        int Port { get; set; }
    }
}
