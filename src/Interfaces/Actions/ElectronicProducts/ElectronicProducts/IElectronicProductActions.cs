/*
 * Declares the electronic product operations behind product cards and lists. These show new,
 * cloned or existing cards, read fields, create products, preselect products, and export and
 * import them. Field writes are grouped by section: general, options, list sizes, key firmware
 * data settings, three motors and the motor driver. Each field setter takes the product, its id, a
 * field id and the old and new values, but the motor driver setter uses short values instead of
 * object.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using System.Threading.Tasks;
using Types.ElectronicProducts;
using Types.General;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace Interfaces.Actions.ElectronicProducts.ElectronicProducts
{
    public interface IElectronicProductActions
    {
        /// <summary>
        /// Returns void, so a caller gets no task to await for this general-field write.
        /// </summary>
        void SetElectronicProductGeneralFieldAsync(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);
        void ShowElectronicProductCard(IElectronicProduct electronicProduct, UIBehaviour behaviour);
        void ShowNewElectronicProductCard(IElectronicProductListItem currentElectronicProductListItem);
        void ShowCloneElectronicProductCard(IElectronicProductListItem currentElectronicProductListItem);
        Task UpdateElectronicProductAndCloseCard(IElectronicProduct electronicProduct);

        void TryToPreselectElectronicProduct(PreselectedElectronicProductType preselectedElectronicProductType, IElectronicProduct electronicProduct);
        void SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType preselectedType, object command);
        /// <summary>
        /// Unlike the setters, the field reader needs the installation id as well as the product
        /// id.
        /// </summary>
        IGetASIC2ElectronicProductFieldResult GetElectronicProductField(int idInstallation, int idElectronicProduct, int idField);

        void SetElectronicProductOptionField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);

        void SetElectronicProductListSizesField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);

        /// <summary>
        /// Creation hands back the resulting IElectronicProduct as the task result.
        /// </summary>
        Task<IElectronicProduct> CreateElectronicProductAsync(IElectronicProduct electronicProduct);
        void SetElectronicProductKeyFirmwareDataSettingsField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);
        void SetElectronicProductMotor1Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);
        void SetElectronicProductMotor2Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);
        void SetElectronicProductMotor3Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue);
        void SetElectronicProductMotorDriver(IElectronicProduct electronicProduct, int idElectronicProduct, short oldValue, short newValue);
        void ShowSelectOptionsElectronicProducts(IElectronicProductListItem SelectedElectronicProduct);

        /// <summary>
        /// Export takes a target file name, export options and the selected list item, while import
        /// takes no arguments.
        /// </summary>
        Task ExportElectronicProducts(string fileName, ExportOptionsElectronicProductType exportOptions, IElectronicProductListItem selectedElectronicProduct);
        Task ImportElectronicProducts();
    }
}
