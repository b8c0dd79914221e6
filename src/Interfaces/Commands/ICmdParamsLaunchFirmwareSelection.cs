/*
 * Carries the firmware as an untyped object together with its FirmwareType.
 */
using System;
using Types.ElectronicProducts.Firmwares;

namespace Interfaces.Commands
{
    public interface ICmdParamsLaunchFirmwareSelection
    {
        Object Firmware { get; set; }
        FirmwareType FirmwareType { get; set; }
    }
}
