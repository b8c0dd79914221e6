/*
 * Creates an IDispatchingObservableCollection for any element type T.
 */
using Interfaces.Collections;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralCollections
    {
        IDispatchingObservableCollection<T> GenerateDispatchingObservableCollection<T>();
    }
}
