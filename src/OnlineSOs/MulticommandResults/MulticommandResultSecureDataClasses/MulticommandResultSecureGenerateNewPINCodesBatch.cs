/*
 * Carries the result of generating a new batch of PIN codes for one ID card, with the card
 * information when it is available.
 */
using CLIQAPI.Types.IDCards;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureGenerateNewPINCodesBatch
    {
        /// <summary>
        /// IDCard is not set here and stays null; the information object is created so it can be
        /// filled in without a null check.
        /// </summary>
        public MulticommandResultSecureGenerateNewPINCodesBatch()
        {
            IDCardPINCodesInformationAvailable = false;
            IDCardInformation = new CLIQAPIIDCardInformation();
        }

        public string IDCard { get; set; }
        public bool IDCardPINCodesInformationAvailable { get; set; }
        public CLIQAPIIDCardInformation IDCardInformation { get; set; }
    }
}
