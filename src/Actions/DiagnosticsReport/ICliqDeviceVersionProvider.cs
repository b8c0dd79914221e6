namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Gives the firmware version of the element on a port.
    /// </summary>
    public interface ICliqDeviceVersionProvider
    {
        int GetFirmwareVersion();
    }
}
