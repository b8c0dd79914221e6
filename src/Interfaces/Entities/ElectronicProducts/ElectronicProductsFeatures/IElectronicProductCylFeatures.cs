/*
 * Declares the cylinder feature settings: a nested motor settings object, several boolean options
 * and a byte delay, with Clone, CopyTo and an OnChanged event.
 */
using System.ComponentModel;

using Interfaces.Entities.Misc.ElectronicProducts;

namespace Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures
{
    public interface IElectronicProductCylFeatures
    {
        IElectronicProductMotorInfo MotorInfo { set; get; }
        bool LoadBigCapTo2_7v { set; get; }

        bool SupportDelayLockOptions { set; get; }
        bool ElectricalClosing { set; get; }
        bool LockSaunaSchedule { set; get; }
        bool SequenceLock { get; set; }
        bool UseShortTimeSequenceLock { set; get; }
        bool SequenceLockKeyGroup { get; set; }
        /// <summary>
        /// Stored as a byte, so only values 0 to 255 fit.
        /// </summary>
        byte DelayLockTime { set; get; }

        IElectronicProductCylFeatures Clone();
        void CopyTo(IElectronicProductCylFeatures target);

        event PropertyChangedEventHandler OnChanged;
    }
}
