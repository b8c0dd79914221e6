namespace CLIQAPI.Types.General
{
    public enum CLIQAPISoftwareType
    {
        /// <summary>
        /// Unknown is 0, the default.
        /// </summary>
        Unknown,
        Factory,
        Distributor,
        Customer,
        /// <summary>
        /// The customer software under the installation's name.
        /// </summary>
        CLIQConnectPC = Customer
    }
}
