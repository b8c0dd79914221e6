/*
 * ID card tied to a system number, with card number, status and PIN codes, plus Clone and CopyTo.
 */
using Interfaces.MagneticCards;

using Types.Entities.Systems;

namespace Interfaces.Entities.Systems
{
    public interface ISystemIDCard
    {
        string SystemNo { get; set; }
        string IDCardNo { get; set; }
        IDCardStatus IDCardStatus { get; set; }
        IIDCardPINCodes PINCodes { get; set; }

        ISystemIDCard Clone();
        void CopyTo(ISystemIDCard target);
    }
}
