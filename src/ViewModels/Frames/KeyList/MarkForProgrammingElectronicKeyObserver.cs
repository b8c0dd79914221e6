/*
 * Adds, removes and queries electronic keys marked for programming. The set itself lives in the
 * application context service's SelectedListProgramItems, not in this object, so every user of the
 * same context service shares the same marks.
 */
using System;
using Interfaces.Services.ApplicationContext;
using Types.Programming;

namespace ViewModels.Frames.KeyList
{
    public class MarkForProgrammingElectronicKeyObserver
    {
        private readonly IApplicationContextService _contextService;

        public MarkForProgrammingElectronicKeyObserver(IApplicationContextService contextService)
        {
            _contextService = contextService;
        }

        public void Add(ProgrammingElectronicKey programmingElectronicKey)
        {
            // Add and Remove check membership first, so adding a key that is already present, or
            // removing one that is absent, changes nothing.
            if (!IsIncluded(programmingElectronicKey))
            {
                _contextService.SelectedListProgramItems.SelectedKeys.Add(programmingElectronicKey);
            }
        }

        public void Remove(ProgrammingElectronicKey programmingElectronicKey)
        {
            if (IsIncluded(programmingElectronicKey))
            {
                _contextService.SelectedListProgramItems.SelectedKeys.Remove(programmingElectronicKey);
            }
        }

        public void RemoveGroup(int groupId)
        {
            // Removes every marked key whose GroupId matches, including none if no key matches.
            _contextService.SelectedListProgramItems.SelectedKeys.RemoveWhere(k => k.GroupId == groupId);
        }

        public bool IsIncluded(ProgrammingElectronicKey programmingElectronicKey)
        {
            return _contextService.SelectedListProgramItems.SelectedKeys.Contains(programmingElectronicKey);
        }

        public void Clear()
        {
            // Clearing goes through SelectedListProgramItems.ClearKeys instead of the SelectedKeys
            // set.
            _contextService.SelectedListProgramItems.ClearKeys();
        }
    }
}
