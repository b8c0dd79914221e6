using System.Collections.Generic;
using System.Linq;
using Commands.CmdParameters.Resellers;
using Commands.Reseller;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using LoadOnDemandControllers;
using Parameters.Resellers;
using ViewModels.Base;

namespace ViewModels.Resellers
{
    /// <summary>
    /// The reseller picker: the installations of the first range the server lists, without the one
    /// its opener leaves out; the chosen one goes back to the side the picker was opened for.
    /// </summary>
    public class VMResellerSelectionCard : VMBase
    {
        public VMResellerSelectionCard(IClassFactory classFactory)
        {
            ShowSelectResellerCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowSelectResellerCardParameter>();
            IInstallationService installations = classFactory.Managers.ServiceManager().GetService<IInstallationService>();
            Resellers = installations.GetInstallationsRange(1, LoadOnDemandControllerBase<IInstallation>.DefaultBufferSize).Installations.Where(i => i.ID != parameter.WithOutReseller).ToList();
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
