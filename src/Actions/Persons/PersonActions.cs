using System;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using MessagesManager.Messages.Persons;
using ParametersManager.Parameters.PersonInfo;
using Types.Entities.Persons;
using Types.General;
using Types.Views;

namespace Actions.Persons
{
    /// <summary>
    /// The name and contact cards of a person; the person's own card keeps the changes, told of
    /// them by message.
    /// </summary>
    public class PersonActions : ViewActionsBase, IPersonActions
    {
        public PersonActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void ShowPersonNameCard(IPersonName personName, PersonType personType, UIBehaviour behaviour)
        {
            OpenView(new ShowPersonNameInfoCardParameter(personName, personType, behaviour), ViewType.UserInformation);
        }

        public void UpdatePersonNameAndCloseCard(IPersonName personName, PersonType personType)
        {
            MessageManager.Send(new PersonNameChangedMessage(personName, personType));
            CloseView(ViewType.UserInformation);
        }

        public void ShowContactInfoCard(IContactInformationItem contactInformationItem, PersonType personType, UIBehaviour behaviour, bool saveToDB, Guid guid)
        {
            OpenView(new ShowPersonContactInfoCardParameter(contactInformationItem, personType, behaviour, saveToDB, guid), ViewType.ContactInfo);
        }

        public void SetPersonContactInfoAndCloseCard(IContactInformationItem contactInformationItem, UIBehaviour behaviour, bool saveToDB, Guid guid)
        {
            MessageManager.Send(new PersonContactInfoChangedMessage(contactInformationItem, behaviour, guid));
            CloseView(ViewType.ContactInfo);
        }

        public void DeletePersonContactInfo(IContactInformationItem contactInformationItem, Guid guid)
        {
            MessageManager.Send(new PersonContactInfoDeletedMessage(contactInformationItem, guid));
        }
    }
}
