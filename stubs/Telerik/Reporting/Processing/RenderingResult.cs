// Stand-in for the reporting library's rendering result (not served by any registry): the bytes
// of a rendered document.
namespace Telerik.Reporting.Processing
{
    public class RenderingResult
    {
        public RenderingResult(byte[] documentBytes)
        {
            DocumentBytes = documentBytes;
        }

        public byte[] DocumentBytes { get; }
    }
}
