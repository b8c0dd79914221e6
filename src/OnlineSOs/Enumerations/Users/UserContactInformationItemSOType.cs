namespace OnlineSOs.Enumerations.Users
{
	/// <summary>
	/// Defines the type of a contact information item.
	/// </summary>
	public enum UserContactInformationItemSOType:byte
	{
		/// <summary>
		/// Stored in a byte. Unknown (0) means the item has no type set.
		/// </summary>
		Unknown=0,
        /// <summary>
		/// Phone item within the contact information
		/// </summary>
        Phone=1,
        /// <summary>
		/// Mobile phone item within the contact information
		/// </summary>
        MobilePhone=2,
        /// <summary>
		/// Email item within the contact information
		/// </summary>
        Email=3,
        /// <summary>
		/// Specific item within the contact information 
		/// </summary>
        Custom=4,

        /// <summary>Fax item within the contact information</summary>
        Fax=5,

        /// <summary>Web page item within the contact information</summary>
        WebPage=6,

        /// <summary>Main email address (must be device is used for notifications).</summary>
        MainEmail=7,

		// Names the conversions use.
		Allocation = 8,
		AlternativeEmail = 9,
		CELLPHONE = 10,
		CELLPHONE24H = 11,
		FAX = 12,
		FaxNumber = 13,
		FixedPhoneNumber = 14,
		MAIL = 15,
		MobilePhoneNumber = 16,
		PHONE = 17,
		SKYPE = 18,
		UNKNOWN = 19,
		USERDEFINED = 20,
		Url = 21
	}
}
