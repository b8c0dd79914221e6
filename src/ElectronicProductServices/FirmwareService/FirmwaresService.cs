/*
 * Exposes firmware operations (range and type queries, summaries, lookup by ID, field edits,
 * creation, deletion, updates, binary data and minor-version queries) by forwarding each call to a
 * firmware entity container. The container comes from the class factory's data manager and is
 * looked up only on first use, then cached, so the constructor only stores the factory. Every
 * method returns the container's result unchanged. GetFirmwareByIDAsync is the only method that
 * builds its own task; the others pass the container's tasks back without awaiting them.
 */
using System.Threading.Tasks;

using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.Replies;

using Types.ElectronicProducts.Firmwares;
using Types.General;

namespace ElectronicProductServices.FirmwareService
{
public class FirmwaresService : IFirmwaresService
{
    private IClassFactory _ClassFactory = null;
    private IServiceManager _ServiceManager = null;

    /// <summary>
    /// Stays null until the Container property first resolves it.
    /// </summary>
    private IFirmwaresEntityContainer _Container = null;


    public FirmwaresService(IClassFactory classFactory)
    {
        _ClassFactory = classFactory;
    }

    private IClassFactory ClassFactory => _ClassFactory;
    private IServiceManager ServiceManager
    {
        get
        {
            // Lazy resolve: the service manager is fetched from the factory once and reused
            // afterwards.
            if (_ServiceManager == null)
            {
                _ServiceManager = ClassFactory.Managers.ServiceManager();
            }
            return _ServiceManager;
        }
    }

    private IFirmwaresEntityContainer Container
    {
        get
        {
            // The first read goes from the data manager to the electronic products data container
            // and then to its firmware entity container; later reads reuse the cached one.
            if (_Container == null)
            {
                _Container = _ClassFactory.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IFirmwaresEntityContainer>();
            }
            return _Container;
        }
    }

    public Interfaces.Entities.EntityRanges.IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo)
    {
        return Container.GetFirmwaresRangeByType(firmwareType, rangeFrom, rangeTo);
    }

    public Task<IFirmware> GetFirmwareByIDAsync(int idFirmware)
    {
        // Runs the synchronous lookup on a thread-pool thread, so any exception from the container
        // appears when the task is awaited.
        return Task.Run(() => GetFirmwareByID(idFirmware));
    }

    public IFirmware GetFirmwareByID(int idFirmware)
    {
        return Container.GetFirmwareByID(idFirmware);
    }

    public int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue)
    {
        // Nothing is checked here; the record version and both values go to the container
        // unchanged, and its integer result is returned as is.
        return Container.SetFirmwareField(idFirmware, recordVersion, idField, oldValue, newValue);
    }

    public Interfaces.Entities.ElectronicProducts.Summaries.IFirmwaresSummaryByType GetFirmwaresSummaryByType()
    {
        return Container.GetFirmwaresSummaryByType();
    }

    public Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(AACompanyCode aaCompanyCode, FirmwareType firmwareType)
    {
        // Handing back the container's task means an exception the container throws before
        // creating its task reaches the caller at once, not through the task.
        return Container.GetElectronicProductAssignableFirmwaresAsync(aaCompanyCode, firmwareType);
    }

    public Task<IFirmware> CreateFirmwareAsync(INewFirmwareInformation newFirmwareInformation)
    {
        return Container.CreateFirmwareAsync(newFirmwareInformation);
    }

    public Task DeleteFirmwareAsync(int idFirmware)
    {
        return Container.DeleteFirmwareAsync(idFirmware);
    }

    public Task<int> CountFirmwaresByTypeAsync(FirmwareType type, AACompanyCode aaCompanyCode)
    {
        return Container.CountFirmwaresByTypeAsync(type, aaCompanyCode);
    }

    public Task UpdateFirmwareAsync(IFirmware firmware)
    {
        return Container.UpdateFirmwareAsync(firmware);
    }
    public Task CreateElectronicProductBinaryDataAsync(IFirmware firmware)
    {
        return Container.CreateElectronicProductBinaryDataAsync(firmware);
    }

    public Task UpdateElectronicProductBinaryDataAsync(IFirmware firmware)
    {
        return Container.UpdateElectronicProductBinaryDataAsync(firmware);
    }

    public Task DeleteElectronicProductBinaryDataAsync(IFirmware firmware)
    {
        return Container.DeleteElectronicProductBinaryDataAsync(firmware);
    }

    public Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware)
    {
        return Container.GetLastMinorVersionByMajorVersionAsync(firmware);
    }
}

}
