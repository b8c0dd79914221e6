using System.Collections.Generic;
using System.Linq;
using Commands.CmdParameters.Resellers;
using Commands.Reseller;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Parameters.Resellers;
using ViewModels.Base;

namespace ViewModels.Resellers
{
    /// <summary>
    /// The reseller picker: every installation the server names, without the one its opener leaves
    /// out; the chosen one goes back to the side the picker was opened for.
    /// </summary>
    public class VMResellerSelectionCard : VMBase
    {
        public VMResellerSelectionCard(IClassFactory classFactory)
        {
            ShowSelectResellerCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowSelectResellerCardParameter>();
            IInstallationService installations = classFactory.Managers.ServiceManager().GetService<IInstallationService>();
            Resellers = installations.GetInstallationNamesAsync().GetAwaiter().GetResult().Where(i => i.ID != parameter.WithOutReseller).Select(i =>
            {
                IInstallation installation = classFactory.Entities.GenerateEntity<IInstallation>();
                installation.ID = i.ID;
                installation.Name = i.Name;
                return installation;
            }).ToList();
            CmdResellerSelected = classFactory.Commands.ResolveCommand<CmdResellerSelected>();
            CmdParamsResellerSelected = new CmdParamsResellerSelected { FromReseller = parameter.SelectingFromReseller };
        }

        public IReadOnlyList<IInstallation> Resellers { get; }

        public IInstallation SelectedReseller
        {
            get => CmdParamsResellerSelected.SelectedReseller;
            set => CmdParamsResellerSelected.SelectedReseller = value;
        }

        public CmdResellerSelected CmdResellerSelected { get; }

        public CmdParamsResellerSelected CmdParamsResellerSelected { get; }
    }
}
