/*
 * Pushes a programming-device time setup to the PD setup actions. If the parameter carries its own
 * PDDateTime, that time is first copied onto the options. Both the check and the run refuse a null
 * parameter or missing options.
 */
namespace Commands.ElectronicProducts
{
  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts;
  using Interfaces.ClassFactory;
  using IoCContainer;
  using System;
  using System.Windows.Input;

  public class CmdUpdateTimePDSetup : CmdBase, ICommand
  {
    public CmdUpdateTimePDSetup()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }


    public bool OnCanExecute(Object parameter)
    {
      var command = (CmdParamsUpdateTimePDSetup)parameter;

      if (command == null) 
        return false;

      if (command.ProgrammingDeviceOptions == null)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      var command = (CmdParamsUpdateTimePDSetup)parameter;
      IClassFactory factory = IoC.Resolve<IClassFactory>();

      var actionManager = factory.Managers.ActionManager();
      // default(DateTime), 0001-01-01 00:00, stands for "not set". Assigning through the options
      // property changes the referenced options object itself, so anyone holding those options
      // sees the new time after this call.
      if (command.PDDateTime != default(DateTime)) //if PDDateTime is set (each time a short/long press is launched)
        command.ProgrammingDeviceOptions.PDDateTime = command.PDDateTime; // update the pddatetime

      actionManager.PDSetupActions.UpdateTimePDSetup(command.ProgrammingDeviceOptions);
    }

  }
}
