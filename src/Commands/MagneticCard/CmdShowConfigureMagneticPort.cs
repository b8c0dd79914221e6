/*
 * Always-enabled command that ignores its parameter and only opens a message dialog with
 * FeatureUnderConstruction from the Misc string group.
 */
using Commands.Base;
using Strings;

namespace Commands.MagneticCard
{
  public class CmdShowConfigureMagneticPort : CmdBase
  {
    #region Constructors

    public CmdShowConfigureMagneticPort()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Private methods

    private bool OnCanExecute(object parameter)
    {
      return true;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      ClassFactory.Dialogs.GenerateMessageDialog().ShowUnderConstruction(StringHelper.StringGroups.StringGroup_Misc.FeatureUnderConstruction);
    }

    #endregion //Private methods
  }
}
