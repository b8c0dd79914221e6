using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public static class EntityValueConverter
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <typeparam name="TFrom">Object type of entity</typeparam>
        /// <typeparam name="TTo">Expected result object type after value conversion from object entity.</typeparam>
        public static TTo GetValue<TFrom, TTo>(TFrom entity)
        {
            if (entity is TTo)
            {
                return (TTo)Convert.ChangeType(entity, typeof(TTo));
            }
            throw new ArgumentException($"The type of entity {entity} is not {typeof(TTo)}");
        }
    }
}
