using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.Systems;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's SystemCYMENEXGeneratorDispatcher.
    /// </summary>
    public class SystemCYMENEXGeneratorEntityContainer : TransceiverEntityContainer, ISystemCYMENEXGeneratorEntityContainer
    {
        public SystemCYMENEXGeneratorEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync()
        {
            return Transceiver.SystemCYMENEXGeneratorDispatcher.GetSystemCYMENEXGeneratorAsync();
        }

        public Task<int> SetSystemCYMENEXGenerateAsync(int recordVersion, ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        {
            return Transceiver.SystemCYMENEXGeneratorDispatcher.SetSystemCYMENEXGenerateAsync(recordVersion, systemCYMENEXGeneratorData);
        }

        public Task InitializeSystemCYMENEXGeneratorAsync(ISystemCYMENEXGenerator systemCYMENEXGeneratorData)
        {
            return Transceiver.SystemCYMENEXGeneratorDispatcher.InitializeSystemCYMENEXGeneratorAsync(systemCYMENEXGeneratorData);
        }

        public Task ResetSystemCYMENEXGeneratorAsync()
        {
            return Transceiver.SystemCYMENEXGeneratorDispatcher.ResetSystemCYMENEXGeneratorAsync();
        }
    }
}
