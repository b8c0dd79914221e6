/*
 * Holds the MessageDialogButtonType result of a message dialog, fixed by the constructor and read
 * through Result.
 */
#region Using
using ParametersManager.Parameters.Base;
using Types.Dialogs;
#endregion

namespace ParametersManager.Parameters.Dialogs
{
    public class MessageDialogResultParameter : BaseParameter
    {

        #region Properties

        public MessageDialogButtonType Result { get { return _Result; } }

        private MessageDialogButtonType _Result;

        #endregion

        #region Constructors

        public MessageDialogResultParameter(MessageDialogButtonType result)
        {
            _Result = result;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
