/*
 * Declares motor drive settings: a driver, a hard-try value and a direction, then three numbered
 * option groups whose fields differ in type. GetMotorDriverOptionsBytes produces a byte array, and
 * Clone, CopyTo and OnChanged follow the pattern of the other entities.
 */
using System.ComponentModel;

using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

namespace Interfaces.Entities.Misc.ElectronicProducts
{
    public interface IElectronicProductMotorInfo
    {
        short MotorDriver { set; get; }
        short MotorHardTry { set; get; }
        MotorDirectionTypeSO MotorDirection { set; get; }

        byte MotorDriverOptions_1_NumberOfPulses { set; get; }
        byte MotorDriverOptions_1_PulseLength { set; get; }
        byte MotorDriverOptions_1_DelayBetweenPulses { set; get; }
        byte MotorDriverOptions_1_NumberOfTries { set; get; }
        ushort MotorDriverOptions_1_DelayBetweenTries { set; get; }
        byte MotorDriverOptions_1_LowForceTailLength { set; get; }

        byte MotorDriverOptions_2_NumberOfPulses { set; get; }
        byte MotorDriverOptions_2_NumberOfTries { set; get; }
        /// <summary>
        /// Group 2 holds arrays rather than single values; this interface does not fix their
        /// lengths.
        /// </summary>
        byte[] MotorDriverOptions_2_PulseLength { set; get; }
        ushort MotorDriverOptions_2_DelayBetweenTries { set; get; }
        byte[] MotorDriverOptions_2_PulseDelay { set; get; }
        byte MotorDriverOptions_2_LowForceTailLength { set; get; }

        byte MotorDriverOptions_3_NumberOfPulses { set; get; }
        /// <summary>
        /// Group 3 widens pulse length and delay to ushort, 0 to 65535, where group 1 uses bytes
        /// capped at 255; a value of 300 fits here but not in group 1.
        /// </summary>
        ushort MotorDriverOptions_3_PulseLength { set; get; }
        ushort MotorDriverOptions_3_DelayBetweenPulses { set; get; }
        byte MotorDriverOptions_3_AmountOfTries { set; get; }
        ushort MotorDriverOptions_3_DelayBetweenTries { set; get; }
        byte MotorDriverOptions_3_LowForceTailLength { set; get; }

        byte[] GetMotorDriverOptionsBytes();

        IElectronicProductMotorInfo Clone();
        void CopyTo(IElectronicProductMotorInfo target);

        event PropertyChangedEventHandler OnChanged;
    }
}
