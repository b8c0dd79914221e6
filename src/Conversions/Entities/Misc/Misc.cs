/*
 * Formats addresses and contact information types as display text. CompleteAddressToString joins
 * the non-empty address parts with commas and then normalizes spaces. ContactInfoTypeToString maps
 * each contact item type to its localized label.
 */
using Interfaces.Entities.Misc;
using System;
using Strings;
using Types.Entities.Misc;

namespace Conversions.Entities.Misc
{
    /// <summary>
    /// Address conversions
    /// </summary>
    public static class AddressConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert a complete address to a string
        /// </summary>
        /// <param name="address">Address</param>
        public static string CompleteAddressToString(IAddress address)
        {
            // Starts empty so that the first non-empty part is taken as it is and only later parts
            // get a leading comma.
            string completeAddress = "";

            // Parts are tested only against the empty string, so a part made only of spaces still
            // counts as present. Address1 'A', Address2 ' ' and City 'B' build 'A,  , B', which
            // the last step turns into 'A, , B'.
            if (address.Address1 != "")
            {
                completeAddress = address.Address1;
            }

            if (address.Address2 != "")
            {
                if (completeAddress == "")
                {
                    completeAddress = address.Address2;
                }
                else
                {
                    completeAddress = completeAddress + ", " + address.Address2;
                }
            }

            if (address.City != "")
            {
                if (completeAddress == "")
                {
                    completeAddress = address.City;
                }
                else
                {
                    completeAddress = completeAddress + ", " + address.City;
                }
            }

            // The order is fixed as street lines, city, country, state, then zip code, so the
            // country comes before the state in the output.
            if (address.Country != "")
            {
                if (completeAddress == "")
                {
                    completeAddress = address.Country;
                }
                else
                {
                    completeAddress = completeAddress + ", " + address.Country;
                }
            }

            if (address.State != "")
            {
                if (completeAddress == "")
                {
                    completeAddress = address.State;
                }
                else
                {
                    completeAddress = completeAddress + ", " + address.State;
                }
            }

            if (address.ZipCode != "")
            {
                if (completeAddress == "")
                {
                    completeAddress = address.ZipCode;
                }
                else
                {
                    completeAddress = completeAddress + ", " + address.ZipCode;
                }
            }

            // Splitting on single spaces and dropping empty entries collapses runs of spaces and
            // trims both ends. For example, 'Main  St, Town, 123 ' becomes 'Main St, Town, 123'.
            // Only space characters are affected; tabs and line breaks are left as they are.
            return string.Join(" ", completeAddress.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion
    }

    /// <summary>
    /// Contact information type conversions
    /// </summary>
    public static class ContactInfoTypeConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert a contact information item type to string
        /// </summary>
        /// <param name="contactInfoItemType">Contact information item type</param>
        public static string ContactInfoTypeToString(ContactInformationItemType contactInfoItemType)
        {
            switch (contactInfoItemType)
            {
                // None gives an empty string, so an item without a type shows no label, while
                // unlisted values below still get the Unknown label.
                case ContactInformationItemType.None:
                    return "";
                    
                case ContactInformationItemType.Phone:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_Phone;

                case ContactInformationItemType.MobilePhone:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_MobilePhone;

                case ContactInformationItemType.Email:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_Email;
                case ContactInformationItemType.Custom:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_Custom;

                case ContactInformationItemType.WebPage:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_WebPage;
                
                case ContactInformationItemType.Fax:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_Fax;
                    
                case ContactInformationItemType.MainEmail:
                    return StringHelper.StringGroups.StringGroup_Types.ContactInformationItemType_MainEmail;

                // Any value not listed above shows the Unknown text of the types group.
                default:
                    return StringHelper.StringGroups.StringGroup_Types.Unknown;
            }
        }

        #endregion
    }
}
