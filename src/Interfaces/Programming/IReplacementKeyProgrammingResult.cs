using Interfaces.Entities.General;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the replacement key programming result.
    /// </summary>
    public interface IReplacementKeyProgrammingResult : ISystemKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the replacement Key entity.
        /// </summary>
        IAAKey ReplacementKey { get; set; }
    }
}
