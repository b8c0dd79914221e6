/*
 * Carries a contact information item, a UIBehaviour mode and a Guid; the item and mode have public
 * setters, but the Guid is read-only once constructed.
 */
#region Using directives

using System;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Managers;
using Types.General;

#endregion

namespace MessagesManager.Messages.Persons
{
    public class PersonContactInfoChangedMessage : IMessageBase
    {
        #region Properties
        private IContactInformationItem _ContactInfoItem;
        public IContactInformationItem ContactInfoItem { get => _ContactInfoItem; set => _ContactInfoItem = value; }
        
        private UIBehaviour _Mode;
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        /// <summary>
        /// Only this member lacks a setter, so the id fixed by the constructor cannot be swapped by
        /// a receiver.
        /// </summary>
        private Guid _Guid;
        public Guid Guid => _Guid;

        #endregion

        #region Construction

        public PersonContactInfoChangedMessage(IContactInformationItem contactInfoItem, UIBehaviour mode, Guid guid)
        {
            _ContactInfoItem = contactInfoItem;
            _Mode = mode;
            _Guid = guid;
        }

        #endregion
    }
}
