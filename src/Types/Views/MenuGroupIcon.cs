namespace Types.Views {
	/// <summary>
	/// Program is zero, so a default group icon shows the Program icon.
	/// </summary>
	public enum MenuGroupIcon {
		Program = 0,
		System = 0x1,
		Setup = 0x2,
		// Other names the callers use.
		CreateAndEditProgram = 3,
		EditSystem = 4,
		Settings = 5,
	}
}
