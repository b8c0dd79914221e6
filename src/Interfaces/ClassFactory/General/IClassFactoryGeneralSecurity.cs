/*
 * Declares factory methods for a ProtectedString and an IIDCardPINCodes object.
 */
using Interfaces.MagneticCards;
using OnlineSOs.Misc;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralSecurity
    {
        ProtectedString GenerateProtectedString();
        IIDCardPINCodes GenerateIDCardPINCodes();
    }
}
