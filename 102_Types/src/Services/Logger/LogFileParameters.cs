namespace Types.Services.Logger {
	/// <summary>
	/// What the logger service opens its file with (ILoggerService.Open).
	/// </summary>
	public class LogFileParameters {
	}
}
