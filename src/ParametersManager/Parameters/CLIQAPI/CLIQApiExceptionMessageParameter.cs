/*
 * Holds one exception message string, fixed by the constructor and read through Message.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.UI.MessageDialog;
#endregion

namespace ParametersManager.Parameters.CLIQAPI
{
    public class CLIQApiExceptionMessageParameter : BaseParameter
    {

        #region Properties

        public string Message { get { return _Message; } }

        private string _Message;

        #endregion

        #region Constructors

        /// <summary>
        /// The message is kept as given; null or empty text passes through unchanged.
        /// </summary>
        public CLIQApiExceptionMessageParameter(string message)
        {
            _Message = message;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
