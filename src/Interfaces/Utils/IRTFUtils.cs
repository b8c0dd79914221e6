/*
 * Tells whether a string of RTF content counts as empty.
 */
namespace Interfaces.Utils
{
    public interface IRTFUtils
    {
        bool IsRTFEmpty(string rtfContent);
    }
}
