using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Types.Programming;

namespace ApplicationContextService.SubServices
{
    /// <summary>
    /// The cylinders, keys, C-keys and remote PDs marked for programming.
    /// </summary>
    public class ApplicationContextServiceSelectedListProgramItems : IApplicationContextServiceSelectedListProgramItems
    {
        public ApplicationContextServiceSelectedListProgramItems(IClassFactory classFactory)
        {
            SelectedKeys = new SortedSet<ProgrammingElectronicKey>();
        }

        /// <summary>
        /// Null until loaded, so that callers load it once.
        /// </summary>
        public ISet<ProgrammingCylinderSideWithId> SelectedCylinders { get; private set; }

        public SortedSet<ProgrammingElectronicKey> SelectedKeys { get; private set; }

        public Dictionary<Int32, String> SelectedCKeys { get; set; }

        public Dictionary<Int32, String> SelectedRemotePDs { get; set; }

        public void ClearCylinders()
        {
            SelectedCylinders = null;
        }

        public async Task LoadCylinders(Task<ISet<ProgrammingCylinderSideWithId>> getCylindersToProgramAsync)
        {
            SelectedCylinders = await getCylindersToProgramAsync;
        }

        public async Task LoadElectronicKeys(Task<SortedSet<ProgrammingElectronicKey>> getElectronicKeysToProgramAsync)
        {
            SelectedKeys = await getElectronicKeysToProgramAsync ?? new SortedSet<ProgrammingElectronicKey>();
        }

        public void ClearKeys()
        {
            SelectedKeys.Clear();
        }
    }
}
