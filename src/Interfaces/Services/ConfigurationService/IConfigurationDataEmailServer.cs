/*
 * Holds email server settings: username, server, port and record version, with the password kept
 * as a ProtectedString rather than a plain string.
 */
using OnlineSOs.Misc;
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataEmailServer
    {
        String EmailServerUsername { get; set; }
        ProtectedString EmailServerPassword { get; set; }
        String EmailServer { get; set; }
        Int32 EmailServerPort { get; set; }
        Int32 RecordVersion { get; set; }
    }
}
