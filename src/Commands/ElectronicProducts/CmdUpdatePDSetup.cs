/*
 * Validates a programming-device setup parameter and, when the checks pass, hands its mode and
 * options to the PD setup actions, which update the setup and close its card. OnExecute repeats
 * the same check, so calling it directly still does nothing on bad input.
 */
namespace Commands.ElectronicProducts
{
  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts;
  using Interfaces.ClassFactory;
  using IoCContainer;
  using System;
  using System.Windows.Input;
  using Types.General;
  public class CmdUpdatePDSetup : CmdBase, ICommand
  {
    public CmdUpdatePDSetup()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    public bool OnCanExecute(Object parameter)
    {
      // A null parameter casts to null and is refused below, while a non-null parameter of any
      // other type throws InvalidCastException.
      var command = (CmdParamsUpdatePDSetup)parameter;

      if (command == null)
        return false;

      if (command.ProgrammingDeviceOptions == null)
        return false;

      // A setup in Recalled mode is never updated, even with options present.
      if (command.Mode == UIBehaviour.Recalled)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      var command = (CmdParamsUpdatePDSetup)parameter;
      IClassFactory factory = IoC.Resolve<IClassFactory>();

      factory.Managers.ActionManager().PDSetupActions.UpdatePDSetupAndCloseCard(command.Mode, command.ProgrammingDeviceOptions);
    }
  }
}
