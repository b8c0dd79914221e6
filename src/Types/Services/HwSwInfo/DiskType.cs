/*
 * Names the disk kinds; Uknnown is zero and so the default value.
 */
namespace Types.Services.HwSwInfo {
	public enum DiskType {
		Uknnown = 0,
		Logical = 0x1,
		Removable = 0x2,
		Network = 0x3,
		CD = 0x4,
	}
}
