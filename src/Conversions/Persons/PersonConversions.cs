using System;
using Types.Entities.Persons;
using static Strings.StringHelper.StringGroups;

namespace Conversions.Persons
{
    /// <summary>
    /// Provides static methods to convert Persons and PersonTypes to strings.
    /// </summary>
    public static class PersonConversions
    {
        /// <summary>
        /// Person type to person name information card.
        /// </summary>
        /// <param name="personType">Type of the person.</param>
        /// <returns>System.String.</returns>
        public static string PersonTypeToPersonNameInformationCard(PersonType personType)
        {
            // Only key holders and users have their own card title; any other person type is shown
            // as Unknown.
            switch (personType)
            {
                case PersonType.KeyHolder: return StringGroup_Persons.KeyHolderNameCard;
                case PersonType.User: return StringGroup_Persons.UserNameCard;
                // Default: 
                default: return StringGroup_General.Unknown;
            }
        }

        /// <summary>
        /// Person type to contact information card.
        /// </summary>
        /// <param name="personType">Type of the person.</param>
        /// <returns>System.String.</returns>
        public static string PersonTypeToContactInformationCard(PersonType personType)
        {
            // Same mapping as the name card: key holder and user get their own contact card title,
            // everything else gets Unknown.
            switch (personType)
            {
                case PersonType.KeyHolder: return StringGroup_Persons.KeyHolderContactInfoCard;
                case PersonType.User: return StringGroup_Persons.UserContactInfoCard;
                // Default: 
                default: return StringGroup_General.Unknown;
            }
        }
    }
}
