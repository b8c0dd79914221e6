/*
 * Declares a factory method that returns an IDispatcher.
 */
using Interfaces.Misc;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralSynchronization
    {
        IDispatcher GenerateDispatcher();
    }
}
