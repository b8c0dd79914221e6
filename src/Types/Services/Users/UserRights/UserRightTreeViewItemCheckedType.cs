namespace Types.Services.Users.UserRights {
	/// <summary>
	/// Empty is zero, so an unset tree item shows unchecked; Half marks a group with only some
	/// children checked.
	/// </summary>
	public enum UserRightTreeViewItemCheckedType {
		Empty = 0,
		Half = 0x1,
		Full = 0x2,
		// Other names the callers use.
		FullRights = 3,
		Indeterminate = 4,
		Unchecked = 5,
	}
}
