/*
 * Lets the user pick a folder with the Windows Forms folder browser, returning the selected path,
 * or null when the dialog closes with anything other than OK.
 */
using System.Windows.Forms;
using Interfaces.ClassFactory;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
public class FolderDialog : IFolderDialog
  {
    Interfaces.ClassFactory.IClassFactory _ClassFactory;
    System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog;

    public FolderDialog(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
      _FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
    }

    IClassFactory ClassFactory
    {
      get
      {
        return _ClassFactory;
      }
    }

    public string ShowDialog()
    {
      if (_FolderBrowserDialog.ShowDialog() == DialogResult.OK)
        return _FolderBrowserDialog.SelectedPath;
      return null;
    }


  }
}
