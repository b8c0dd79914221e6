/*
 * Timer started with an interval, auto-reset flag and callback, then stopped or disposed
 * explicitly.
 */
using System;

namespace Interfaces.Misc
{
    public interface IGenericTimer
    {
        bool Enabled { get; }

        void Start(TimeSpan intervalTime, bool autoReset, Action onElapsedTimeCallback);

        void Stop();

        void Dispose();
    }
}
