/*
 * Names where a context option appears; None is zero and so the default.
 */
namespace Types.Views {
	public enum ContextOptionLocationType {
		None = 0,
		TopMenu = 0x1,
		ContextMenu = 0x2,
		FastButtons = 0x3,
	}
}
