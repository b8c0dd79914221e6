namespace OnlineSOs.Messages.Cylinders
{
	/// <summary>
	/// Defines whether the selected items are included or excluded.
	/// </summary>
	public enum Inclusion
	{
		/// <summary>
		/// Include is 0, so when the value is not set the selection counts as included.
		/// </summary>
		Include = 0,
		Exclude = 1
	}
}
