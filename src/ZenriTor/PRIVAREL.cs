using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZenriTor.CustomExceptions;
using ZenriTor.CustomExceptions.Sections;
using ZenriTor.Entities;
using ZenriTor.Events;
using ZenriTor.Types;
using ZenriTor.Utils;

namespace ZenriTor
{
    /// <summary>
    /// A PRIVAREL file: the header, the TOC and the section bodies. The sections write and read
    /// their records through SectionStream with the primitives below; the records of each TOC
    /// item follow each other in the body, and the TOC keeps their offset, length, count and
    /// version.
    /// </summary>
    public class PRIVAREL
    {
        public const string FILEMARK = "PRIVAREL";
        public const int FILE_MAJOR_VERSION = 1;
        public const int FILE_MINOR_VERSION = 0;

        public PRIVAREL()
        {
            Header = new PRIVAREL_Header();
            TOC = new PRIVAREL_TOC();
            TOC.ClearTOC();
            SectionStream = new MemoryStream();
        }

        #region Properties
        public PRIVAREL_Header Header { get; private set; }
        public PRIVAREL_TOC TOC { get; private set; }
        /// <summary>
        /// The body of the file, where the sections' records are written and read.
        /// </summary>
        public MemoryStream SectionStream { get; private set; }
        #endregion

        #region Events
        /// <summary>
        /// Raised for each record to write; the handler sets SectionData.
        /// </summary>
        public event EventHandler<PRIVAREL_SectionDataWriteEventArgs> SectionDataWrite;
        /// <summary>
        /// Raised for each section found in the file; the handler may skip it.
        /// </summary>
        public event EventHandler<PRIVAREL_DecideReadSectionEventArgs> DecideReadSection;
        /// <summary>
        /// Raised before each record is read; the handler sets the SectionData to read into.
        /// </summary>
        public event EventHandler<PRIVAREL_BeforeReadSectionArgs> BeforeReadSection;
        /// <summary>
        /// Raised after each record is read.
        /// </summary>
        public event EventHandler<PRIVAREL_SectionDataReadEventArgs> SectionDataRead;
        #endregion

        #region File
        /// <summary>
        /// Writes the file. Each section gives its id, version and number of records; the records
        /// come from the SectionDataWrite handler and are written with the section's version
        /// (major * 1000 + minor).
        /// </summary>
        public void Write(Stream output, PRIVAREL_FileType fileType, byte companyCode, IList<PRIVAREL_TOCItem> sections)
        {
            SectionStream = new MemoryStream();
            foreach (PRIVAREL_TOCItem item in sections)
            {
                PRIVAREL_SectionType sectionType = PRIVAREL_Utilities.SectionIDToSectionType(item.SectionId);
                int version = item.SectionVersion.MajorVersion * 1000 + item.SectionVersion.MinorVersion;
                item.SectionOffset = (int)SectionStream.Position;
                for (int i = 0; i < item.SectionRecords; i++)
                {
                    var args = new PRIVAREL_SectionDataWriteEventArgs(sectionType, i);
                    SectionDataWrite?.Invoke(this, args);
                    if (args.SectionData == null)
                        throw new PRIVAREL_WritingSectionNotDefined_Exception(sectionType);
                    args.SectionData.Write(version);
                }
                item.SectionLength = (int)SectionStream.Position - item.SectionOffset;
            }
            TOC.NumberOfSectionDefine = sections.Count;
            TOC.TOCItems = new List<PRIVAREL_TOCItem>(sections).ToArray();

            Header.FileMark = FILEMARK;
            Header.Version.MajorVersion = FILE_MAJOR_VERSION;
            Header.Version.MinorVersion = FILE_MINOR_VERSION;
            Header.DateTime = DateTime.Now;
            Header.FileType = fileType;
            Header.CompanyCode = companyCode;

            output.Write(Encoding.ASCII.GetBytes(FILEMARK), 0, FILEMARK.Length);
            WriteInteger(output, Header.Version.MajorVersion, true);
            WriteInteger(output, Header.Version.MinorVersion, true);
            WriteDateTime(output, Header.DateTime, true);
            WriteByte(output, (byte)Header.FileType, true);
            WriteByte(output, Header.CompanyCode, true);
            WriteInteger(output, TOC.NumberOfSectionDefine, true);
            foreach (PRIVAREL_TOCItem item in TOC.TOCItems)
            {
                WriteInteger(output, item.SectionId, true);
                WriteInteger(output, item.SectionOffset, true);
                WriteInteger(output, item.SectionLength, true);
                WriteInteger(output, item.SectionRecords, true);
                WriteInteger(output, item.SectionVersion.MajorVersion, true);
                WriteInteger(output, item.SectionVersion.MinorVersion, true);
            }
            WriteBytes(output, SectionStream.ToArray(), true);
        }

        /// <summary>
        /// Reads the file: the header and TOC, then every record of each section the
        /// DecideReadSection handler does not skip, into the SectionData that the
        /// BeforeReadSection handler gives. PostRead runs on every record read, once all are read.
        /// </summary>
        public void Read(Stream input)
        {
            byte[] mark = new byte[FILEMARK.Length];
            if (input.Read(mark, 0, mark.Length) != mark.Length || Encoding.ASCII.GetString(mark) != FILEMARK)
                throw new PRIVAREL_BadFileMark_Exception();
            try
            {
                Header.FileMark = FILEMARK;
                Header.Version.MajorVersion = ReadInteger(input, true);
                Header.Version.MinorVersion = ReadInteger(input, true);
                Header.DateTime = ReadDateTime(input, true);
                Header.FileType = (PRIVAREL_FileType)ReadByte(input, true);
                Header.CompanyCode = ReadByte(input, true);
            }
            catch (EndOfStreamException)
            {
                throw new PRIVAREL_ReadingHeader_Exception();
            }
            if (Header.Version.MajorVersion > FILE_MAJOR_VERSION)
                throw new PRIVAREL_VersionTooNewException();

            TOC.NumberOfSectionDefine = ReadInteger(input, true);
            var items = new PRIVAREL_TOCItem[TOC.NumberOfSectionDefine];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new PRIVAREL_TOCItem
                {
                    SectionId = ReadInteger(input, true),
                    SectionOffset = ReadInteger(input, true),
                    SectionLength = ReadInteger(input, true),
                    SectionRecords = ReadInteger(input, true)
                };
                items[i].SectionVersion.MajorVersion = ReadInteger(input, true);
                items[i].SectionVersion.MinorVersion = ReadInteger(input, true);
            }
            TOC.TOCItems = items;
            SectionStream = new MemoryStream(ReadBytes(input, true) ?? new byte[0]);

            var read = new List<Interfaces.ISGUFI_SectionData>();
            foreach (PRIVAREL_TOCItem item in items)
            {
                PRIVAREL_SectionType sectionType = PRIVAREL_Utilities.SectionIDToSectionType(item.SectionId);
                if (sectionType == PRIVAREL_SectionType.Unknown)
                    throw new PRIVAREL_SectionNotDefined(item.SectionId);
                var decide = new PRIVAREL_DecideReadSectionEventArgs(sectionType, item.SectionRecords);
                DecideReadSection?.Invoke(this, decide);
                if (!decide.ReadSection)
                    continue;

                int version = item.SectionVersion.MajorVersion * 1000 + item.SectionVersion.MinorVersion;
                SectionStream.Position = item.SectionOffset;
                for (int i = 0; i < item.SectionRecords; i++)
                {
                    var before = new PRIVAREL_BeforeReadSectionArgs(sectionType);
                    BeforeReadSection?.Invoke(this, before);
                    if (before.SectionData == null)
                        throw new PRIVAREL_ReadingSection_Exception(sectionType);
                    before.SectionData.Read(version);
                    read.Add(before.SectionData);
                    SectionDataRead?.Invoke(this, new PRIVAREL_SectionDataReadEventArgs(sectionType, before.SectionData, i + 1, item.SectionRecords));
                }
            }
            foreach (Interfaces.ISGUFI_SectionData sectionData in read)
                sectionData.PostRead();
        }
        #endregion

        #region Primitives
        // Numbers are big-endian when bigEndian is set (PRIVAREL_Utilities.EncodeInteger), else
        // in the machine's order. Texts and byte blocks carry their length first; -1 stands for
        // null.

        public void WriteInteger(Stream stream, int value, bool bigEndian = false)
        {
            WriteRaw(stream, bigEndian ? PRIVAREL_Utilities.EncodeInteger(value) : BitConverter.GetBytes(value));
        }

        public int ReadInteger(Stream stream, bool bigEndian = false)
        {
            byte[] data = ReadRaw(stream, 4);
            return bigEndian ? PRIVAREL_Utilities.DecodeInteger(data) : PRIVAREL_Utilities.DecodeIntegerInMachineOrder(data);
        }

        public void WriteShort(Stream stream, short value, bool bigEndian = false)
        {
            WriteRaw(stream, Order(BitConverter.GetBytes(value), bigEndian));
        }

        public short ReadShort(Stream stream, bool bigEndian = false)
        {
            return BitConverter.ToInt16(Order(ReadRaw(stream, 2), bigEndian), 0);
        }

        public void WriteByte(Stream stream, byte value, bool bigEndian = false)
        {
            stream.WriteByte(value);
        }

        public byte ReadByte(Stream stream, bool bigEndian = false)
        {
            return ReadRaw(stream, 1)[0];
        }

        public void WriteBool(Stream stream, bool value, bool bigEndian = false)
        {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }

        public bool ReadBool(Stream stream, bool bigEndian = false)
        {
            return ReadByte(stream) != 0;
        }

        /// <summary>
        /// A null date is written as DateTime.MinValue.
        /// </summary>
        public void WriteDateTime(Stream stream, DateTime? value, bool bigEndian = false)
        {
            WriteRaw(stream, Order(BitConverter.GetBytes((value ?? DateTime.MinValue).Ticks), bigEndian));
        }

        public DateTime ReadDateTime(Stream stream, bool bigEndian = false)
        {
            return new DateTime(BitConverter.ToInt64(Order(ReadRaw(stream, 8), bigEndian), 0));
        }

        public void WriteText(Stream stream, string value, bool bigEndian = false)
        {
            WriteText(stream, value == null ? null : Encoding.UTF8.GetBytes(value), bigEndian);
        }

        /// <summary>
        /// A byte block with its length first, read back by ReadBytes(stream).
        /// </summary>
        public void WriteText(Stream stream, byte[] value, bool bigEndian = false)
        {
            WriteInteger(stream, value == null ? -1 : value.Length, bigEndian);
            if (value != null)
                WriteRaw(stream, value);
        }

        public void WriteBytes(Stream stream, byte[] value, bool bigEndian = false)
        {
            WriteText(stream, value, bigEndian);
        }

        /// <summary>
        /// An image is its length (0 for none) and its bytes; the reader takes the length with
        /// ReadInteger and the bytes with ReadBytes(stream, length).
        /// </summary>
        public void WriteImage(Stream stream, byte[] value, bool bigEndian = false)
        {
            WriteInteger(stream, value == null ? 0 : value.Length, bigEndian);
            if (value != null)
                WriteRaw(stream, value);
        }

        /// <summary>
        /// The text written; a null text comes back empty.
        /// </summary>
        public string ReadText(Stream stream, bool bigEndian = false)
        {
            return ReadTextNull(stream, bigEndian) ?? "";
        }

        /// <summary>
        /// The text written; a null text comes back null.
        /// </summary>
        public string ReadTextNull(Stream stream, bool bigEndian = false)
        {
            byte[] data = ReadBytes(stream, bigEndian);
            return data == null ? null : Encoding.UTF8.GetString(data);
        }

        public byte[] ReadBytes(Stream stream, bool bigEndian = false)
        {
            int length = ReadInteger(stream, bigEndian);
            return length < 0 ? null : ReadRaw(stream, length);
        }

        public byte[] ReadBytes(Stream stream, int count, bool bigEndian = false)
        {
            return ReadRaw(stream, count);
        }

        private static byte[] Order(byte[] data, bool bigEndian)
        {
            if (bigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(data);
            return data;
        }

        private static void WriteRaw(Stream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        private static byte[] ReadRaw(Stream stream, int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(data, done, count - done);
                if (n == 0)
                    throw new EndOfStreamException();
                done += n;
            }
            return data;
        }
        #endregion
    }
}
