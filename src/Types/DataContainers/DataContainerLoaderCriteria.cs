/*
 * Criteria for loading a data container: None at zero, or Standard.
 */
namespace Types.DataContainers
{
    public enum DataContainerLoaderCriteria
    {
        None = 0,
        Standard = 1
    }
}
