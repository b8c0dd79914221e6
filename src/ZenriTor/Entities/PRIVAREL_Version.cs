/*
 * Holds a major and a minor version number, both starting at zero.
 */
namespace ZenriTor.Entities
{
    public class PRIVAREL_Version
    {
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }

        public PRIVAREL_Version()
        {
        }
    }
}
