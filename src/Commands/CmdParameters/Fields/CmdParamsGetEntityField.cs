/*
 * Identifies one field of one entity, a string ID plus an integer field number, for a
 * get-entity-field command; both are unchecked get/set properties.
 */
using Interfaces.Commands;

namespace Commands.CmdParameters.Fields
{
    public class CmdParamsGetEntityField : ICmdParamsGetEntityField
    {
        #region Members

        private string _ID;

        private int _IDField;

        #endregion


        #region Properties

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int IDField
        {
            get { return _IDField; }
            set { _IDField = value; }
        }

        #endregion
    }
}
