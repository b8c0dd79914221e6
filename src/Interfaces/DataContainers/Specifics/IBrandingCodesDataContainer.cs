namespace Interfaces.DataContainers.Specifics
{
    /// <summary>
    /// Data container that holds the branding code entity container.
    /// </summary>
    public interface IBrandingCodesDataContainer : IDataContainer
    {
    }
}
