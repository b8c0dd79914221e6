/*
 * Names the log message types, from Verbose at zero up to Exception at six.
 */
namespace Types.Services.Logger {
	public enum LogMessageType {
		Verbose = 0,
		Custom = 0x1,
		Info = 0x2,
		Hint = 0x3,
		Warning = 0x4,
		Error = 0x5,
		Exception = 0x6,
	}
}
