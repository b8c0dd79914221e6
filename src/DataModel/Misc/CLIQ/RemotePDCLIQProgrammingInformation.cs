/*
 * Programming information for the remote PD variant. It adds a MAC address, a string serial number
 * and a flag for alternative F codes to the base mode, date and product ID, and each setter raises
 * a change notification. Clone and CopyTo copy all six values through the setters. The target
 * therefore gets an event for each value, and the ID setter drops its cached product.
 */
using System.ComponentModel;
using Interfaces.Entities.CLIQ;
using Utilities;

namespace DataModel.Misc.CLIQ
{
    public class RemotePDCLIQProgrammingInformation : CLIQBaseProgrammingInformation
        , IRemotePDCLIQProgrammingInformation
    {
        #region Constructors

        public RemotePDCLIQProgrammingInformation()
        {
        }

        #endregion
        #region members

        /// <summary>
        /// Empty strings by default, so these read as "" until set. The setters store null
        /// unchanged if a caller passes it.
        /// </summary>
        private string _MACAddress = "";
        private string _SerialNumber = "";
        private bool _AlternativeFCodesUsed = false;

        #endregion
        #region properties

        public string MACAddress
        {
            get { return _MACAddress; }
            set { _MACAddress = value;
                Changed("MACAddress");
            }
        }

        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value;
                Changed("SerialNumber");
            }
        }

        public bool AlternativeFCodesUsed
        {
            get { return _AlternativeFCodesUsed; }
            set { _AlternativeFCodesUsed = value;
                Changed("AlternativeFCodesUsed");
            }
        }
        #endregion
        #region Events

        public event PropertyChangedEventHandler OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion
        #region Methodes

        /// <summary>
        /// Has the same parameterless signature as the base Clone. Calls through this type or
        /// IRemotePDCLIQProgrammingInformation reach this version, while calls through the base
        /// type produce a plain base instance without the three extra fields.
        /// </summary>
        public IRemotePDCLIQProgrammingInformation Clone()
        {
            RemotePDCLIQProgrammingInformation newObject = new RemotePDCLIQProgrammingInformation();
            newObject.ProgrammingMode = ProgrammingMode;
            newObject.ProgrammingDateTime = ProgrammingDateTime;
            // Copied as the raw ID; the clone looks up the product again on its first read.
            newObject.Ref_IDElectronicProductUsed = Ref_IDElectronicProductUsed;

            newObject.SerialNumber = SerialNumber;
            newObject.MACAddress = MACAddress;
            newObject.AlternativeFCodesUsed = AlternativeFCodesUsed;
            return newObject;
        }

        /// <summary>
        /// An overload beside the inherited CopyTo. Which one runs depends on the static type of
        /// the argument, and only this one copies the MAC address, serial number and flag.
        /// </summary>
        public void CopyTo(IRemotePDCLIQProgrammingInformation target)
        {
            target.ProgrammingMode = ProgrammingMode;
            target.ProgrammingDateTime = ProgrammingDateTime;
            target.Ref_IDElectronicProductUsed = Ref_IDElectronicProductUsed;
            target.SerialNumber = SerialNumber;
            target.MACAddress = MACAddress;
            target.AlternativeFCodesUsed = AlternativeFCodesUsed;
        }

        #endregion
    }
}
