/*
 * Carries the result of opening a system by ID card: the card, its PIN code settings, the try
 * count, a threshold message flag and a position.
 */
using CLIQAPI.Types.IDCards;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureOpenSystemByIDCard
    {
        /// <summary>
        /// No defaults are set: the strings stay null, NumTries and Position stay 0 and both flags
        /// stay false.
        /// </summary>
        public MulticommandResultSecureOpenSystemByIDCard()
        {
        }

        public string CYMENEX { get; set; }
        public string idCard { get; set; }
        public bool UseIDCardPinCodes { get; set; }
        public int NumTries { get; set; }
        public string PINCode { get; set; }
        public bool ShowThresholdMessage { get; set; }
        public int Position { get; set; }
    }
}
