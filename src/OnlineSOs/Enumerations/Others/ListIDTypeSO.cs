namespace OnlineSOs.Enumerations.Others
{
	/// <summary>
	/// Values of the IDs of the lists. They are used to get information (number of items, item content) about the list.
	/// </summary>
	public enum ListIDTypeSO
	{
		/// <summary>
		/// Unknown type.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// ListID for the Users All installations list.
		/// </summary>
		UsersAllSystems = 1,

		/// <summary>
		/// ListID for the Users list.
		/// </summary>
		Users = 2,

		/// <summary>
		/// ListID for the installations list.
		/// </summary>
		Installations = 3,

		/// <summary>
		/// ListID for the AA Keys list.
		/// </summary>
		AAKeys = 4,

		/// <summary>
		/// ListID for the Downloaders list.
		/// </summary>
		Downloaders = 5,

		/// <summary>
		/// ListID for the Firmwares list.
		/// </summary>
		Firmwares = 6,

		/// <summary>
		/// ListID for the Electronic Products list.
		/// </summary>
		ElectronicProducts = 7,

		/// <summary>
		/// ListID for the systems list.
		/// </summary>
		Systems = 8,

		/// <summary>
		/// ListID for the keys used in the CLIQ GO programming.
		/// </summary>
		KeyListCLIQGo = 9,

		/// <summary>
		/// ListID for the cylinders list.
		/// </summary>
		Cylinders = 10,

		/// <summary>
		/// ListID for the CKeys list.
		/// </summary>
		CKeys = 11,

		/// <summary>
		/// ListID for the customers list
		/// </summary>
		Customers = 12,

		/// <summary>
		/// ListID for the resellers list
		/// </summary>
		Resellers = 13,

		/// <summary>
		/// ListID for the keys that can be used in CWM.
		/// 
		/// </summary>
		KeyListCWM = 14,

		/// <summary>
		/// ListID for the cylinders list.
		/// </summary>
		CylinderGroups = 15,

		/// <summary>
		/// ListID for the system list for CLIQ GO (all installations).
		/// </summary>
		SystemsAllInstallations = 16,

		/// <summary>
		/// ListID for the authorization groups list.
		/// </summary>
		Lockchart = 17,

		/// <summary>ListID for the filtered bootloaders list.</summary>
		Bootloaders = 18,

		/// <summary>ListID for the filtered Remote PDs list.</summary>
		RemotePDs = 19,
	}
}
