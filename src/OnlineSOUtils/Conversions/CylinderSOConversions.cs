/*
 * Converts cylinders between the CylinderSO form and the data-model ICylinder form, and maps each
 * cylinder-related enumeration between its SO type, its model type and, for some of them, a byte
 * code. The two whole-cylinder methods do the structural work: the inbound one builds a Cylinder
 * for a given system, picks a concrete side class per side type and copies only the fields that
 * side type uses, while the outbound one copies every side field regardless of type. Both call the
 * small switch-based helpers further down for creation place, installed status and sides type, and
 * hand lockings and CLIQ programming data to MiscSOConversions and CLIQProgrammingSOConversions.
 * The class holds no state, so the methods can be called in any order.
 */
using CustomExceptions.Entities.Cylinders;
using DataModel.Systems.Cylinders;
using DataModel.Systems.Cylinders.CylinderSides;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.Programming;
using Types.Entities.Systems;
using Types.Programming;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Each helper is a single switch with no shared fields. Most helpers throw a typed exception
    /// from CustomExceptions for a value they do not name. CylinderSOToCylinder returns null
    /// instead for an unknown side type, and GetCylinderSidesTypeSO never throws.
    /// </summary>
    public static class CylinderSOConversions
    {
        /// <summary>
        /// Builds both sides first, each one fully before the next, and then copies the scalar and
        /// enum fields. An unrecognised side type on either side makes the method return null and
        /// drop the partly built cylinder. An unrecognised creation place, installed status or
        /// sides type throws from its helper. IDInstallation and IDSystem on the SO are not read
        /// here; the system link comes only from the system argument.
        /// </summary>
        public static ICylinder CylinderSOToCylinder(CylinderSO cylinderSO, ISystem system)
        {
            ICylinder cylinder = new Cylinder(system);
            cylinder.AlternativeMarking = cylinderSO.AlternativeMarking;
            // Stays null until the switch picks the concrete side class. That class decides which
            // fields the side can hold, so the choice must come before any field is copied.
            ICylinderSide sideA = null;
            switch(cylinderSO.ASide.SideType)
            {
                case CylinderSideTypeSO.None:
                    sideA = new CylinderSideNone();
                    break;
                case CylinderSideTypeSO.KeyLess:
                    sideA = new CylinderSideKeyLess();
                    break;
                case CylinderSideTypeSO.Mechanical:
                    sideA = new CylinderSideMechanical();
                    break;
                case CylinderSideTypeSO.Electronic:
                    sideA = new CylinderSideElectronic();
                    break;
                // Any value outside the four named side types, such as an integer cast to the
                // enum, ends the conversion with null rather than an exception.
                default:
                    return null;
            }
            // The side is attached before the electronic fields are copied because those writes go
            // through cylinder.ASide, not through the local variable.
            cylinder.ASide = sideA;
            // Only an electronic side receives the CLIQ identity, programming information and
            // assigned electronic product. For a KeyLess, Mechanical or None side these SO fields
            // are ignored even if they are filled.
            if (cylinderSO.ASide.SideType == CylinderSideTypeSO.Electronic)
            {
                // Writes into the CLIQIdentity object the new electronic side already exposes, so
                // it relies on that object existing once the side is constructed.
                cylinder.ASide.CLIQIdentity.Group = cylinderSO.ASide.CLIQIdentity.Group;
                cylinder.ASide.CLIQIdentity.ID = cylinderSO.ASide.CLIQIdentity.ID;
                // Conversion of the nested programming data is left to
                // CLIQProgrammingSOConversions. Its result replaces whatever programming
                // information the new side started with.
                cylinder.ASide.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationSOToCLIQProgrammingInformation(cylinderSO.ASide.CLIQProgrammingInformation);
                cylinder.ASide.Ref_IDElectronicProductAssigned = cylinderSO.ASide.IDElectronicProductAssigned;
            }
            // Length is copied for KeyLess, Mechanical and Electronic sides. A None side keeps
            // whatever length its own class sets.
            if (cylinderSO.ASide.SideType != CylinderSideTypeSO.None)
            {
                cylinder.ASide.Length = cylinderSO.ASide.Length;
            }

            // The B side repeats the A-side steps exactly. A change to how one side is built has
            // to be made to both blocks, or the two sides of a cylinder will convert differently.
            ICylinderSide sideB = null;
            switch (cylinderSO.BSide.SideType)
            {
                case CylinderSideTypeSO.None:
                    sideB = new CylinderSideNone();
                    break;
                case CylinderSideTypeSO.KeyLess:
                    sideB = new CylinderSideKeyLess();
                    break;
                case CylinderSideTypeSO.Mechanical:
                    sideB = new CylinderSideMechanical();
                    break;
                case CylinderSideTypeSO.Electronic:
                    sideB = new CylinderSideElectronic();
                    break;
                // By this point the A side is already built and attached, but the whole cylinder
                // is still thrown away and null is returned.
                default:
                    return null;
            }
            cylinder.BSide = sideB;
            if (cylinderSO.BSide.SideType == CylinderSideTypeSO.Electronic)
            {
                cylinder.BSide.CLIQIdentity.Group = cylinderSO.BSide.CLIQIdentity.Group;
                cylinder.BSide.CLIQIdentity.ID = cylinderSO.BSide.CLIQIdentity.ID;
                cylinder.BSide.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationSOToCLIQProgrammingInformation(cylinderSO.BSide.CLIQProgrammingInformation);
                cylinder.BSide.Ref_IDElectronicProductAssigned = cylinderSO.BSide.IDElectronicProductAssigned;
            }
            if (cylinderSO.BSide.SideType != CylinderSideTypeSO.None)
            {
                cylinder.BSide.Length = cylinderSO.BSide.Length;
            }

            // From here on, plain fields are copied one to one. The creation place, installed
            // status and sides type go through helpers that throw for unknown values, so this
            // method can throw even though it answers an unknown side type with null.
            cylinder.Broken = cylinderSO.Broken;
            cylinder.Color = cylinderSO.Color;
            cylinder.CreationPlace = CylinderCreationPlaceSOToCylinderCreationPlace(cylinderSO.CreationPlace);
            cylinder.Deleted = cylinderSO.Deleted;
            cylinder.ID = cylinderSO.ID;
            cylinder.IDAux = cylinderSO.IDAux;
            cylinder.InstalledStatus = CylinderInstalledStatusSOToCylinderInstalledStatus(cylinderSO.InstalledStatus);
            cylinder.Location = cylinderSO.Location;
            // The two locking collections are converted separately by MiscSOConversions, so
            // Lockings and LockingsSideB stay distinct after conversion.
            cylinder.Lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(cylinderSO.Lockings);
            cylinder.LockingsSideB = MiscSOConversions.EntityLockingsSOToEntityLocking(cylinderSO.LockingsSideB);
            cylinder.Locktype = cylinderSO.Locktype;
            cylinder.Marking = cylinderSO.Marking;
            cylinder.Model = cylinderSO.Model;
            cylinder.Name = cylinderSO.Name;
            cylinder.Notes = cylinderSO.Notes;
            cylinder.RecordVersion = cylinderSO.RecordVersion;
            cylinder.Replaced = cylinderSO.Replaced;
            cylinder.SecondName = cylinderSO.SecondName;
            // SidesType is taken from the SO as sent, not derived from the two side types built
            // above. A SidesType that disagrees with ASide and BSide is carried into the model
            // unchanged.
            cylinder.SidesType = CylinderSidesTypeSOToCylinderSidesType(cylinderSO.SidesType);
            cylinder.CatalogNr = cylinderSO.CatalogNr;
            cylinder.GroupId = cylinderSO.GroupId;
            return cylinder;
        }

        /// <summary>
        /// Reverse of CylinderSOToCylinder. It fills the ASide and BSide objects that the new
        /// CylinderSO already holds, so it relies on that constructor creating them along with
        /// their CLIQIdentity. It copies CLIQ identity, programming information, length and
        /// assigned product for every side type, not only electronic ones. There are no null
        /// checks, so cylinder, both of its sides and each side's CLIQIdentity must be set.
        /// </summary>
        public static CylinderSO CylinderToCylinderSO(ICylinder cylinder)
        {
            CylinderSO cylinderSO = new CylinderSO();
            // The installation and system references are written out here but are not read back by
            // CylinderSOToCylinder, so a round trip through both methods does not carry them.
            cylinderSO.IDInstallation = cylinder.Ref_IDInstallation;
            cylinderSO.AlternativeMarking = cylinder.AlternativeMarking;
            cylinderSO.ASide.CLIQIdentity.Group = cylinder.ASide.CLIQIdentity.Group;
            cylinderSO.ASide.CLIQIdentity.ID = cylinder.ASide.CLIQIdentity.ID;
            cylinderSO.ASide.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationToCLIQProgrammingInformationSO(cylinder.ASide.CLIQProgrammingInformation);
            cylinderSO.ASide.Length = cylinder.ASide.Length;
            cylinderSO.ASide.IDElectronicProductAssigned = cylinder.ASide.Ref_IDElectronicProductAssigned;
            // The model side type goes through its numeric value rather than through
            // CylinderSideTypeToCylinderSideTypeSO. The result is correct only while the model
            // enum's underlying values match the byte codes 1 None, 2 KeyLess, 3 Mechanical and 4
            // Electronic. For example, a Mechanical side with value 3 becomes
            // CylinderSideTypeSO.Mechanical, and a value outside 1 to 4 throws
            // CylinderSideTypeNotValidException.
            cylinderSO.ASide.SideType = ByteToSideTypeSO((byte)cylinder.ASide.SideType);
            cylinderSO.BSide.CLIQIdentity.Group = cylinder.BSide.CLIQIdentity.Group;
            cylinderSO.BSide.CLIQIdentity.ID = cylinder.BSide.CLIQIdentity.ID;
            cylinderSO.BSide.CLIQProgrammingInformation = CLIQProgrammingSOConversions.CLIQProgrammingInformationToCLIQProgrammingInformationSO(cylinder.BSide.CLIQProgrammingInformation);
            cylinderSO.BSide.Length = cylinder.BSide.Length;
            cylinderSO.BSide.IDElectronicProductAssigned = cylinder.BSide.Ref_IDElectronicProductAssigned;
            // Same byte route as the A side, with the same dependence on the model enum's
            // numbering.
            cylinderSO.BSide.SideType = ByteToSideTypeSO((byte)cylinder.BSide.SideType);
            cylinderSO.Broken = cylinder.Broken;
            cylinderSO.Color = cylinder.Color;
            cylinderSO.CreationPlace = CylinderCreationPlaceToCylinderCreationPlaceSO(cylinder.CreationPlace);
            cylinderSO.Deleted = cylinder.Deleted;
            cylinderSO.ID = cylinder.ID;
            cylinderSO.IDAux = cylinder.IDAux;
            cylinderSO.InstalledStatus = CylinderInstalledStatusToCylinderInstalledStatusSO(cylinder.InstalledStatus);
            cylinderSO.Location = cylinder.Location;
            cylinderSO.Lockings = MiscSOConversions.EntityLockingsToEntityLockingSO(cylinder.Lockings);
            cylinderSO.LockingsSideB = MiscSOConversions.EntityLockingsToEntityLockingSO(cylinder.LockingsSideB);
            cylinderSO.Locktype = cylinder.Locktype;
            cylinderSO.Marking = cylinder.Marking;
            cylinderSO.Model = cylinder.Model;
            cylinderSO.Name = cylinder.Name;
            cylinderSO.Notes = cylinder.Notes;
            cylinderSO.RecordVersion = cylinder.RecordVersion;
            cylinderSO.IDSystem = cylinder.Ref_IDSystem;
            cylinderSO.Replaced = cylinder.Replaced;
            cylinderSO.SecondName = cylinder.SecondName;
            // Unlike the side types above, the sides type is mapped by name, so its numbering does
            // not matter here.
            cylinderSO.SidesType = CylinderSidesTypeToCylinderSidesTypeSO(cylinder.SidesType);
            cylinderSO.CatalogNr = cylinder.CatalogNr;
            cylinderSO.GroupId = cylinder.GroupId;
            return cylinderSO;
        }

        /// <summary>
        /// Maps the five named creation places name for name. Any other value throws
        /// CylinderCreationPlaceNotValidException carrying the value cast to byte.
        /// </summary>
        public static CylinderCreationPlace CylinderCreationPlaceSOToCylinderCreationPlace(CylinderCreationPlaceSO cylinderCreationPlaceSO)
        {
            // By name: the factory and local places the server's cylinders carry, and the others.
            switch(cylinderCreationPlaceSO)
            {
                case CylinderCreationPlaceSO.Factory:
                    return CylinderCreationPlace.Factory;
                case CylinderCreationPlaceSO.Locally:
                    return CylinderCreationPlace.Locally;
                case CylinderCreationPlaceSO.Cylinders:
                    return CylinderCreationPlace.Cylinders;
                case CylinderCreationPlaceSO.KeyCutting:
                    return CylinderCreationPlace.KeyCutting;
                case CylinderCreationPlaceSO.None:
                    return CylinderCreationPlace.None;
                default:
                    throw new CylinderCreationPlaceNotValidException((byte)cylinderCreationPlaceSO);
            }
        }

        /// <summary>
        /// Exact inverse of the method above over the same five names, so a round trip between the
        /// two enums gives back the starting value.
        /// </summary>
        public static CylinderCreationPlaceSO CylinderCreationPlaceToCylinderCreationPlaceSO(CylinderCreationPlace cylinderCreationPlace)
        {
            switch (cylinderCreationPlace)
            {
                case CylinderCreationPlace.Factory:
                    return CylinderCreationPlaceSO.Factory;
                case CylinderCreationPlace.Locally:
                    return CylinderCreationPlaceSO.Locally;
                case CylinderCreationPlace.Cylinders:
                    return CylinderCreationPlaceSO.Cylinders;
                case CylinderCreationPlace.KeyCutting:
                    return CylinderCreationPlaceSO.KeyCutting;
                case CylinderCreationPlace.None:
                    return CylinderCreationPlaceSO.None;
                default:
                    throw new CylinderCreationPlaceNotValidException((byte)cylinderCreationPlace);
            }
        }

        /// <summary>
        /// The byte code covers only two of the five creation places: 1 gives Cylinders and 2 gives
        /// KeyCutting. Factory, Locally and None have no byte code, and 0 or any value from 3
        /// upward throws.
        /// </summary>
        public static CylinderCreationPlaceSO ByteToCylinderCreationPlaceSO(byte cylinderCreationPlace)
        {
            switch (cylinderCreationPlace)
            {
                case 1:
                    return CylinderCreationPlaceSO.Cylinders;
                case 2:
                    return CylinderCreationPlaceSO.KeyCutting;
                default:
                    throw new CylinderCreationPlaceNotValidException(cylinderCreationPlace);
            }
        }

        /// <summary>
        /// Inverse of ByteToCylinderCreationPlaceSO. For example, KeyCutting becomes 2 and 2 reads
        /// back as KeyCutting. Passing Factory, Locally or None throws, so those places cannot be
        /// written in byte form.
        /// </summary>
        public static byte CylinderCreationPlaceSOToByte(CylinderCreationPlaceSO cylinderCreationPlace)
        {
            switch (cylinderCreationPlace)
            {
                case CylinderCreationPlaceSO.Cylinders:
                    return 1;
                case CylinderCreationPlaceSO.KeyCutting:
                    return 2;
                default:
                    throw new CylinderCreationPlaceNotValidException((byte)cylinderCreationPlace);
            }
        }

        /// <summary>
        /// Maps the four named statuses name for name. Anything else throws
        /// CylinderInstalledStatusNotValidException with the value cast to byte.
        /// </summary>
        public static CylinderInstalledStatus CylinderInstalledStatusSOToCylinderInstalledStatus(CylinderInstalledStatusSO cylinderInstalledStatusSO)
        {
            // By name: a cylinder the server holds in stock, installed, or of the other states.
            switch(cylinderInstalledStatusSO)
            {
                case CylinderInstalledStatusSO.Stock:
                    return CylinderInstalledStatus.Stock;
                case CylinderInstalledStatusSO.Installed:
                    return CylinderInstalledStatus.Installed;
                case CylinderInstalledStatusSO.NotInstalled:
                    return CylinderInstalledStatus.NotInstalled;
                case CylinderInstalledStatusSO.None:
                    return CylinderInstalledStatus.None;
                default:
                    throw new CylinderInstalledStatusNotValidException((byte)cylinderInstalledStatusSO);
            }
        }

        /// <summary>
        /// Inverse of the method above over the same four names.
        /// </summary>
        public static CylinderInstalledStatusSO CylinderInstalledStatusToCylinderInstalledStatusSO(CylinderInstalledStatus cylinderInstalledStatus)
        {
            switch (cylinderInstalledStatus)
            {
                case CylinderInstalledStatus.Stock:
                    return CylinderInstalledStatusSO.Stock;
                case CylinderInstalledStatus.Installed:
                    return CylinderInstalledStatusSO.Installed;
                case CylinderInstalledStatus.NotInstalled:
                    return CylinderInstalledStatusSO.NotInstalled;
                case CylinderInstalledStatus.None:
                    return CylinderInstalledStatusSO.None;
                default:
                    throw new CylinderInstalledStatusNotValidException((byte)cylinderInstalledStatus);
            }
        }

        /// <summary>
        /// Only two statuses have a byte code: 1 gives Installed and 2 gives NotInstalled. Stock,
        /// None and every other byte fall to the exception.
        /// </summary>
        public static CylinderInstalledStatusSO ByteToCylinderInstalledStatusSO(byte cylinderInstalledStatus)
        {
            switch (cylinderInstalledStatus)
            {
                case 1:
                    return CylinderInstalledStatusSO.Installed;
                case 2:
                    return CylinderInstalledStatusSO.NotInstalled;
                default:
                    throw new CylinderInstalledStatusNotValidException(cylinderInstalledStatus);
            }
        }

        /// <summary>
        /// Inverse of ByteToCylinderInstalledStatusSO. For example, NotInstalled gives 2 and 2
        /// reads back as NotInstalled. Stock or None throws.
        /// </summary>
        public static byte CylinderInstalledStatusSOToByte(CylinderInstalledStatusSO cylinderInstalledStatus)
        {
            switch(cylinderInstalledStatus)
            {
                case CylinderInstalledStatusSO.Installed:
                    return 1;
                case CylinderInstalledStatusSO.NotInstalled:
                    return 2;
                default:
                    throw new CylinderInstalledStatusNotValidException((byte)cylinderInstalledStatus);
            }
        }

        /// <summary>
        /// Maps the sixteen side-pair values and the separate None name for name. In each pair name
        /// the first word is the A side and the second the B side, the same order
        /// GetCylinderSidesTypeSO produces. Unknown values throw CylinderSideTypeNotValidException,
        /// the same exception used for single side types.
        /// </summary>
        public static CylinderSidesType CylinderSidesTypeSOToCylinderSidesType(CylinderSidesTypeSO cylinderSidesTypeSO)
        {
            switch (cylinderSidesTypeSO)
            {
                case CylinderSidesTypeSO.ElectronicElectronic:
                    return CylinderSidesType.ElectronicElectronic;
                case CylinderSidesTypeSO.ElectronicKeyLess:
                    return CylinderSidesType.ElectronicKeyLess;
                case CylinderSidesTypeSO.ElectronicMechanical:
                    return CylinderSidesType.ElectronicMechanical;
                case CylinderSidesTypeSO.ElectronicNone:
                    return CylinderSidesType.ElectronicNone;
                case CylinderSidesTypeSO.KeyLessElectronic:
                    return CylinderSidesType.KeyLessElectronic;
                case CylinderSidesTypeSO.KeyLessKeyLess:
                    return CylinderSidesType.KeyLessKeyLess;
                case CylinderSidesTypeSO.KeyLessMechanical:
                    return CylinderSidesType.KeyLessMechanical;
                case CylinderSidesTypeSO.KeyLessNone:
                    return CylinderSidesType.KeyLessNone;
                case CylinderSidesTypeSO.MechanicalElectronic:
                    return CylinderSidesType.MechanicalElectronic;
                case CylinderSidesTypeSO.MechanicalKeyLess:
                    return CylinderSidesType.MechanicalKeyLess;
                case CylinderSidesTypeSO.MechanicalMechanical:
                    return CylinderSidesType.MechanicalMechanical;
                case CylinderSidesTypeSO.MechanicalNone:
                    return CylinderSidesType.MechanicalNone;
                case CylinderSidesTypeSO.NoneElectronic:
                    return CylinderSidesType.NoneElectronic;
                case CylinderSidesTypeSO.NoneKeyLess:
                    return CylinderSidesType.NoneKeyLess;
                case CylinderSidesTypeSO.NoneMechanical:
                    return CylinderSidesType.NoneMechanical;
                case CylinderSidesTypeSO.NoneNone:
                    return CylinderSidesType.NoneNone;
                case CylinderSidesTypeSO.None:
                    return CylinderSidesType.None;
                default:
                    throw new CylinderSideTypeNotValidException((byte)cylinderSidesTypeSO);
            }
        }

        /// <summary>
        /// Inverse of the method above over the same seventeen names.
        /// </summary>
        public static CylinderSidesTypeSO CylinderSidesTypeToCylinderSidesTypeSO(CylinderSidesType cylinderSidesType)
        {
            switch (cylinderSidesType)
            {
                case CylinderSidesType.ElectronicElectronic:
                    return CylinderSidesTypeSO.ElectronicElectronic;
                case CylinderSidesType.ElectronicKeyLess:
                    return CylinderSidesTypeSO.ElectronicKeyLess;
                case CylinderSidesType.ElectronicMechanical:
                    return CylinderSidesTypeSO.ElectronicMechanical;
                case CylinderSidesType.ElectronicNone:
                    return CylinderSidesTypeSO.ElectronicNone;
                case CylinderSidesType.KeyLessElectronic:
                    return CylinderSidesTypeSO.KeyLessElectronic;
                case CylinderSidesType.KeyLessKeyLess:
                    return CylinderSidesTypeSO.KeyLessKeyLess;
                case CylinderSidesType.KeyLessMechanical:
                    return CylinderSidesTypeSO.KeyLessMechanical;
                case CylinderSidesType.KeyLessNone:
                    return CylinderSidesTypeSO.KeyLessNone;
                case CylinderSidesType.MechanicalElectronic:
                    return CylinderSidesTypeSO.MechanicalElectronic;
                case CylinderSidesType.MechanicalKeyLess:
                    return CylinderSidesTypeSO.MechanicalKeyLess;
                case CylinderSidesType.MechanicalMechanical:
                    return CylinderSidesTypeSO.MechanicalMechanical;
                case CylinderSidesType.MechanicalNone:
                    return CylinderSidesTypeSO.MechanicalNone;
                case CylinderSidesType.NoneElectronic:
                    return CylinderSidesTypeSO.NoneElectronic;
                case CylinderSidesType.NoneKeyLess:
                    return CylinderSidesTypeSO.NoneKeyLess;
                case CylinderSidesType.NoneMechanical:
                    return CylinderSidesTypeSO.NoneMechanical;
                case CylinderSidesType.NoneNone:
                    return CylinderSidesTypeSO.NoneNone;
                case CylinderSidesType.None:
                    return CylinderSidesTypeSO.None;
                default:
                    throw new CylinderSideTypeNotValidException((byte)cylinderSidesType);
            }
        }

        /// <summary>
        /// Bytes 1 to 16 cover all sixteen side pairs, but no byte gives the plain None value, so 0
        /// and anything above 16 throw. The order is fixed: codes 1 to 7 are the pairs that include
        /// a Mechanical side, 8 to 12 those with an Electronic but no Mechanical side, 13 to 15 the
        /// remaining KeyLess pairs, and 16 is NoneNone. For example, 9 reads as ElectronicKeyLess.
        /// </summary>
        public static CylinderSidesTypeSO ByteToCylinderSidesTypeSO(byte cylinderSidesType)
        {
            switch (cylinderSidesType)
            {
                case 1:
                    return CylinderSidesTypeSO.MechanicalMechanical;
                case 2:
                    return CylinderSidesTypeSO.MechanicalElectronic;
                case 3:
                    return CylinderSidesTypeSO.MechanicalKeyLess;
                case 4:
                    return CylinderSidesTypeSO.MechanicalNone;
                case 5:
                    return CylinderSidesTypeSO.ElectronicMechanical;
                case 6:
                    return CylinderSidesTypeSO.KeyLessMechanical;
                case 7:
                    return CylinderSidesTypeSO.NoneMechanical;
                case 8:
                    return CylinderSidesTypeSO.ElectronicElectronic;
                case 9:
                    return CylinderSidesTypeSO.ElectronicKeyLess;
                case 10:
                    return CylinderSidesTypeSO.ElectronicNone;
                case 11:
                    return CylinderSidesTypeSO.KeyLessElectronic;
                case 12:
                    return CylinderSidesTypeSO.NoneElectronic;
                case 13:
                    return CylinderSidesTypeSO.KeyLessKeyLess;
                case 14:
                    return CylinderSidesTypeSO.KeyLessNone;
                case 15:
                    return CylinderSidesTypeSO.NoneKeyLess;
                case 16:
                    return CylinderSidesTypeSO.NoneNone;
                default:
                    throw new CylinderSideTypeNotValidException(cylinderSidesType);
            }
        }

        /// <summary>
        /// CylinderToCylinderSO relies on this numbering when it casts the model side type to a
        /// byte. SideTypeSOToByte and ByteToSideType must use the same four codes for the
        /// conversions to agree.
        /// </summary>
        public static CylinderSideTypeSO ByteToSideTypeSO(byte sideType)
        {
            switch(sideType)
            {
                case 1:
                    return CylinderSideTypeSO.None;
                case 2:
                    return CylinderSideTypeSO.KeyLess;
                case 3:
                    return CylinderSideTypeSO.Mechanical;
                case 4:
                    return CylinderSideTypeSO.Electronic;
                default:
                    throw new CylinderSideTypeNotValidException(sideType);
            }
        }

        /// <summary>
        /// Inverse of ByteToSideTypeSO. For example, Electronic gives 4 and 4 reads back as
        /// Electronic.
        /// </summary>
        public static byte SideTypeSOToByte(CylinderSideTypeSO sideType)
        {
            switch (sideType)
            {
                case CylinderSideTypeSO.None:
                    return 1;
                case CylinderSideTypeSO.KeyLess:
                    return 2;
                case CylinderSideTypeSO.Mechanical:
                    return 3;
                case CylinderSideTypeSO.Electronic:
                    return 4;
                default:
                    throw new CylinderSideTypeNotValidException((byte)sideType);
            }
        }

        /// <summary>
        /// Name-for-name mapping from the model enum, independent of either enum's numeric values.
        /// </summary>
        public static CylinderSideTypeSO CylinderSideTypeToCylinderSideTypeSO(CylinderSideType sideType)
        {
            switch (sideType)
            {
                case CylinderSideType.None:
                    return CylinderSideTypeSO.None;
                case CylinderSideType.KeyLess:
                    return CylinderSideTypeSO.KeyLess;
                case CylinderSideType.Mechanical:
                    return CylinderSideTypeSO.Mechanical;
                case CylinderSideType.Electronic:
                    return CylinderSideTypeSO.Electronic;
                default:
                    throw new CylinderSideTypeNotValidException((byte)sideType);
            }
        }

        /// <summary>
        /// Name-for-name mapping back to the model enum. Unknown values throw with the value cast
        /// to byte.
        /// </summary>
        public static CylinderSideType CylinderSideTypeSOToCylinderSideType(CylinderSideTypeSO sideType)
        {
            switch (sideType)
            {
                case CylinderSideTypeSO.None:
                    return CylinderSideType.None;
                case CylinderSideTypeSO.KeyLess:
                    return CylinderSideType.KeyLess;
                case CylinderSideTypeSO.Mechanical:
                    return CylinderSideType.Mechanical;
                case CylinderSideTypeSO.Electronic:
                    return CylinderSideType.Electronic;
                default:
                    throw new CylinderSideTypeNotValidException((byte)sideType);
            }
        }

        /// <summary>
        /// Uses the same 1 to 4 codes as ByteToSideTypeSO but yields the model enum. The two
        /// methods must change together to keep byte data readable in both forms.
        /// </summary>
        public static CylinderSideType ByteToSideType(byte sideType)
        {
            switch (sideType)
            {
                case 1:
                    return CylinderSideType.None;
                case 2:
                    return CylinderSideType.KeyLess;
                case 3:
                    return CylinderSideType.Mechanical;
                case 4:
                    return CylinderSideType.Electronic;
                default:
                    throw new CylinderSideTypeNotValidException(sideType);
            }
        }

        /// <summary>
        /// Combines two single side types into a pair value and never throws. Any B side other than
        /// KeyLess, Mechanical or Electronic, whether None or unrecognised, gives the matching
        /// "None" pair. An unrecognised A side gives the plain None value whatever the B side is.
        /// For example, Electronic with Mechanical gives ElectronicMechanical, and Mechanical with
        /// an out-of-range B value gives MechanicalNone.
        /// </summary>
        public static CylinderSidesTypeSO GetCylinderSidesTypeSO(CylinderSideTypeSO ASide, CylinderSideTypeSO BSide)
        {
            switch(ASide)
            {
                case CylinderSideTypeSO.None:
                    switch(BSide)
                    {
                        case CylinderSideTypeSO.KeyLess:
                            return CylinderSidesTypeSO.NoneKeyLess;
                        case CylinderSideTypeSO.Mechanical:
                            return CylinderSidesTypeSO.NoneMechanical;
                        case CylinderSideTypeSO.Electronic:
                            return CylinderSidesTypeSO.NoneElectronic;
                        // This default covers both a B side of None and any unrecognised B value,
                        // so the two cases cannot be told apart in the result.
                        default:
                            return CylinderSidesTypeSO.NoneNone;
                    }
                case CylinderSideTypeSO.KeyLess:
                    switch (BSide)
                    {
                        case CylinderSideTypeSO.KeyLess:
                            return CylinderSidesTypeSO.KeyLessKeyLess;
                        case CylinderSideTypeSO.Mechanical:
                            return CylinderSidesTypeSO.KeyLessMechanical;
                        case CylinderSideTypeSO.Electronic:
                            return CylinderSidesTypeSO.KeyLessElectronic;
                        default:
                            return CylinderSidesTypeSO.KeyLessNone;
                    }
                case CylinderSideTypeSO.Mechanical:
                    switch (BSide)
                    {
                        case CylinderSideTypeSO.KeyLess:
                            return CylinderSidesTypeSO.MechanicalKeyLess;
                        case CylinderSideTypeSO.Mechanical:
                            return CylinderSidesTypeSO.MechanicalMechanical;
                        case CylinderSideTypeSO.Electronic:
                            return CylinderSidesTypeSO.MechanicalElectronic;
                        default:
                            return CylinderSidesTypeSO.MechanicalNone;
                    }
                case CylinderSideTypeSO.Electronic:
                    switch (BSide)
                    {
                        case CylinderSideTypeSO.KeyLess:
                            return CylinderSidesTypeSO.ElectronicKeyLess;
                        case CylinderSideTypeSO.Mechanical:
                            return CylinderSidesTypeSO.ElectronicMechanical;
                        case CylinderSideTypeSO.Electronic:
                            return CylinderSidesTypeSO.ElectronicElectronic;
                        default:
                            return CylinderSidesTypeSO.ElectronicNone;
                    }
                // Reached only for an unrecognised A side. The plain None returned here differs
                // from NoneNone, which comes from an A side of None.
                default:
                    return CylinderSidesTypeSO.None;
            }
        }

        /// <summary>
        /// Accepts only SideA and SideB. The A and B values, which the SO enum also has (see the
        /// next method), throw CylinderProgrammingSideNotValidException, which takes the value as
        /// an int.
        /// </summary>
        public static ProgrammingCylinderSide ProgrammingCylinderSideSOToProgrammingCylinderSide(ProgrammingCylinderSideSO sideSO)
        {
            switch (sideSO)
            {
                case ProgrammingCylinderSideSO.SideA:
                    return ProgrammingCylinderSide.SideA;
                case ProgrammingCylinderSideSO.SideB:
                    return ProgrammingCylinderSide.SideB;
                default:
                    throw new CylinderProgrammingSideNotValidException((int)sideSO);
            }
        }

        /// <summary>
        /// Maps all four values, A, B, SideA and SideB, each to its SO twin. Because the method
        /// above accepts only SideA and SideB, a model-to-SO-to-model round trip works only for
        /// those two, and A or B throws on the way back.
        /// </summary>
        public static ProgrammingCylinderSideSO ProgrammingCylinderSideToProgrammingCylinderSideSO(ProgrammingCylinderSide side)
        {
            switch (side)
            {
                case ProgrammingCylinderSide.A:
                    return ProgrammingCylinderSideSO.A;
                case ProgrammingCylinderSide.B:
                    return ProgrammingCylinderSideSO.B;
                case ProgrammingCylinderSide.SideA:
                    return ProgrammingCylinderSideSO.SideA;
                case ProgrammingCylinderSide.SideB:
                    return ProgrammingCylinderSideSO.SideB;
                default:
                    throw new CylinderProgrammingSideNotValidException((int)side);
            }
        }

        /// <summary>
        /// 1 gives SideA and 2 gives SideB. Every other byte throws; A and B have no byte code.
        /// </summary>
        public static ProgrammingCylinderSideSO ByteToProgrammingCylinderSideSO(byte side)
        {
            switch (side)
            {
                case 1:
                    return ProgrammingCylinderSideSO.SideA;
                case 2:
                    return ProgrammingCylinderSideSO.SideB;
                default:
                    throw new CylinderProgrammingSideNotValidException(side);
            }
        }

        /// <summary>
        /// Inverse of ByteToProgrammingCylinderSideSO. SideA gives 1 and SideB gives 2, and A, B or
        /// any other value throws.
        /// </summary>
        public static byte ProgrammingCylinderSideSOToByte(ProgrammingCylinderSideSO side)
        {
            switch (side)
            {
                case ProgrammingCylinderSideSO.SideA:
                    return 1;
                case ProgrammingCylinderSideSO.SideB:
                    return 2;
                default:
                    throw new CylinderProgrammingSideNotValidException((int)side);
            }
        }
    }
}
