using System;

namespace Controls.RawInput.Chars
{
    public class CharInputEventArgs : EventArgs
    {
        public CharInputEventArgs(char inputChar)
        {
            InputChar = inputChar;
        }

        public char InputChar { get; }
    }
}
