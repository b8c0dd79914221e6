/*
 * An immutable point in a week, made of a weekday and minutes after midnight. Two values are equal
 * only when both parts match, and the hash code is built from the same two parts.
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public struct WeekTime : IEquatable<WeekTime>
  {
    public DayOfWeek Day { get; }
    public short MinutesFromMidnight { get; }

    public WeekTime(DayOfWeek day, short minutesFromMidnight)
    {
      Day = day;
      MinutesFromMidnight = minutesFromMidnight;
    }

    public bool Equals(WeekTime other)
    {
      return Day == other.Day && MinutesFromMidnight == other.MinutesFromMidnight;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      // Comparing runtime types first rejects boxed values of any other type, so the unboxing cast
      // below cannot throw.
      if ( obj.GetType() != GetType() ) return false;
      return Equals((WeekTime) obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        return ((int) Day * 397) ^ MinutesFromMidnight.GetHashCode();
      }
    }

    public static bool operator ==(WeekTime left, WeekTime right)
    {
      // The static object.Equals boxes both values and ends in the Equals(object) override above.
      return Equals(left, right);
    }

    public static bool operator !=(WeekTime left, WeekTime right)
    {
      return !Equals(left, right);
    }
  }
}
