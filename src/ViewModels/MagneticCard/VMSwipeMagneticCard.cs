using Commands.CmdParameters.MagneticCard;
using Commands.MagneticCard;
using Interfaces.Managers;
using ParametersManager.Parameters.MagneticCard;
using Types.MagneticCard;
using Validators.SystemIdCards;
using ViewModels.Base;

namespace ViewModels.MagneticCard
{
    /// <summary>
    /// View model of the window where a system's ID card is swiped or typed in: shows the
    /// operation the swipe is for, as its action hands it, and closes with the card number and
    /// version, which the close command hands to the waiting action.
    /// </summary>
    public class VMSwipeMagneticCard : VMBase
    {
        public VMSwipeMagneticCard(IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<SwipeMagneticCardOperationTextParameter>())
            {
                Operation = parameterManager.GetParameter<SwipeMagneticCardOperationTextParameter>().Operation;
            }
        }

        public MagneticCardOperation Operation { get; }

        public CmdParamsCloseMagneticCardSwipeOrTypeIn CmdParamsCloseMagneticCardSwipeOrTypeIn { get; } = new CmdParamsCloseMagneticCardSwipeOrTypeIn();

        public CmdCloseMagneticCardSwipeOrTypeIn CmdCloseMagneticCardSwipeOrTypeIn { get; } = new CmdCloseMagneticCardSwipeOrTypeIn(new SystemIdCardValidator());

        public string IDCardNo
        {
            get => CmdParamsCloseMagneticCardSwipeOrTypeIn.IDCardNo;
            set
            {
                CmdParamsCloseMagneticCardSwipeOrTypeIn.IDCardNo = value;
                Changed(nameof(IDCardNo));
            }
        }

        public int CardVersion
        {
            get => CmdParamsCloseMagneticCardSwipeOrTypeIn.CardVersion;
            set
            {
                CmdParamsCloseMagneticCardSwipeOrTypeIn.CardVersion = value;
                Changed(nameof(CardVersion));
            }
        }

        /// <summary>
        /// Called by the view with what the reader sent during one swipe.
        /// </summary>
        public void OnCardSwiped(string cardData)
        {
            IDCardNo = cardData;
        }
    }
}
