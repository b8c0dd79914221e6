using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.IO;
using Telerik.Reporting.Processing;

namespace FixedReports.Misc
{
    /// <summary>
    /// Writes rendered report bytes to a file.
    /// </summary>
    public class FileReportOutput : IFileReportOutput
    {
        private readonly IClassFactory _classFactory;

        public FileReportOutput(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public void SaveInTemporaryFile(RenderingResult renderingResult)
        {
            IFile temporaryFile = PrepareTemporaryFile();
            SaveInFile(renderingResult, temporaryFile);
        }

        /// <summary>
        /// Disposes the file after writing, so the caller must not use it again afterwards.
        /// </summary>
        public void SaveInFile(RenderingResult renderingResult, IFile file)
        {
            file.Write(renderingResult.DocumentBytes);
            file.Dispose();
        }

        /// <summary>
        /// The PDF last saved in the temporary file, which the report viewer shows.
        /// </summary>
        public byte[] ReadTemporaryFile()
        {
            using (IFile temporaryFile = _classFactory.General.IO.GenerateStorage().GetTempFolder()
                       .OpenFileToRead(_classFactory.Managers.ActionManager().FixedReportsActions.GetReportFilename()))
            {
                return temporaryFile.GetBytes();
            }
        }

        ///<summary>
        ///	Prepares the temporary report file: created when missing, and cut to nothing when it holds
        ///	an earlier report.
        ///</summary>
        ///<returns>
        ///	Returns of type <see cref="IFile" /> the prepared temporary file.
        ///</returns>
        private IFile PrepareTemporaryFile()
        {
            return
                _classFactory.General.IO.GenerateStorage().GetTempFolder()
                    .CreateFile(_classFactory.Managers.ActionManager().FixedReportsActions.GetReportFilename(), false);
        }
    }
}
