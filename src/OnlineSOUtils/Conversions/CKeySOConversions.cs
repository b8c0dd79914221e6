/*
 * Converts key records received as service objects (CKeySO) into data-model ICKey entities, and
 * maps the key type between the service-object enum, the model enum and a single byte code. Both
 * CKeySOToCKey overloads first get an empty key from CKey.Create (one passes the ISystem, one
 * passes nothing) and then share FillData for the field copy, so a new key field needs adding in
 * one place only. The four type mappings cover the same five key types, and each throws
 * CKeyTypeNotValidException for any other value.
 */
using CustomExceptions.Entities.CKeys;
using Interfaces.Entities.Systems;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CKeys;

namespace OnlineSOUtils.Conversions
{
    public static class CKeySOConversions
    {
        public static ICKey CKeySOToCKey(CKeySO replyCKey, ISystem system)
        {
            var result = DataModel.Systems.CKey.Create(system);
            FillData(replyCKey, result);
            return result;
        }

        public static ICKey CKeySOToCKey(CKeySO cKeySO)
        {
            var result = DataModel.Systems.CKey.Create();
            FillData(cKeySO, result);
            return result;
        }

        /// <summary>
        /// Copies every field onto a key that already exists. CLIQIdentity is written into rather
        /// than replaced, so Create must have set it, or the Group line throws
        /// NullReferenceException. The identity conversion runs twice, once for Group and once for
        /// ID.
        /// </summary>
        private static void FillData(CKeySO cKeySO, ICKey cKey)
        {
			cKey.Ref_IDInstallation = cKeySO.IDInstallation;
            cKey.Ref_IDSystem = cKeySO.IDSystem;
            cKey.ID = cKeySO.ID;
            cKey.Name = cKeySO.Name;
            cKey.Marking = cKeySO.Marking;
            cKey.AlternativeMarking = cKeySO.AlternativeMarking;
            cKey.Notes = cKeySO.Notes;
            // An unknown type throws here after the earlier fields are already set, so the
            // half-filled key is never returned to the caller.
            cKey.CKeyType = CKeySOTypeToCKeyType(cKeySO.CKeyType);
            cKey.CLIQIdentity.Group = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(cKeySO.CLIQIdentity).Group;
            cKey.CLIQIdentity.ID = GeneralCLIQSOConversions.CLIQIdentitySOToCLIQIdentity(cKeySO.CLIQIdentity).ID;
            cKey.Deleted = cKeySO.Deleted;
            cKey.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationSOToCLIQProgrammingInformation(cKeySO.CLIQProgrammingInformation);
            cKey.Ref_IDElectronicProductAssigned = cKeySO.IDElectronicProductAssigned;
            cKey.Lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(cKeySO.Lockings);
            cKey.RecordVersion = cKeySO.RecordVersion;
            cKey.ForCLIQConnect = cKeySO.ForCLIQConnect;
            cKey.Active = cKeySO.Active;
            cKey.CatalogNr = cKeySO.CatalogNr;
        }

        /// <summary>
        /// Enum-to-enum mapping by name rather than by numeric value. The default branch casts to
        /// byte only so that the exception can carry the bad value.
        /// </summary>
        public static Types.Entities.Systems.CKeyType CKeySOTypeToCKeyType(CKeySOType cKeySOType)
        {
            switch (cKeySOType)
            {
                case CKeySOType.MechanicalKey: return Types.Entities.Systems.CKeyType.MechanicalKey;
                case CKeySOType.CLIQKey: return Types.Entities.Systems.CKeyType.CLIQKey;
                case CKeySOType.CLIQConnectKey: return Types.Entities.Systems.CKeyType.CLIQConnectKey;
                case CKeySOType.CLIQTouchKey: return Types.Entities.Systems.CKeyType.CLIQTouchKey;
                case CKeySOType.AccessPlanKey: return Types.Entities.Systems.CKeyType.AccessPlanKey;
                default: throw new CKeyTypeNotValidException((byte)cKeySOType);
            }
        }

        public static CKeySOType CKeyTypeToCKeySOType(Types.Entities.Systems.CKeyType cKeyType)
        {
            switch(cKeyType)
            {
                case Types.Entities.Systems.CKeyType.MechanicalKey: return CKeySOType.MechanicalKey;
                case Types.Entities.Systems.CKeyType.CLIQKey: return CKeySOType.CLIQKey;
                case Types.Entities.Systems.CKeyType.CLIQConnectKey: return CKeySOType.CLIQConnectKey;
                case Types.Entities.Systems.CKeyType.CLIQTouchKey: return CKeySOType.CLIQTouchKey;
                case Types.Entities.Systems.CKeyType.AccessPlanKey: return CKeySOType.AccessPlanKey;
                default: throw new CKeyTypeNotValidException((byte)cKeyType);
            }
        }

        /// <summary>
        /// Byte codes are not sequential: CLIQConnectKey is 0xA while the others use 0x1, 0x2, 0x4
        /// and 0x5. CKeySOTypeToByte must stay its exact inverse, for example 0xA becomes
        /// CLIQConnectKey and then 0xA again. A byte such as 0x3 throws.
        /// </summary>
        public static CKeySOType ByteToCKeySOType(byte cKeyTypeByte)
        {
            switch (cKeyTypeByte)
            {
                case 0x1: return CKeySOType.MechanicalKey;
                case 0x2: return CKeySOType.CLIQKey;
                case 0xA: return CKeySOType.CLIQConnectKey;
                case 0x4: return CKeySOType.CLIQTouchKey;
                case 0x5: return CKeySOType.AccessPlanKey;
                default: throw new CKeyTypeNotValidException(cKeyTypeByte);
            }
        }

        public static byte CKeySOTypeToByte(CKeySOType cKeySOType)
        {
            switch(cKeySOType)
            {
                case CKeySOType.MechanicalKey: return 0x1;
                case CKeySOType.CLIQKey: return 0x2;
                case CKeySOType.CLIQConnectKey: return 0xA;
                case CKeySOType.CLIQTouchKey: return 0x4;
                case CKeySOType.AccessPlanKey: return 0x5;
                default: throw new CKeyTypeNotValidException((byte)cKeySOType);
            }
        }
    }
}
