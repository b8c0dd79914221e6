/*
 * Pairs a section ID with its version, which stays null until assigned.
 */
namespace ZenriTor.Entities
{
    public class PRIVAREL_SectionListItems
    {
        public int SectionID { get; set; }
        public PRIVAREL_Version SectionVersion { get; set; }

        public PRIVAREL_SectionListItems() { }
    }
}
