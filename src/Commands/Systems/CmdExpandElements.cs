/*
 * Creates a batch of elements of one kind in the active system, such as cylinders, keys, key
 * groups or remote PDs. Can-execute blocks it while any of five export, inventory or download jobs
 * is running. It also blocks it when the quantity is not positive or the system in the parameter
 * is imported. OnExecute then picks the creation action from the Element string.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;
using Types.ElectronicProducts.RemotePDList;
using Types.General;

namespace Commands.Systems
{
    public class CmdExpandElements : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdExpandElements()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // The job checks come first, so while such a job runs the command is disabled even for
            // a null parameter.
            if (JobManager.ExistJobByType(JobType.ExportLockingSystemReport))
                return false;

            if (JobManager.ExistJobByType(JobType.ExportCylinderAccessListRange))
                return false;

            if (JobManager.ExistJobByType(JobType.CylinderInventory))
                return false;

            if (JobManager.ExistJobByType(JobType.CylinderExport))
                return false;

            if (JobManager.ExistJobByType(JobType.DownloadConfiguration))
                return false;

            if (parameter == null)
                return false;

            CmdParamsExpandElements cmdParamsExpandElements = (CmdParamsExpandElements)parameter;

            // Quantity must be at least 1; zero or a negative count disables the command.
            if (cmdParamsExpandElements.Quantity <= 0)
                return false;

            // A null SystemContext falls back to false and does not block. When SystemContext is
            // set, its System is read directly.
            if (cmdParamsExpandElements.SystemContext?.System.IsImported ?? false)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsExpandElements cmdParamsExpandElements = (CmdParamsExpandElements)parameter;

            // Element is matched as an exact, case-sensitive string, and a value that matches no
            // branch makes OnExecute do nothing. Every branch acts on the application's active
            // system, not on the SystemContext from the parameter.
            if (cmdParamsExpandElements.Element == "Cylinder" || cmdParamsExpandElements.Element == "CLIQGoCylinder")
            {
                // Plain and CLIQGo cylinders go to the same range action, with DoubleCylinder
                // passed through.
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CylindersActions.
                    CreateCylinderRangeAsync(
                    cmdParamsExpandElements.Quantity, cmdParamsExpandElements.DoubleCylinder);
            }
            else if (cmdParamsExpandElements.Element == "CLIQGoElectronicKey")
            {
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.
                    CreateCLIQGoElectronicKeyRange(cmdParamsExpandElements.Quantity, cmdParamsExpandElements.IsCLIQConnect);
            }
            else if (cmdParamsExpandElements.Element == "C-Key")
            {
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CKeysActions.CreateNormalCKeyRangeAsync(
                    cmdParamsExpandElements.Quantity, cmdParamsExpandElements.IsCLIQConnect);
            }
            else if (cmdParamsExpandElements.Element == "KeyGroup")
            {
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.CreateKeyGroupsRangeAsync(
                    cmdParamsExpandElements.Quantity);
            }
            else if (cmdParamsExpandElements.Element == "CWMElectronicKey")
            {
                // CWM electronic keys are the only branch that also passes IdKeyGroup.
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.
                    CreateCWMElectronicKeyRange(cmdParamsExpandElements.IdKeyGroup,
                    cmdParamsExpandElements.Quantity, cmdParamsExpandElements.IsCLIQConnect);
            }
            else if (cmdParamsExpandElements.Element == "RemotePD" || cmdParamsExpandElements.Element == "WallPD"
                || cmdParamsExpandElements.Element == "MobilePD")
            {
                // The three PD kinds share one action. ElementType is cast to RemotePDListItemType
                // to tell them apart, so it must hold a value of that enum.
                ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).RemotePDsActions.
                    CreateRemotePDRange((RemotePDListItemType)cmdParamsExpandElements.ElementType,
                    cmdParamsExpandElements.Quantity);
            }
        }
        #endregion
    }
}
