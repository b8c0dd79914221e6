using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.CylinderList;
using Optional;
using ViewModels.Base;

namespace ViewModels.Cylinder
{
    /// <summary>
    /// The card of the cylinder selected in a cylinder list: loads the cylinder each time the list
    /// asks to show it (a message with no id clears the card), with the transfer command the
    /// installation offers.
    /// </summary>
    public class VMCylinderCard : VMCardInList<ICylinder>
    {
        public VMCylinderCard(IClassFactory classFactory, Option<IContextOptionCommand> transfer, ICylindersService cylindersService, ISystemContext systemContext)
            : base(classFactory, nameof(Cylinder))
        {
            CmdTransfer = transfer.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsTransfer = transfer.Map(c => c.CommandParameter).ValueOr((object)null);
            LoadOn<ShowSimpleCylinderCardInListMessage>(m => m.CylinderId.HasValue ? cylindersService.GetCylinderByID(m.CylinderId.Value) : null);
        }

        public ICylinder Cylinder => Element;

        public ICommand CmdTransfer { get; }

        public object CmdParamsTransfer { get; }
    }
}
