/*
 * Declares Write and Read, each given a version number, and a parameterless PostRead.
 */
namespace ZenriTor.Interfaces
{
    public interface ISGUFI_SectionData
    {
        void Write(int version);
        void Read(int version);
        void PostRead();
    }
}
