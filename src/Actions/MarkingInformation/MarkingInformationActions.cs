using Interfaces.Actions;
using Interfaces.ClassFactory;
using Types.Views;

namespace Actions.MarkingInformation
{
    public class MarkingInformationActions : ViewActionsBase, IMarkingInformationActions
    {
        public MarkingInformationActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void ShowMarkingInformation()
        {
            OpenView(null, ViewType.MarkingInformation);
        }
    }
}
