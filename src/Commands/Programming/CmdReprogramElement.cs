/*
 * Reprograms one element of the active system: a remote PD, a C-key, an electronic key or a
 * cylinder. OnCanExecute refuses key groups. CheckThatElementCanBeProgrammed then admits keys and
 * PDs only in Remote programming mode and cylinders only with at least one programmed side.
 * OnExecute dispatches on the item's interfaces and starts the matching asynchronous action
 * without awaiting it. For a cylinder with both sides programmed, the A side is started first and
 * the B side follows when an EndProgrammingMessage reports that the A side was not aborted.
 */
using System;
using Commands.Base;
using Commands.CmdParameters.Programming;
using Interfaces.Actions.SystemActions;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;

using MessagesManager.Messages.Programming;
using Types.Programming;

namespace Commands.Programming
{
    public class CmdReprogramElement : CmdBase
    {
        public CmdReprogramElement()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// Key groups are refused before the per-type check. Every other item must pass
        /// CheckThatElementCanBeProgrammed.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var param = (CmdParamsReprogramElement)parameter;

            if (param.Item == null)
            {
                return false;
            }

            if (param.Item is IKeyGroup)
            {
                return false;
            }

            if (!CheckThatElementCanBeProgrammed(param.Item))
            {
                return false;
            }

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var param = (CmdParamsReprogramElement)parameter;

            // The type tests are independent if blocks, not else-if, so an item that implements
            // several of these interfaces starts each matching action.
            if (param.Item is IRemotePD)
            {
                ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                    .RemotePDsActions.ProgramRemotePDAsync((IRemotePD)param.Item);
            }

            if (param.Item is ICKey)
            {
                ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                    .CKeysActions.ProgramCKeyAsync((ICKey)param.Item);
            }

            if (param.Item is IElectronicKey)
            {
                ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                    .ElectronicKeysActions.ProgramElectronicKeyAsync((IElectronicKey)param.Item);
            }

            // Only cylinders with at least one programmed side are reprogrammed.
            var cylinder = param.Item as ICylinder;

            if (cylinder != null && CanBeReprogrammed(cylinder))
            {
                ReprogramCylinder(cylinder);
            }
        }

        /// <summary>
        /// Remote PDs, ICKey items and electronic keys qualify only in Remote programming mode, and
        /// cylinders qualify when either side is programmed. Example: an electronic key in another
        /// mode gives false unless it is also a cylinder with a programmed side.
        /// </summary>
        private bool CheckThatElementCanBeProgrammed(object item)
        {
            // The && short-circuit makes the cast run only after the is-test succeeds.
            if (item is IRemotePD && ((IRemotePD)item).CLIQProgrammingInformation.ProgrammingMode == Types.Entities.CLIQ.CLIQProgrammingMode.Remote)
            {
                return true;
            }

            if (item is ICKey && ((ICKey)item).CLIQProgrammingInformation.ProgrammingMode == Types.Entities.CLIQ.CLIQProgrammingMode.Remote)
            {
                return true;
            }

            if (item is IElectronicKey && ((IElectronicKey)item).CLIQProgrammingInformation.ProgrammingMode == Types.Entities.CLIQ.CLIQProgrammingMode.Remote)
            {
                return true;
            }

            var cylinder = item as ICylinder;

            if (cylinder != null && CanBeReprogrammed(cylinder))
            {
                return true;
            }

            return false;
        }

        private static bool CanBeReprogrammed(ICylinder cylinder)
        {
            // Example: with the A side programmed and the B side not, the result is true and only
            // the A side is reprogrammed. With neither side programmed, the result is false.
            return cylinder.ASide.IsProgrammed || cylinder.BSide.IsProgrammed;
        }

        private static bool CanBothSidesBeReprogrammed(ICylinder cylinder)
        {
            return cylinder.ASide.IsProgrammed && cylinder.BSide.IsProgrammed;
        }

        private void ReprogramCylinder(ICylinder cylinder)
        {
            var cylindersActions = ClassFactory.Managers.ActionManager().SystemActions(
                ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CylindersActions;
            // This is true only when both sides are programmed. In that case the A side runs first
            // and the B side follows once programming ends.
            var multiSideProgramming = CanBothSidesBeReprogrammed(cylinder);

            // If only the B side is programmed, the ternary picks BSide, which CanBeReprogrammed
            // guarantees is programmed.
            cylindersActions.ProgramCylinderSideAsync(
                cylinder, cylinder.ASide.IsProgrammed ? ProgrammingCylinderSide.ASide : ProgrammingCylinderSide.BSide, multiSideProgramming);

            if (multiSideProgramming)
            {
                // Declaring the variable as null first lets the lambda refer to itself so that it
                // can unsubscribe.
                Action<EndProgrammingMessage> onEndProgramming = null;
                onEndProgramming = msg =>
                {
                    // Unsubscribing first makes the handler act only on the first
                    // EndProgrammingMessage it receives.
                    MessageManager.Unsubscribe<EndProgrammingMessage>(onEndProgramming);

                    // If the A-side programming was aborted, the B side is skipped.
                    if (!msg.IsAborted)
                    {
                        cylindersActions.ProgramCylinderSideAsync(cylinder, ProgrammingCylinderSide.BSide, multiSideProgramming);
                    }
                };

                MessageManager.Subscribe<EndProgrammingMessage>(onEndProgramming);
            }
        }
    }
}
