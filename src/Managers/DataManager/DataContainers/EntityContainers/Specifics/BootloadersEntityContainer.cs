using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.Entities.ElectronicProducts;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's BootloadersDispatcher.
    /// </summary>
    public class BootloadersEntityContainer : TransceiverEntityContainer, IBootloadersEntityContainer
    {
        public BootloadersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IBootloadersSummaryByType GetBootloadersSummaryByType()
        {
            return Transceiver.BootloadersDispatcher.GetBootloadersSummaryByType();
        }

        public IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo)
        {
            return Transceiver.BootloadersDispatcher.GetBootloadersRangeByType(bootloaderType, rangeFrom, rangeTo);
        }

        public IBootloader GetBootloaderByID(int idBootloader)
        {
            return Transceiver.BootloadersDispatcher.GetBootloaderByID(idBootloader);
        }

        public Task<IBootloader> CreateBootloaderAsync(INewBootloaderInformation newBootloaderInformation)
        {
            return Transceiver.BootloadersDispatcher.CreateBootloaderAsync(newBootloaderInformation);
        }

        public Task DeleteBootloaderAsync(int idBootloader)
        {
            return Transceiver.BootloadersDispatcher.DeleteBootloaderAsync(idBootloader);
        }

        public Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType)
        {
            return Transceiver.BootloadersDispatcher.GetElectronicProductAssignableBootloadersAsync(aaCompanyCode, bootloaderType);
        }

        public int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.BootloadersDispatcher.SetBootloaderField(idBootloader, recordVersion, idField, oldValue, newValue);
        }
    }
}
