/*
 * Command that programs a CLIQ Go cylinder side by side in the active opened system. The A side is
 * programmed first. For a double electronic cylinder, the B side follows either at once, when A is
 * already done, or from OnCylinderProgrammed once the A side run reports back. _Cylinder holds the
 * cylinder between OnExecute and that handler.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Programming;
using Interfaces.Entities.Systems.Cylinders;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.Programming;
using Messages = MessagesManager.Messages;
using Types.CylinderList;
using Types.Programming;
using Types.Views;

namespace Commands.Programming
{
    public class CmdShowCLIQGoCylinderProgrammingCard : CmdBase, ICommand
    {
        #region Fields

        /// <summary>
        /// Set in OnExecute and read by OnCylinderProgrammed; a second execution before the message
        /// arrives replaces it.
        /// </summary>
        private ICylinder _Cylinder;

        #endregion

        #region Constructors

        public CmdShowCLIQGoCylinderProgrammingCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var p = (CmdParamsShowCLIQGoCylinderProgrammingCard) parameter;

            if (p.Item == null)
            {
                return false;
            }

            if (p.ItemType != CylinderListItemType.Cylinder)
            {
                return false;
            }

            if (!CheckThatCylinderCanBeProgrammed((ICylinder) p.Item))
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

            var p = (CmdParamsShowCLIQGoCylinderProgrammingCard) parameter;
            _Cylinder = (ICylinder) p.Item;

            // For a double electronic cylinder, the handler is subscribed before
            // ProgramCylinderSideAsync starts, so a CylinderProgrammedMessage for the A side can
            // reach it. IsDoubleElectronic is passed as the last argument.
            if (!_Cylinder.ASide.IsProgrammed)
            {
                if (_Cylinder.IsDoubleElectronic)
                {
                    // Subscribe to CylinderProgrammedMessage
                    MessageManager.Subscribe<CylinderProgrammedMessage>(OnCylinderProgrammed);
                }

                ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CylindersActions.ProgramCylinderSideAsync(_Cylinder, ProgrammingCylinderSide.ASide, _Cylinder.IsDoubleElectronic);
            }
            else
            {
                // With A already programmed, only a double electronic cylinder with an
                // unprogrammed B side has work left, and that side is programmed directly without
                // subscribing.
                if (_Cylinder.IsDoubleElectronic == true && _Cylinder.BSide.IsProgrammed == false)
                {
                    ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CylindersActions.ProgramCylinderSideAsync(_Cylinder, ProgrammingCylinderSide.BSide, false);
                }
            }
        }

        /// <summary>
        /// A single electronic cylinder is finished once its A side is programmed; any other
        /// cylinder is finished only when both sides are. For example, a double electronic cylinder
        /// with A programmed and B not gives true.
        /// </summary>
        private bool CheckThatCylinderCanBeProgrammed(ICylinder cylinder)
        {
            if (cylinder.IsSingleElectronic)
            {
                if (cylinder.ASide.IsProgrammed)
                {
                    return false;
                }
            }
            else
            {
                if (cylinder.ASide.IsProgrammed && cylinder.BSide.IsProgrammed)
                {
                    return false;
                }
            }

            return true;
        }

        private void OnCylinderProgrammed(CylinderProgrammedMessage msg)
        {
            // Unsubscribing first makes the handler run once per subscription, so a later
            // CylinderProgrammedMessage does not start the B side again.
            MessageManager.Unsubscribe<CylinderProgrammedMessage>(OnCylinderProgrammed);

            // Close card
            MessageManager.Process(new CloseViewMessage(ViewType.ProgrammingCardViewRemote));

            if (_Cylinder.IsDoubleElectronic && _Cylinder.BSide.IsProgrammed == false)
            {
                ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CylindersActions.ProgramCylinderSideAsync(_Cylinder, ProgrammingCylinderSide.BSide, false);
            }
        }

        #endregion Methods
    }
}
