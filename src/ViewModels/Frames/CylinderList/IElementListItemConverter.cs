namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// Turns an element or a group of the server's answer into a list row.
    /// </summary>
    public interface IElementListItemConverter<in TElement, out TItem>
    {
        TItem Convert(TElement element);
    }
}
