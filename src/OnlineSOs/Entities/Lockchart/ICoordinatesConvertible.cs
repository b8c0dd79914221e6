namespace OnlineSOs.Entities.Lockchart
{
	/// <summary>
	/// Item that can be converted to and placed at lockchart coordinates.
	/// </summary>
	public interface ICoordinatesConvertible<out T>
	{
		/// <summary>
		/// Gives the lockchart position of this item.
		/// </summary>
		Coordinates ToCoordinates();

		/// <summary>
		/// Returns a copy of the item at the new coordinates. The out T lets a more specific item
		/// be used in its place.
		/// </summary>
		T WithCoordinates(Coordinates coordinates);
	}
}
