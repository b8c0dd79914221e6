/*
 * Collects what a command needs to show a contact-information card: the item itself, the enclosing
 * contact information, the person type, two UIBehaviour values, a save flag and a Guid. All
 * properties are plain get/set pairs with no validation, so each value is whatever the caller last
 * assigned. GetContactInfo returns the stored item cast to a type the caller chooses.
 */
using System;
using Interfaces.Entities.Misc.ContactInformation;
using Types.Entities.Persons;
using Types.General;

namespace Commands.CmdParameters.ContactInfo
{
    public class CmdParamsShowContactInfo
    {
        #region Properties

        #region Members

        private UIBehaviour _Mode;

        private IContactInformationItem _ContactInfoItem;

        private PersonType _PersonType;

        private bool _SaveToDB;

        private Guid _Guid;

        private IContactInformation _ContactInformation;

        /// <summary>
        /// Shares the UIBehaviour type with _Mode but has its own property, UserCardType, so the
        /// two values are set independently.
        /// </summary>
        private UIBehaviour _UserCardType;
        #endregion

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public bool SaveToDB
        {
            get
            {
                return _SaveToDB;
            }
            set
            {
                _SaveToDB = value;
            }
        }

        public UIBehaviour UserCardType
        {
            get
            {
                return _UserCardType;
            }
            set
            {
                _UserCardType = value;
            }
        }

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        public IContactInformationItem ContactInfoItem
        {
            get
            {
                return _ContactInfoItem;
            }
            set
            {
                _ContactInfoItem = value;
            }
        }

        public PersonType PersonType
        {
            get
            {
                return _PersonType;
            }
            set
            {
                _PersonType = value;
            }
        }

        public IContactInformation ContactInformation
        {
            get { return _ContactInformation; }
            set { _ContactInformation = value; }
        }

        #endregion

        /// <summary>
        /// Casting through object allows any T; a null item gives null for reference types, while
        /// an item that is not a T throws InvalidCastException.
        /// </summary>
        public T GetContactInfo<T>()
        {
            return (T)(object)(_ContactInfoItem);
        }
    }
}
