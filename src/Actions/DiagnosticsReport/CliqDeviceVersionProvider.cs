using CLIQAPIBasicCommands.Diagnostics;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// The firmware version is the standard version of the element's version response.
    /// </summary>
    public class CliqDeviceVersionProvider : ICliqDeviceVersionProvider
    {
        private readonly ICliqElementDiagnosticsProvider _diagnosticsProvider;

        public CliqDeviceVersionProvider(ICliqElementDiagnosticsProvider diagnosticsProvider)
        {
            _diagnosticsProvider = diagnosticsProvider;
        }

        public int GetFirmwareVersion()
        {
            return _diagnosticsProvider.GetRequestVersion().StandardVersion;
        }
    }
}
