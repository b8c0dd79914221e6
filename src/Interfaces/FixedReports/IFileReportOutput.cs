/*
 * Writes a Telerik rendering result either to a temporary file or to a given IFile.
 */
namespace Interfaces.FixedReports
{
    using IO;

    using Telerik.Reporting.Processing;

    public interface IFileReportOutput
    {
        void SaveInTemporaryFile(RenderingResult renderingResult);
        void SaveInFile(RenderingResult renderingResult, IFile file);
    }
}
