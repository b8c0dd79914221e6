namespace Types.Services.Logger {
	/// <summary>
	/// What the logger service opens its file with (ILoggerService.Open).
	/// </summary>
	public class LogFileParameters {
		public string Filename { get; set; }
		public LogFileMode Mode { get; set; }
		public uint TimePeriod { get; set; }
		public bool ShowDate { get; set; }
		public bool ShowTime { get; set; }
	}
}
