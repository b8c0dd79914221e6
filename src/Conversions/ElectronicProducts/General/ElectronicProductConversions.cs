/*
 * Turns an electronic product's creation record into one display line made of mode, user and time.
 * It uses localized words from the string resources and the date formatter in DateTimeConversions.
 * The mode text comes from the second method, which the first one calls.
 */
using Interfaces.Entities.Misc;
using System;
using Strings;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.Misc;
using ElectronicProductCreationMode = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductCreationModeSO;
using Date = Conversions.DateAndTime.DateTimeConversions;
using Interfaces.Entities.Misc.ElectronicProducts;
using Conversions.DateAndTime;

namespace Conversions.ElectronicProducts.General
{
    /// <summary>
    /// Electronic Products conversions
    /// </summary>
    public static class ElectronicProductConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert creation information to string
        /// </summary>
        /// <param name="creationInfo">Creation information</param>
        public static string ElectronicProductCreationInformationToString(IElectronicProductCreationInformation creationInfo)
        {
            // With no creation record there is nothing to show, so an empty string is returned and
            // no member is read.
            if (creationInfo == null)
            {
                return "";
            }
            else
            {
                // Builds mode text, the By word, the username, the On word and the formatted date,
                // each separated by one space. A null or empty username therefore leaves two
                // adjacent spaces between By and On.
                return ElectronicProductCreationModeToString(creationInfo.Mode) + " " +
                    StringHelper.StringGroups.StringGroup_Misc.By + " " + creationInfo.Username + " " +
                    StringHelper.StringGroups.StringGroup_Misc.On + " " + DateTimeConversions.ToDateAtShortTime(creationInfo.DateTime, true);
            }                
        }
                
        /// <summary>
        /// Method to convert creation mode to string
        /// </summary>
        /// <param name="mode">Creation mode</param>
        public static string ElectronicProductCreationModeToString(ElectronicProductCreationMode mode)
        {
            // Each of the four listed creation modes has its own text. Any other value gets the
            // electronic products group's own Unknown text, not the general one.
            switch (mode)
            {
                case ElectronicProductCreationMode.Manually:
                    return StringHelper.StringGroups.StringGroup_ElectronicProducts.CreationMode_Manually;

                case ElectronicProductCreationMode.FileImported:
                    return StringHelper.StringGroups.StringGroup_ElectronicProducts.CreationMode_FileImported;

                case ElectronicProductCreationMode.SystemImported:
                    return StringHelper.StringGroups.StringGroup_ElectronicProducts.CreationMode_SystemImported;

                case ElectronicProductCreationMode.Converted:
                    return StringHelper.StringGroups.StringGroup_ElectronicProducts.CreationMode_Converted;

                default:
                    return StringHelper.StringGroups.StringGroup_ElectronicProducts.CreationMode_Unknown;
            }
           
        }

        #endregion
    }
}
