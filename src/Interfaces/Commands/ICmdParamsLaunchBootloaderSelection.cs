/*
 * Carries the bootloader for launching bootloader selection, typed only as object.
 */
namespace Interfaces.Commands
{
    public interface ICmdParamsLaunchBootloaderSelection
    {
        object Bootloader { get; set; }
    }
}
