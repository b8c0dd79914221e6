/*
 * Carries a single UIBehaviour value, exposed as Mode and set once by the constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
using Types.General;
#endregion

namespace ParametersManager.Parameters.CompanyData
{
    public class ShowCompanyDataParameter : BaseParameter
    {

        #region Properties

        public UIBehaviour Mode { get { return _Mode; } }

        private UIBehaviour _Mode;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the mode as given; there is no default value.
        /// </summary>
        public ShowCompanyDataParameter(UIBehaviour mode)
        {
            _Mode = mode;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
