using Commands.CmdParameters.Lists.BootloaderList;
using Commands.DownloaderList;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts;
using Types.General;

namespace ViewModels.ElectronicProducts.BootloaderCard
{
    /// <summary>
    /// The new bootloader card, opened with the parameter its action leaves: a new bootloader of
    /// the node selected, or one cloned from the bootloader selected, takes the file it is read
    /// from and is created.
    /// </summary>
    public class VMBootloaderCard : VMBinaryCard
    {
        public VMBootloaderCard(IClassFactory classFactory)
        {
            ShowBootloaderCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowBootloaderCardParameter>();
            IBootloader bootloader = parameter.Bootloader;
            if (parameter.CurrentItem?.Item is IBootloader source)
            {
                bootloader = source.Clone();
                bootloader.ID = 0;
            }

            CmdParamsUpdateOrCreateBootloader = new CmdParamsUpdateOrCreateBootloader
            {
                Bootloader = bootloader,
                List = parameter.List,
                CurrentBootloaderListItem = parameter.CurrentItem,
                Mode = UIBehaviour.Create
            };
            CmdUpdateOrCreateBootloader = classFactory.Commands.ResolveCommand<CmdUpdateOrCreateBootloader>();
        }

        public IBootloader Bootloader => CmdParamsUpdateOrCreateBootloader.Bootloader;

        public CmdUpdateOrCreateBootloader CmdUpdateOrCreateBootloader { get; }

        public CmdParamsUpdateOrCreateBootloader CmdParamsUpdateOrCreateBootloader { get; }

        protected override void TakeFile(string fileName, byte[] binaryData)
        {
            CmdParamsUpdateOrCreateBootloader.BinaryData = binaryData;
            Bootloader.Filename = fileName;
        }
    }
}
