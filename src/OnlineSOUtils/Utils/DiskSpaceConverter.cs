/*
 * Converts a count of kilobytes to bytes using 1024 bytes per kilobyte.
 */
namespace OnlineSOUtils.Utils
{
    public static class DiskSpaceConverter
    {        
        private const int KB_TO_BYTES_MULTIPLIER = 1024;

        public static int KB(int kb)
        {
            // For example, 4 becomes 4096. In the default unchecked context, inputs above 2097151
            // overflow int.
            return kb * KB_TO_BYTES_MULTIPLIER;
        }
    }
}
