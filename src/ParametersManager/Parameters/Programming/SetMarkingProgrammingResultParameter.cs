/*
 * Reports which dialog button answered a marking-programming prompt, together with the marking
 * string; both are stored as given and only readable, so the receiver sees the exact button value
 * and text, null text included.
 */
using Types.Dialogs;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class SetMarkingProgrammingResultParameter : BaseParameter
    {
        #region Fields
        MessageDialogButtonType _Result;
        string _Marking;
        #endregion

        #region Constructors

        public SetMarkingProgrammingResultParameter(MessageDialogButtonType result, string marking)
        {
            _Result = result;
            _Marking = marking;
        }

        #endregion

        #region Properties
        public MessageDialogButtonType Result { get { return _Result; } }
        public string Marking { get { return _Marking; } }
        #endregion
    }
}
