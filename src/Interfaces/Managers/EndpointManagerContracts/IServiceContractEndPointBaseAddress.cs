namespace Interfaces.Managers.EndpointManagerContracts
{
    /// <summary>
    /// Interface for the Service contract end-point base address functionality.
    /// </summary>
    public interface IServiceContractEndPointBaseAddress
    {
        /// <summary>
        /// Root address that the endpoint addresses of a group are built from.
        /// </summary>
        string BaseAddress { get; set; }
    }
}
