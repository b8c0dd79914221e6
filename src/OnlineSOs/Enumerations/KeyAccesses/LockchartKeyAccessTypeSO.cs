namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>
	/// Different states of the accesses of the key on a node.
	/// </summary>
	public enum LockchartKeyAccessTypeSO
	{
		/// <summary>
		/// Single-node states use 0 to 4. The pairs below combine side A with side B as A*16 + B.
		/// </summary>
		None=0,
		/// <summary>
		/// Node is off for the key
		/// </summary>
		Off=1,
		/// <summary>
		/// Node is on for the key.
		/// </summary>
		On=2,
		/// <summary>
		/// The node is state is set to DK on, so the node can changed the behaviour dynamically with values that 
		/// are written on the key.
		/// </summary>
		DKOn=3,
		Mechanical=4,
		/// <summary>
		/// For example, Off_On = 1*16 + 2 = 18 and DKOn_Mechanical = 3*16 + 4 = 52.
		/// </summary>
		Off_Off = 17,
		Off_On = 18,
		Off_DKOn = 19,
		Off_Mechanical = 20,
		On_Off = 33,
		On_On = 34,
		On_DKOn = 35,
		On_Mechanical = 36,
		DKOn_Off = 49,
		DKOn_On = 50,
		DKOn_DKOn = 51,
		DKOn_Mechanical = 52,
		Mechanical_Off = 65,
		Mechanical_On = 66,
		Mechanical_DKOn = 67,
		Mechanical_Mechanical = 68,

		// Names the conversions use.
		ABsideAlwaysOpenOnline = 69,
		AlwaysOpenOnline = 70,
		OpenABsideOnlineBlocked = 71,
		OpenABsideOnlineOnline = 72,
		OpenAsideOnlineBSideBlocked = 73,
		OpenAsideOnlineBSideOnline = 74,
		OpenBsideOnlineASideBlocked = 75,
		OpenBsideOnlineASideOnline = 76,
		OpenOnline = 77,
		OpenOnlineBlocked = 78,
		OpenOnlineOnline = 79
	}
}
