namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the customization entity containers.
    /// </summary>
    public interface ICustomizationDataContainer : IDataContainer
    {
    }
}
