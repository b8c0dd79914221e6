/*
 * Creates a new ProtectedString on each call, while the ID card PIN codes come from the container.
 */
using Interfaces.ClassFactory.General;
using OnlineSOs.Misc;
using Interfaces.MagneticCards;
using IoCContainer;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralSecurity : IClassFactoryGeneralSecurity
    {
        public ProtectedString GenerateProtectedString() =>
            new ProtectedString();

        public IIDCardPINCodes GenerateIDCardPINCodes() => 
            IoC.Resolve<IIDCardPINCodes>();
    }
}
