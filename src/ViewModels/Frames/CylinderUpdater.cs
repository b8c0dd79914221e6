/*
 * Patches an already loaded cylinder list row in place from the cylinder carried by an updated or
 * programmed message, so the list is not reloaded for either message.
 */
using System.Linq;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.Programming;
using Optional.Collections;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Entities.Base;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames
{
    public class CylinderUpdater
    {
        private readonly IDataSource _dataSourceSource;

        public CylinderUpdater(IDataSource dataSourceSource)
        {
            _dataSourceSource = dataSourceSource;
            
        }
        
        public void UpdateItemFrom(CylinderUpdatedMessage msg)
        {
            Update(msg.Cylinder);
        }

        public void Programmed(CylinderProgrammedMessage msg)
        {
            Update(msg.Cylinder);
        }

        private void Update(ICylinder msgCylinder)
        {
            FindWithSameId(msgCylinder)
                .MatchSome(c=> c.FillFrom(msgCylinder));
            
        }

        /// <summary>
        /// Takes the first cylinder row whose Id equals the entity's ID and skips rows of other
        /// types. A null entity makes the lifted comparison false for every row, and a cylinder not
        /// among the enumerated rows also gives None, so nothing is refilled.
        /// </summary>
        private Optional.Option<CylinderListItemViewModel> FindWithSameId(IEntitySimpleIdentifiable cylinder)
        {
            return _dataSourceSource.OfType<CylinderListItemViewModel>()
                .FirstOrNone(x => x.Id == cylinder?.ID);
        }

    }
}
