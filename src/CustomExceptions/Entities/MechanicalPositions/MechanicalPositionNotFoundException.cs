/*
 * Describes a failed mechanical-position lookup by installation, system and position ids. ToString
 * starts from the ExceptionData text and appends one entry for each id that is not the
 * int.MinValue sentinel.
 */
using CustomExceptions.Entities.MechanicalPositions.Base;
using System;

namespace CustomExceptions.Entities.MechanicalPositions
{
    public class MechanicalPositionNotFoundException : MechanicalPositionsBaseException
    {
        #region FIELDS

        /// <summary>
        /// All three ids default to int.MinValue, so an instance from the parameterless constructor
        /// adds no entries.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDMechanicalPosition = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public MechanicalPositionNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Values are stored as given, with no check; passing int.MinValue for one of them makes
        /// ToString omit that id.
        /// </summary>
        public MechanicalPositionNotFoundException(int idInstallation, int idSystem, int idMechanicalPosition, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDMechanicalPosition = idMechanicalPosition;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to find the mechanicalposition.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to find the mechanicalposition.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the mechanicalposition that wasn't found.
        /// </summary>
        public int IDMechanicalPosition => _IDMechanicalPosition;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // The checks run in installation, system, position order, which is the order the
            // entries are added; for (3, 8, 41) the text gains "ID Installation = 3", "ID System =
            // 8" and "ID Mechanical Position = 41".
            if (IDInstallation != int.MinValue)
                data.AddCustomData("ID Installation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + IDSystem.ToString());

            if (IDMechanicalPosition != int.MinValue)
                data.AddCustomData("ID Mechanical Position = " + IDMechanicalPosition.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
