using System.Collections.ObjectModel;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc.ContactInformation;
using Types.Views;

namespace Actions.Persons
{
    public class ContactInformationActions : ViewActionsBase, IContactInformationActions
    {
        public ContactInformationActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void ShowContactInformationItemsCard(ObservableCollection<IContactInformationItem> items)
        {
            OpenView(new ParametersManager.Parameters.PersonInfo.ShowContactInformationItemsCardParameter(items), ViewType.ContactInformationItemsCard);
        }
    }
}
