/*
 * Names the CPU address widths, x32 or x64; Unknown is zero and the default.
 */
namespace Types.Services.HwSwInfo {
	public enum CPUAddressWidthType {
		Unknown = 0,
		x32 = 0x1,
		x64 = 0x2,
	}
}
