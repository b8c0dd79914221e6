/*
 * Declares electronic product operations: paged reads and a summary by type, lookup by id, and
 * field edits split by section. The sections are general, options, list sizes, key firmware
 * settings, and motor drivers 1 to 3. The interface also covers creation, update, deletion, lookup
 * by product number and version, and export and import of product files. Every section field
 * setter takes the product id, the record version, a field id and the old and new values, and
 * returns an int.
 */
using System.Threading.Tasks;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Services.ElectronicProducts;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Interfaces.Collections;
using Types.General;
using Types.ElectronicProducts.ElectronicProductList;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IElectronicProductsTransceiverDispatcher
    {
        IElectronicProductsRangeInformation GetElectronicProductsRangeByType(ElectronicProductType electronicProductType, int rangeFrom, int rangeTo);

        IElectronicProduct GetElectronicProductByID(int idElectronicProduct);

        IElectronicProductsSummaryByType GetElectronicProductsSummaryByType();

        int SetElectronicProductGeneralField(int idElectronicProduct, int recordVersion, int idField, 
                                                            object oldValue, object newValue);

        int SetElectronicProductOptionField(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);

        int SetElectronicProductListSizesField(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);

        int SetElectronicProductKeyFirmwareDataSettingsField(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);

        int SetElectronicProductMotorDriver1Field(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);

        int SetElectronicProductMotorDriver2Field(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);
        int SetElectronicProductMotorDriver3Field(int idElectronicProduct, int recordVersion, int idField,
                                                        object oldValue, object newValue);

        Task<IElectronicProduct> CreateNewElectronicProductAsync(IElectronicProduct electronicProduct);

        /// <summary>
        /// Changing the motor driver uses short old and new values and returns an
        /// IChangeElectronicProductMotorDriverInformation rather than an int.
        /// </summary>
        IChangeElectronicProductMotorDriverInformation SetElectronicProductMotorDriver(int idElectronicProduct, int recordVersion,
            short oldMotorDriver, short newMotorDriver);

        Task UpdateElectronicProductAsync(IElectronicProduct electronicProduct);

        Task DeleteElectronicProductAsync(int idElectronicProduct);

        /// <summary>
        /// Returns an entity list rather than a single product, so the number and version pair is
        /// not assumed to be unique within the installation.
        /// </summary>
        Task<IEntityList<IElectronicProduct>> SelectElectronicProductByProductNoAndVersion(int idInstallation,
            int number, int version);

        /// <summary>
        /// The export comes back as bytes, shaped by the export options and the product selected in
        /// the list.
        /// </summary>
        Task<byte[]> ExportElectronicProducts(ExportOptionsElectronicProductType exportOptions,
            IElectronicProductListItem selectedElectronicProduct);

        /// <summary>
        /// Import reads a byte array, overWriteExisting is passed through with it, and the result
        /// is returned as import statistics.
        /// </summary>
        Task<IImportElectronicProductsStatistics> ImportElectronicProducts(byte[] fileData, bool overWriteExisting);
    }
}
