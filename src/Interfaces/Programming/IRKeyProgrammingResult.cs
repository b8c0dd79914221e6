using Interfaces.Entities.General;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the RKey programming result.
    /// </summary>
    public interface IRKeyProgrammingResult : ISystemKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the RKey entity.
        /// </summary>
        IAAKey RKey { get; set; }
    }
}
