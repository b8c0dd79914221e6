using System.IO;
using Commands.CmdParameters.Lists.BootloaderList;
using Commands.DownloaderList;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts;
using Types.General;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.BootloaderCard
{
    /// <summary>
    /// The new bootloader card, opened with the parameter its action leaves: a new bootloader of
    /// the node selected, or one cloned from the bootloader selected, takes the file it is read
    /// from and is created.
    /// </summary>
    public class VMBootloaderCard : VMLanguage
    {
        private string _filePath;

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

        /// <summary>
        /// The file the bootloader is read from; its name is the bootloader's file name.
        /// </summary>
        public string FilePath
        {
            get => _filePath;
            set
            {
                _filePath = value;
                CmdParamsUpdateOrCreateBootloader.BinaryData = File.ReadAllBytes(value);
                Bootloader.Filename = Path.GetFileName(value);
                Changed(nameof(FilePath));
            }
        }

        public CmdUpdateOrCreateBootloader CmdUpdateOrCreateBootloader { get; }

        public CmdParamsUpdateOrCreateBootloader CmdParamsUpdateOrCreateBootloader { get; }
    }
}
