namespace Types.Views {
	/// <summary>
	/// Ok is zero, so a default button icon shows Ok.
	/// </summary>
	public enum ButtonIconType {
		Ok = 0,
		Cancel = 0x1,
		Exit = 0x2,
		// Other names the callers use: an alias stands for the member spelled alike.
		OK = Ok,
	}
}
