namespace OnlineSOs.Enumerations.Cylinders
{
	/// <summary>
	/// Type of the side in case of an double side cylinder, the types are A/B.
	/// </summary>
	public enum CylinderSidesTypeSO
	{
		/// <summary>
		/// First part is side A and second part is side B, so the order of the names matters. For
		/// example, MechanicalElectronic (2) is not the same as ElectronicMechanical (5).
		/// </summary>
		Unknown=0,
		MechanicalMechanical=1,
		MechanicalElectronic=2,
		MechanicalKeyLess=3,
		MechanicalNone=4,
		ElectronicMechanical=5,
		KeyLessMechanical=6,
		NoneMechanical=7,
		ElectronicElectronic=8,
		ElectronicKeyLess=9,
		ElectronicNone=10,
		KeyLessElectronic=11,
		NoneElectronic=12,
		KeyLessKeyLess=13,
		KeyLessNone=14,
		NoneKeyLess=15,
		/// <summary>
		/// With four side types per side there are 16 pairs, numbered 1 to 16. Zero is left for
		/// Unknown.
		/// </summary>
		NoneNone=16,

		// Names the conversions use.
		None = 17,
		OneSide = 18,
		TwoSides = 19
		
	}
}
