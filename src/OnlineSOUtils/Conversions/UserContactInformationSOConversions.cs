/*
 * Converts user contact information items between the data model (IContactInformationItem) and the
 * service-object form (UserContactInformationItemSO). The two item converters copy prefix code,
 * name, value and Guid, and route the item type through the matching enum converter in this class.
 * An unknown type therefore stops the whole item with UserContactInformationTypeNotValidException.
 * The enum pair covers the same thirteen types in both directions, one to one, so an item
 * converted to the service form and back keeps its type.
 */
using CustomExceptions.Entities.Users.ContactInformation;
using Interfaces.Entities.Misc.ContactInformation;
using OnlineSOs.Entities.SubEntities.Users;
using OnlineSOs.Enumerations.Users;
using Types.Entities.Misc;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Utilities for user contact information conversion
    /// </summary>
    public static class UserContactInformationSOConversions
    {
        /// <summary>
        /// ContactInformationItem to ContactInformationItemSO conversor
        /// </summary>
        /// <param name="item">Contact information item</param>
        /// <returns><see cref="UserContactInformationItemSO"/></returns>
        public static UserContactInformationItemSO ContactInformationItemToContactInformationItemSO(IContactInformationItem item)
        {
            // The type is the first initialiser entry, so an unsupported type throws before any
            // object is returned.
            UserContactInformationItemSO result =
                new UserContactInformationItemSO
                {
                    Type = ContactInformationItemTypeToContactInformationItemSOType(item.Type),
                    PrefixCode = item.PrefixCode,
                    Name = item.Name,
                    Value = item.Value,
                    Guid = item.Guid
                };
            // The result is a new service object; the string values and the Guid are carried over
            // from item as they are.
            return result;
        }

        /// <summary>
        /// ContactInformationItemSO to ContactInformationItem conversor
        /// </summary>
        /// <param name="itemSO">Contact information item</param>
        /// <returns><see cref="IContactInformationItem"/></returns>
        public static IContactInformationItem ContactInformationItemSOToContactInformationItem(UserContactInformationItemSO itemSO)
        {
            // The model item takes its type, value and Guid through the constructor, with the type
            // converted by ContactInformationItemSOTypeToContactInformationItemType; prefix code
            // and name are set afterwards.
            IContactInformationItem item = new DataModel.Misc.ContactInformation.ContactInformationItem(ContactInformationItemSOTypeToContactInformationItemType(itemSO.Type),
                                                                                                         itemSO.Value,
                                                                                                         itemSO.Guid);
            item.PrefixCode = itemSO.PrefixCode;
            item.Name = itemSO.Name;
            // Guid is written again after construction, so the item ends up holding itemSO.Guid
            // whatever the constructor does with the one passed in.
            item.Guid = itemSO.Guid;
            return item;
        }

        /// <summary>
        /// ContactInformationItemType to ContactInformationItemSOType convertor
        /// </summary>
        /// <param name="itemType">Contact information item type</param>
        /// <returns><see cref="UserContactInformationItemSOType"/></returns>
        public static UserContactInformationItemSOType ContactInformationItemTypeToContactInformationItemSOType(ContactInformationItemType itemType)
        {
            // Each local type maps to the service member of the same name; Phone and
            // FixedPhoneNumber, MobilePhone and MobilePhoneNumber, and Fax and FaxNumber stay
            // separate values, so none of them are merged.
            switch (itemType)
            {
                case ContactInformationItemType.Phone:
                    return UserContactInformationItemSOType.Phone;

                case ContactInformationItemType.MobilePhone:
                    return UserContactInformationItemSOType.MobilePhone;

                case ContactInformationItemType.Custom:
                    return UserContactInformationItemSOType.Custom;

                case ContactInformationItemType.Fax:
                    return UserContactInformationItemSOType.Fax;

                case ContactInformationItemType.WebPage:
                    return UserContactInformationItemSOType.WebPage;

                case ContactInformationItemType.MainEmail:
                    return UserContactInformationItemSOType.MainEmail;

                case ContactInformationItemType.Url:
                    return UserContactInformationItemSOType.Url;

                case ContactInformationItemType.Email:
                    return UserContactInformationItemSOType.Email;

                case ContactInformationItemType.FixedPhoneNumber:
                    return UserContactInformationItemSOType.FixedPhoneNumber;

                case ContactInformationItemType.MobilePhoneNumber:
                    return UserContactInformationItemSOType.MobilePhoneNumber;

                case ContactInformationItemType.AlternativeEmail:
                    return UserContactInformationItemSOType.AlternativeEmail;

                case ContactInformationItemType.Allocation:
                    return UserContactInformationItemSOType.Allocation;

                case ContactInformationItemType.FaxNumber:
                    return UserContactInformationItemSOType.FaxNumber;

                // Any value outside the thirteen named members throws, and the exception is built
                // without the value.
                default:
                    throw new UserContactInformationTypeNotValidException();
            }
        }

        /// <summary>
        /// ContactInformationItemSOType to ContactInformationItemType convertor
        /// </summary>
        /// <param name="itemType">Contact information item SO type</param>
        /// <returns>ContactInformationItemType</returns>
        public static ContactInformationItemType ContactInformationItemSOTypeToContactInformationItemType(UserContactInformationItemSOType itemType)
        {
            // Exact inverse of ContactInformationItemTypeToContactInformationItemSOType over the
            // same thirteen pairs; for example, UserContactInformationItemSOType.Allocation goes
            // back to ContactInformationItemType.Allocation.
            switch (itemType)
            {
                case UserContactInformationItemSOType.Phone:
                    return ContactInformationItemType.Phone;

                case UserContactInformationItemSOType.MobilePhone:
                    return ContactInformationItemType.MobilePhone;

                case UserContactInformationItemSOType.Custom:
                    return ContactInformationItemType.Custom;

                case UserContactInformationItemSOType.Fax:
                    return ContactInformationItemType.Fax;

                case UserContactInformationItemSOType.WebPage:
                    return ContactInformationItemType.WebPage;

                case UserContactInformationItemSOType.MainEmail:
                    return ContactInformationItemType.MainEmail;

                case UserContactInformationItemSOType.Url:
                    return ContactInformationItemType.Url;

                case UserContactInformationItemSOType.Email:
                    return ContactInformationItemType.Email;

                case UserContactInformationItemSOType.FixedPhoneNumber:
                    return ContactInformationItemType.FixedPhoneNumber;

                case UserContactInformationItemSOType.MobilePhoneNumber:
                    return ContactInformationItemType.MobilePhoneNumber;

                case UserContactInformationItemSOType.AlternativeEmail:
                    return ContactInformationItemType.AlternativeEmail;

                case UserContactInformationItemSOType.Allocation:
                    return ContactInformationItemType.Allocation;

                case UserContactInformationItemSOType.FaxNumber:
                    return ContactInformationItemType.FaxNumber;

                // Undefined service values, such as an integer cast to the enum, end here.
                default:
                    throw new UserContactInformationTypeNotValidException();
            }
        }
    }
}
