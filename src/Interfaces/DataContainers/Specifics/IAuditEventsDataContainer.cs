namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the audit event entity container.
    /// </summary>
    public interface IAuditEventsDataContainer : IDataContainer
    {
    }
}
