/*
 * Carries a contact information item and a Guid; the item stays writable through a public setter
 * while the Guid is fixed at construction.
 */
#region Using directives

using System;
using Interfaces.Managers;
using Interfaces.Entities.Misc.ContactInformation;

#endregion

namespace MessagesManager.Messages.Persons
{
    public class PersonContactInfoDeletedMessage : IMessageBase
    {
        #region Properties
        private IContactInformationItem _ContactInfoItem;
        public IContactInformationItem ContactInfoItem { get => _ContactInfoItem; set => _ContactInfoItem = value; }

        private Guid _Guid;
        public Guid Guid => _Guid;

        #endregion

        #region Construction

        /// <summary>
        /// Nothing is validated; a null item is stored as given.
        /// </summary>
        public PersonContactInfoDeletedMessage(IContactInformationItem contactInfoItem, Guid guid)
        {
            _ContactInfoItem = contactInfoItem;
            _Guid = guid;
        }

        #endregion
    }
}
