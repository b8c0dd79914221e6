using Commands.CmdParameters.MagneticCard;
using ViewModels.Base;

namespace ViewModels.MagneticCard
{
    /// <summary>
    /// View model of the window where a system's ID card is swiped: the characters the card reader
    /// sends become the card number handed back when the window closes.
    /// </summary>
    public class VMSwipeMagneticCard : VMBase
    {
        public CmdParamsCloseMagneticCardSwipeOrTypeIn CmdParamsCloseMagneticCardSwipeOrTypeIn { get; } = new CmdParamsCloseMagneticCardSwipeOrTypeIn();

        public string IDCardNo
        {
            get => CmdParamsCloseMagneticCardSwipeOrTypeIn.IDCardNo;
            set
            {
                CmdParamsCloseMagneticCardSwipeOrTypeIn.IDCardNo = value;
                Changed(nameof(IDCardNo));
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
