/*
 * Save dialog contract that also opens a BinaryWriter by file name and takes one back to close.
 */
using System.IO;

namespace Interfaces.IO
{
    public interface ISaveDialog
    {
        string SaveFileDialog();

        BinaryWriter OpenBinaryWriter(string FileName);

        void CloseBinaryWriter(BinaryWriter bw);
            
        IFile SaveIFileDialog(string fileName, string filters, IFile file = null);

    }
}
