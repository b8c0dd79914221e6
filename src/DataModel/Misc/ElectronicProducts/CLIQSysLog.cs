/*
 * Keeps syslog settings in two forms, a packed bit mask (SysLogLevel, weights 1, 2, 4 and 8 for
 * levels 1 to 4) and a four-entry flag array (SysLogLevels), plus a handle flag and a time value,
 * and raises a property-change notification on each setter write. The array is built from the mask
 * on its first read and cached after that. SetSysLogLevel and GetSysLogLevel work on the array
 * with levels numbered 1 to 4. The two forms are not kept in step by themselves:
 * CalculateSysLogLevel packs four flags into the mask, and CalculateSysLogLevels must run again to
 * rebuild the array after the mask changes.
 */
using CustomExceptions.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using System.ComponentModel;
using Utilities;



namespace DataModel.Misc.ElectronicProducts
{
    public class CLIQSysLog : PropertyChangedNotifierSource, ICLIQSysLog
    {
        #region Private variables

        /// <summary>
        /// Index 0 holds level 1 and index 3 holds level 4; the field stays null until SysLogLevels
        /// is first read.
        /// </summary>
        private bool[] _SysLogLevels;

        private int _SysLogTime;

        private bool _HandleSysLog;

        /// <summary>
        /// Bit mask of enabled levels; for example, 10 (8 + 2) means levels 2 and 4 are on.
        /// </summary>
        private int _SysLogLevel;
        #endregion

        #region Properties

        public bool HandleSysLog
        {
            get { return _HandleSysLog; }

            set
            {
                _HandleSysLog = value;
                Changed("HandleSysLog");
            }
        }

        public int SysLogLevel
        {
            get { return _SysLogLevel; }

            // Writing the mask leaves an already-built SysLogLevels array unchanged.
            set
            {
                _SysLogLevel = value;
                Changed("SysLogLevel");
            }
        }

        public bool[] SysLogLevels
        {
            get
            {
                // The array is built only while it is null, so a mask written after the first read
                // is not reflected here until CalculateSysLogLevels is called again.
                if (_SysLogLevels == null)
                {
                    CalculateSysLogLevels();
                }
                return _SysLogLevels;
            }
        }

        public int SysLogTime
        {
            get { return _SysLogTime; }

            set
            {
                _SysLogTime = value;
                Changed("SysLogTime");
            }
        }

        #endregion
        #region Public functions

        /// <summary>
        /// Accepts levels 1 to 4 and throws for 0 or anything above 4; only the array changes, so
        /// SysLogLevel keeps its old value until CalculateSysLogLevel runs.
        /// </summary>
        public void SetSysLogLevel(byte level, bool enabled)
        {
            if (level < 1)
            {
                throw new ElectronicProductsCLIQOptionsException(null);
            }

            if (level > 4)
            {
                throw new ElectronicProductsCLIQOptionsException(null);
            }

            // Going through the property builds the array from the mask first if it does not exist
            // yet.
            SysLogLevels[level - 1] = enabled;

            Changed("SysLogLevels");
        }

        public bool GetSysLogLevel(byte level)
        {
            if (level < 1)
            {
                throw new ElectronicProductsCLIQOptionsException(null);
            }

            if (level > 4)
            {
                throw new ElectronicProductsCLIQOptionsException(null);
            }

            // Level 1 maps to index 0, so level 4 reads index 3.
            return SysLogLevels[level - 1];
        }

        /// <summary>
        /// For example, (true, false, true, false) gives 1 + 4 = 5; the field is written directly
        /// so that only one notification is raised, and the cached array is not touched.
        /// </summary>
        public void CalculateSysLogLevel(bool level1, bool level2, bool level3, bool level4)
        {
            _SysLogLevel = 0;

            if (level1)
            {
                _SysLogLevel += 1;
            }

            if (level2)
            {
                _SysLogLevel += 2;
            }

            if (level3)
            {
                _SysLogLevel += 4;
            }

            if (level4)
            {
                _SysLogLevel += 8;
            }

            Changed("SysLogLevel");
        }

        /// <summary>
        /// Counts flags in the array, not bits in the mask; with levels 1 and 3 on, it returns 2.
        /// </summary>
        public int GetNumSysLogLevelsEnabled()
        {
            var num = 0;

            if (GetSysLogLevel(1))
            {
                num++;
            }

            if (GetSysLogLevel(2))
            {
                num++;
            }

            if (GetSysLogLevel(3))
            {
                num++;
            }

            if (GetSysLogLevel(4))
            {
                num++;
            }

            return num;
        }

        /// <summary>
        /// Unpacks SysLogLevel bit by bit, with the weights CalculateSysLogLevel packs: 1, 2, 4 and
        /// 8. For example, 7 turns on levels 1 to 3, 15 turns on all four, and 5 turns on levels 1
        /// and 3. Zero leaves all four off.
        /// </summary>
        public void CalculateSysLogLevels()
        {
            // A new array replaces the old one, so anyone still holding the old array sees no
            // later changes; no notification is raised here.
            _SysLogLevels = new[] { false, false, false, false };

            if ((_SysLogLevel & 8) != 0)
            {
                _SysLogLevels[3] = true;
            }
            else
            {
                _SysLogLevels[3] = false;
            }

            if ((_SysLogLevel & 4) != 0)
            {
                _SysLogLevels[2] = true;
            }
            else
            {
                _SysLogLevels[2] = false;
            }

            if ((_SysLogLevel & 2) != 0)
            {
                _SysLogLevels[1] = true;
            }
            else
            {
                _SysLogLevels[1] = false;
            }

            if ((_SysLogLevel & 1) != 0)
            {
                _SysLogLevels[0] = true;
            }
            else
            {
                _SysLogLevels[0] = false;
            }
        }

        #endregion
        #region Interface: ICLIQSysLog

        /// <summary>
        /// Subscribers reached through the interface are added to PropertyChanged, so they get the
        /// same notifications as direct subscribers.
        /// </summary>
        event PropertyChangedEventHandler ICLIQSysLog.OnChanged
        {
            add { PropertyChanged += value; }

            remove { PropertyChanged -= value; }
        }

        #endregion
    }
}
