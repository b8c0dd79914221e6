using Interfaces.Entities.Systems;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the electronic key programming result.
    /// </summary>
    public interface IElectronicKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the electronic Key entity.
        /// </summary>
        IElectronicKey ElectronicKey { get; set; }
    }
}
