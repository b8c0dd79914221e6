using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    [DataContract]
    public class ElectronicProductMotorInfoSO
    {
        /// <summary>
        /// The fixed-length byte arrays are sized here. Code that fills them by index expects these
        /// lengths.
        /// </summary>
        public ElectronicProductMotorInfoSO()
        {
            // Six pulse length entries for option set 2.
            MotorDriverOptions_2_PulseLength = new byte[6];
            // Five pulse delay entries, one fewer than the pulse lengths, as if they sit between
            // the six pulses. Keep both sizes in step if either changes.
            MotorDriverOptions_2_PulseDelay = new byte[5];
        }

        /// <summary>
        ///  Motor driver to be used; 1, 2 or 3 (this indicates option: Low force tail option, Fillipi and Magnet drivers)
        /// </summary>
        [DataMember]
        public short MotorDriver;

        /// <summary>
        /// Post delay option. When using driver option 1 or 3. Post delay is enabled or disabled with this char;
        /// </summary>
        [DataMember]
        public short MotorHardTry;

        /// <summary>
        /// Specifies the motor direction:
        /// RECP: Motor with Fillippi Recupero driver, with forced recuperation on open and close commands.
        /// NORMAL: Motor with Filippi Recupero or Nemo 5.0 driver, with recuperation only on open command.
        /// CHIUSO: Motor with Nemo 5.0 driver, with recuperation only on close command.
        /// </summary>
        [DataMember]
        public MotorDirectionTypeSO MotorDirection;

        /// <summary>
        /// Motor parameters same as from 2.1.5.10 - option 3; same option as driver nº 2 (Low force tail option)
        /// </summary>
        [DataMember]
        public byte MotorDriverOptions_1_NumberOfPulses;
        [DataMember]
        public byte MotorDriverOptions_1_PulseLength;
        [DataMember]
        public byte MotorDriverOptions_1_DelayBetweenPulses;
        [DataMember]
        public byte MotorDriverOptions_1_NumberOfTries;
        /// <summary>
        /// Delay between tries is ushort, while the other option 1 values are bytes.
        /// </summary>
        [DataMember]
        public ushort MotorDriverOptions_1_DelayBetweenTries;
        [DataMember]
        public byte MotorDriverOptions_1_LowForceTailLength;

        /// <summary>
        /// Motor parameters same as from 2.1.5.10 - option 2 (Filippi and Magnet drivers)
        /// </summary>
        [DataMember]
        public byte MotorDriverOptions_2_NumberOfPulses;
        [DataMember]
        public byte MotorDriverOptions_2_NumberOfTries;
        [DataMember]
        public byte[] MotorDriverOptions_2_PulseLength;
        [DataMember]
        public ushort MotorDriverOptions_2_DelayBetweenTries;
        [DataMember]
        public byte[] MotorDriverOptions_2_PulseDelay;
        [DataMember]
        public byte MotorDriverOptions_2_LowForceTailLength;

        /// <summary>
        /// Motor parameters same as from 2.1.5.10 - option 1 (Hybridge driver)
        /// </summary>
        [DataMember]
        public byte MotorDriverOptions_3_NumberOfPulses;
        /// <summary>
        /// Pulse length and delay between pulses are ushort in option set 3 but bytes in option set
        /// 1.
        /// </summary>
        [DataMember]
        public ushort MotorDriverOptions_3_PulseLength;
        [DataMember]
        public ushort MotorDriverOptions_3_DelayBetweenPulses;
        [DataMember]
        public byte MotorDriverOptions_3_AmountOfTries;
        [DataMember]
        public ushort MotorDriverOptions_3_DelayBetweenTries;
        [DataMember]
        public byte MotorDriverOptions_3_LowForceTailLength;
    }
}
