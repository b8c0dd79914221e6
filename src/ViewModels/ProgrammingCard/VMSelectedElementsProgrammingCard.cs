using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Programming;
using Types.Views;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// The card that programs, one after another, the elements of the active system marked for
    /// programming, of the kinds chosen on the programming options card: keys, cylinder sides,
    /// C-keys and remote PDs. Each element goes through the same logic as on the card of a single
    /// element; the card closes once the last one is done.
    /// </summary>
    public class VMSelectedElementsProgrammingCard : VMProgrammingCard
    {
        public VMSelectedElementsProgrammingCard(IClassFactory classFactory, IParameterManager parameterManager) : base(classFactory, parameterManager)
        {
            if (parameterManager.ExistsParameter<ProgrammingElementsOptionsResultParameter>())
            {
                Options = parameterManager.GetParameter<ProgrammingElementsOptionsResultParameter>();
                RemoveFullAccessForDynamicKeys = Options.RemoveFullAccessForDynamicKeys;
            }
        }

        public ProgrammingElementsOptionsResultParameter Options { get; }

        /// <summary>
        /// A programmed element leaves the card open for the next one.
        /// </summary>
        protected override void CloseAfterProgramming()
        {
        }

        public override async Task ProgramAsync()
        {
            if (Options == null || !Options.Continue)
            {
                return;
            }

            if (Options.ProgramKeys)
            {
                foreach (var key in await Services.ElectronicKeysService.GetElectronicKeysToProgramAsync())
                {
                    await Program(key.Id, Services.ElectronicKeysService.GetElectronicKeyByID(key.Id), Logic.ProgramElectronicKey);
                }
            }

            if (Options.ProgramCyls)
            {
                foreach (var side in await Services.CylindersService.GetCylindersToProgramAsync())
                {
                    await Program(side.CylinderId, side.Side, Logic.ProgramCylinder);
                }
            }

            if (Options.ProgramCKeys)
            {
                foreach (var cKey in await Services.CKeysService.GetCKeysToProgramAsync())
                {
                    await Program(cKey.Key, Services.CKeysService.GetCKeyByID(cKey.Key), Logic.ProgramCKey);
                }
            }

            if (Options.ProgramRemotePDs)
            {
                foreach (var remotePD in await Services.RemotePDsService.GetRemotePDsToProgramAsync())
                {
                    await Program(remotePD.Key, Services.RemotePDsService.GetRemotePDByID(remotePD.Key), Logic.ProgramRemotePD);
                }
            }

            MessageManager.Send(new CloseViewMessage(ViewType.SimpleProgrammingCard));
        }

        /// <summary>
        /// The card shows the element while it is programmed; each one is asked for its own
        /// marking.
        /// </summary>
        private async Task Program(int elementID, object item, System.Func<Task> program)
        {
            ElementID = elementID;
            Item = item;
            Marking = null;
            Changed(nameof(Item));
            await program();
            Options.Index++;
            Changed(nameof(Options));
        }
    }
}
