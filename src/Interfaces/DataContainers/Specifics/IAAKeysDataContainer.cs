namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the access-key entity container.
    /// </summary>
    public interface IAAKeysDataContainer : IDataContainer
    {
    }
}
