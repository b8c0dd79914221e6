/*
 * Holds four settable int electronic product IDs, raises OnChanged, and supports Clone and CopyTo
 * into an existing target.
 */
using System.ComponentModel;
namespace Interfaces.Entities.AdminTool
{
    public interface IPreSelectedElectronicProducts
    {
        #region Events
        event PropertyChangedEventHandler OnChanged;
        #endregion

        #region Properties

        int ASIC2_AAKeyElectronicProductID { get; set; }
        int ASIC2_CKeyElectronicProductID { get; set; }
        int ASIC2_KeyElectronicProductID { get; set; }
        int ASIC2_CylinderElectronicProductID { get; set; }

        #endregion

        #region Methods
        IPreSelectedElectronicProducts Clone();
        /// <summary>
        /// CopyTo writes this object's values into a target that already exists, whereas Clone
        /// returns a new instance.
        /// </summary>
        void CopyTo(IPreSelectedElectronicProducts target);
        #endregion

    }
}
