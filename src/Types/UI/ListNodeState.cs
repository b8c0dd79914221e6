namespace Types.UI {
	/// <summary>
	/// None is zero, so a default node state is neither closed nor opened.
	/// </summary>
	public enum ListNodeState {
		None = 0,
		Closed = 0x1,
		Opened = 0x2,
		// Other names the callers use. A node the actions collapse or expand is the one the node
		// commands read as closed or open; an open node is the opened one the lists count rows
		// under, and the firmware list's node command reads a collapsed node as contracted.
		Blank = 3,
		Close = 4,
		Collapsed = Close,
		Contracted = Close,
		Expanded = Open,
		Loaded = 8,
		Minus = 9,
		Open = Opened,
		Plus = 11,
		Unedited = 12,
	}
}
