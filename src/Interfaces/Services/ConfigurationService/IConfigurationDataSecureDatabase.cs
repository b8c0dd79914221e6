/*
 * Holds a single padding byte and a record version.
 */
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataSecureDatabase
    {
        Byte CYMENEXPadding { get; set; }
        Int32 RecordVersion { get; set; }
    }
}
