using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Actions.Utils;
using Commands;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.CmdParameters.Fields;
using Commands.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Bootloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using ParametersManager.Parameters.ElectronicProducts.ElectronicProducts;
using Types;
using Types.General;
using UIModel;
using UIModel.ElectronicProducts.Firmwares;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card of an ASIC2 electronic product, opened with the parameter its action
    /// leaves: a new or cloned product is created, a product of the list is saved. The firmware,
    /// bootloader and downloader of a new product are chosen on their selection cards, which hand
    /// the choice back to the card that asked; a product that exists keeps them, as its save
    /// sets its name and comments only. A product that exists saves its other fields one at a
    /// time, each through its group's field command.
    /// </summary>
    public class VMASIC2ElectronicProductCard : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;
        private Type _asked;

        public VMASIC2ElectronicProductCard(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            ShowASIC2ElectronicProductCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowASIC2ElectronicProductCardParameter>();
            IElectronicProduct product = parameter.ElectronicProduct;
            UIBehaviour mode = parameter.Behaviour == UIBehaviour.Add ? UIBehaviour.Create : UIBehaviour.Update;
            UIBehaviour assignedMode = product.Assigned ? UIBehaviour.ReadOnly : UIBehaviour.Edit;
            CmdParamsUpdateOrCreateElectronicProduct = new CmdParamsUpdateOrCreateElectronicProduct { ElectronicProduct = product, Mode = mode };
            CmdParamsSelectFirmwareForElectonicProduct = new CmdParamsSelectFirmwareForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductType = product.ElectronicProductType };
            CmdParamsSelectBootloaderForElectonicProduct = new CmdParamsSelectBootloaderForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductType = product.ElectronicProductType };
            CmdParamsSelectDownloaderForElectonicProduct = new CmdParamsSelectDownloaderForElectonicProduct { Mode = mode, AssignedMode = assignedMode, ElectronicProductASICType = product.ASICType };
            CmdUpdateOrCreateElectronicProduct = classFactory.Commands.ResolveCommand<CmdUpdateOrCreateElectronicProduct>();
            CmdSelectFirmwareForElectonicProduct = Asking<FirmwareWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectFirmwareForElectonicProduct>());
            CmdSelectBootloaderForElectronicProduct = Asking<BootloaderWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectBootloaderForElectronicProduct>());
            CmdSelectDownloaderForElectronicProduct = Asking<DownloaderWasSelectedMessage>(classFactory.Commands.ResolveCommand<CmdSelectDownloaderForElectronicProduct>());
            ShowFirmware();
            if (!IsNew)
            {
                ShowFields(classFactory, product);
            }
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            Take<FirmwareWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDFirmware = m.Item.ID;
                ShowFirmware();
            });
            Take<BootloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDBootloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
            Take<DownloaderWasSelectedMessage>(m =>
            {
                ElectronicProduct.Ref_IDDownloader = m.Item.ID;
                Changed(nameof(ElectronicProduct));
            });
        }

        /// <summary>
        /// A product not yet created; one that exists shows its number, version, active flag and
        /// parts without offering them for edit.
        /// </summary>
        public bool IsNew => CmdParamsUpdateOrCreateElectronicProduct.Mode == UIBehaviour.Create;

        public IElectronicProduct ElectronicProduct => CmdParamsUpdateOrCreateElectronicProduct.ElectronicProduct;

        /// <summary>
        /// The product's firmware as a row, whose command opens the choice of another one of the
        /// type the product needs; none while the product has no firmware.
        /// </summary>
        public IFirmwareListItem Firmware { get; private set; }

        public CmdUpdateOrCreateElectronicProduct CmdUpdateOrCreateElectronicProduct { get; }

        public CmdParamsUpdateOrCreateElectronicProduct CmdParamsUpdateOrCreateElectronicProduct { get; }

        /// <summary>
        /// The text fields of a product that exists: its options, list sizes, key firmware data
        /// settings and the fields of the motor driver it uses, numbered and read as the edit
        /// conflict handling of each group reads them. The motor direction, which no text gives,
        /// is not among them.
        /// </summary>
        public IReadOnlyList<ProductField> Fields { get; private set; } = new ProductField[0];

        /// <summary>
        /// The fields of those groups that are on or off.
        /// </summary>
        public IReadOnlyList<ProductField> Flags { get; private set; } = new ProductField[0];

        public IReadOnlyList<short> MotorDrivers { get; } = new short[] { 1, 2, 3 };

        public ICommand CmdUpdateElectronicProductMotorDriver { get; private set; }

        public CmdParamsUpdateEntityField CmdParamsUpdateElectronicProductMotorDriver { get; private set; }

        public ICommandBase CmdSelectFirmwareForElectonicProduct { get; }

        public CmdParamsSelectFirmwareForElectonicProduct CmdParamsSelectFirmwareForElectonicProduct { get; }

        public ICommandBase CmdSelectBootloaderForElectronicProduct { get; }

        public CmdParamsSelectBootloaderForElectonicProduct CmdParamsSelectBootloaderForElectonicProduct { get; }

        public ICommandBase CmdSelectDownloaderForElectronicProduct { get; }

        public CmdParamsSelectDownloaderForElectonicProduct CmdParamsSelectDownloaderForElectonicProduct { get; }

        private void ShowFirmware()
        {
            IFirmware firmware = ElectronicProduct.Firmware;
            Firmware = firmware == null ? null : new FirmwareListItem(_classFactory, firmware)
            {
                CmdLaunchFirmwareSelection = Asking<FirmwareWasSelectedMessage>(_classFactory.Commands.ResolveCommandLaunchFirmwareSelection()),
                CmdParamsLaunchFirmwareSelection = new CmdParamsLaunchFirmwareSelection
                {
                    Firmware = firmware,
                    FirmwareType = ElectronicProductListConversions.ElectronicProductTypeToFirmwareTypeNeeded(ElectronicProduct.ElectronicProductType)
                }
            };
            Changed(nameof(Firmware));
            Changed(nameof(ElectronicProduct));
        }

        /// <summary>
        /// The battery capacities the option field command takes, by the number stored for each.
        /// </summary>
        private static readonly string[] BatteryCapacities = { "2.44", "2.48", "2.53", "2.57", "2.61", "2.65", "2.69", "2.73", "2.78", "2.82", "2.86", "2.90", "2.94", "2.99", "3.02", "3.06" };

        private void ShowFields(IClassFactory classFactory, IElectronicProduct product)
        {
            int idInstallation = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation?.ID ?? 0;
            CmdParamsUpdateEntityField Field(int idField, object value) =>
                new CmdParamsUpdateEntityField { ID = idInstallation + ";" + product.ID, IDField = idField, Entity = product, OldValue = value, NewValue = value };
            var fields = new List<ProductField>();
            // Each group's fields count from 1; the options are the most, up to the pairing mode.
            IEnumerable<int> numbered = Enumerable.Range(1, (int)ElectronicProductOptionField.PairingMode);
            void Add<TCommand>(string group, Func<int, IElectronicProduct, object> read) where TCommand : ICommand
            {
                ICommand save = Saving(product, classFactory.Commands.ResolveCommand<TCommand>());
                foreach (int idField in numbered)
                {
                    object value = read(idField, product);
                    if (value != null && !(value is Enum))
                    {
                        fields.Add(new ProductField(group, save, Field(idField, value is bool ? value : value.ToString())));
                    }
                }
            }

            Add<CmdUpdateElectronicProductOptionField>("Options", (idField, p) => idField <= (int)ElectronicProductOptionField.BatteryCapacityLowLoad
                ? BatteryCapacities.ElementAtOrDefault((short)HandlerConflicts.GetNewOptionsFieldValue(idField, p)) : HandlerConflicts.GetNewOptionsFieldValue(idField, p));
            Add<CmdUpdateElectronicProductListSizesField>("List sizes", HandlerConflicts.GetNewListSizesFieldValue);
            Add<CmdUpdateElectronicProductKeyFirmwareDataSettingsField>("Key firmware data", HandlerConflicts.GetNewKeyFirmwareDataSettingsFieldValue);
            short motorDriver = product.ElectronicProductCylFeatures.MotorInfo.MotorDriver;
            switch (motorDriver)
            {
                case 1: Add<CmdUpdateElectronicProductMotorDriver1Field>("Motor driver 1", HandlerConflicts.GetNewMotor1FieldValue); break;
                case 2: Add<CmdUpdateElectronicProductMotorDriver2Field>("Motor driver 2", HandlerConflicts.GetNewMotor2FieldValue); break;
                case 3: Add<CmdUpdateElectronicProductMotorDriver3Field>("Motor driver 3", HandlerConflicts.GetNewMotor3FieldValue); break;
            }

            Fields = fields.Where(f => !(f.Parameter.OldValue is bool)).ToList();
            Flags = fields.Where(f => f.Parameter.OldValue is bool).ToList();
            CmdUpdateElectronicProductMotorDriver = Saving(product, classFactory.Commands.ResolveCommand<CmdUpdateElectronicProductMotorDriver>());
            CmdParamsUpdateElectronicProductMotorDriver = Field(1, motorDriver);
        }

        /// <summary>
        /// A field the server took is the one stored, so that its next edit starts from it.
        /// </summary>
        private static ICommand Saving(IElectronicProduct product, ICommand save) => RelayCommand.CreateFrom(save.CanExecute, parameter =>
        {
            int recordVersion = product.RecordVersion;
            save.Execute(parameter);
            if (product.RecordVersion != recordVersion)
            {
                var field = (CmdParamsUpdateEntityField)parameter;
                field.OldValue = field.NewValue;
            }
        });

        /// <summary>
        /// Runs a selection for a new product, whose choice this card then takes.
        /// </summary>
        private ICommandBase Asking<TMessage>(ICommand selection)
        {
            bool canAsk(object parameter) => IsNew && selection.CanExecute(parameter);
            return RelayCommand.CreateFrom(canAsk, parameter =>
            {
                if (canAsk(parameter))
                {
                    _asked = typeof(TMessage);
                    selection.Execute(parameter);
                }
            });
        }

        /// <summary>
        /// The choice a selection card hands back is taken by the card that asked for it only.
        /// </summary>
        private void Take<TMessage>(Action<TMessage> take) where TMessage : IMessageBase => _subscriptions.Subscribe<TMessage>(message =>
        {
            if (_asked == typeof(TMessage))
            {
                _asked = null;
                take(message);
            }
        });

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();

        /// <summary>
        /// A field of the product, saved by its group's command.
        /// </summary>
        public class ProductField
        {
            public ProductField(string group, ICommand save, CmdParamsUpdateEntityField parameter)
            {
                Group = group;
                Save = save;
                Parameter = parameter;
            }

            public string Group { get; }

            public ICommand Save { get; }

            public CmdParamsUpdateEntityField Parameter { get; }
        }
    }
}
