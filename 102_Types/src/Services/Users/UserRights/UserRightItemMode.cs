namespace Types.Services.Users.UserRights {
	/// <summary>
	/// Zero is Unknown, so an unset item is neither a group nor a boolean right.
	/// </summary>
	public enum UserRightItemMode {
		Unknown = 0,
		ItemGroup = 0x1,
		Boolean = 0x2,
		// Other names the callers use.
		AllowedIfMatchesAll = 3,
		Data = 4,
		InstantiatedRightItem = 5,
		Submit = 6,
	}
}
