using System.Windows.Input;
using Commands.AdminTool;
using Commands.CKeyList;
using Commands.CmdParameters;
using Commands.CmdParameters.AdminTool;
using Commands.CmdParameters.General;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Lists.PDList;
using Commands.CmdParameters.Programming;
using Commands.ElectronicInformation;
using Commands.KeyList;
using Commands.Lockchart;
using Commands.PDList;
using Commands.Programming;
using Commands.SystemCYMENEXGenerator;
using Commands.Systems;
using Commands.UserList;
using Commands.WipeCenter;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.UI.ContextOptions;
using Types.Entities.Systems;
using Types.Views;

namespace Heimdal.Utils
{
    /// <summary>
    /// Fills the context option command registry: each option type that a menu offers or a list
    /// reads gets the command that runs it, with a parameter of its own, which the list showing
    /// the option fills with its system and selection; a list that runs a command of its own for an
    /// option sets it on its context menu. The main menu's tiles run the commands held
    /// for their types; the administration's show the frame their parameter names, and those that
    /// ask for a right are authorized as the user signs in.
    /// </summary>
    public static class ContextOptionCommandsLoader
    {
        public static void LoadContextOptionCommands(IClassFactory classFactory)
        {
            IClassFactoryCommands commands = classFactory.Commands;

            Add(classFactory, ContextOptionType.CreateKey, commands.ResolveCommand<CmdCreateCKey>(), new CmdParamsCreateCKey(CKeyType.Normal));
            Add(classFactory, ContextOptionType.CreateMasterKey, commands.ResolveCommand<CmdCreateCKey>(), new CmdParamsCreateCKey(CKeyType.CurrentMaster));
            Add(classFactory, ContextOptionType.CreateSubmasterKey, commands.ResolveCommand<CmdCreateCKey>(), new CmdParamsCreateCKey(CKeyType.SubMaster));
            Add(classFactory, ContextOptionType.DeleteSelectedKeys, commands.ResolveCommand<CmdDeleteSelectedCKey>(), new CmdParamsDeleteSelectedCKey());
            Add(classFactory, ContextOptionType.DeleteSelected, commands.ResolveCommand<CmdDeleteSelectedKeys>(), new CmdParamsDeleteSelectedKeys());
            Add(classFactory, ContextOptionType.SystemCardCreateKeyGroup, commands.ResolveCommand<CmdCreateNewKeyGroup>(), new CmdParamsCreateNewKeyGroup());
            Add(classFactory, ContextOptionType.ReprogramElement, commands.ResolveCommand<CmdReprogramElement>(), new CmdParamsReprogramElement());
            Add(classFactory, ContextOptionType.ReprogramKey, commands.ResolveCommand<CmdReprogramElement>(), new CmdParamsReprogramElement());
            Add(classFactory, ContextOptionType.ShowHideMechanicalPositions, commands.ResolveCommand<CmdShowHideMechanicalPositions>(), null);
            Add(classFactory, ContextOptionType.ShowHideLostKeys, commands.ResolveCommand<CmdShowHideLostKeys>(), null);
            Add(classFactory, ContextOptionType.ShowHideBrokenKeys, commands.ResolveCommand<CmdShowHideBrokenKeys>(), null);
            Add(classFactory, ContextOptionType.ShowPDCard, commands.ResolveCommand<CmdShowPDCard>(), new CmdParamsShowPDCard());
            Add(classFactory, ContextOptionType.DeleteSelectedPDs, commands.ResolveCommand<CmdDeleteSelectedPDs>(), new CmdParamsDeleteSelectedPDs());
            Add(classFactory, ContextOptionType.KeyList, commands.ResolveCommand<CmdShowKeyList>(), null);
            Add(classFactory, ContextOptionType.CylinderList, commands.ResolveCommand<CmdShowCylinderList>(), null);
            Add(classFactory, ContextOptionType.ShowCylinders, commands.ResolveCommand<CmdShowCylinderList>(), null);
            Add(classFactory, ContextOptionType.GeneratePINCodesSheet, commands.ResolveCommand<CmdGeneratePINCodesSheet>(), null);
            Add(classFactory, ContextOptionType.AdminToolUpgrade, commands.ResolveCommand<CmdUploadNewVersion>(), new CmdParamsUploadNewVersion());
            Add(classFactory, ContextOptionType.ShowCylinderCard, commands.ResolveCommand<CmdShowCylinderCard>(), new CmdParamsShowCylinderCard());
            Add(classFactory, ContextOptionType.ProgramCLIQGoKey, commands.ResolveCommand<CmdShowCLIQGoKeyProgrammingCard>(), new CmdParamsShowCLIQGoKeyProgrammingCard());
            Add(classFactory, ContextOptionType.ProgramCLIQGoCylinder, commands.ResolveCommand<CmdShowCLIQGoCylinderProgrammingCard>(), new CmdParamsShowCLIQGoCylinderProgrammingCard());
            Add(classFactory, ContextOptionType.ShowLockchart, commands.ResolveCommand<CmdShowLockchart>(), null);
            Add(classFactory, ContextOptionType.WipeCenter, commands.ResolveCommand<CmdShowWipeCenter>(), null);
            Add(classFactory, ContextOptionType.ElectronicInformation, commands.ResolveCommand<CmdShowElectronicInformationPortSelection>(), null);
            Add(classFactory, ContextOptionType.ShowSystemCYMENEXGenerator, commands.ResolveCommand<CmdShowSystemCYMENEXGeneratorCard>(), new AuthorizableCmdParams());
            Add(classFactory, ContextOptionType.AssignResellerToSystem, commands.ResolveCommand<CmdAssignResellerToSystems>(), new AuthorizableCmdParams());
            Add(classFactory, ContextOptionType.CloseSystem, commands.ResolveCommand<CmdCloseActiveSystem>(), null);
            Add(classFactory, ContextOptionType.ShowAuthenticatedUserCard, commands.ResolveCommand<CmdShowAuthenticatedUserCard>(), null);
            Add(classFactory, ContextOptionType.AdminToolShowInstallationList, commands.ResolveCommand<CmdShowHomeMasterAdministration>(), new CmdParamsShowFrame(FrameType.InstallationList));
            Add(classFactory, ContextOptionType.AdminToolShowUserList, commands.ResolveCommand<CmdShowAdministratorsList>(), new CmdParamsShowFrame(FrameType.AdminToolUserList));
            Add(classFactory, ContextOptionType.AdminToolShowDatabaseUpdateList, commands.ResolveCommand<CmdShowDBCreation>(), new CmdParamsShowFrame(FrameType.AdminToolDatabaseUpdateList));
        }

        private static void Add(IClassFactory classFactory, ContextOptionType contextOptionType, ICommand command, object commandParameter)
        {
            IContextOptionCommand contextOptionCommand = classFactory.Services.Customization.GenerateContextOptionCommand(classFactory);
            contextOptionCommand.Command = command;
            contextOptionCommand.CommandParameter = commandParameter;
            classFactory.Managers.ServiceManager().GetService<IContextOptionCommandsService>().AddContextOptionCommand(contextOptionType, contextOptionCommand);
        }
    }
}
