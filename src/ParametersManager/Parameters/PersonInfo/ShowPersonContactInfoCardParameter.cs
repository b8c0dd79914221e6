/*
 * Carries a contact information item for a person contact card. Alongside it go the person type,
 * the UI behaviour, whether to save to the database, and a Guid. All values are read-only after
 * construction.
 */
namespace ParametersManager.Parameters.PersonInfo
{
    using System;
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.Misc.ContactInformation;
    using Types.General;
    using Types.Entities.Persons;

    public class ShowPersonContactInfoCardParameter: BaseParameter
    {
        private IContactInformationItem _ContactInfoItem;
        private UIBehaviour _Behaviour;
        private PersonType _PersonType;
        /// <summary>
        /// Tells the card whether to persist changes itself or leave saving to the caller.
        /// </summary>
        private bool _SaveToDB;
        /// <summary>
        /// A Guid is a struct, so Guid.Empty is stored here if the caller passes no real value.
        /// </summary>
        private Guid _Guid;

        public ShowPersonContactInfoCardParameter(IContactInformationItem contactInfoItem,
            PersonType personType, UIBehaviour behaviour, bool saveToDB, Guid guid)
        {
            _ContactInfoItem = contactInfoItem;
            _Behaviour = behaviour;
            _PersonType = personType;
            _SaveToDB = saveToDB;
            _Guid = guid;
        }

        public Guid Guid => _Guid;
        public bool SaveToDB => _SaveToDB;
        public IContactInformationItem ContactInfoItem => _ContactInfoItem;
        public UIBehaviour Behaviour => _Behaviour;
        public PersonType PersonType => _PersonType;
    }
}
