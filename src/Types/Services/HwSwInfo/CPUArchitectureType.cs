/*
 * Names the CPU architectures, x86 through x64; Unknown is zero and so the default.
 */
namespace Types.Services.HwSwInfo {
	public enum CPUArchitectureType {
		Unknown = 0,
		x86 = 0x1,
		MIPS = 0x2,
		Alpha = 0x3,
		PowerPC = 0x4,
		ARM = 0x5,
		Itanium_based_systems = 0x6,
		x64 = 0x7,
	}
}
