/*
 * Declares firmware storage: reads by type and range, lookup by id, field updates, a per-type
 * summary, creation, deletion, counting, version lookup, and create, update and delete of binary
 * data. FirmwareType narrows most queries, and the assignment and counting queries are also
 * narrowed by AACompanyCode.
 */
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using System.Threading.Tasks;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IFirmwaresEntityContainer
    {
        IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo);

        IFirmware GetFirmwareByID(int idFirmware);

        int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue);

        IFirmwaresSummaryByType GetFirmwaresSummaryByType();

        /// <summary>
        /// Filters the assignable firmwares by both company code and firmware type and returns them
        /// as an IEntityView.
        /// </summary>
        Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(
            AACompanyCode aaCompanyCode,
            FirmwareType firmwareType);

        Task<IFirmware> CreateFirmwareAsync(INewFirmwareInformation newFirmwareInformation);

        Task DeleteFirmwareAsync(int idFirmware);

        Task<int> CountFirmwaresByTypeAsync(FirmwareType type, AACompanyCode aaCompanyCode);

        Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware);

        Task UpdateFirmwareAsync(IFirmware firmware);

        Task CreateElectronicProductBinaryDataAsync(IFirmware firmware);

        Task UpdateElectronicProductBinaryDataAsync(IFirmware firmware);

        /// <summary>
        /// Binary data can also be deleted here, which the downloader contract does not offer.
        /// </summary>
        Task DeleteElectronicProductBinaryDataAsync(IFirmware firmware);

        void ClearData();
    }
}
