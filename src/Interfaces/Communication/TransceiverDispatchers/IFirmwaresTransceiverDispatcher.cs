/*
 * Declares firmware operations: paged reads and a summary by type, lookup, field edits, creation
 * from a new-firmware description, update, deletion, a count by type and company code, and the
 * list that can be assigned to electronic products. The electronic product binary data tied to a
 * firmware is created, updated or deleted from a firmware object. The last minor version for the
 * firmware's major version can also be read.
 */
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.ElectronicProducts.Firmwares;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IFirmwaresTransceiverDispatcher
    {
        IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo);

        IFirmware GetFirmwareByID(int idFirmware);

        int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue);

        IFirmwaresSummaryByType GetFirmwaresSummaryByType();

        Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(AACompanyCode aaCompanyCode, 
            FirmwareType firmwareType);

        Task<IFirmware> CreateFirmwareAsync(INewFirmwareInformation newFirmwareInformation);

        Task DeleteFirmwareAsync(int idFirmware);

        Task<int> CountFirmwaresByTypeAsync(FirmwareType type, AACompanyCode aaCompanyCode);

        Task UpdateFirmwareAsync(IFirmware firmware);
        Task CreateElectronicProductBinaryDataAsync(IFirmware firmware);
        Task UpdateElectronicProductBinaryDataAsync(IFirmware firmware);
        Task DeleteElectronicProductBinaryDataAsync(IFirmware firmware);
        Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware);
    }
}
