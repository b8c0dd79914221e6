/*
 * Declares four synchronous card-swipe actions, each returning a SystemIdCardInfo, for reading or
 * assigning an ID card number or a CYMENEX.
 */
using OnlineSOs;

namespace Interfaces.Actions
{
    public interface IMagneticCardActions
    {
        SystemIdCardInfo SwipeToReadIDCardNo();
        SystemIdCardInfo SwipeToReadCYMENEX();
        SystemIdCardInfo SwipeToAssignIDCardNoToSystem();
        SystemIdCardInfo SwipeToAssignCYMENEXToSystem();
    }
}
