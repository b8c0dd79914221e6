/*
 * Holds an array of section list items, starting empty rather than null.
 */
namespace ZenriTor.Entities
{
    public class PRIVAREL_SectionList
    {
        public PRIVAREL_SectionList()
        {
            Items = new PRIVAREL_SectionListItems[0];
        }

        public PRIVAREL_SectionListItems[] Items { get; set; }
    }
}
