/*
 * Holds an integer array of items, empty rather than null initially.
 */
namespace ZenriTor.Entities
{
    public class PRIVAREL_SectionTOC
    {
        public PRIVAREL_SectionTOC()
        {
            Items = new int[0];
        }

        public int[] Items { get; set; }
    }
}
