namespace OnlineSOs.Enumerations.SearchMarkings
{
	/// <summary>
	/// Electronic element type names used in searchmarkings operation
	/// </summary>
	public enum SearchMarkingsResultElementTypeSO
	{
		/// <summary>
		/// Unknown element name
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Electronic element types returned by a marking search.
		/// </summary>
		Cylinders = 1,
		Keys = 2,
		CKeys = 3,
		RemotePDs = 4,

		// Names the conversions use.
		ElectronicKey = 5,
		KeySet = 6,
		MechanicalKey = 7,
		System = 8,
		Installation = 9,
		ComponentCylinder = 10,
		ComponentKey = 11
	}
}
