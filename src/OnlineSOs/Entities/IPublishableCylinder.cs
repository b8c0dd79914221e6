namespace OnlineSOs.Entities
{
	/// <summary>
	/// Cylinder that can be checked before publishing.
	/// </summary>
	public interface IPublishableCylinder
	{
		/// <summary>
		/// Reports whether the cylinder can be included when the system is published.
		/// </summary>
		bool CanBePublished();

		/// <summary>
		/// True when at least one side of the cylinder has been programmed.
		/// </summary>
		bool HasProgrammedSide();
	}
}
