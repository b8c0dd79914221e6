/*
 * Serializable cylinder entity with an A side and a B side, each with its own programming data,
 * lockings for both sides, install status and optional external data. CreateWithDefaultValues
 * builds a locally created stock cylinder whose sides carry default programming. SelectSide maps a
 * programming side value to ASide or BSide. CanBePublished and HasProgrammedSide combine the
 * checks of the two sides, and a B side whose type is None counts as no second side. CylinderId
 * turns the three ids into a value type.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.Programming;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Misc.Systems;
using Optional;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class CylinderSO : SystemEntityBase, IPublishableCylinder
    {
        /// <summary>
        /// The initializer runs after the constructor and replaces its empty sides with
        /// default-programmed ones, while both lockings objects stay as the constructor made them.
        /// RecordVersion starts at 1 here, but a plain constructor leaves it at 0.
        /// </summary>
        public static CylinderSO CreateWithDefaultValues(int id, int installationId, int systemId)
        {
            return new CylinderSO
            {
                ID = id,
                IDInstallation = installationId,
                IDSystem = systemId,
                CreationPlace = CylinderCreationPlaceSO.Locally,
                InstalledStatus = CylinderInstalledStatusSO.Stock,
                RecordVersion = 1,
                ASide = CreateDefaultSide(),
                BSide = CreateDefaultSide()
            };
        }

        /// <summary>
        /// Sides and both lockings are made here so that SelectSide, CanBePublished and
        /// HasProgrammedSide can dereference them on a new instance.
        /// </summary>
        public CylinderSO()
        {
            ASide = new CylinderSideSO();
            BSide = new CylinderSideSO();
            LockingsSideB = new EntityLockingsSO();
            Lockings = new EntityLockingsSO();
        }

        /// <summary>
        /// Each call returns a new side, so ASide and BSide never share one programming object.
        /// </summary>
        private static CylinderSideSO CreateDefaultSide()
        {
            return new CylinderSideSO()
            {
                CLIQProgrammingInformation = CLIQProgrammingInformationSO.CreateWithDefaultValues()
            };
        }


        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SecondName { get; set; }

        [DataMember]
        public string Marking { get; set; }

        [DataMember]
        public string AlternativeMarking { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }

        [DataMember]
        public CylinderCreationPlaceSO CreationPlace { get; set; }

        [DataMember]
        public string Color { get; set; }

        [DataMember]
        public string Locktype { get; set; }

        [DataMember]
        public bool Broken { get; set; }

        [DataMember]
        public CylinderInstalledStatusSO InstalledStatus { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public CylinderSideSO ASide { get; set; }

        [DataMember]
        public CylinderSideSO BSide { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public EntityLockingsSO LockingsSideB { get; set; }

        [DataMember]
        public bool Replaced { get; set; }

        [DataMember]
        public CylinderSidesTypeSO SidesType { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public int IDAux { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public string CatalogNr { get; set; }

        [DataMember]
        public Option<ExternalDataSO> ExternalData { get; set; }

        /// <summary>
        /// Nullable, so a missing group stays null instead of 0.
        /// </summary>
        [DataMember]
        public int? GroupId { get; set; }

        /// <summary>
        /// Only A and B are mapped; any other side value throws ArgumentException and returns
        /// nothing.
        /// </summary>
        public CylinderSideSO SelectSide(ProgrammingCylinderSideSO side)
        {
            if (side == ProgrammingCylinderSideSO.A)
            {
                return ASide;
            }

            if (side == ProgrammingCylinderSideSO.B)
            {
                return BSide;
            }
            
            throw new ArgumentException($"Side of type {side} is not supported in cylinder.");
        }

        /// <summary>
        /// Builds a new value on each read from the current ID, IDInstallation and IDSystem, in the
        /// order the CylinderId constructor expects.
        /// </summary>
        public CylinderId CylinderId => new CylinderId(ID, IDInstallation, IDSystem);

        /// <summary>
        /// The checks short-circuit: a deleted cylinder returns false before any side is asked.
        /// Example: not deleted, A publishable and BSide.SideType None gives true without checking
        /// B. If B has any other type, B must also be publishable.
        /// </summary>
        public bool CanBePublished()
        {
            return !Deleted && ASide.CanBePublished() && (IsSingleSided() || BSide.CanBePublished());
        }

        /// <summary>
        /// Both sides are asked, even when the B side type is None.
        /// </summary>
        public bool HasProgrammedSide()
        {
            return ASide.IsProgrammed() || BSide.IsProgrammed();
        }

        /// <summary>
        /// Single-sided means only that the B side type is None; the A side is not looked at.
        /// </summary>
        private bool IsSingleSided()
        {
            return BSide.SideType == CylinderSideTypeSO.None;
        }
    }

    /// <summary>
    /// Not a data contract; it groups a cylinder with its Features and AdditionalData key/value
    /// arrays.
    /// </summary>
    public class CylinderSOWithExternalKeyValueData
    {
        public CylinderSO Cylinder { get; set; }
        public KeyValueSO[] Features { get; set; }
        public KeyValueSO[] AdditionalData { get; set; }
    }

    /// <summary>
    /// The constructor takes id, installationId, systemId, which is not the same order as KeyId's
    /// constructor.
    /// </summary>
    public struct CylinderId : IElementId
    {
        public int Id { get; }
        public int InstallationId { get; }
        public int SystemId { get; }

        public CylinderId(int id, int installationId, int systemId)
        {
            Id = id;
            InstallationId = installationId;
            SystemId = systemId;
        }
    }
}
