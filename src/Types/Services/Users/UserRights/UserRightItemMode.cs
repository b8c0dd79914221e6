namespace Types.Services.Users.UserRights {
	/// <summary>
	/// Zero is Unknown, so an unset item is neither a group nor a boolean right.
	/// </summary>
	public enum UserRightItemMode {
		Unknown = 0,
		ItemGroup = 0x1,
		Boolean = 0x2,
		// Other names the callers use: a boolean right is an instantiated right item, whose mode
		// byte the user rights parser reads and writes as 0x02.
		InstantiatedRightItem = Boolean,
		AllowedIfMatchesAll = 3,
		Data = 4,
		Submit = 6,
	}
}
