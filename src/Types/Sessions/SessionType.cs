namespace Types.Sessions {
	/// <summary>
	/// None is 0xff, not zero, so a default-initialized SessionType reads as Normal, not None.
	/// </summary>
	public enum SessionType {
		None = 0xff,
		Normal = 0,
		Administrator = 0x1,
		MasterAAKeyReplacement = 0x2,
		UsePaperKeys = 0x3,
		// Other names the callers use.
		Audit = 256,
		Delivery = 257,
		Session = 258,
	}
}
