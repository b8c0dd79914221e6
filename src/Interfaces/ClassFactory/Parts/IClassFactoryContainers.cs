/*
 * Splits container access into data containers and entity containers, each resolved by generic
 * type argument through its own read-only sub-factory.
 */
namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryContainers
    {
        IClassFactoryDataContainers DataContainers { get; }
        IClassFactoryEntityContainers EntityContainers { get; }
    }

    public interface IClassFactoryDataContainers
    {
        TDataContainer ResolveDataContainer<TDataContainer>();
    }

    public interface IClassFactoryEntityContainers
    {
        TEntityContainer Resolve<TEntityContainer>();
    }
}
