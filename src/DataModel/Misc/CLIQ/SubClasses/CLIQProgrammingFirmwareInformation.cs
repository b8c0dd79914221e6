/*
 * Stores firmware values for a board: F and AA codes, a flavor code, major and minor versions, a
 * stamp and a download status. Each setter raises a change notification named after its property.
 * DownloadedStatus starts at NotTouched, and IsInitialized is derived from it alone. Clone and
 * CopyTo copy all seven values through the setters, DownloadedStatus first.
 */
using System.ComponentModel;
using Interfaces.Entities.CLIQ.SubClasses;
using Types.Entities.CLIQ;
using Utilities;

namespace DataModel.Misc.CLIQ.SubClasses
{
    public class CLIQProgrammingFirmwareInformation : PropertyChangedNotifierSource , ICLIQProgrammingFirmwareInformation
    {
        #region Constructors

        public CLIQProgrammingFirmwareInformation()
        {
        }

        #endregion
        #region Members
        /// <summary>
        /// The numeric fields default to 0. The byte fields hold 0 to 255 and the ushort fields
        /// hold 0 to 65535.
        /// </summary>
        private byte _BoardFCode;
        private byte _BoardAACode;
        private ushort _BoardFlavorCode;
        private byte _BoardMajorVersion;
        private byte _BoardMinorVersion;
        private ushort _BoardStamp;
        private CLIQProgrammingFirmwareDownloadedStatus _DownloadedStatus
            = CLIQProgrammingFirmwareDownloadedStatus.NotTouched; 
        
        #endregion
        #region Properties

        /// <summary>
        /// True as soon as the status is anything other than NotTouched, whatever the board values
        /// are. Setting DownloadedStatus raises only "DownloadedStatus", so listeners bound to
        /// IsInitialized must react to that name.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return (DownloadedStatus != CLIQProgrammingFirmwareDownloadedStatus.NotTouched);
            }
        }


        public CLIQProgrammingFirmwareDownloadedStatus DownloadedStatus
        {
            get { return _DownloadedStatus; }
            set
            {
                _DownloadedStatus = value;
                Changed("DownloadedStatus");
            }
        }

        public byte BoardFCode
        {
            get { return _BoardFCode; }
            set { _BoardFCode = value;
                Changed("BoardFCode");
            }
        }

        public byte BoardAACode
        {
            get { return _BoardAACode; }
            set { _BoardAACode = value;
                Changed("BoardAACode");
            }
        }

        public ushort BoardFlavorCode
        {
            get { return _BoardFlavorCode; }
            set { _BoardFlavorCode = value;
                Changed("BoardFlavorCode");
            }
        }

        public byte BoardMajorVersion
        {
            get { return _BoardMajorVersion; }
            set { _BoardMajorVersion = value;
                Changed("BoardMajorVersion");
            }
        }

        public byte BoardMinorVersion
        {
            get { return _BoardMinorVersion; }
            set { _BoardMinorVersion = value;
                Changed("BoardMinorVersion");
            }
        }

        public ushort BoardStamp
        {
            get { return _BoardStamp; }
            set { _BoardStamp = value;
                Changed("BoardStamp");
            }
        }


        #endregion

        #region Methodes

        /// <summary>
        /// The setters raise events on the new object before anyone subscribes. When
        /// CLIQProgrammingInformation installs this clone through its private setter, the handler
        /// is attached afterwards, so these events are not forwarded.
        /// </summary>
        public ICLIQProgrammingFirmwareInformation Clone()
        {
            CLIQProgrammingFirmwareInformation firmware = new CLIQProgrammingFirmwareInformation();
            firmware.DownloadedStatus = DownloadedStatus;
            firmware.BoardAACode = BoardAACode;
            firmware.BoardFCode = BoardFCode;
            firmware.BoardFlavorCode = BoardFlavorCode;
            firmware.BoardMajorVersion = BoardMajorVersion;
            firmware.BoardMinorVersion = BoardMinorVersion;
            firmware.BoardStamp = BoardStamp;

            return firmware;
        }

        /// <summary>
        /// Writes into a live target, so each of the seven setters raises an event there. Inside a
        /// CLIQProgrammingInformation, each event is also forwarded with "FirmwareInformation".
        /// </summary>
        public void CopyTo(ICLIQProgrammingFirmwareInformation target)
        {
            target.DownloadedStatus = DownloadedStatus;
            target.BoardAACode = BoardAACode;
            target.BoardFCode = BoardFCode;
            target.BoardFlavorCode = BoardFlavorCode;
            target.BoardMajorVersion = BoardMajorVersion;
            target.BoardMinorVersion = BoardMinorVersion;
            target.BoardStamp = BoardStamp;
        }

        #endregion

        #region Events

        /// <summary>
        /// Explicit interface event sharing the PropertyChanged handler list, so subscribers
        /// through ICLIQProgrammingFirmwareInformation see every setter's notification.
        /// </summary>
        event PropertyChangedEventHandler ICLIQProgrammingFirmwareInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion
    }
}
