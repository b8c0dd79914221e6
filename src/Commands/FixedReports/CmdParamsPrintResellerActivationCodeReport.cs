/*
 * Carries an installation and a print-directly flag to CmdPrintResellerActivationCodeReport. That
 * command needs Installation to be non-null with a Ref_IDReseller other than 0.
 */
using Commands.Base;
using Interfaces.Entities.Installation;

namespace Commands.FixedReports
{
  public class CmdParamsPrintResellerActivationCodeReport : CmdBase
  {
    private IInstallation _Installation;
    private bool _PrintDirectly;

    public IInstallation Installation
    {
      get { return _Installation; }
      set { _Installation = value; }
    }

    public bool PrintDirectly
    {
      get { return _PrintDirectly; }
      set { _PrintDirectly = value; }
    }
  }
}
