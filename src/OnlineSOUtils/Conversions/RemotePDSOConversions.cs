/*
 * Converts remote PD data between service objects, bytes and the program's own types.
 * RemotePDSOToRemotePD copies a record and hands nested parts to other conversion classes:
 * GeneralCLIQSOConversions, CLIQProgrammingSOConversions and MiscSOConversions. Its type field
 * goes through RemotePDSOTypeToRemotePDType. Every type mapping here throws
 * RemotePDTypeNotValidException on a value outside its four known types, so an invalid type stops
 * the conversion instead of producing a placeholder.
 */
using CustomExceptions.Entities.RemotePDs;
using DataModel.Systems;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Misc;
using Types.Entities.CLIQ;

namespace OnlineSOUtils.Conversions
{
    public static class RemotePDSOConversions
    {
        #region RemotePD

        /// <summary>
        /// Builds a new RemotePD from remotePDSO. The service object's IDInstallation, IDSystem and
        /// IDElectronicProductAssigned become the Ref_ reference fields.
        /// </summary>
        public static IRemotePD RemotePDSOToRemotePD(RemotePDSO remotePDSO)
        {
            var remotePD = new RemotePD();
            remotePD.Ref_IDInstallation = remotePDSO.IDInstallation;
            remotePD.Ref_IDSystem = remotePDSO.IDSystem;
            remotePD.ID = remotePDSO.ID;
            remotePD.Name = remotePDSO.Name;
            remotePD.Marking = remotePDSO.Marking;
            remotePD.Label = remotePDSO.Label;
            remotePD.Notes = remotePDSO.Notes;
            remotePD.RemotePDType = RemotePDSOTypeToRemotePDType(remotePDSO.RemotePDType);
            // The CLIQ identity is converted twice, once for Group and once for ID. Both values
            // are written into the CLIQIdentity object the new RemotePD already holds.
            remotePD.CLIQIdentity.Group = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(remotePDSO.CLIQIdentity).Group;
            remotePD.CLIQIdentity.ID = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(remotePDSO.CLIQIdentity).ID;
            remotePD.Deleted = remotePDSO.Deleted;
            // Programming information and lockings are produced by the other conversion classes,
            // and the results are assigned as returned.
            remotePD.CLIQProgrammingInformation = CLIQProgrammingSOConversions.RemoteCLIQPDProgrammingInformationSOToRemoteCLIQProgrammingInformation(remotePDSO.CLIQProgrammingInformation);
            remotePD.Ref_IDElectronicProductAssigned = remotePDSO.IDElectronicProductAssigned;
            remotePD.Lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(remotePDSO.Lockings);
            remotePD.RecordVersion = remotePDSO.RecordVersion;
            remotePD.CatalogNr = remotePDSO.CatalogNr;
            return remotePD;
        }
        #endregion

        #region RemotePDSOType

        /// <summary>
        /// Conversion from byte to RemotePDSOType.
        /// </summary>
        public static RemotePDSOType ByteToRemotePDSOType(byte remotePDSOType)
        {
            // The case labels are the enum members cast to byte, so the accepted bytes follow the
            // values declared in RemotePDSOType. Any other byte throws with that byte.
            switch (remotePDSOType)
            {
                case (byte)RemotePDSOType.WallPD:
                    return RemotePDSOType.WallPD;
                case (byte)RemotePDSOType.MobilePD:
                    return RemotePDSOType.MobilePD;
                case (byte)RemotePDSOType.Handheld:
                    return RemotePDSOType.Handheld;
                case (byte)RemotePDSOType.SmallStationary:
                    return RemotePDSOType.SmallStationary;
                default:
                    throw new RemotePDTypeNotValidException(remotePDSOType);
            }
        }

        /// <summary>
        /// Conversion from RemotePDSOType to byte.
        /// </summary>
        public static byte RemotePDSOTypeToByte(RemotePDSOType remotePDType)
        {
            // A plain cast with no check on the value.
            return (byte)remotePDType;
        }

        /// <summary>
        /// Conversion from RemotePDSOType to RemotePDType.
        /// </summary>
        public static RemotePDType RemotePDSOTypeToRemotePDType(RemotePDSOType remotePDTypeSO)
        {
            // The member names differ between the two enums, for example WallPD becomes Wall and
            // MobilePD becomes Mobile. Handheld and SmallStationary keep their names. Any other
            // value throws with its byte cast.
            switch (remotePDTypeSO)
            {
                case RemotePDSOType.WallPD:
                    return RemotePDType.Wall;
                case RemotePDSOType.MobilePD:
                    return RemotePDType.Mobile;
                case RemotePDSOType.Handheld:
                    return RemotePDType.Handheld;
                case RemotePDSOType.SmallStationary:
                    return RemotePDType.SmallStationary;
                default:
                    throw new RemotePDTypeNotValidException((byte)remotePDTypeSO);
            }
        }


        /// <summary>
        /// Conversion from RemotePDType to RemotePDSOType.
        /// </summary>
        public static RemotePDSOType RemotePDTypeToRemotePDSOType(RemotePDType remotePDType)
        {
            // Inverse of RemotePDSOTypeToRemotePDType. A round trip through both methods returns
            // each of the four types unchanged.
            switch (remotePDType)
            {
                case RemotePDType.Wall:
                    return RemotePDSOType.WallPD;
                case RemotePDType.Mobile:
                    return RemotePDSOType.MobilePD;
                case RemotePDType.Handheld:
                    return RemotePDSOType.Handheld;
                case RemotePDType.SmallStationary:
                    return RemotePDSOType.SmallStationary;
                default:
                    throw new RemotePDTypeNotValidException((byte)remotePDType);
            }    
        }
        #endregion
    }
}
