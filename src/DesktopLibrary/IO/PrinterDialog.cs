/*
 * Shows the Windows Forms print dialog and returns the chosen printer settings, or null when the
 * user does not confirm with OK; the class factory is kept but only exposed through a private
 * property.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

using Interfaces.ClassFactory;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
    public class PrinterDialog : IPrinterDialog
    {
        private IClassFactory _ClassFactory = null;
        private PrintDialog _PrintDialog = null;

        public PrinterDialog(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
            this._PrintDialog = new PrintDialog();
        }

        private IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        public object ShowDialog()
        {
            // A fresh PrinterSettings on each call means choices from an earlier dialog do not
            // carry over.
            PrinterSettings printerSettings = new PrinterSettings();
            this._PrintDialog.PrinterSettings = printerSettings;
            if (this._PrintDialog.ShowDialog() == DialogResult.OK)
            {
                return this._PrintDialog.PrinterSettings;
            }

            return null;
        }
    }
}
