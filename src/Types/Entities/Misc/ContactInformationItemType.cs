/*
 * Kinds of contact information item, with Unknown at zero.
 */
namespace Types.Entities.Misc
{
    public enum ContactInformationItemType
    {
        Unknown = 0,
        Phone = 1,
        MobilePhone = 2,
        Email = 3,
        Custom = 4,
        Fax = 5,
        WebPage = 6,
        MainEmail = 7,
        // Other names the callers use: an alias stands for the member spelled alike.
        FAX = Fax,
        PHONE = Phone,
        Webpage = WebPage,
        /// <summary>
        /// The numbered names leave 12 and 25 without a name, since an alias stands at each of
        /// those places.
        /// </summary>
        Allocation = 8,
        AlternativeEmail = 9,
        CELLPHONE = 10,
        CELLPHONE24H = 11,
        CustomType = Custom,
        FaxNumber = 13,
        FixedPhoneNumber = 14,
        MAIL = 15,
        MainPhone = 16,
        Mobil = 17,
        Mobile = 18,
        MobilePhoneNumber = 19,
        None = 20,
        Other = 21,
        Others = 22,
        SKYPE = 23,
        Skype = 24,
        USERDEFINED = Custom,
        Url = 26,
        Work = 27,
    }
}
