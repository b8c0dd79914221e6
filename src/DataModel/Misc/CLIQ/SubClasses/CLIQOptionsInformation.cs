/*
 * Holds two blocks of option bytes, each 8 bytes long by default. The setters store the caller's
 * array by reference and replace null with a new zero-filled 8-byte array, so the properties never
 * return null. Clone and CopyTo instead copy exactly the first 8 bytes of each array through
 * CopyOptions, so the copies share no array with the source.
 */
using System.ComponentModel;
using Interfaces.Entities.CLIQ.SubClasses;
using Utilities;

namespace DataModel.Misc.CLIQ.SubClasses
{
    public class CLIQOptionsInformation : PropertyChangedNotifierSource , ICLIQOptionsInformation
    {
        #region Constructors

        public CLIQOptionsInformation()
        {
        }

        #endregion

        #region Members
        /// <summary>
        /// The getter hands out this array itself, so writing into its elements changes this object
        /// without raising AAOptions.
        /// </summary>
        private byte[] _AAOptions = new byte[8];
        private byte[] _COptions = new byte[8];
        #endregion
        #region Properties
        public byte[] AAOptions
        {
            get
            {
                return _AAOptions;
            }
            set
            {
                if (value == null)
                {
                    _AAOptions = new byte[8];
                }
                else
                {
                    // Any length is accepted here. A shorter array makes Clone and CopyTo throw,
                    // and a longer one is cut to 8 bytes there.
                    _AAOptions = value;
                }
                Changed("AAOptions");
            }
        }

        public byte[] COptions
        {
            get
            {
                return _COptions;
            }
            set
            {
                if (value == null)
                {
                    _COptions = new byte[8];
                }
                else
                {
                    _COptions = value;
                }
                Changed("COptions");
            }
        }

        #endregion

        #region Methodes

        public ICLIQOptionsInformation Clone()
        {
            CLIQOptionsInformation newOptions = new CLIQOptionsInformation();
            // Example: a 10-byte AAOptions gives the clone its first 8 bytes, while a 5-byte array
            // makes CopyOptions throw IndexOutOfRangeException.
            newOptions.AAOptions = CopyOptions((AAOptions), 8);
            newOptions.COptions = CopyOptions((COptions),8);
            return newOptions;
        }

        public void CopyTo(ICLIQOptionsInformation target)
        {
            // The target receives new arrays, so later byte edits on either object do not reach
            // the other.
            target.AAOptions = CopyOptions(AAOptions,8);
            target.COptions = CopyOptions(COptions, 8);
        }

        #endregion

        #region Events

        event PropertyChangedEventHandler ICLIQOptionsInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion

        #region  Help Methode

        /// <summary>
        /// Copies element by element for len entries, which requires options to be non-null and at
        /// least len bytes long.
        /// </summary>
        private byte[] CopyOptions(byte[] options, int len)
        {
            byte[] newoptions = new byte[len];

            for (int i = 0; i < len; i++)
            {
                newoptions[i] = options[i];
            }

            return newoptions;
        }


        #endregion
    }
}
