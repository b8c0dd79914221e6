namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// A converter that has all data about an Entity and converts it into a <see cref="ValueEntityWithOptionalComment"/>.
    /// </summary>
    public interface IEntityConverter<in T>
    {
        /// <summary>
        /// Converts to the specified entity.
        /// </summary>
        /// <param name="entity">The entity we wish to convert.</param>
        /// <returns>A <see cref="ValueEntityWithOptionalComment"/> value entity with an optional comment entity.</returns>
        ValueEntityWithOptionalComment Convert(T entity);
    }
}
