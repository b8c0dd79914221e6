/*
 * Carries a marking string, a dialog button value and a programming element type for a command.
 * Result is a MessageDialogButtonType, so the marking text travels together with a dialog button
 * value. All three are plain fields with no validation, and Marking is null until set.
 */
using Types.Dialogs;
using Types.Programming;

namespace Commands.CmdParameters.Programming
{
    public class CmdParamsSetMarking
    {
        private string _Marking;
        private MessageDialogButtonType _Result;
        private ProgrammingElementType _ProgrammingElementType;

        /// <summary>
        /// Get Marking
        /// </summary>
        public string Marking
        {
            get { return _Marking; }
            set { _Marking = value; }
        }

        public MessageDialogButtonType Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        public ProgrammingElementType ProgrammingElementType
        {
            get { return _ProgrammingElementType; }
            set { _ProgrammingElementType = value; }
        }
    }
}
