using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using ViewModels.Base;

namespace ViewModels.Groups
{
    /// <summary>
    /// The card of the key group selected in the group list: loads the group each time the list
    /// asks to show it, and offers marking all its keys for programming.
    /// </summary>
    public class VMKeyGroupCard : VMCardInList<IKeyGroup>
    {
        public VMKeyGroupCard(IClassFactory classFactory, IKeyGroupsService keyGroupsService, IElectronicKeysService electronicKeysService, Option<IContextOptionCommand> markAllForProgramming)
            : base(classFactory, nameof(KeyGroup))
        {
            CmdMarkAllForProgramming = markAllForProgramming.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsMarkAllForProgramming = markAllForProgramming.Map(c => c.CommandParameter).ValueOr((object)null);
            LoadOn<ShowSimpleKeyGroupCardInListMessage>(m => keyGroupsService.GetKeyGroupByID(m.KeyGroupId, true));
        }

        public IKeyGroup KeyGroup => Element;

        public ICommand CmdMarkAllForProgramming { get; }

        public object CmdParamsMarkAllForProgramming { get; }
    }
}
