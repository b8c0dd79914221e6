namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the electronic product entity containers.
    /// </summary>
    public interface IElectronicProductsDataContainer : IDataContainer
    {
    }
}
