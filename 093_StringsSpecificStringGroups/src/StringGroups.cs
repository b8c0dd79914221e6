using Strings.SpecificStringGroups;

namespace Strings
{
    /// <summary>
    /// One instance of every string group of one language. Each group is a property of a
    /// StringGroupBase type, whose type name minus "StringGroup_" is the group's key.
    /// </summary>
    public class StringGroups
    {
        public StringGroup_Backups StringGroup_Backups { get; } = new StringGroup_Backups();
        public StringGroup_CustomExceptions StringGroup_CustomExceptions { get; } = new StringGroup_CustomExceptions();
        public StringGroup_UserRights StringGroup_UserRights { get; } = new StringGroup_UserRights();
    }
}
