/*
 * Selects between the submit row and the data rows of a user rights list by reading
 * IUserRightItem.Mode. The templates come from the data template service, obtained from the class
 * factory at construction. Any other mode gets no template.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.Services.Users;
using System.Windows;
using System.Windows.Controls;
using Types.Services.Users.UserRights;

namespace Heimdal.TemplateSelectors.UserRights
{
    public class UserRightsTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public UserRightsTemplateSelector(IClassFactory classFactory)
        {
            _DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
        }

        #endregion

        #region Properties

        private IDataTemplateService DataTemplateService { get { return _DataTemplateService; } }

        #endregion

        #region Functions

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // There is no null guard; a null item, or one that is not an IUserRightItem, throws at
            // the cast or at Mode. Submit maps to UserRightsSubmit and Data maps to
            // UserRightsData.
            switch (((IUserRightItem)item).Mode)
            {
                case UserRightItemMode.Submit: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.UserRightsSubmit);
                case UserRightItemMode.Data: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.UserRightsData);
                default: return null;
            }
        }

        #endregion
    }
}
