using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's FirmwaresDispatcher.
    /// </summary>
    public class FirmwaresEntityContainer : TransceiverEntityContainer, IFirmwaresEntityContainer
    {
        public FirmwaresEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo)
        {
            return Transceiver.FirmwaresDispatcher.GetFirmwaresRangeByType(firmwareType, rangeFrom, rangeTo);
        }

        public IFirmware GetFirmwareByID(int idFirmware)
        {
            return Transceiver.FirmwaresDispatcher.GetFirmwareByID(idFirmware);
        }

        public int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.FirmwaresDispatcher.SetFirmwareField(idFirmware, recordVersion, idField, oldValue, newValue);
        }

        public IFirmwaresSummaryByType GetFirmwaresSummaryByType()
        {
            return Transceiver.FirmwaresDispatcher.GetFirmwaresSummaryByType();
        }

        public Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(AACompanyCode aaCompanyCode, FirmwareType firmwareType)
        {
            return Transceiver.FirmwaresDispatcher.GetElectronicProductAssignableFirmwaresAsync(aaCompanyCode, firmwareType);
        }

        public Task<IFirmware> CreateFirmwareAsync(INewFirmwareInformation newFirmwareInformation)
        {
            return Transceiver.FirmwaresDispatcher.CreateFirmwareAsync(newFirmwareInformation);
        }

        public Task DeleteFirmwareAsync(int idFirmware)
        {
            return Transceiver.FirmwaresDispatcher.DeleteFirmwareAsync(idFirmware);
        }

        public Task<int> CountFirmwaresByTypeAsync(FirmwareType type, AACompanyCode aaCompanyCode)
        {
            return Transceiver.FirmwaresDispatcher.CountFirmwaresByTypeAsync(type, aaCompanyCode);
        }

        public Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware)
        {
            return Transceiver.FirmwaresDispatcher.GetLastMinorVersionByMajorVersionAsync(firmware);
        }

        public Task UpdateFirmwareAsync(IFirmware firmware)
        {
            return Transceiver.FirmwaresDispatcher.UpdateFirmwareAsync(firmware);
        }

        public Task CreateElectronicProductBinaryDataAsync(IFirmware firmware)
        {
            return Transceiver.FirmwaresDispatcher.CreateElectronicProductBinaryDataAsync(firmware);
        }

        public Task UpdateElectronicProductBinaryDataAsync(IFirmware firmware)
        {
            return Transceiver.FirmwaresDispatcher.UpdateElectronicProductBinaryDataAsync(firmware);
        }

        public Task DeleteElectronicProductBinaryDataAsync(IFirmware firmware)
        {
            return Transceiver.FirmwaresDispatcher.DeleteElectronicProductBinaryDataAsync(firmware);
        }
    }
}
