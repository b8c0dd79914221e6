namespace Types.UI {
	/// <summary>
	/// Zero is Unknown, so an unset edition never reads as NotEditable.
	/// </summary>
	public enum EditionType {
		Unknown = 0,
		NotEditable = 0x1,
		Editable = 0x2,
		PartiallyEditable = 0x3,
		// Other names the callers use.
		None = 4,
		ReadOnly = 5,
	}
}
