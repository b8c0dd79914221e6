/*
 * Chooses the starting key-group access type for a cylinder from its side count, from which sides
 * are programmed and from whether the group is dynamic. It also decides whether full authorization
 * is allowed by reading an installation's rights record from the database. That lookup happens
 * only when the lockings are exported.
 */
namespace OnlineSOUtils.Utils
{
    using DatabaseManager;
    using DatabaseManager.Types;
    using OnlineSOs.Entities;
    using OnlineSOs.Enumerations.Cylinders;
    using OnlineSOs.Enumerations.KeyAccesses;
    using CustomExceptions.Customization.InstallationRights;
    using OnlineSOUtils.Parsers;

    public static class CLIQKeyAccessesTransitionUtils
    {
        #region PRIVATE_CONSTANTS
        /// <summary>
        /// The rights query must return one row, and the serialized rights object is read from its
        /// first column.
        /// </summary>
        private const int ENTITYID_REQUIRED_ROWS = 1;
        private const int ENTITYID_COLUMN_INDEX = 0;
        #endregion

        /// <summary>
        /// Returns an access type from the sides-type, dynamic-flag and programmed-side
        /// combination; side types other than OneSide and TwoSides fall through to OpenOnline.
        /// </summary>
        public static LockchartKeyAccessTypeSO GetInitialKeyGroupAccess(
            CylinderSidesTypeSO cylinderSidesType,
            bool dynamicGroup,
            CylinderSO cylinderSO)
        {
            // The dynamic and non-dynamic branches return the same value whenever every present
            // side is programmed. They differ only for unprogrammed sides, which get an Online
            // variant here and a Blocked variant below.
            if (dynamicGroup)
            {
                switch (cylinderSidesType)
                {
                    case CylinderSidesTypeSO.OneSide:
                        if (EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.ASide))
                        {
                            return LockchartKeyAccessTypeSO.AlwaysOpenOnline;
                        }
                        else
                        {
                            return LockchartKeyAccessTypeSO.OpenOnlineOnline;
                        }
                    case CylinderSidesTypeSO.TwoSides:
                        // Example: with only the A side programmed, the dynamic branch returns
                        // OpenBsideOnlineASideOnline and the non-dynamic branch returns
                        // OpenBsideOnlineASideBlocked.
                        bool enableASide = EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.ASide);
                        bool enableBside = EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.BSide);

                        if (enableASide && enableBside)
                        {
                            return LockchartKeyAccessTypeSO.ABsideAlwaysOpenOnline;
                        }
                        else if (enableASide)
                        {
                            return LockchartKeyAccessTypeSO.OpenBsideOnlineASideOnline;
                        }
                        else if (enableBside)
                        {
                            return LockchartKeyAccessTypeSO.OpenAsideOnlineBSideOnline;
                        }
                        else
                        {
                            return LockchartKeyAccessTypeSO.OpenABsideOnlineOnline;
                        }
                }
            }
            else
            {
                switch (cylinderSidesType)
                {
                    case CylinderSidesTypeSO.OneSide:
                        if (EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.ASide))
                        {
                            return LockchartKeyAccessTypeSO.AlwaysOpenOnline;
                        }
                        else
                        {
                            return LockchartKeyAccessTypeSO.OpenOnlineBlocked;
                        }
                    case CylinderSidesTypeSO.TwoSides:
                        bool enableASide = EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.ASide);
                        bool enableBside = EntityLockingsSOUtils.IsCylinderSideProgrammed(cylinderSO.BSide);

                        if (enableASide && enableBside)
                        {
                            return LockchartKeyAccessTypeSO.ABsideAlwaysOpenOnline;
                        }
                        else if (enableASide)
                        {
                            return LockchartKeyAccessTypeSO.OpenBsideOnlineASideBlocked;
                        }
                        else if (enableBside)
                        {
                            return LockchartKeyAccessTypeSO.OpenAsideOnlineBSideBlocked;
                        }
                        else
                        {
                            return LockchartKeyAccessTypeSO.OpenABsideOnlineBlocked;
                        }
                }
            }

            return LockchartKeyAccessTypeSO.OpenOnline;
        }

        /// <summary>
        /// Unexported lockings allow full authorization right away, without touching the
        /// connection. Otherwise the answer is AllowFullAccessForExtensions from the installation's
        /// rights.
        /// </summary>
        public static bool FullAuthorizationAllowed(IDbConnection connection, int idInstallation, OnlineSOs.Entities.SubEntities.System.SystemLockingsSO lockings)
        {
            if (!lockings.Exported)
            {
                return true;
            }

            // The connection is opened here, and this method closes it before returning the flag.
            connection.Open();

            DBCommand installationRightsCommand = connection.CreateCommand("installationRights.GetInstallationRightsByID");

            installationRightsCommand.AddParameter("IDInstallation", DBCommandParameterFieldType.ENTITY_ID, idInstallation);

            using (DBRows rows = installationRightsCommand.ExecuteQuery())
            {
                // If the required row is missing, InstallationRightsNotFoundException is thrown,
                // carrying the installation ID.
                if (!rows.HasRows(ENTITYID_REQUIRED_ROWS))
                {
                    throw new InstallationRightsNotFoundException(idInstallation);
                }
                
                // The row's first column holds raw bytes that InstallationRightsSOParser turns
                // into the rights object.
                InstallationRightsSO installationRightsObject = InstallationRightsSOParser.RawToData(rows.GetBytes(ENTITYID_COLUMN_INDEX));

                connection.Close();

                return installationRightsObject.AllowFullAccessForExtensions;
            }
        }
    }
}
