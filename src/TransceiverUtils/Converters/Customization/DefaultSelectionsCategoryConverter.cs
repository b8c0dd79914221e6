/*
 * Converts between bytes and DefaultSelectionsCategory, where BasicLock is the only category that
 * decoding accepts.
 */
using CustomExceptions.Entities.DefaultSelections;
using Types.Services.Customization.DefaultSelections;

namespace TransceiverUtils.Converters.Customization
{
    /// <summary>
    /// Unlike the other converters this class is not static, but both of its members are static and
    /// need no instance.
    /// </summary>
    public class DefaultSelectionsCategoryConverter
    {
        public static DefaultSelectionsCategory ByteToDefaultSelectionsCategory(byte category)
        {
            switch (category)
            {
                case (byte)DefaultSelectionsCategory.BasicLock: return DefaultSelectionsCategory.BasicLock;
                // Every byte other than BasicLock's value throws.
                default: throw new DefaultSelectionsCategoryNotValidException(category);
            }
        }

        public static byte DefaultSelectionsCategoryToByte(DefaultSelectionsCategory category)
        {
            return (byte)category;
        }
    }
}
