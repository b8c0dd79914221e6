namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the CYMENEX generator entity container.
    /// </summary>
    public interface ISystemCYMENEXGeneratorDataContainer : IDataContainer
    {
    }
}
