namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the customer entity container.
    /// </summary>
    public interface ICustomersDataContainer : IDataContainer
    {
    }
}
