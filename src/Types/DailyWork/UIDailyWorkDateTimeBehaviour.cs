/*
 * Which date and time a daily-work screen deals with; zero is Unknown.
 */
namespace Types.DailyWork
{
    public enum UIDailyWorkDateTimeBehaviour
    {
        Unknown = 0,
        HandOutDateTime = 1,
        HandIndateTime = 2,
        HandOutDateTimePickedKeys=3
    }
}
