/*
 * Carries the result of creating a system: the installation it belongs to, the new system and
 * customer details, and any ID card PIN code data.
 */
using CLIQAPI.Types.IDCards;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCreateSystem
    {
        /// <summary>
        /// The three nested objects are created here so they can be filled in without null checks;
        /// CYMENEX stays null and IDInstallation stays 0 until they are set.
        /// </summary>
        public MulticommandResultSecureCreateSystem()
        {
            NewSystemInformation = new NewSystemInformationSO();
            CustomerInformation = new NewSystemCustomerInformationSO();
            UseIDCardPINCodes = false;
            IDCardPINCodesInformationAvailable = false;
            IDCardInformation = new CLIQAPIIDCardInformation();
        }

        public int IDInstallation { get; set; }
        public string CYMENEX { get; set; }
        public NewSystemInformationSO NewSystemInformation { get; set; }
        public NewSystemCustomerInformationSO CustomerInformation { get; set; }
        public bool UseIDCardPINCodes { get; set; }
        /// <summary>
        /// This flag and UseIDCardPINCodes both start false, whatever IDCardInformation holds.
        /// </summary>
        public bool IDCardPINCodesInformationAvailable { get; set; }
        public CLIQAPIIDCardInformation IDCardInformation { get; set; }
    }
}
