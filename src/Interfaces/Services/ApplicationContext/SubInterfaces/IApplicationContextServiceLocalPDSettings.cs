/*
 * Holds three local PD settings: an integer port, an integer speed and a synchronize flag.
 */
using System;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceLocalPDSettings
    {
        Int32 Port { get; set; }
        Int32 Speed { get; set; }
        Boolean Synchronize { get; set; }
    }
}
