using Types.Services.Customization.Fields;

namespace Types.Services.Customization.AdminTool.WindowsService
{
    /// <summary>
    /// The picked-field collections the admin tool data steps rewrite, numbered as the
    /// IDCollection column of PickedFields holds them (the DataModelFieldCollection numbers):
    /// UserId is the database update list, UserAAGuid the AAKey list.
    /// </summary>
    public enum CollectionDefinition
    {
        UserId = DataModelFieldCollection.AdminToolDatabaseUpdateList,
        UserAAGuid = DataModelFieldCollection.AdminToolAAKeyList,
    }
}
