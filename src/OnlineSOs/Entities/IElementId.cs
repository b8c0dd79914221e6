namespace OnlineSOs.Entities
{
	/// <summary>
	/// Identifies an element inside a system of an installation.
	/// </summary>
	public interface IElementId
	{
		/// <summary>
		/// ID of the element. It is only unique together with InstallationId and SystemId.
		/// </summary>
		int Id { get; }

		int InstallationId { get; }

		int SystemId { get; }
	}
}
