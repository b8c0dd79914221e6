/*
 * Names the setup options update modes, Installation through All; Unknown is zero and the default.
 */
namespace Types.SetupOptions {
	public enum SetupOptionsUpdateMode {
		Unknown = 0,
		Installation = 0x1,
		User = 0x2,
		Computer = 0x3,
		All = 0x4,
	}
}
