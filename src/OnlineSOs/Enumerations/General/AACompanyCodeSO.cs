namespace OnlineSOs.Enumerations.General
{
	/// <summary>
	/// Access Authorization Company code
	/// </summary>
	public enum AACompanyCodeSO
	{
		/// <summary>
		/// The values are byte-sized codes from 0x00 to 0x1D. 0xFF is kept for Unknown, so a new
		/// code must fall between them.
		/// </summary>
		Generic = 0x00,
		Renvetec = 0x01,
		Belderia = 0x02,
		PRIDARIX = 0x03,
		Teltatix = 0x04,
		SOLID = 0x05,
		Synedor = 0x06,
		Zaldavel = 0x07,
		Arrow = 0x08,
		Galraren = 0x09,
		DalleLix = 0x0A,
		Velrinor = 0x0B,
		DorbeRix = 0x0C,
		RENVETEC_US = 0x0D,
		RENVETEC_UK = 0x0E,
		RENVETEC_Balt = 0x0F,
		Synedor_Canada = 0x10,
		FAB = 0x11,
		AAJapan = 0x12,

		/// <summary>
		/// Values continue one after another from 0x13. Leave them as they are, because each number
		/// identifies a company.
		/// </summary>
		Dallavel = 0x13,
		AANewZealand = 0x14,
		AAAustralia = 0x15,
		AASingapore = 0x16,
		AAHongKong = 0x17,
		AAChina = 0x18,
		AAIndia = 0x19,
		
		Ixtalin = 0x1a,
		GarsaLia = 0x1b,
		BelderiaUK = 0x1c,
		BelderiaUS	= 0x1d,
		// The company whose code the lockchart's multicommands carry; the next free code.
		ProtecsCylindersCompany = 0x1e,

		// Official value for not defined company code
		Unknown = 0xFF,

		// Name the secure session contexts use.
		NotDefined = Unknown
	}
}
