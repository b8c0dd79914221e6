using System.Collections.ObjectModel;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.UI.Misc;
using Types.Entities.Misc;
using Utilities;

namespace UIModel.Misc
{
    /// <summary>
    /// Contact information entry shown in a row; its command shows the sub-entries in Items.
    /// The constructor parameter names are the ones the class factory passes.
    /// </summary>
    public class UIContactInformationItem : PropertyChangedNotifierSource, IUIContactInformationItem
    {
        private ContactInformationItemType _Type;
        private string _Name;
        private string _Value;

        public UIContactInformationItem(ObservableCollection<IContactInformationItem> items, string name, string value, ContactInformationItemType type, IClassFactory classFactory)
        {
            Items = items;
            _Name = name;
            _Value = value;
            _Type = type;
            CmdParamsShowContactInformationItems = classFactory.Commands.ResolveCommandParameterShowContactInformationItems(items);
            CmdShowContactInformationItems = classFactory.Commands.ResolveCommandShowContactInformationItems();
        }

        public ContactInformationItemType Type
        {
            get { return _Type; }
            set { _Type = value; Changed(nameof(Type)); }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; Changed(nameof(Name)); }
        }

        public string Value
        {
            get { return _Value; }
            set { _Value = value; Changed(nameof(Value)); }
        }

        public ObservableCollection<IContactInformationItem> Items { get; }

        public ICmdParamsShowContactInformationItems CmdParamsShowContactInformationItems { get; }

        public ICommandBase CmdShowContactInformationItems { get; }
    }
}
