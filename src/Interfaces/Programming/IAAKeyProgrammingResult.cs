using Interfaces.Entities.General;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the AA key programming result.
    /// </summary>
    public interface IAAKeyProgrammingResult : ISystemKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the AA Key entity.
        /// </summary>
        IAAKey AAKey { get; set; }
    }
}
