/*
 * Hands out mechanical key markings from a running counter that starts at 1 unless a constructor
 * or SetData gives another value.
 */
using Interfaces.Entities.Systems;
using System;

namespace DataModel.Systems.Cylinders
{
    public class MechanicalPositionCounters : IMechanicalPositionCounters
    {
        private int _NextMechanicalKeyMarking = 1;

        public MechanicalPositionCounters()
        {

        }

        public MechanicalPositionCounters(int nextMechanicalKeyMarking)
        {
            _NextMechanicalKeyMarking = nextMechanicalKeyMarking;
        }

        public Int32 NextMechanicalKeyMarking => _NextMechanicalKeyMarking;

        public int GetNextMechanicalKeyMarking()
        {
            // Returns the current value and then advances. Starting at 1, three calls return 1, 2
            // and 3, after which NextMechanicalKeyMarking reads 4.
            int result = _NextMechanicalKeyMarking;
            _NextMechanicalKeyMarking++;
            return result;
        }

        public void SetData(int nextMechanicalKeyMarking) => _NextMechanicalKeyMarking = nextMechanicalKeyMarking;

        public void SetData(IMechanicalPositionCounters counters) => _NextMechanicalKeyMarking = counters.NextMechanicalKeyMarking;

        /// <summary>
        /// The clone starts from the current value, not from the starting one.
        /// </summary>
        public IMechanicalPositionCounters Clone() => new MechanicalPositionCounters(NextMechanicalKeyMarking);

        /// <summary>
        /// The target must be a MechanicalPositionCounters. Any other implementation makes the
        /// as-cast yield null, and the call throws.
        /// </summary>
        public void CopyTo(IMechanicalPositionCounters target) => (target as MechanicalPositionCounters).SetData(NextMechanicalKeyMarking);
    }
}
