/*
 * Holds the item type and system context needed to create a new list item. Both are stored as set,
 * with no validation.
 */
using Types.PDList;
using Interfaces.Services;

namespace Commands.CmdParameters.PDList
{
    public class CmdParamsCreateNewPD
    {
        /// <summary>
        /// With no access modifier, this field is private by default, like the other backing field.
        /// </summary>
        PDListItemType _PDListItemType;
        private ISystemContext _SystemContext;

        public Types.PDList.PDListItemType PDListItemType
        {
            set
            {
                this._PDListItemType = value;
            }
            get
            {
                return (this._PDListItemType);
            }
        }
        
        /// <summary>
        /// get or set the system context 
        /// </summary>
        public ISystemContext SystemContext
        {
            set
            {
                this._SystemContext = value;
            }
            get
            {
                return (_SystemContext);
            }
        }
    }
}
