/*
 * Pairs an IPersonName with a PersonType; both properties have public setters, so either may
 * change after the constructor has stored them.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.Entities.Misc;
using Types.Entities.Persons;

#endregion

namespace MessagesManager.Messages.Persons
{
    public class PersonNameChangedMessage : IMessageBase
    {
        #region Properties

        private IPersonName _PersonName;
        public IPersonName PersonName { get => _PersonName; set => _PersonName = value; }

        private PersonType _PersonType;
        public PersonType PersonType { get => _PersonType; set => _PersonType = value; }

        #endregion

        #region Construction

        /// <summary>
        /// No check ties the name to the type; the pair is stored exactly as passed.
        /// </summary>
        public PersonNameChangedMessage(IPersonName personName, PersonType personType)
        {
            _PersonName = personName;
            _PersonType = personType;
        }

        #endregion
    }
}
