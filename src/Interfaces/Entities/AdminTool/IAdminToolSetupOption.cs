/*
 * Describes a setup option by a short Code, a Name, a UserControlType and the IUserControl
 * instance, and can Clone itself.
 */
using Interfaces.Entities.Misc.UserControls;
using Types.Entities.Misc;

namespace Interfaces.Entities.AdminTool
{
  public interface IAdminToolSetupOption
  {
    #region Properties
    short Code { get; set; }
    string Name { get; set; }
    UserControlType UserControlType { get; set; }
    IUserControl UserControl { get; set; }
    #endregion

    IAdminToolSetupOption Clone();
  }
}
