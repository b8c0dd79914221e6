namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the backup entity container.
    /// </summary>
    public interface IBackupsDataContainer : IDataContainer
    {
    }
}
