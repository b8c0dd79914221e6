/*
 * Declares file-picking dialogs that hand back the chosen name as a string, its contents as bytes,
 * or an IFile.
 */
namespace Interfaces.IO
{
    public interface IOpenDialog
    {
        string GetFileNameForImageFiles();

        string GetFileNameForImageFiles(string defaultPath);

        string ShowDialog(string fileName, string filters);

        byte[] FileImage(string file);

        IFile ShowIFileDialog(string fileName, string filters);

        IFile ShowIFileDialog(string fileName, string filters, IFile file);
    }
}
