/*
 * Groups seven general sub-factories that are handed in through the constructor and exposed as
 * properties, with no null checks. Only Collections has a public setter and can be swapped after
 * construction; the other six are get-only and stay as passed.
 */
using Interfaces.ClassFactory.General;
using Interfaces.ClassFactory.Parts;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryGeneral : IClassFactoryGeneral
    {
	    public ClassFactoryGeneral(IClassFactoryGeneralCollections collections, IClassFactoryGeneralSynchronization synchronization, IClassFactoryGeneralSecurity security, IClassFactoryGeneralCommunications communications, IClassFactoryGeneralRegisterers registerers, IClassFactoryGeneralIO io, IClassFactoryGeneralMisc misc)
	    {
			Collections = collections;
			Synchronization = synchronization;
		    Security = security;
		    Communications = communications;
		    Registerers = registerers;
		    IO = io;
		    Misc = misc;
	    }

        /// <summary>
        /// Because it is settable, code reading Collections at different times may see different
        /// objects.
        /// </summary>
        public IClassFactoryGeneralCollections Collections { get; set; }
	    public IClassFactoryGeneralSynchronization Synchronization { get; }
	    public IClassFactoryGeneralSecurity Security { get; }
		public IClassFactoryGeneralCommunications Communications { get; }
	    public IClassFactoryGeneralRegisterers Registerers { get; }
	    public IClassFactoryGeneralIO IO { get; }
	    public IClassFactoryGeneralMisc Misc { get; }
    }
}
