/*
 * Reports a cylinder group lookup failure with up to three IDs, installation, system and group,
 * each written to the ExceptionData text only when it was supplied.
 */
using CustomExceptions.Entities.CylinderGroups.Base;
using System;

namespace CustomExceptions.Entities.CylinderGroups
{
    public class CylinderGroupNotFoundException : CylinderGroupsBaseException
    {
        #region Properties

        /// <summary>
        /// Get-only auto-properties start at int.MinValue, the not-supplied marker; being get-only,
        /// they can be assigned only in a constructor, as the second constructor does.
        /// </summary>
        public int IDInstallation { get; } = int.MinValue;
        public int IDSystem { get; } = int.MinValue;
        public int IDCylinderGroup { get; } = int.MinValue;

        #endregion Properties

        public CylinderGroupNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CylinderGroupNotFoundException(int idInstallation, int idSystem, int idCylinderGroup, Exception innerException = null)
            : base(innerException)
        {
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            IDCylinderGroup = idCylinderGroup;
        }

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Each ID is tested on its own: (10, int.MinValue, 4) adds "ID Installation = 10" and
            // "ID CylinderGroup = 4" but no system line.
            if (IDInstallation != int.MinValue)
            {
                excData.AddCustomData("ID Installation = " + IDInstallation.ToString() + "");
            }
            if (IDSystem != int.MinValue)
            {
                excData.AddCustomData("ID System = " + IDSystem.ToString() + "");
            }
            if (IDCylinderGroup != int.MinValue)
            {
                excData.AddCustomData("ID CylinderGroup = " + IDCylinderGroup.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
