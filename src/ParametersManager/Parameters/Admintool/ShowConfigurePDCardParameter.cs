/*
 * Carries one flag, IsForKeyAuthentication, set once by the constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.Admintool
{
    public class ShowConfigurePDCardParameter : BaseParameter
    {
        #region Properties

        private bool _IsForKeyAuthentication;

        public bool IsForKeyAuthentication => _IsForKeyAuthentication;

        #endregion

        #region Methods
        /// <summary>
        /// Leaving out the argument makes the flag false, so only the key authentication case needs
        /// to pass true.
        /// </summary>
        public ShowConfigurePDCardParameter(bool isForKeyAuthentication = false)
        {
            _IsForKeyAuthentication = isForKeyAuthentication ;
        }
        #endregion
    }
}
