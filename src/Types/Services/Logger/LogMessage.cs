namespace Types.Services.Logger {
	/// <summary>
	/// A message handed to the logger service (ILoggerService.Log and its kin).
	/// </summary>
	public class LogMessage {
	}
}
