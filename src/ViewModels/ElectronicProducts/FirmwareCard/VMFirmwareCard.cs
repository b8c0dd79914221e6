using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts.Firmware;
using Types.General;

namespace ViewModels.ElectronicProducts.FirmwareCard
{
    /// <summary>
    /// The firmware card, opened with the parameter its action leaves: a firmware of the list is
    /// edited and saved, and its card closes; a new firmware, or one cloned from the firmware
    /// selected, takes the file it is read from and is created.
    /// </summary>
    public class VMFirmwareCard : VMBinaryCard
    {
        public VMFirmwareCard(IClassFactory classFactory)
        {
            ShowFirmwareCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowFirmwareCardParameter>();
            bool isNew = parameter.Behaviour == UIBehaviour.Create || parameter.Behaviour == UIBehaviour.Add;
            IFirmware firmware = parameter.Firmware;
            if (parameter.CurrentItem?.Item is IFirmware source)
            {
                firmware = source.Clone();
                firmware.ID = 0;
            }

            CmdParamsUpdateOrCreateFirmware = new CmdParamsUpdateOrCreateFirmware
            {
                Firmware = firmware,
                List = parameter.List,
                CurrentFirmwareListItem = parameter.CurrentItem,
                Mode = isNew ? UIBehaviour.New : UIBehaviour.Saved
            };
            CmdUpdateOrCreateFirmware = classFactory.Commands.ResolveCommand<CmdUpdateOrCreateFirmware>();
        }

        public IFirmware Firmware => CmdParamsUpdateOrCreateFirmware.Firmware;

        public CmdUpdateOrCreateFirmware CmdUpdateOrCreateFirmware { get; }

        public CmdParamsUpdateOrCreateFirmware CmdParamsUpdateOrCreateFirmware { get; }

        protected override void TakeFile(string fileName, byte[] binaryData)
        {
            CmdParamsUpdateOrCreateFirmware.BinaryData = binaryData;
            Firmware.Filename = fileName;
        }
    }
}
