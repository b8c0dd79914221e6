/*
 * Gathers what an open file dialog needs: the filter entries, an IFile handle and a file name. All
 * three are read-only after construction.
 */
namespace ParametersManager.Parameters.OpenFileDialog
{
    using System;
    using ParametersManager.Parameters.Base;
    using Interfaces.IO;
    using System.Collections.ObjectModel;

    public class OpenFileDialogParameter: BaseParameter
    {
        /// <summary>
        /// Observable, so a dialog bound to it follows later changes the caller makes to the
        /// collection.
        /// </summary>
        private ObservableCollection<string> _Filter;
        private IFile _File;
        private String _FileName;

        public OpenFileDialogParameter(ObservableCollection<string> filter,
            IFile file, String filename)
        {
            _Filter = filter;
            _File = file;
            _FileName = filename;
        }

        public String FileName => _FileName;

        public ObservableCollection<string> Filter => _Filter;

        public IFile File => _File;
    }
}
