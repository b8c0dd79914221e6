/*
 * Holds the local PD port and port speed, plus an IsDefault flag that callers can read but not
 * set.
 */
namespace Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts
{
    public interface IComputerSetupOptionsLocalPD
    {
        int Port { get; set; }

        int PortSpeed { get; set; }

        bool IsDefault { get; }
    }
}
