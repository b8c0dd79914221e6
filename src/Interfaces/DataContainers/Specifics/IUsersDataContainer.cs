namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the user entity container.
    /// </summary>
    public interface IUsersDataContainer : IDataContainer
    {
    }
}
