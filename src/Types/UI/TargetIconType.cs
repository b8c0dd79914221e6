namespace Types.UI {
	/// <summary>
	/// List is zero, so a default target icon shows the list icon.
	/// </summary>
	public enum TargetIconType {
		List = 0,
		Card = 0x1,
		// Other names the callers use.
		General = 2,
		Table = 3,
	}
}
