/*
 * Declares electronic product operations: ranges and a summary by type, lookups, creation, update
 * and deletion, export and import as byte arrays, and search by product number and version. Field
 * edits are split by section: general, options, list sizes, key firmware data settings and three
 * motor drivers. Each takes the same ID, record version, field ID and old and new values.
 */
using System.Threading.Tasks;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Programming;
using Interfaces.Services.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Optional.Collections;
using Types.ElectronicProducts.ElectronicProductList;

namespace Interfaces.Services
{
    using Collections;
    using Entities.EntityRanges;

    public interface IElectronicProductsService
    {
        IElectronicProductsRangeInformation GetElectronicProductsRangeByType(ElectronicProductType electronicProductType, int rangeFrom, int rangeTo);

        Task<IElectronicProduct> GetElectronicProductByIDAsync(int idElectronicProduct);

        IElectronicProduct GetElectronicProductByID(int idElectronicProduct);

        IElectronicProductsSummaryByType GetElectronicProductsSummaryByType();

        int SetElectronicProductGeneralField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        int SetElectronicProductOptionField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        int SetElectronicProductListSizesField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        int SetElectronicProductKeyFirmwareDataSettingsField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        Task DeleteElectronicProductAsync(int idElectronicProduct);

        /// <summary>
        /// Changing the motor driver itself passes the old and new values as short and returns an
        /// IChangeElectronicProductMotorDriverInformation instead of an int.
        /// </summary>
        IChangeElectronicProductMotorDriverInformation SetElectronicProductMotorDriver(int idElectronicProduct, int recordVersion, short oldMotorDriver, short newMotorDriver);

        int SetElectronicProductMotorDriver1Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        int SetElectronicProductMotorDriver2Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        int SetElectronicProductMotorDriver3Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue);

        Task<IElectronicProduct> CreateNewElectronicProductAsync(IElectronicProduct electronicProduct);

        /// <summary>
        /// Export returns raw bytes, shaped by ExportOptionsElectronicProductType and a selected
        /// list item.
        /// </summary>
        Task<byte[]> ExportElectronicProducts(ExportOptionsElectronicProductType exportOptions, IElectronicProductListItem selectedElectronicProduct);

        /// <summary>
        /// Import takes the file bytes and an overwrite flag, returning import statistics.
        /// </summary>
        Task<IImportElectronicProductsStatistics> ImportElectronicProducts(byte[] fileData, bool overWriteExisting);

        Task UpdateElectronicProductAsync(IElectronicProduct electronicProduct);

        /// <summary>
        /// Returns a view, so several products can match one number and version within an
        /// installation.
        /// </summary>
        Task<IEntityView<IElectronicProduct>> SelectElectronicProductByProductNoAndVersion(int idInstallation, int number, int version);
    }
}
