using Interfaces.Actions;
using Interfaces.ClassFactory;
using MessagesManager.Messages.TimeZone;
using Types.Views;

namespace Actions.TimeZones
{
    /// <summary>
    /// The time zone selection; the chosen zone goes to whoever asked for it.
    /// </summary>
    public class TimeZoneActions : ViewActionsBase, ITimeZoneActions
    {
        public TimeZoneActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void SelectTimeZone()
        {
            OpenView(null, ViewType.SelectTimeZone);
        }

        public void AssignTimeZone(string timeZone, string gmt)
        {
            MessageManager.Send(new TimeZoneAssignedMessage(timeZone, gmt));
            CloseView(ViewType.SelectTimeZone);
        }
    }
}
