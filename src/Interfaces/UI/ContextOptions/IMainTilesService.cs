/*
 * Keeps a settable IContextOptionCollection of main tiles that is built and refreshed from
 * IUIRestrictionCriteria. Separate setters attach an ICommand and its parameter, either to general
 * options or to the tile of a given ContextOptionType.
 */
using System.Windows.Input;
using Interfaces.UI.Restrictions;
using Types.Views;

namespace Interfaces.UI.ContextOptions
{
    public interface IMainTilesService
    {
        IContextOptionCollection TileCollection { get; set; }

        void CreateMainTile(IUIRestrictionCriteria fieldRestrictionCriteria);

        IContextOptionCollection GetMainTile();

        void SetCommanGeneralOptions(ICommand cmd, object cmdParams);

        void SetMainTileCommandParameter(ContextOptionType contextOptionType, object cmdParams);

        void SetMainTileCommand(ContextOptionType contextOptionType, ICommand cmd);

        void RefreshMainTile(IUIRestrictionCriteria fieldResctrictionCriteria);

        void RefreshLanguage();
    }
}
