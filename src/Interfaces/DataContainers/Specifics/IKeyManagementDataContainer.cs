namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the key management entity containers.
    /// </summary>
    public interface IKeyManagementDataContainer : IDataContainer
    {
    }
}
