using Interfaces.Entities.Systems;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the remote PD programming result.
    /// </summary>
    public interface IRemotePDProgrammingResult
    {
        /// <summary>
        /// Gets or sets the remote PD entity.
        /// </summary>
        IRemotePD RemotePD { get; set; }
    }
}
