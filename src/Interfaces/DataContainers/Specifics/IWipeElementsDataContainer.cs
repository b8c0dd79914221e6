namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the wipe elements entity container.
    /// </summary>
    public interface IWipeElementsDataContainer : IDataContainer
    {
    }
}
