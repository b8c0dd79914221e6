namespace OnlineSOs.Enumerations.Others
{
	/// <summary>Defines how to transfer systems</summary>
	public enum TransferSystemsTypeSO
	{
		/// <summary>Unknow/Invalid transfer type.</summary>
		Unknow = 0,

		/// <summary>Transfer all customer's systems</summary>
		AllSystems = 1,

		/// <summary>Transfer a list of Systems referenced by their IDs.</summary>
		SelectedSystems = 2
	}
}
