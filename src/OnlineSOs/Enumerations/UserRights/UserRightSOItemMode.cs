namespace OnlineSOs.Enumerations.UserRights
{
    /// <summary>
    /// Defines what action must be taken when operation accordingly with the values of <see cref="UserRightSOStatus"/>
    /// </summary>
    public enum UserRightSOItemMode
    {
        /// <summary>None</summary>
        None=0,
        /// <summary>First and second group items depends on group status values of <see cref="UserRightSOStatus"/></summary>
        ItemGroup=1,
        /// <summary>First item value overwrite the second one</summary>
        Boolean=2,

        // Names the conversions use.
        OwnerRefArrayLong = Boolean
    }
}
