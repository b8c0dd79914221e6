/*
 * Shows a WPF open-file dialog and returns either the chosen path or an IFile wrapping a stream
 * opened on it, with image-file helpers and a read-permission check on directories. One
 * OpenFileDialog is kept per instance, so FileName, Filter and InitialDirectory set by one call
 * remain in place for the next.
 */
using System;
using System.Windows;
using Interfaces.IO;
using Microsoft.Win32;

namespace DesktopLibrary.IO
{
public class OpenDialog : IOpenDialog
  {
    OpenFileDialog _FileDialog;
    IFile _File;

    public OpenDialog()
    {
      _FileDialog = new OpenFileDialog();
    }

    #region IOpenDialog implementation

    public string GetFileNameForImageFiles()
    {
      // Filter text is a label, a vertical bar, then semicolon-separated patterns; the pattern
      // list also accepts *.jpe, which the label omits.
      _FileDialog.Filter = "Image files (*.jpg, *.jpeg, *.bmp, *.png) | *.jpg; *.jpeg; *.bmp; *.jpe; *.png";
      _FileDialog.InitialDirectory = PathDesktop.GetApplicationPath();
      // ShowDialog returns a nullable bool, and true means the user confirmed a file; any other
      // outcome gives null.
      if ((bool)_FileDialog.ShowDialog()) return _FileDialog.FileName;
      return null;
    }

    public string GetFileNameForImageFiles(string defaultPath)
    {
      // Falls back to the application folder when the given folder's ACL does not grant read, or
      // cannot be read at all.
      if (CanRead(defaultPath) == false)
      {
        defaultPath = PathDesktop.GetApplicationPath();
      }
      _FileDialog.Filter = "Image files (*.jpg, *.jpeg, *.bmp, *.png) | *.jpg; *.jpeg; *.bmp; *.jpe; *.png";
      _FileDialog.InitialDirectory = defaultPath;
      if ((bool)_FileDialog.ShowDialog()) return _FileDialog.FileName;
      return null;
    }
    
    public string ShowDialog(string fileName, string filters)
    {

      
      _FileDialog.FileName = fileName;
      _FileDialog.Filter = filters;
      if ((bool) _FileDialog.ShowDialog() == true)
        return _FileDialog.FileName;
      return null;
    
    }

    public IFile ShowIFileDialog(string fileName, string filters)
    {
      try
      {
        _FileDialog.FileName = fileName;
        _FileDialog.Filter = filters;
        if ((bool)_FileDialog.ShowDialog() == true)
          return new FileDesktop(new System.IO.FileStream(_FileDialog.FileName, System.IO.FileMode.Open), _FileDialog.FileName);
        return null;
      }
      catch
      {
        return null;
      }
    }

    public IFile ShowIFileDialog(string fileName, string filters, IFile file)
    {
      try
      {
        _FileDialog.FileName = fileName;
        _FileDialog.Filter = filters;
        _File = file;
        if ((bool)_FileDialog.ShowDialog() == true)
        {
          if (file != null)
          {
            // The open IFile is reused only when its path is the chosen file's path.
            if (file.IsOpened() && file.FilePath.Equals(_FileDialog.FileName))
            {
              return file;
            }
            else
            {
              // Otherwise a new stream is opened on the chosen path, and the passed file is left
              // as it is.
              return new FileDesktop(new System.IO.FileStream(_FileDialog.FileName, System.IO.FileMode.Open), _FileDialog.FileName);
            }
          }
          else
          {
            return new FileDesktop(new System.IO.FileStream(_FileDialog.FileName, System.IO.FileMode.Open), _FileDialog.FileName);
          }
        }
        return null;
      }
      catch
      {
        return null;
      }
    }

    public OpenFileDialog FileDialog
    {
      get
      {
        return _FileDialog;
      }
    }

    #endregion

    public byte[] FileImage(string file)
    {
      System.IO.MemoryStream ms = new System.IO.MemoryStream();
      // Loads the image from disk and re-encodes it in its own format into memory, returning those
      // bytes.
      System.Drawing.Image img = System.Drawing.Image.FromFile(file);

      img.Save(ms, img.RawFormat);

      return ms.ToArray();
    }

    public static bool CanRead(string path)
    {
      try
      {
        // Test to see if the user has the specified permissions first.
        bool writeAllow = false;
        bool writeDeny = false;
        // Reads the directory's ACL, so path must name a directory; a missing path or a refused
        // ACL read throws and ends in false.
        var dSecurity = System.IO.Directory.GetAccessControl(path);
        if (dSecurity == null) return false;
        // Explicit and inherited rules are both included, with identities given as security
        // identifiers.
        var rules = dSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
        if (rules == null) return false;
        foreach (System.Security.AccessControl.FileSystemAccessRule rule in rules)
        {
          // A rule counts only when it covers every bit of Read; a rule holding just part of Read
          // is ignored.
          if ((rule.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read)
              == System.Security.AccessControl.FileSystemRights.Read)
          {
            if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
              writeAllow = true;
            else if (rule.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
              writeDeny = true;
          }
        }
        // Verify that read access is allowed and
        // read access is not denied.
        if (writeAllow && !writeDeny) return true;
        return false;
      }
      catch
      {
        return false;
      }
    }
  }
}
