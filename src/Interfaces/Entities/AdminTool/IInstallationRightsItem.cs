/*
 * Binds an installation right to display data, a target entity, a user control and the command
 * with its parameters that sets the right, and can Clone itself.
 */
using Interfaces.Commands;
using Interfaces.Entities.Misc.UserControls;
using Types;
using Types.Entities.Misc;


namespace Interfaces.Entities.AdminTool
{
  public interface IInstallationRightsItem
  {
    #region Properties
    /// <summary>
    /// ID is a read-only short, while InstallationRightId can be set.
    /// </summary>
    short ID { get; }
    InstallationRightId InstallationRightId { get; set; }
    string Name { get; set; }
    string Description { get; set; }
    UserControlType UserControlType { get; set; }
    string IDEntity { get; set; }
    /// <summary>
    /// Entity is typed as object, and IDEntity is a string, so callers must cast Entity to its
    /// runtime type.
    /// </summary>
    object Entity { get; set; }
    IUserControl UserControl { get; set; }
    ICommandBase CmdSetInstallationRight { get; set; }
    ICmdParamsUpdateEntityField CmdParamSetInstallationRight { get; set; }
    #endregion

    IInstallationRightsItem Clone();
  }
}
