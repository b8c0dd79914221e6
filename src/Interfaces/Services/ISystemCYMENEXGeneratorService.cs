using Interfaces.Entities.Systems;

using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface of CYMENEX generator service.
    /// </summary>
    public interface ISystemCYMENEXGeneratorService
    {
        /// <summary>
        /// Get generation parameters.
        /// </summary>
        /// <returns>System CYMENEX Generator</returns>
        Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync ( );

        /// <summary>
        /// Set generation parameters.
        /// </summary>
        /// <param name="recordVersion">Version number.</param>
        /// <param name="systemCYMENEXGeneratorData">CYMENEX Information.</param>
        /// <returns>Version relative data.</returns>
        Task<int> SetSystemCYMENEXGenerateAsync ( int recordVersion , ISystemCYMENEXGenerator systemCYMENEXGeneratorData );

        /// <summary>
        /// Inilializes the system CYMENEX generator.
        /// </summary>
        /// <param name="systemCYMENEXGeneratorData">CYMENEX Information.</param>
        /// <returns>ANother Task in case other method needs to run after this one.</returns>
        Task InitializeSystemCYMENEXGeneratorAsync ( ISystemCYMENEXGenerator systemCYMENEXGeneratorData );

        /// <summary>
        /// Resets the system CYMENEX generator.
        /// </summary>
        /// <returns>Another Task in case other method needs to run after this one.</returns>
        Task ResetSystemCYMENEXGenerator ( );
    }
}
