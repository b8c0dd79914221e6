/*
 * Holds the mode the system key list should be set up in; the enum value is copied in once and
 * read through Mode, with no check that it is defined.
 */
using ParametersManager.Parameters.Base;
using Types.KeyList;

namespace ParametersManager.Parameters.SystemKeyList
{
    public class SetupSystemKeyListModeParameter : BaseParameter
    {
        #region Fields
        SystemKeyListMode _Mode;
        #endregion

        #region Constructors
        public SetupSystemKeyListModeParameter(SystemKeyListMode mode)
        {
            _Mode = mode;
        }
        #endregion

        #region Properties
        public SystemKeyListMode Mode { get { return _Mode; } }
        #endregion
    }
}
