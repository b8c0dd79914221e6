namespace CLIQAPI.Types.General
{
    public enum CLIQAPICommunicationModuleType
    {
        /// <summary>
        /// The module type is Serial or USB. The standard USB interface on the CLIQ™Connect Programming Device is connected to the computer USB port or the battery-free PD is connected to the computer USB port. USB devices will surface in the .Net PortNames as “COM” followed by a number.
        /// </summary>
        SerialUSB
    }
}
