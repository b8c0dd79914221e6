/*
 * Groups the general-purpose sub-factories behind one property each. Collections is the only one
 * with a setter, so it alone can be replaced through this interface; the others are read-only.
 */
namespace Interfaces.ClassFactory.Parts
{
    using Interfaces.ClassFactory.General;

    public interface IClassFactoryGeneral
    {
        IClassFactoryGeneralCollections Collections { get; set; }
        IClassFactoryGeneralSynchronization Synchronization { get; }
        IClassFactoryGeneralSecurity Security { get; }
        IClassFactoryGeneralCommunications Communications { get; }
        IClassFactoryGeneralRegisterers Registerers { get; }
        IClassFactoryGeneralIO IO { get; }
        IClassFactoryGeneralMisc Misc { get; }
    }
}
