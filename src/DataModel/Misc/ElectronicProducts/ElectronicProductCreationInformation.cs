/*
 * Records how an electronic product was created: a mode, a user name and a timestamp. Every setter
 * raises a property-change notification, and the interface's OnChanged event forwards to
 * PropertyChanged. Clone builds a new object from the three values, and CopyTo writes them into
 * another instance through its setters.
 */
using Interfaces.Entities.Misc.ElectronicProducts;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using System;
using System.ComponentModel;
using Utilities;



namespace DataModel.Misc.ElectronicProducts
{
    public class ElectronicProductCreationInformation : PropertyChangedNotifierSource, IElectronicProductCreationInformation
    {
        #region Properties
        #region Mode
        private ElectronicProductCreationModeSO _Mode;

        public ElectronicProductCreationModeSO Mode
        {
            get { return _Mode; }

            set
            {
                _Mode = value;
                Changed("Mode");
            }
        }
        #endregion

        #region Username
        /// <summary>
        /// Starts as an empty string rather than null; the setter stores any value, null included,
        /// without checking.
        /// </summary>
        private string _Username = "";

        public string Username
        {
            get { return _Username; }

            set
            {
                _Username = value;
                Changed("Username");
            }
        }
        #endregion

        #region DateTime
        /// <summary>
        /// Holds DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime _DateTime = DateTime.MinValue;

        public DateTime DateTime
        {
            get { return _DateTime; }

            set
            {
                _DateTime = value;
                Changed("DateTime");
            }
        }
        #endregion
        #endregion

        #region Interface: IElectronicProductCreationInformation

        event PropertyChangedEventHandler IElectronicProductCreationInformation.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        /// <summary>
        /// The clone goes through the setters, so it raises its own notifications while it is
        /// built; the string and DateTime values cannot be changed in place, so the clone can't
        /// alter them on the source.
        /// </summary>
        public IElectronicProductCreationInformation Clone()
        {
            return new ElectronicProductCreationInformation
            {
                Mode = Mode,

                Username = Username,

                DateTime = DateTime
            };
        }

        /// <summary>
        /// The target raises Changed three times, in the order Mode, Username, DateTime.
        /// </summary>
        public void CopyTo(IElectronicProductCreationInformation target)
        {
            target.Mode = Mode;

            target.Username = Username;

            target.DateTime = DateTime;
        }

        #endregion
    }
}
