using CLIQAPIBasicCommands.Diagnostics;
using OnlineSOs.Enumerations.ASIC;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Reads the ASIC version in the high byte of the device code the element's downloader request
    /// gives, a request made on every element port (the hardware data read is made on the key and
    /// cylinder ports only): 1 is ASIC2, any other value ASIC1, as the device code's converter
    /// reads it.
    /// </summary>
    public class AsicVersionProvider : IAsicVersionProvider
    {
        private readonly ICliqElementDiagnosticsProvider _diagnosticsProvider;

        public AsicVersionProvider(ICliqElementDiagnosticsProvider diagnosticsProvider)
        {
            _diagnosticsProvider = diagnosticsProvider;
        }

        public ASICTypeSO GetElementAsicVersion()
        {
            return (_diagnosticsProvider.GetRequestDownloader().DeviceCode >> 8 & 0xFF) == 1 ? ASICTypeSO.ASIC2 : ASICTypeSO.ASIC1;
        }
    }
}
