namespace Types.Views {
	/// <summary>
	/// Single is zero, so a default tile is single size; values are ordinal, not size multiples.
	/// </summary>
	public enum TileSize {
		Single = 0,
		Double = 0x1,
		Quadruple = 0x2,
		// Other names the callers use.
		Large = 3,
		Medium = 4,
		Small = 5,
	}
}
