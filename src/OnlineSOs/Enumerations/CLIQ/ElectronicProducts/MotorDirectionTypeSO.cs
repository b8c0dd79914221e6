namespace OnlineSOs.Enumerations.CLIQ.ElectronicProducts
{
	/// <summary>
	/// Direction of the motor on a key, cylinder or Remote PD.
	/// </summary>
	public enum MotorDirectionTypeSO
	{
		/// <summary>
		/// Unknown direction or electronic product doesn't have this preperty.
		/// </summary>
		Unknown=-1,
		/// <summary>
		/// Forward direction.
		/// </summary>
		Normal=0,
		/// <summary>
		/// Reverse direction of the forward.
		/// </summary>
		Reversed=1,

		// Names the conversions use.
		Pull = Reversed,
		Push = Normal,

		// Codes the conflict handling writes: 0 is MP, 1 is MN.
		MP = Normal,
		MN = Reversed
	}
}
