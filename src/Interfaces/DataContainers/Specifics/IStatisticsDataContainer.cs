namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the statistics entity container.
    /// </summary>
    public interface IStatisticsDataContainer : IDataContainer
    {
    }
}
