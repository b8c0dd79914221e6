/*
 * Counter for mechanical key markings: read NextMechanicalKeyMarking, obtain a value by method, or
 * take values from another counters object.
 */
namespace Interfaces.Entities.Systems
{
    public interface IMechanicalPositionCounters
    {
        int NextMechanicalKeyMarking { get; }

        int GetNextMechanicalKeyMarking();

        void SetData(IMechanicalPositionCounters counters);

        IMechanicalPositionCounters Clone();
        void CopyTo(IMechanicalPositionCounters target);
    }
}
