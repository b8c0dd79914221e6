using Interfaces.Entities.Systems;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the C key programming result.
    /// </summary>
    public interface ICKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the CKey entity.
        /// </summary>
        ICKey CKey { get; set; }
    }
}
