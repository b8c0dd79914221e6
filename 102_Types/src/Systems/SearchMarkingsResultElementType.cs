namespace Types.Systems {
	/// <summary>
	/// Zero is Unknown, so an unset result never claims an element kind.
	/// </summary>
	public enum SearchMarkingsResultElementType {
		Unknown = 0,
		Key = 0x1,
		Cylinder = 0x2,
		CKey = 0x3,
		RemotePD = 0x4,
	}
}
