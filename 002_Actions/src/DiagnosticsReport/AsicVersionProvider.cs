using CLIQAPIBasicCommands.Diagnostics;
using OnlineSOs.Enumerations.ASIC;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Reads the ASIC version word of the element's hardware data: 0 is ASIC1, 1 is ASIC2, any
    /// other value is unknown.
    /// </summary>
    public class AsicVersionProvider : IAsicVersionProvider
    {
        private readonly IKeyCylinderDiagnosticsProvider _diagnosticsProvider;

        public AsicVersionProvider(IKeyCylinderDiagnosticsProvider diagnosticsProvider)
        {
            _diagnosticsProvider = diagnosticsProvider;
        }

        public ASICTypeSO GetElementAsicVersion()
        {
            switch (_diagnosticsProvider.GetHardwareData().HardwareData)
            {
                case 0: return ASICTypeSO.ASIC1;
                case 1: return ASICTypeSO.ASIC2;
                default: return ASICTypeSO.Unknown;
            }
        }
    }
}
