/*
 * Chooses a row style for a Telerik grid of users from each user's UserType, using the
 * IStyleService fetched once in the constructor to look up the Style. Standard users and
 * superusers each get their own style.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Telerik.Windows.Controls.GridView;
using Types.Entities.Users;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.AdminToolUserList
{
   public class AdminToolUserListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public AdminToolUserListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// The item argument is not used. The user comes from the GridViewRow container's Item, so a
      /// container that isn't a GridViewRow holding an IUser makes this throw.
      /// </summary>
      public override Style SelectStyle(object item, DependencyObject container)
      {
         GridViewRow row = (GridViewRow) container;
         IUser user = (IUser)row.Item;

         switch (user.UserType)
         {
            case UserType.Standard:
               return (Style)StyleService.GetStyle<object>(StyleType.StandardHeimdalUser);
            case UserType.Superuser:
               return (Style)StyleService.GetStyle<object>(StyleType.SuperuserHeimdalUser);
            // Normal users and any UserType not listed here fall through to NormalHeimdalUser, so
            // an unexpected enum value still gets a style instead of null.
            case UserType.Normal:
            default:
               return (Style)StyleService.GetStyle<object>(StyleType.NormalHeimdalUser);
         } 
      }
   }
}
