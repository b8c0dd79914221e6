namespace OnlineSOs.Enumerations.Cylinders
{
	/// <summary>
	/// Defines the place where the cylinder are created in the system.
	/// </summary>
	public enum CylinderCreationPlaceSO
	{
		/// <summary>
		/// Unknown, it isn't expected to happen.
		/// </summary>
		Unknown=0,

		/// <summary>
		/// Cylinders are created in the factory.
		/// </summary>
		Factory=1,
		/// <summary>
		/// Cylinders are created locally from the server.
		/// </summary>
		Locally=2,

		// Names the conversions use.
		Cylinders = 3,
		KeyCutting = 4,
		None = 5
	}
}
