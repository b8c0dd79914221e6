/*
 * A contact information row with settable type, name and value. It has a read-only observable
 * collection of nested items and a read-only command and parameters for showing those items.
 */
using Interfaces.Commands;
using Interfaces.Entities.Misc.ContactInformation;
using System.Collections.ObjectModel;
using Types.Entities.Misc;
using Types.UI;

namespace Interfaces.UI.Misc
{
    public interface IUIContactInformationItem
    {
        ContactInformationItemType Type { get; set; }

        string Name { get; set; }

        string Value { get; set; }

        ObservableCollection<IContactInformationItem> Items { get; }

        ICmdParamsShowContactInformationItems CmdParamsShowContactInformationItems { get; }

        ICommandBase CmdShowContactInformationItems { get; }
    }
}
