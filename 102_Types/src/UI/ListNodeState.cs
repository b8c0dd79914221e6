namespace Types.UI {
	/// <summary>
	/// None is zero, so a default node state is neither closed nor opened.
	/// </summary>
	public enum ListNodeState {
		None = 0,
		Closed = 0x1,
		Opened = 0x2,
	}
}
