namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the reseller entity container.
    /// </summary>
    public interface IResellersDataContainer : IDataContainer
    {
    }
}
