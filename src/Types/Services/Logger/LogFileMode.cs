/*
 * Names the log file modes; Recreate is zero and so the default value.
 */
namespace Types.Services.Logger {
	public enum LogFileMode {
		Recreate = 0,
		Append = 0x1,
		Session = 0x2,
		Day = 0x3,
		Week = 0x4,
		Month = 0x5,
		Year = 0x6,
		Time = 0x7,
	}
}
