/*
 * Describes an update to one entity field: the entity ID, record version, field number, and old
 * and new values. It also carries a user-right tree item, an installation-rights item and the
 * entity itself as object.
 */
using Interfaces.Entities.AdminTool;
using Interfaces.Services.Users;

namespace Interfaces.Commands
{
    public interface ICmdParamsUpdateEntityField
    {
        string ID { get; set; }
        int RecordVersion { get; set; }
        int IDField { get; set; }
        object OldValue { get; set; }
        object NewValue { get; set; }
        IUserRightTreeViewItem UserRightItemGroup { get; set; }
        IInstallationRightsItem InstallationRightsItem { get; set; }
        object Entity { get; set; }
    }
}
