using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Store for the CYMENEX generator data, with get, versioned set, initialize and reset.
    /// </summary>
    public interface ISystemCYMENEXGeneratorEntityContainer
    {
        void ClearData();

        Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync();

        /// <summary>
        /// Versioned update; it takes the record version the caller last read.
        /// </summary>
        Task<int> SetSystemCYMENEXGenerateAsync(int recordVersion, ISystemCYMENEXGenerator systemCYMENEXGeneratorData);

        Task InitializeSystemCYMENEXGeneratorAsync(ISystemCYMENEXGenerator systemCYMENEXGeneratorData);

        /// <summary>
        /// Reset needs no arguments, unlike Initialize, which takes the data to use.
        /// </summary>
        Task ResetSystemCYMENEXGeneratorAsync();
    }
}
