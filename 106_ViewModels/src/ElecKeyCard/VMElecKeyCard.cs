using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using ViewModels.Base;

namespace ViewModels.ElecKeyCard
{
    /// <summary>
    /// The card of the key selected in a key list: loads the key (through the key service of the
    /// active system) each time the list asks to show it, with the reprogram and delete commands
    /// the screen offers.
    /// </summary>
    public class VMElecKeyCard : VMCardInList<IElectronicKey>
    {
        public VMElecKeyCard(IClassFactory classFactory, Option<IContextOptionCommand> reprogramKey, Option<IContextOptionCommand> deleteSelected)
            : base(classFactory, nameof(ElectronicKey))
        {
            CmdReprogramKey = reprogramKey.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsReprogramKey = reprogramKey.Map(c => c.CommandParameter).ValueOr((object)null);
            CmdDelete = deleteSelected.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsDelete = deleteSelected.Map(c => c.CommandParameter).ValueOr((object)null);
            var serviceManager = classFactory.Managers.ServiceManager();
            LoadOn<ShowSimpleKeyCardInListMessage>(m => serviceManager
                .GetService<IElectronicKeysService>(serviceManager.GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem)
                .GetElectronicKeyByID(m.KeyId));
        }

        public IElectronicKey ElectronicKey => Element;

        public ICommand CmdReprogramKey { get; }

        public object CmdParamsReprogramKey { get; }

        public ICommand CmdDelete { get; }

        public object CmdParamsDelete { get; }
    }
}
