/*
 * Carries a person name entity with its person type and the UI behaviour for a person name card.
 * The name object is held by reference, so edits on the card reach the caller's instance.
 */
namespace ParametersManager.Parameters.PersonInfo
{
    using Interfaces.Entities.Misc;
    using ParametersManager.Parameters.Base;
    using Types.Entities.Persons;
    using Types.General;

    public class ShowPersonNameInfoCardParameter:BaseParameter
    {
        private IPersonName _PersonName;
        private PersonType _PersonType;
        private UIBehaviour _Behaviour;
        
        public ShowPersonNameInfoCardParameter(IPersonName personName, 
            PersonType personType, UIBehaviour behaviour)
        {
            _PersonName = personName;
            _PersonType = personType;
            _Behaviour = behaviour;

        }
        
        public IPersonName PersonName => _PersonName;
        public PersonType PersonType => _PersonType;
        public UIBehaviour Behaviour => _Behaviour;
    }
}
