/*
 * Declares bootloader calls: a summary and paged ranges grouped by bootloader type, lookup by id,
 * and creation from a new-bootloader description. It also covers deletion and field edits, and
 * lists the bootloaders that can be assigned to an electronic product for a given company code and
 * bootloader type.
 */
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IBootloadersTransceiverDispatcher
    {
        IBootloadersSummaryByType GetBootloadersSummaryByType();

        IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo);

        IBootloader GetBootloaderByID(int idBootloader);

        Task<IBootloader> CreateBootloaderAsync(INewBootloaderInformation newBootloaderInformation);

        Task DeleteBootloaderAsync(int idBootloader);

        Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType);

        int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue);
    }
}
