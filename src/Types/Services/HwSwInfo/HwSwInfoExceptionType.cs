/*
 * Names the areas an HwSwInfo exception can concern; CPU is zero and the default.
 */
namespace Types.Services.HwSwInfo {
	public enum HwSwInfoExceptionType {
		CPU = 0,
		Memory = 0x1,
		LogicalDisks = 0x2,
	}
}
