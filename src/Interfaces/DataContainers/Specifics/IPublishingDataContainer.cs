namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the publishing entity container.
    /// </summary>
    public interface IPublishingDataContainer : IDataContainer
    {
    }
}
