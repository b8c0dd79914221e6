namespace Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider
{
    /// <summary>
    /// An arrangement together with whether the list shows its elements grouped.
    /// </summary>
    public class ArrangementWithGrouping<TArrangement>
    {
        public bool IsGrouping { get; set; }

        public TArrangement Arrangement { get; set; }
    }
}
