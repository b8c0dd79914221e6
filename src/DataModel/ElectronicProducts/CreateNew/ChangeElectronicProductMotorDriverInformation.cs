using DataModel.Misc.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.Services.ElectronicProducts;
using Utilities;

namespace DataModel.ElectronicProducts.CreateNew
{
    /// <summary>
    /// ChangeElectronicProductMotorDriverInformation entity.
    /// </summary>
    public class ChangeElectronicProductMotorDriverInformation : IChangeElectronicProductMotorDriverInformation
    {
        #region Private members

        /// <summary>
        /// New motor information.
        /// </summary>
        private IElectronicProductMotorInfo _NewMotorInformation; 

        /// <summary>
        /// Version of the record.
        /// </summary>
        private int _RecordVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the ChangeElectronicProductMotorDriverInformation entity.
        /// </summary>
        public ChangeElectronicProductMotorDriverInformation() 
        {
            // Starts with an empty motor info object, so NewMotorInformation is not null until a
            // caller assigns null.
            _NewMotorInformation = new ElectronicProductMotorInfo();
        }

        #endregion

        #region Public members

        /// <summary>
        /// New MotorInformation
        /// </summary>
        public Interfaces.Entities.Misc.ElectronicProducts.IElectronicProductMotorInfo NewMotorInformation
        {
            get { return _NewMotorInformation; }
            // The value is stored as it is, with no copy, so the caller and this entity share the
            // same motor info object.
            set { _NewMotorInformation = value;}
        }

        /// <summary>
        /// Version of the record.
        /// </summary>
        public int RecordVersion
        {
            get 
            { 
                // Plain stored value. Nothing in this class sets or checks it.
                return _RecordVersion; 
            }
            set 
            {
                _RecordVersion = value; 
            }
        }
        #endregion
    }
}
