namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the miscellaneous entity containers.
    /// </summary>
    public interface IMiscDataContainer : IDataContainer
    {
    }
}
