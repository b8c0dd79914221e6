namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the installation counters entity container.
    /// </summary>
    public interface ICountersDataContainer : IDataContainer
    {
    }
}
