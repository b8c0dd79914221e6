/*
 * Parameters for creating a bootloader: the selected item, typed only as object, and an
 * authorization flag.
 */
using System;

namespace Interfaces.Commands
{
    public interface ICmdParamsBootloaderListCreateBootloader
    {
        Object SelectedItem { get; set; }
        bool IsAuthorized { get; set; }
    }
}
