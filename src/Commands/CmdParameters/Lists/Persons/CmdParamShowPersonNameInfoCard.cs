using Types.Entities.Persons;
using Types.General;

namespace Commands.CmdParameters.Lists.Persons
{
    /// <summary>
    /// Opens a person name card; PersonName is untyped and PersonType tells the card how to read
    /// it.
    /// </summary>
    public class CmdParamShowPersonNameInfoCard
    {
        /// <summary>
        /// Its real type must match PersonType or GetPersonName throws.
        /// </summary>
        private object _PersonName;
        private PersonType _PersonType;
        private UIBehaviour _Mode;

        /// <summary>
        /// The person can be a User, Customer, Contact, ...
        /// The card view needs to know this to implement the correct fields
        /// </summary>
        public object PersonName
        {
            get { return _PersonName; }
            set { _PersonName = value; }
        }

        public PersonType PersonType
        {
            get { return _PersonType; }
            set { _PersonType = value; }
        }

        /// <summary>
        /// The card needs to know the call mode in order to decide the fields behavior.
        /// </summary>
        public UIBehaviour Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Utility method to do less casting
        /// </summary>
        /// <typeparam name="T">generic type T of the method</typeparam>
        /// <returns>generic type T</returns>
        public T GetPersonName<T>()
        {
            // A direct cast: it throws InvalidCastException on a type mismatch.
            return (T) _PersonName;
        }
    }
}
