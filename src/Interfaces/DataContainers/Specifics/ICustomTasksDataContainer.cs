namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the custom task entity container.
    /// </summary>
    public interface ICustomTasksDataContainer : IDataContainer
    {
    }
}
