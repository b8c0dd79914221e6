namespace Types.UI {
	/// <summary>
	/// Zero is Unknown; DateTimePicker 0x3 is a separate member, not TimePicker combined with
	/// DatePicker.
	/// </summary>
	public enum DateTimePickerType {
		Unknown = 0,
		TimePicker = 0x1,
		DatePicker = 0x2,
		DateTimePicker = 0x3,
		// Other names the callers use.
		Date = 4,
		DateAndTime = 5,
		Time = 6,
	}
}
