/*
 * Shows WPF save dialogs and opens the chosen files for writing, either as an IFile or as a UTF-8
 * BinaryWriter, and closes writers with a confirmation from the class factory's message dialog.
 * The main SaveFileDialog is kept per object, so its FileName and Filter stay set between calls.
 */
using System.IO;
using Interfaces.ClassFactory;
using Interfaces.IO;
using Microsoft.Win32;

namespace DesktopLibrary.IO
{
 public class SaveDialog : ISaveDialog
  {
    IClassFactory _ClassFactory;
    IFile _File;
    SaveFileDialog _SaveFileDialog;

    public SaveDialog(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
      _SaveFileDialog = new SaveFileDialog();
    }

    IClassFactory ClassFactory
    {
      get
      {
        return _ClassFactory;
      }
    }

    public IFile SaveIFileDialog(string fileName, string filters, IFile file)
    {
      try
      {
        _SaveFileDialog.FileName = fileName;
        _SaveFileDialog.Filter = filters;
        _File = file;
        // Cancelling returns null, and any exception while showing the dialog or opening the file
        // is also turned into null.
        if ((bool)_SaveFileDialog.ShowDialog() == true)
        {
          if (file != null)
          {
            // Returns the caller's open file when the paths match; otherwise opens the chosen path
            // with Create, which truncates an existing file.
            if (file.IsOpened() && file.FilePath.Equals(_SaveFileDialog.FileName))
            {
              return file;
            }
            else
            {
              return new FileDesktop(new System.IO.FileStream(_SaveFileDialog.FileName, System.IO.FileMode.Create), _SaveFileDialog.FileName);
            }
          }
          else
          {
            return new FileDesktop(new System.IO.FileStream(_SaveFileDialog.FileName, System.IO.FileMode.Create), _SaveFileDialog.FileName);
          }
        }
        return null;
      }
      catch
      {
        return null;
      }
    }

    public string SaveFileDialog()
    {
      // Create a SaveFileDialog
      SaveFileDialog ReportFileDialog = new SaveFileDialog();

      // Initialize the dialog’s properties.
      ReportFileDialog.FileName = "Report";
      // DefaultExt is appended when the user types a name without an extension.
      ReportFileDialog.DefaultExt = ".cif";
      ReportFileDialog.Filter = "Crash Info Files (.cif)|*.cif";

      // Open the dialog
      if (ReportFileDialog.ShowDialog() == true)
      {
        // A new dialog is built on each call, so the suggested name "Report" and the .cif filter
        // are reset every time; only the path is returned and nothing is opened.
        return ReportFileDialog.FileName;
      }
      else { return null; }
    }

    /// <summary>
    /// An existing file is opened with truncation, so its old content is replaced.
    /// </summary>
    public BinaryWriter OpenBinaryWriter(string FileName)
    {
      FileStream fileStream;
      if (FileName != null)
      {
        if (File.Exists(FileName) == false)
        {
          fileStream = new FileStream(FileName, FileMode.Create);
        }
        else
        {
          fileStream = new FileStream(FileName, FileMode.Create);
        }
      }
      else
      {
        fileStream = new FileStream(FileName, FileMode.Create);
      }
      // Strings written through the writer are encoded as UTF-8, and the writer holds the stream,
      // so closing it releases the file.
      return new BinaryWriter(fileStream, System.Text.Encoding.UTF8);
    }

    public void CloseBinaryWriter(BinaryWriter bw)
    {
      // Closing the writer also closes its FileStream; the success message is shown afterwards
      // whatever was written.
      bw.Close();
      ClassFactory.Dialogs.GenerateMessageDialog().ShowInformation("File saved successfully!");
    }
  }
}
