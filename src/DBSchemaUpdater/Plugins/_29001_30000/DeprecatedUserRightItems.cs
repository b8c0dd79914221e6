namespace DBSchemaUpdater.Plugins._29001_30000
{
	/// <summary>
	/// Holds right IDs kept only for steps that still refer to them.
	/// </summary>
	public static class DeprecatedUserRightItems
	{
		#region OtherFunctions
		/// <summary>
		/// Other functions: Search customer
		/// </summary>
		public const int OtherFunctions_SearchCustomer = 80;
		
		#endregion
	}
}
