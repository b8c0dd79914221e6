/*
 * Carries an IPersonName and a PersonType for a command. PersonType is an enum, so it holds its
 * default value when unset, while PersonName stays null until assigned.
 */
using Interfaces.Entities.Misc;
using Types.Entities.Persons;

namespace Commands.CmdParameters.Lists.Persons
{
    public class CmdParamsUpdatePersonNameAndCloseCard
    {
        private IPersonName _PersonName;
        private PersonType _PersonType;

        // ************************************************************************
        /// <summary>
        /// Get PersonName.
        /// </summary>
        public IPersonName PersonName
        {
            get { return _PersonName; }
            set { _PersonName = value; }
        }

        public PersonType PersonType
        {
            get { return _PersonType; }
            set { _PersonType = value; }
        }
    }
}
