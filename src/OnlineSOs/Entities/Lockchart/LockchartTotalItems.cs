/*
 * Immutable pair of the total horizontal and vertical item counts of a lockchart.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartTotalItems
    {
        public int TotalHorizontalItems { get; }
        public int TotalVerticalItems { get; }

        public LockchartTotalItems(int totalHorizontalItems, int totalVerticalItems)
        {
            TotalHorizontalItems = totalHorizontalItems;
            TotalVerticalItems = totalVerticalItems;
        }
    }
}
