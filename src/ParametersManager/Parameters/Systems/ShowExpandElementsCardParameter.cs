/*
 * Passes an element string and a key group ID to the expand elements card; both are stored as
 * given, with no check on an empty element or a zero or negative ID.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Systems
{
    public class ShowExpandElementsCardParameter : BaseParameter
    {
        #region Fields
        string _Element;
        int _IDKeyGroup;
        #endregion

        #region Constructors
        public ShowExpandElementsCardParameter(string element, int idKeyGroup)
        {
            _Element = element;
            _IDKeyGroup = idKeyGroup;
        }

        #endregion

        #region Properties
        public string Element { get { return _Element; } }
        public int IDKeyGroup { get { return _IDKeyGroup; } }
        #endregion
    }
}
