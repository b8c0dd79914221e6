/*
 * Holds a board's component version and an optional date stamp, raising a change notification for
 * each. IsInitialized treats only a component version of -1 as uninitialized. The field starts at
 * 0, so a new instance reports true until -1 is assigned. Clone and CopyTo copy both values
 * through the setters.
 */
using System;
using System.ComponentModel;
using Interfaces.Entities.CLIQ.SubClasses;
using Utilities;

namespace DataModel.Misc.CLIQ.SubClasses
{
    public class CLIQProgrammingHardwareInformation : PropertyChangedNotifierSource ,ICLIQProgrammingHardwareInformation
    {
        #region Constructors

        public CLIQProgrammingHardwareInformation()
        {
        }

        #endregion
        #region Properties
        private int _Compversion;

        /// <summary>
        /// Starts at DateTime.MinValue rather than null. The setter also accepts null and keeps it
        /// as given.
        /// </summary>
        private DateTime? _BoardDateStamp = DateTime.MinValue;

        #endregion

        #region Properties

        public int CompVersion
        {
            get { return _Compversion; }
            set { _Compversion = value;
                Changed("CompVersion");
            }
        }

        public DateTime? BoardDateStamp
        {
            get { return _BoardDateStamp; }
            set { _BoardDateStamp = value;
                Changed("BoardDateStamp");
            }
        }

        /// <summary>
        /// Example: a new instance gives 0 != -1, so true; after CompVersion = -1 it gives false.
        /// Setting CompVersion raises no IsInitialized event.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return (_Compversion != -1);
            }
        }

        #endregion

        #region Events

        event PropertyChangedEventHandler ICLIQProgrammingHardwareInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion
        #region Methodes

        public ICLIQProgrammingHardwareInformation Clone()
        {
            CLIQProgrammingHardwareInformation hardwareInformation = new CLIQProgrammingHardwareInformation();

            hardwareInformation.CompVersion = CompVersion;
            hardwareInformation.BoardDateStamp = BoardDateStamp;

            return hardwareInformation;
        }

        public void CopyTo(ICLIQProgrammingHardwareInformation target)
        {
            target.CompVersion = CompVersion;
            target.BoardDateStamp = BoardDateStamp;
        }

        #endregion
    }
}
