/*
 * Requests a lock chart refresh for one cylinder, identified by index and position. It covers a
 * list of keys whose accesses changed.
 */
using Interfaces.Managers;
using Interfaces.Entities.Systems.Accesses;
using System.Collections.Generic;

namespace Messages.KeyAccesses
{
    public class RefreshKeyGroupAndElectronicKeyAccessLockChartMessage : IMessageBase
    {
        private int _CylinderIndex;
        private int _CylsPosition;
        private List<IKeysWithAccessesChanged> _AccessesChanged;

        public RefreshKeyGroupAndElectronicKeyAccessLockChartMessage(int cylinderIndex, int cylsPosition, List<IKeysWithAccessesChanged> accessesChanged)
        {
            _CylinderIndex = cylinderIndex;
            // The list reference is stored, not copied, so later changes the sender makes to the
            // same List are visible through AccessesChanged.
            _AccessesChanged = accessesChanged;
            _CylsPosition = cylsPosition;
        }

        #region public properties

        public List<IKeysWithAccessesChanged> AccessesChanged
        {
            get { return _AccessesChanged; }
            set { _AccessesChanged = value; }
        }

        public int CylinderIndex
        {
            get { return _CylinderIndex; }
            set { _CylinderIndex = value; }
        }

        public int CylsPosition
        {
            get { return _CylsPosition; }
            set { _CylsPosition = value; }
        }

        #endregion
    }
}
