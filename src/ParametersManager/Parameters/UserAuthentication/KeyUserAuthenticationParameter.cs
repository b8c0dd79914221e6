/*
 * Brings an AA key, a view type and three flags into key-based user authentication; all five are
 * get-only auto-properties, so they are assigned once in the constructor and can't change
 * afterwards.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.General;
using Types.Views;

namespace ParametersManager.Parameters.UserAuthentication
{
    public class KeyUserAuthenticationParameter : BaseParameter
    {
        #region Constructors

        /// <summary>
        /// isForLogin comes before isMaster in the argument list; both are bool, so swapping them
        /// at a call site compiles without error.
        /// </summary>
        public KeyUserAuthenticationParameter(IAAKey aaKey, ViewType viewType, bool isForLogin, bool isMaster,
            bool closeProgramIfCancel)
        {
            AAKey = aaKey;
            ViewType = viewType;
            IsMaster = isMaster;
            IsForLogin = isForLogin;
            CloseProgramIfCancel = closeProgramIfCancel;
        }

        #endregion

        #region Properties

        public bool IsForLogin
        {
            get;
        }

        public bool IsMaster
        {
            get;
        }

        public IAAKey AAKey
        {
            get;
        }

        public ViewType ViewType
        {
            get;
        }

        public bool CloseProgramIfCancel
        {
            get;
        }

        #endregion
    }
}
