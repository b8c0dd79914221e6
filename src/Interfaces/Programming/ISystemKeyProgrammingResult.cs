using OnlineSOs.Misc;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the system key programming result.
    /// </summary>
    public interface ISystemKeyProgrammingResult
    {
        /// <summary>
        /// Gets or sets the PIN.
        /// </summary>
        ProtectedString PIN { get; set; }

        /// <summary>
        /// Gets or sets the PUK.
        /// </summary>
        ProtectedString PUK { get; set; }
    }
}
