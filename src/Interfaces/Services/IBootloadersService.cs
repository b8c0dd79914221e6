/*
 * Declares bootloader operations: ranges and a summary grouped by BootloaderType, lookup by ID in
 * sync and async form, creation from new-bootloader information, deletion, field edits, and a view
 * of bootloaders assignable to electronic products for a company and type.
 */
using System.Threading.Tasks;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services.Replies;
using Optional.Collections;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Interfaces.Services
{
    using Collections;
    using Entities.EntityRanges;
    using Entities.ElectronicProducts.Summaries;
    public interface IBootloadersService
    {
        IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo);

        IBootloadersSummaryByType GetBootloadersSummaryByType();

        Task<IBootloader> GetBootloaderByIDAsync(int idBootloader);

        IBootloader GetBootloaderByID(int idBootloader);

        Task<IBootloader> CreateBootloaderAsync(Interfaces.Services.Replies.INewBootloaderInformation newBootloaderInformation);

        Task DeleteBootloaderAsync(int idBootloader);

        /// <summary>
        /// Returns an IEntityView rather than a list, filtered by both company code and bootloader
        /// type.
        /// </summary>
        Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType);

        int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue);
    }
}
