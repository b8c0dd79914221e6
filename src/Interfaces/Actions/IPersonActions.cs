/*
 * Declares person card actions for a name and for contact information, each scoped by PersonType
 * where it is passed. All the contact info calls take a Guid. The show and set calls also take a
 * saveToDB flag and a UIBehaviour.
 */
using Types.Entities.Persons;
using Types.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using System;

namespace Interfaces.Actions
{
    public interface IPersonActions
    {
        // PersonName
        void ShowPersonNameCard(IPersonName personName, PersonType personType, UIBehaviour behaviour);
        void UpdatePersonNameAndCloseCard(IPersonName personName,  PersonType personType);
        //PersonCard - ContactInfo
        void ShowContactInfoCard(IContactInformationItem contactInformationItem, PersonType personType, UIBehaviour behaviour, bool saveToDB, Guid guid);
        /// <summary>
        /// Unlike ShowContactInfoCard it takes no PersonType, so only the item, behaviour, save
        /// flag and Guid reach it.
        /// </summary>
        void SetPersonContactInfoAndCloseCard(IContactInformationItem contactInformationItem, UIBehaviour behaviour, bool saveToDB, Guid guid);
        void DeletePersonContactInfo(IContactInformationItem contactInformationItem, Guid guid);
    }
}
