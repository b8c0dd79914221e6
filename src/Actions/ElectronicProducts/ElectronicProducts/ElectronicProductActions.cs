using System;
using System.IO;
using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using Interfaces.IO;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using Parameters.ElectronicProducts.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts.ElectronicProduct;
using ParametersManager.Parameters.ElectronicProducts.ElectronicProducts;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;
using Types.Views;

namespace Actions.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// The electronic products of the installation: their card, each group of fields, the
    /// preselected products, and export and import. Field edits go to the server, which answers
    /// with the new record version; a refused edit puts the old value back in the card; one that met another user's edit asks which to keep.
    /// </summary>
    public class ElectronicProductActions : ElectronicProductActionsBase, IElectronicProductActions
    {
        public ElectronicProductActions(IClassFactory classFactory) : base(classFactory, null)
        {
        }

        private IElectronicProductsService ElectronicProductsService => GetService<IElectronicProductsService>();

        /// <summary>
        /// An edit that met another user's edit is handed, with the product as stored now, to the
        /// conflict handling of its group of fields.
        /// </summary>
        private void SetField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue, Func<int> setField,
            Action<IElectronicProduct, IElectronicProduct, int, int, object> conflict)
        {
            SetField(setField,
                v => electronicProduct.RecordVersion = v,
                () => MessageManager.Send(new ElectronicProductChangedMessage(electronicProduct)),
                () => MessageManager.Send(new ElectronicProductFieldCancelUpdateMessage(idField, oldValue)),
                () => conflict(ElectronicProductsService.GetElectronicProductByID(idElectronicProduct), electronicProduct, idElectronicProduct, idField, newValue));
        }

        public void SetElectronicProductGeneralFieldAsync(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductGeneralField(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductGeneralConflict);
        }

        public void SetElectronicProductOptionField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductOptionField(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductOptionsEditConflict);
        }

        public void SetElectronicProductListSizesField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductListSizesField(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductListSizesEditConflict);
        }

        public void SetElectronicProductKeyFirmwareDataSettingsField(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductKeyFirmwareDataSettingsField(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductKeyFirmwareDataSettingsEditConflict);
        }

        public void SetElectronicProductMotor1Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductMotorDriver1Field(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductMotor1EditConflict);
        }

        public void SetElectronicProductMotor2Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductMotorDriver2Field(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductMotor2EditConflict);
        }

        public void SetElectronicProductMotor3Field(IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object oldValue, object newValue)
        {
            SetField(electronicProduct, idElectronicProduct, idField, oldValue, newValue, () => ElectronicProductsService.SetElectronicProductMotorDriver3Field(idElectronicProduct, electronicProduct.RecordVersion, idField, oldValue, newValue),
                Utils.HandlerConflicts.HandleElectronicProductMotor3EditConflict);
        }

        public void SetElectronicProductMotorDriver(IElectronicProduct electronicProduct, int idElectronicProduct, short oldValue, short newValue)
        {
            var information = ElectronicProductsService.SetElectronicProductMotorDriver(idElectronicProduct, electronicProduct.RecordVersion, oldValue, newValue);
            electronicProduct.RecordVersion = information.RecordVersion;
            MessageManager.Send(new ElectronicProductChangedMessage(electronicProduct));
        }

        public void ShowElectronicProductCard(IElectronicProduct electronicProduct, UIBehaviour behaviour)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(ShowASIC2ElectronicProductCardParameter.CreateParameterToViewElectronicProduct(electronicProduct));
            MessageManager.Send(new ShowSimpleElectronicProductCardInListMessage(electronicProduct, behaviour));
        }

        public void ShowNewElectronicProductCard(IElectronicProductListItem currentElectronicProductListItem)
        {
            OpenView(ShowASIC2ElectronicProductCardParameter.CreateParameterToCreateElectronicProduct(ClassFactory, currentElectronicProductListItem.ItemType, currentElectronicProductListItem.ASICType), ViewType.ASIC2ElectronicProductCard);
        }

        public void ShowCloneElectronicProductCard(IElectronicProductListItem currentElectronicProductListItem)
        {
            IElectronicProduct electronicProduct = ElectronicProductsService.GetElectronicProductByID(currentElectronicProductListItem.ID);
            OpenView(ShowASIC2ElectronicProductCardParameter.CreateParameterToCloneElectronicProduct(electronicProduct), ViewType.ASIC2ElectronicProductCard);
        }

        public async Task UpdateElectronicProductAndCloseCard(IElectronicProduct electronicProduct)
        {
            await ElectronicProductsService.UpdateElectronicProductAsync(electronicProduct);
            MessageManager.Send(new ElectronicProductChangedMessage(electronicProduct));
            MessageManager.Send(new CloseViewMessage(ViewType.ASIC2ElectronicProductCard));
        }

        public async Task<IElectronicProduct> CreateElectronicProductAsync(IElectronicProduct electronicProduct)
        {
            IElectronicProduct created = await ElectronicProductsService.CreateNewElectronicProductAsync(electronicProduct);
            MessageManager.Send(new ElectronicProductCreatedMessage(created));
            MessageManager.Send(new CloseViewMessage(ViewType.ASIC2ElectronicProductCard));
            return created;
        }

        /// <summary>
        /// The selection card hands the chosen product to whoever asked for it.
        /// </summary>
        public void TryToPreselectElectronicProduct(PreselectedElectronicProductType preselectedElectronicProductType, IElectronicProduct electronicProduct)
        {
            MessageManager.Send(new ElectronicProductWasSelectedMessage(preselectedElectronicProductType, electronicProduct));
            MessageManager.Send(new CloseViewMessage(ViewType.ElectronicProductSelectionCard));
        }

        public void SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType preselectedType, object command)
        {
            OpenView(new ElectronicProductSelectionCardParameter(preselectedType, command), ViewType.ElectronicProductSelectionCard);
        }

        public IGetASIC2ElectronicProductFieldResult GetElectronicProductField(int idInstallation, int idElectronicProduct, int idField)
        {
            IElectronicProduct electronicProduct = ElectronicProductsService.GetElectronicProductByID(idElectronicProduct);
            object value;
            switch ((ElectronicProductField)idField)
            {
                case ElectronicProductField.InternalName: value = electronicProduct.Name; break;
                case ElectronicProductField.Deleted: value = electronicProduct.Deleted; break;
                case ElectronicProductField.Comments: value = electronicProduct.Notes; break;
                default: value = null; break;
            }

            return new FieldResult { IDInstallation = idInstallation, IDElectronicProduct = idElectronicProduct, IDField = idField, Value = value };
        }

        public void ShowSelectOptionsElectronicProducts(IElectronicProductListItem SelectedElectronicProduct)
        {
            OpenView(new SelectedElectronicProductToExportParameter(SelectedElectronicProduct), ViewType.SelectOptionsExportElectronicProducts);
        }

        public async Task ExportElectronicProducts(string fileName, ExportOptionsElectronicProductType exportOptions, IElectronicProductListItem selectedElectronicProduct)
        {
            byte[] data = await ElectronicProductsService.ExportElectronicProducts(exportOptions, selectedElectronicProduct);
            File.WriteAllBytes(fileName, data);
            MessageManager.Send(new ElectronicProductsExportedMessage());
        }

        /// <summary>
        /// Products already in the installation are kept; the statistics of the import are shown.
        /// </summary>
        public async Task ImportElectronicProducts()
        {
            string fileName = IoCContainer.IoC.Resolve<IOpenDialog>().ShowDialog("", "EPF files (.epf)|*.epf");
            if (fileName == null)
            {
                return;
            }

            var statistics = await ElectronicProductsService.ImportElectronicProducts(File.ReadAllBytes(fileName), false);
            MessageManager.Send(new ElectronicProductsImportedMessage());
            MessageManager.Send(new RefreshElectronicProductListMessage());
            OpenView(new ImportElectronicProductsStatisticsParameter(statistics), ViewType.ImportElectronicProductsStatistics);
        }

        private class FieldResult : IGetASIC2ElectronicProductFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDElectronicProduct { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
