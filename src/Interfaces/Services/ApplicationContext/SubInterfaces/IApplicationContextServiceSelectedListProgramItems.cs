/*
 * Holds the cylinders, keys, CKeys and remote PDs chosen for programming. Cylinders and keys are
 * get-only sets, changed only through the Load and Clear methods; each Load method takes a task
 * that produces the new set, so a caller can pass a query that has not finished yet.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.Programming;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceSelectedListProgramItems
    {
        ISet<ProgrammingCylinderSideWithId> SelectedCylinders { get; }
        /// <summary>
        /// A SortedSet keeps its keys ordered by the set's comparer and drops duplicates.
        /// </summary>
        SortedSet<ProgrammingElectronicKey> SelectedKeys { get; }
        /// <summary>
        /// Each integer key can appear only once in the dictionary.
        /// </summary>
        Dictionary<Int32, String> SelectedCKeys { get; set;}
        Dictionary<Int32,String> SelectedRemotePDs { get; set; }

        void ClearCylinders();
        Task LoadCylinders(Task<ISet<ProgrammingCylinderSideWithId>> getCylindersToProgramAsync);

        Task LoadElectronicKeys(Task<SortedSet<ProgrammingElectronicKey>> getElectronicKeysToProgramAsync);

        void ClearKeys();
    }
}
