namespace Types.UI {
	/// <summary>
	/// None is zero, so a default node state is neither closed nor opened.
	/// </summary>
	public enum ListNodeState {
		None = 0,
		Closed = 0x1,
		Opened = 0x2,
		// Other names the callers use. An open node is opened, expanded or open by its list; a
		// node that is shut but holds rows is close, collapsed or contracted; closed is left for
		// the lists whose empty nodes are told apart from the shut ones.
		Blank = 3,
		Close = 4,
		Collapsed = Close,
		Contracted = Close,
		Expanded = Opened,
		Loaded = 8,
		Minus = 9,
		Open = Opened,
		Plus = 11,
		Unedited = 12,
	}
}
