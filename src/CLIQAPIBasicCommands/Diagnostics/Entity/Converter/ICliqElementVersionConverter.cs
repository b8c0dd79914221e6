/*
 * Declares a contract that turns a signed 16-bit value into a System.Version.
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public interface ICliqElementVersionConverter
    {
        Version ToVersion(short value);
    }
}
