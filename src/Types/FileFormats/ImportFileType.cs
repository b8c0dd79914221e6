/*
 * Format of a file to import; MOX is zero, so a default value reads as MOX.
 */
namespace Types.FileFormats
{
    public enum ImportFileType
    {
        MOX = 0,
        BAK = 1
    }
}
