namespace OnlineSOs.Enumerations.CLIQ.Programming
{
	/// <summary>
	/// A key can be produced, this means all the changes in a unproduced to produced will only 
	/// made the change, that means in case of DK access to 4 node to enable one side of the node 
	/// the bounded node will not changed to off, when producing the AA Key sets the other side to off on 
	/// each node where the bounded node is on.
	/// 
	/// </summary>
	public enum CLIQProgrammingModeSO
	{
		/// <summary>
		/// Unknown is 0 because no value is set explicitly, so it is also what an unassigned mode
		/// reads as.
		/// </summary>
		Unknown,
		/// <summary>
		/// Creates the key without touching the nodes.
		/// </summary>
		Unprogrammed,
		/// <summary>
		/// Creates the key as unproduced
		/// </summary>
		Functional,
		/// <summary>
		/// Create the key as produced
		/// </summary>
		Produced,
		/// <summary>
		/// Create the key as not producted.
		/// </summary>
		NotProduced,

		// Names the conversions use.
		DynamicProgramming = Functional,
		NormalProgramming = Unprogrammed,
		ProgrammingMode_Yes = 7,
		RescueProgramming = Produced,
		RescueProgrammingWithContinuation = NotProduced
	}
}
