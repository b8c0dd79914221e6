/*
 * Copies text to the system clipboard on a separate STA thread: SetText stores the operation and
 * text in fields, then Run starts the thread, whose Work reads them back.
 */
using System;
using System.Windows;
using Interfaces.Misc;

namespace DesktopLibrary.SystemDesktop
{
    public class STAClipboard : STAThread, IClipboard
    {
        string _Operation;
        string _TextToCopy;

        public void SetText(string textToCopy)
        {
            _Operation = "CopyText";
            _TextToCopy = textToCopy;
            this.Run();
        }

        protected override void Work()
        {
            if (_Operation == "CopyText")
                Clipboard.SetText(_TextToCopy);
        }
    }    
}
