namespace Interfaces.Misc
{
    /// <summary>
    /// Interface for a UserRightToUpdate.
    /// </summary>
    public interface IUserRightToUpdate
    {
        /// <summary>
        /// Gets or sets the Installation rights identifier.
        /// </summary>
        int IDUserRight { get; set; }

        /// <summary>
        /// Gets or sets the new value of the Installation right with the target ID.
        /// </summary>
        object NewValue { get; set; }
    }
}
