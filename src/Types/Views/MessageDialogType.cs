namespace Types.Views {
	/// <summary>
	/// Error is zero, so a default dialog type shows an error dialog.
	/// </summary>
	public enum MessageDialogType {
		Error = 0,
		Warning = 0x1,
		Information = 0x2,
		Question = 0x3,
		UnderConstruction = 0x4,
		// Other names the callers use.
		Default = 5,
	}
}
