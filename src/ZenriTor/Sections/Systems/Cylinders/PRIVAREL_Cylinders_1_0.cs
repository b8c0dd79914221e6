namespace ZenriTor.Sections.Systems.Cylinders
{
  /// <summary>
  /// This class holds one cylinder record of the cylinders section. It covers identifiers,
  /// markings, status, and a parallel set of CLIQ identity, programming, hardware, wafer and
  /// firmware fields for side A and side B. Write and Read stream the fields in one fixed order.
  /// </summary>
  public class PRIVAREL_Cylinders_1_0 : PRIVAREL_SectionDataBase
  {
    public PRIVAREL_Cylinders_1_0(PRIVAREL privarel) :
      base(privarel)
    {
      // The constructor calls Clear so every property starts at the same defaults as an explicit
      // reset. Clear is virtual, so a derived override also runs here, before that derived
      // constructor's own body.
      Clear();
    }

    /// <summary>
    /// ID of the installation under which the properties are defined.
    /// </summary>
    public int IDInstallation { get; set; }

    /// <summary>
    /// ID of the system under which the properties are defined.
    /// </summary>
    public int IDSystem { get; set; }

    /// <summary>
    /// ID of the cylinder under which the properties are defined.
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// This property contains the name of the cylinder.
    /// </summary>
    public string Name { get; set; }

    public string SecondName { get; set; }

    public string Marking { get; set; }

    public string AlternativeMarking { get; set; }

    public string Color { get; set; }

    public string Locktype { get; set; }

    public byte CreationPlace { get; set; }

    public string Location { get; set; }

    public string Notes { get; set; }

    public byte InstalledStatus { get; set; }

    public byte SideTypeA { get; set; }

    public byte SideTypeB { get; set; }

    public string LengthA { get; set; }

    public string LengthB { get; set; }

    public bool Broken { get; set; }

    public bool Deleted { get; set; }

    public byte Lockings { get; set; }

    /// <summary>
    /// This property indicates the CLIQ system group for the A-side.
    /// </summary>
    public int CLIQIdentityA_Group { get; set; }

    /// <summary>
    /// This property indicates the CLIQ system identification
    /// number for the A-side.
    /// </summary>
    public int CLIQIdentityA_ID { get; set; }

    /// <summary>
    /// This property identifies the programming mode of the A-side.
    /// </summary>
    /// <remarks>
    /// MAG, TAG, ITS
    /// </remarks>
    /// <seealso cref=">CLIQProgrammingMode"/>
    public byte ProgrammingInfoA_Mode { get; set; }

    /// <summary>
    /// Date and time when the A-side was programmed as a cylinder
    /// </summary>
    public System.DateTime? ProgrammingInfoA_DateTime { get; set; }

    /// <summary>
    /// This property holds the serial number of the A-side that was
    /// used when programming the data.
    /// </summary>
    public int ProgrammingInfoA_SerialNumber { get; set; }

    /// <summary>
    /// This is the A-side electronic product that was used to program the cylinders.
    /// </summary>
    public int ProgrammingInfoA_IDElectronicProductUsed { get; set; }

    public int IDElectronicProductAssignedA { get; set; }

    /// <summary>
    /// This property holds the "hardware" value for the A-side.
    /// </summary>
    public int ProgrammingInfoA_Hardware_CompVersion { get; set; }

    /// <summary>
    /// This is the board date stamp of the A-side electronic product when it was programmed.
    /// </summary>
    public System.DateTime? ProgrammingInfoA_Hardware_BoardDateStamp { get; set; }

    /// <summary>
    /// This property holds the wafer sort date of the A-side electronic product.
    /// </summary>
    public System.DateTime? ProgrammingInfoA_Wafer_Sort { get; set; }

    /// <summary>
    /// This property is the wafer lot of the A-side electronic product.
    /// </summary>
    public string ProgrammingInfoA_Wafer_Lot { get; set; }

    /// <summary>
    /// This property the wafer number of the A-side electronic product.
    /// </summary>
    public int ProgrammingInfoA_Wafer_Number { get; set; }

    /// <summary>
    /// This property contains the X coordinate of the A-side electronic product in the wafer.
    /// </summary>
    public int ProgrammingInfoA_Wafer_CoordinateX { get; set; }

    /// <summary>
    /// This property contains the Y coordinate of the A-side electronic product in the wafer.
    /// </summary>
    public int ProgrammingInfoA_Wafer_CoordinateY { get; set; }


    /// <summary>
    /// This property contains the DL "Options AA" values of the A-side programmed data.
    /// </summary>
    public byte[] ProgrammingInfoA_Options_AA { get; set; }

    /// <summary>
    /// This property contains the DL "Options C" values of the A-side programmed data.
    /// </summary>
    public byte[] ProgrammingInfoA_Options_C { get; set; }

    /// <summary>
    /// This property defines the firmware download status of the A-side programmed data.
    /// </summary>
    public byte ProgrammingInfoA_Firmware_DownloadedStatus { get; set; }

    /// <summary>
    /// This property defines the firmware F-code of the A-side programmed data.
    /// </summary>
    public byte ProgrammingInfoA_Firmware_BoardFCode { get; set; }

    /// <summary>
    /// This property defines the firmware AA-code of the A-side programmed data.
    /// </summary>
    public byte ProgrammingInfoA_Firmware_BoardAACode { get; set; }

    /// <summary>
    /// This property defines the code that identifies the firmware of the A-side programmed data.
    /// </summary>
    public int ProgrammingInfoA_Firmware_BoardFlavorCode { get; set; }

    /// <summary>
    /// This property defines the firmware version (major) of the A-side programmed data.
    /// </summary>
    public byte ProgrammingInfoA_Firmware_BoardMajorVersion { get; set; }

    /// <summary>
    /// This property defines the firmware version (minor) of the A-side programmed data.
    /// </summary>
    public byte ProgrammingInfoA_Firmware_BoardMinorVersion { get; set; }

    /// <summary>
    /// This property defines the date when the firmware of the A-side programmed data was approved.
    /// </summary>
    public int ProgrammingInfoA_Firmware_BoardStamp { get; set; }

    /// <summary>
    /// This property indicates the CLIQ system group for the B-side.
    /// </summary>
    public int CLIQIdentityB_Group { get; set; }

    /// <summary>
    /// This property indicates the CLIQ system identification
    /// number for the B-side.
    /// </summary>
    public int CLIQIdentityB_ID { get; set; }

    /// <summary>
    /// This property identifies the programming mode of the B-side.
    /// </summary>
    /// <remarks>
    /// MAG, TAG, ITS
    /// </remarks>
    /// <seealso cref=">CLIQProgrammingMode"/>
    public byte ProgrammingInfoB_Mode { get; set; }

    /// <summary>
    /// Date and time when the B-side was programmed as a cylinder
    /// </summary>
    public System.DateTime? ProgrammingInfoB_DateTime { get; set; }

    /// <summary>
    /// This property holds the serial number of the B-side that was
    /// used when programming the data.
    /// </summary>
    public int ProgrammingInfoB_SerialNumber { get; set; }

    /// <summary>
    /// This is the B-side electronic product that was used to program the cylinders.
    /// </summary>
    public int ProgrammingInfoB_IDElectronicProductUsed { get; set; }

    public int IDElectronicProductAssignedB { get; set; }

    /// <summary>
    /// This property holds the "hardware" value for the B-side.
    /// </summary>
    public int ProgrammingInfoB_Hardware_CompVersion { get; set; }

    /// <summary>
    /// This is the board date stamp of the B-side electronic product when it was programmed.
    /// </summary>
    public System.DateTime? ProgrammingInfoB_Hardware_BoardDateStamp { get; set; }

    /// <summary>
    /// This property holds the wafer sort date of the B-side electronic product.
    /// </summary>
    public System.DateTime? ProgrammingInfoB_Wafer_Sort { get; set; }

    /// <summary>
    /// This property is the wafer lot of the B-side electronic product.
    /// </summary>
    public string ProgrammingInfoB_Wafer_Lot { get; set; }

    /// <summary>
    /// This property the wafer number of the B-side electronic product.
    /// </summary>
    public int ProgrammingInfoB_Wafer_Number { get; set; }

    /// <summary>
    /// This property contains the X coordinate of the B-side electronic product in the wafer.
    /// </summary>
    public int ProgrammingInfoB_Wafer_CoordinateX { get; set; }

    /// <summary>
    /// This property contains the Y coordinate of the B-side electronic product in the wafer.
    /// </summary>
    public int ProgrammingInfoB_Wafer_CoordinateY { get; set; }


    /// <summary>
    /// This property contains the DL "Options AA" values of the B-side programmed data.
    /// </summary>
    public byte[] ProgrammingInfoB_Options_AA { get; set; }

    /// <summary>
    /// This property contains the DL "Options C" values of the B-side programmed data.
    /// </summary>
    public byte[] ProgrammingInfoB_Options_C { get; set; }

    /// <summary>
    /// This property defines the firmware download status of the B-side programmed data.
    /// </summary>
    public byte ProgrammingInfoB_Firmware_DownloadedStatus { get; set; }

    /// <summary>
    /// This property defines the firmware F-code of the B-side programmed data.
    /// </summary>
    public byte ProgrammingInfoB_Firmware_BoardFCode { get; set; }

    /// <summary>
    /// This property defines the firmware AA-code of the B-side programmed data.
    /// </summary>
    public byte ProgrammingInfoB_Firmware_BoardAACode { get; set; }

    /// <summary>
    /// This property defines the code that identifies the firmware of the B-side programmed data.
    /// </summary>
    public int ProgrammingInfoB_Firmware_BoardFlavorCode { get; set; }

    /// <summary>
    /// This property defines the firmware version (major) of the B-side programmed data.
    /// </summary>
    public byte ProgrammingInfoB_Firmware_BoardMajorVersion { get; set; }

    /// <summary>
    /// This property defines the firmware version (minor) of the B-side programmed data.
    /// </summary>
    public byte ProgrammingInfoB_Firmware_BoardMinorVersion { get; set; }

    /// <summary>
    /// This property defines the date when the firmware of the B-side programmed data was approved.
    /// </summary>
    public int ProgrammingInfoB_Firmware_BoardStamp { get; set; }

    public byte Replaced { get; set; }

    public int AccessesOffset { get; set; }

    public int IDAux { get; set; }

    public string Model { get; set; }

    public byte LockingsSideB { get; set; }

    public int RecordVersion { get; set; }

    /// <summary>
    /// Clear resets the record to its creation defaults. Strings mostly become null, and numbers
    /// become 0, with a few exceptions. Lockings and LockingsSideB start at 16. Both programming
    /// modes and both firmware download statuses start at 1. RecordVersion starts at 1. The dates
    /// hold DateTime.MinValue rather than null. Each option array is a fresh zeroed 8-byte array.
    /// </summary>
    public virtual void Clear()
    {
      IDInstallation = 0;
      IDSystem = 0;
      ID = 0;
      Name = null;
      SecondName = null;
      Marking = null;
      AlternativeMarking = null;
      Color = null;
      Locktype = null;
      CreationPlace = 0;
      Location = null;
      Notes = null;
      InstalledStatus = 0;
      SideTypeA = 0;
      SideTypeB = 0;
      LengthA = null;
      LengthB = null;
      Broken = false;
      Deleted = false;
      // Side A's lockings default to 16, not 0. LockingsSideB uses the same default.
      Lockings = 16;
      CLIQIdentityA_Group = 0;
      CLIQIdentityA_ID = 0;
      // The programming mode defaults to 1 for both sides.
      ProgrammingInfoA_Mode = 1;
      // The date is set to default(DateTime), which is DateTime.MinValue, and not left null. The
      // nullable property therefore has a value after Clear. The same holds for the board date
      // stamp and wafer sort dates on both sides.
      ProgrammingInfoA_DateTime = new System.DateTime?(new System.DateTime());
      ProgrammingInfoA_SerialNumber = 0;
      ProgrammingInfoA_IDElectronicProductUsed = 0;
      IDElectronicProductAssignedA = 0;
      ProgrammingInfoA_Hardware_CompVersion = 0;
      ProgrammingInfoA_Hardware_BoardDateStamp = new System.DateTime?(new System.DateTime());
      ProgrammingInfoA_Wafer_Sort = new System.DateTime?(new System.DateTime());
      // The wafer lot defaults to the string "0" rather than null, unlike the other text fields.
      ProgrammingInfoA_Wafer_Lot = "0";
      ProgrammingInfoA_Wafer_Number = 0;
      ProgrammingInfoA_Wafer_CoordinateX = 0;
      ProgrammingInfoA_Wafer_CoordinateY = 0;
      // Each side gets its own zeroed 8-byte array. Instances never share an array after Clear.
      ProgrammingInfoA_Options_AA = new byte[8];
      ProgrammingInfoA_Options_C = new byte[8];
      // The firmware download status defaults to 1 on both sides.
      ProgrammingInfoA_Firmware_DownloadedStatus = 1;
      ProgrammingInfoA_Firmware_BoardFCode = 0;
      ProgrammingInfoA_Firmware_BoardAACode = 0;
      ProgrammingInfoA_Firmware_BoardFlavorCode = 0;
      ProgrammingInfoA_Firmware_BoardMajorVersion = 0;
      ProgrammingInfoA_Firmware_BoardMinorVersion = 0;
      ProgrammingInfoA_Firmware_BoardStamp = 0;
      CLIQIdentityB_Group = 0;
      CLIQIdentityB_ID = 0;
      ProgrammingInfoB_Mode = 1;
      ProgrammingInfoB_DateTime = new System.DateTime?(new System.DateTime());
      ProgrammingInfoB_SerialNumber = 0;
      ProgrammingInfoB_IDElectronicProductUsed = 0;
      IDElectronicProductAssignedB = 0;
      ProgrammingInfoB_Hardware_CompVersion = 0;
      ProgrammingInfoB_Hardware_BoardDateStamp = new System.DateTime?(new System.DateTime());
      ProgrammingInfoB_Wafer_Sort = new System.DateTime?(new System.DateTime());
      ProgrammingInfoB_Wafer_Lot = "0";
      ProgrammingInfoB_Wafer_Number = 0;
      ProgrammingInfoB_Wafer_CoordinateX = 0;
      ProgrammingInfoB_Wafer_CoordinateY = 0;
      ProgrammingInfoB_Options_AA = new byte[8];
      ProgrammingInfoB_Options_C = new byte[8];
      ProgrammingInfoB_Firmware_DownloadedStatus = 1;
      ProgrammingInfoB_Firmware_BoardFCode = 0;
      ProgrammingInfoB_Firmware_BoardAACode = 0;
      ProgrammingInfoB_Firmware_BoardFlavorCode = 0;
      ProgrammingInfoB_Firmware_BoardMajorVersion = 0;
      ProgrammingInfoB_Firmware_BoardMinorVersion = 0;
      ProgrammingInfoB_Firmware_BoardStamp = 0;
      Replaced = 0;
      AccessesOffset = 0;
      IDAux = 0;
      Model = null;
      // Side B's lockings default to 16, matching Lockings for side A.
      LockingsSideB = 16;
      // RecordVersion starts at 1 on creation and after every Clear.
      RecordVersion = 1;
    }

    public override void Write(int version)
    {
      // The base section data is written first. The base Read runs at the same point, so both
      // sides stay aligned before this record's fields begin.
      base.Write(version);

      // Fields are written only when CanReadorWriteMoreFields accepts the requested version
      // against the threshold 1000. The same check guards Read, so both sides agree on whether the
      // record body is present. Otherwise only the base section data is written.
      if (!CanReadorWriteMoreFields(version, 1000))
      {
        PostRead();
        return;
      }

      // This order and these widths form the record layout that Read consumes field by field. Any
      // change here needs the same change in Read at the same position. Files written before the
      // change then no longer line up.
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDSystem);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Name);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, SecondName);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Marking);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, AlternativeMarking);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Color);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Locktype);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, CreationPlace);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Location);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, InstalledStatus);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, SideTypeA);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, SideTypeB);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, LengthA);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, LengthB);
      PRIVAREL.WriteBool(PRIVAREL.SectionStream, Broken);
      PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, Lockings);
      // The side A block runs from here through the firmware board stamp. The side B block that
      // follows uses the identical field sequence and types.
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentityA_Group);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentityA_ID);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Mode);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoA_DateTime);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_SerialNumber);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_IDElectronicProductUsed);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDElectronicProductAssignedA);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Hardware_CompVersion);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoA_Hardware_BoardDateStamp);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoA_Wafer_Sort);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoA_Wafer_Lot);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Wafer_Number);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Wafer_CoordinateX);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Wafer_CoordinateY);
      // The option byte arrays go through the WriteText overload for byte arrays. The paired read
      // at the same position is ReadBytes.
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoA_Options_AA);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoA_Options_C);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_DownloadedStatus);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardFCode);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardAACode);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardFlavorCode);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardMajorVersion);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardMinorVersion);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoA_Firmware_BoardStamp);
      // The side B block starts here. It repeats the side A sequence field for field, so the two
      // blocks keep the same shape.
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentityB_Group);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CLIQIdentityB_ID);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Mode);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoB_DateTime);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_SerialNumber);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_IDElectronicProductUsed);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDElectronicProductAssignedB);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Hardware_CompVersion);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoB_Hardware_BoardDateStamp);
      PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProgrammingInfoB_Wafer_Sort);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoB_Wafer_Lot);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Wafer_Number);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Wafer_CoordinateX);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Wafer_CoordinateY);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoB_Options_AA);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, ProgrammingInfoB_Options_C);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_DownloadedStatus);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardFCode);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardAACode);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardFlavorCode);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardMajorVersion);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardMinorVersion);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ProgrammingInfoB_Firmware_BoardStamp);
      // These trailing fields follow both side blocks and end with RecordVersion.
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, Replaced);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, AccessesOffset);
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDAux);
      PRIVAREL.WriteText(PRIVAREL.SectionStream, Model);
      PRIVAREL.WriteByte(PRIVAREL.SectionStream, LockingsSideB);
      // RecordVersion is the last field of the record. New fields added after it would extend the
      // layout past anything Read currently consumes.
      PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion);
    }

    public override void Read(int version)
    {
      // The base section data is read before the version check, matching the order in Write.
      base.Read(version);

      // This mirrors the check in Write. When it fails, every property keeps the value it had
      // before Read was called, which is the Clear defaults for a newly constructed instance.
      if (!CanReadorWriteMoreFields(version, 1000))
      {
        return;
      }

      // Fields must be read in exactly the order and with exactly the types Write uses. The stream
      // has no per-field tags, so inserting, removing or reordering a single field shifts every
      // later field. A type change, such as byte to int, has the same effect.
      IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      IDSystem = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      // Free-text fields are read with ReadTextNull, while the wafer lot fields use ReadText. Keep
      // each field's reader as it is so the values round-trip as before.
      Name = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      SecondName = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      Marking = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      AlternativeMarking = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      Color = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      Locktype = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      CreationPlace = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      Location = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      Notes = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      InstalledStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      SideTypeA = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      SideTypeB = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      LengthA = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      LengthB = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      Broken = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
      Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
      Lockings = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      // The side A block is read in the same sequence Write uses. The side B block follows in the
      // identical sequence.
      CLIQIdentityA_Group = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      CLIQIdentityA_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Mode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      ProgrammingInfoA_SerialNumber = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_IDElectronicProductUsed = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      IDElectronicProductAssignedA = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Hardware_CompVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Hardware_BoardDateStamp = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      ProgrammingInfoA_Wafer_Sort = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      // The wafer lot is read with ReadText, unlike the other text fields. Its default in Clear is
      // "0" rather than null.
      ProgrammingInfoA_Wafer_Lot = PRIVAREL.ReadText(PRIVAREL.SectionStream);
      ProgrammingInfoA_Wafer_Number = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Wafer_CoordinateX = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Wafer_CoordinateY = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      // The option bytes come back through ReadBytes. Their length therefore follows what the
      // stream holds, not the 8 bytes that Clear allocates.
      ProgrammingInfoA_Options_AA = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
      ProgrammingInfoA_Options_C = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_DownloadedStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardFCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardAACode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardFlavorCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardMajorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardMinorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoA_Firmware_BoardStamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      CLIQIdentityB_Group = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      CLIQIdentityB_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Mode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      ProgrammingInfoB_SerialNumber = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_IDElectronicProductUsed = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      IDElectronicProductAssignedB = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Hardware_CompVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Hardware_BoardDateStamp = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      ProgrammingInfoB_Wafer_Sort = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
      ProgrammingInfoB_Wafer_Lot = PRIVAREL.ReadText(PRIVAREL.SectionStream);
      ProgrammingInfoB_Wafer_Number = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Wafer_CoordinateX = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Wafer_CoordinateY = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Options_AA = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
      ProgrammingInfoB_Options_C = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_DownloadedStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardFCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardAACode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardFlavorCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardMajorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardMinorVersion = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      ProgrammingInfoB_Firmware_BoardStamp = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      Replaced = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      AccessesOffset = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      IDAux = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
      Model = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream);
      LockingsSideB = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
      // This is the final field Read consumes. Nothing after it is read from the section stream
      // for this record.
      RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
    }

    /// <summary>
    /// This has no body here. A derived class can override it for work after the fields are loaded.
    /// </summary>
    public override void PostRead()
    {
    }
  }
}
