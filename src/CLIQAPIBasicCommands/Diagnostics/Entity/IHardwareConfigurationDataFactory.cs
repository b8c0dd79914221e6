/*
 * Declares a factory that builds a HardwareConfigurationDataEntity from a port type and four raw
 * configuration bytes, numbered 0 to 3.
 */
using CLIQAPI.Types.Communication;
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    public interface IHardwareConfigurationDataFactory
    {
        HardwareConfigurationDataEntity Create(CLIQAPIPDPort elementType, byte hardwareConfigurationData0, byte hardwareConfigurationData1, byte hardwareConfigurationData2, byte hardwareConfigurationData3);
    }
}
