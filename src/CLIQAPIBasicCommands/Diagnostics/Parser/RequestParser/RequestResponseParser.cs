/*
 * Turns raw payloads of the rqv, rqd, rqp and dld responses into entity objects. Each parse first
 * passes the response to the injected validator with the lengths it accepts, which throws before
 * any field is read if none match. Fixed layouts are overlaid on the payload as packed sequential
 * structs, and their marshalled size is the length they require. The rqp payload, whose middle
 * fields depend on the FCode byte, is walked field by field with SlideCalculator offsets instead.
 */
using System;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Converter;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using CLIQAPIBasicCommands.Extensions;
using System.Runtime.InteropServices;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser;

public class RequestResponseParser : IRequestResponseParser
{
    private readonly ICliqResponseParserValidator _cliqResponseParserValidator;

    public RequestResponseParser(ICliqResponseParserValidator cliqResponseParserValidator)
    {
        _cliqResponseParserValidator = cliqResponseParserValidator;
    }

    #region rqv
    public RequestVersionEntity ParseRequestVersionResponse(CLIQAPIResponseCommand response)
    {
        // With Pack = 1 the size is the plain sum of the field widths, here 20 bytes, and that is
        // the length handed to the validator.
        int structSize = NativeSupport.GetRawStructSize<ReqVerRawStruct>();
        _cliqResponseParserValidator.ValidateResponse(response, structSize);
        var val = response.DTA.AsRawStruct<ReqVerRawStruct>();

        return new RequestVersionEntity(
            val.FCode,
            val.AaCode,
            val.FlavorCode,
            val.StandardVersion,
            val.VersionStamp,
            val.BoardNumber,
            val.BoardVersion,
            GetCvCode(val.CvInfo),
            GetManufacturer(val.CvInfo),
            val.CaCode,
            val.BoardTestDateStamp,
            val.HwData,
            val.SerialNumber
        );

        // CvInfo packs two values: the top three bits are the manufacturer and the low five the CV
        // code, e.g. 0b1010_0110 gives manufacturer 5 and code 6.
        byte GetManufacturer(byte cvInfo) => (byte)((cvInfo & 0b1110_0000) >> 5);
        byte GetCvCode(byte cvInfo) => (byte)(cvInfo & 0b0001_1111);
    }
    #endregion

    #region rqd
    /// <summary>
    /// Parses the <c>rqd</c> (Request Diagnostic) response byte stream into the corresponding diagnostic entity
    /// based on the device type (LOCK or KEY).
    /// </summary>
    /// <param name="response">Raw CLIQ API response containing the binary payload of the <c>rqd</c> command.</param>
    /// <param name="elementType">Target device type (e.g. LOCK, KEY) determining the parsing strategy and entity type.</param>
    /// <returns>
    /// A specific implementation of <see cref="RequestDiagnosticEntity"/> representing the diagnostic information
    /// for the given device type.
    /// </returns>
    public RequestDiagnosticEntity ParseRequestDiagnosticResponse(CLIQAPIResponseCommand response,
        CLIQAPIPDPort elementType)
    {
        // ReqDiagRawStruct packs to 20 bytes, the length the rqd payload must pass with.
        int structSize = NativeSupport.GetRawStructSize<ReqDiagRawStruct>();
        _cliqResponseParserValidator.ValidateResponse(response, structSize);
        var val = response.DTA.AsRawStruct<ReqDiagRawStruct>();

        // Both key ports build the key entity and the lock port builds the lock entity; any other
        // port throws, but only after the payload has already been validated and read.
        return elementType switch
        {
            CLIQAPIPDPort.PD_KEY_NORMAL or CLIQAPIPDPort.PD_KEY_MASTER
                => CreateRequestDiagnosticEntity<KeyRequestDiagnosticEntity>(val),

            CLIQAPIPDPort.PD_LOCK
                => CreateRequestDiagnosticEntity<LockRequestDiagnosticEntity>(val),

            _ => throw new ArgumentOutOfRangeException(nameof(elementType), elementType, null),
        };
    }

    /// <summary>
    /// The new() constraint lets one body fill either entity subtype with the same raw fields.
    /// </summary>
    private static T CreateRequestDiagnosticEntity<T>(ReqDiagRawStruct reqDiagRawStruct)
        where T : RequestDiagnosticEntity, new()
    {
        var counter4 = ComputeCounter4(reqDiagRawStruct.Counter4_Date, reqDiagRawStruct.Counter4_Time);
        return new T
        {
            Counter1 = reqDiagRawStruct.Counter1,
            Counter2 = reqDiagRawStruct.Counter2,
            Counter3 = reqDiagRawStruct.Counter3,
            Counter4 = counter4,
            BatteryStatus = reqDiagRawStruct.BatteryStatus,
            DiagStatus1 = reqDiagRawStruct.DiagStatus1,
            DiagStatus2 = reqDiagRawStruct.DiagStatus2,
            DiagStatus3 = reqDiagRawStruct.DiagStatus3,
            DiagStatus4 = reqDiagRawStruct.DiagStatus4,
            DiagStatus5 = reqDiagRawStruct.DiagStatus5
        };

        // Date fills the upper 16 bits and time the lower, e.g. date 0x0012 and time 0x3456 give
        // 0x00123456; a date of 0x8000 or more makes the int negative.
        int ComputeCounter4(ushort date, ushort time) => (date << 16) | (time & 0xFFFF);
    }
    #endregion

    #region rqp
    public RequestPresenceEntity ParseRequestPresenceResponse(CLIQAPIResponseCommand response)
    {
        // Both branches of ParseReqPresData stop at byte 24, so any bytes past that in a 26- or
        // 27-byte payload are not read.
        int[] allowedLengths =
        [
            24,
            26,
            27
        ];

        _cliqResponseParserValidator.ValidateResponse(response, allowedLengths);
        var val = ParseReqPresData(response.DTA);

        return new RequestPresenceEntity(val.Mode, val.AaCode, val.Cymenex,
            val.FCode, val.GroupNumber, val.UnitNumber, val.Offset);
    }

    /// <summary>
    /// Holds the decoded rqp fields between parsing and building the entity; unlike the raw structs
    /// it is filled one field at a time rather than overlaid on the bytes.
    /// </summary>
    struct ReqPresStruct
    {
        public short AaCode { get; set; }
        public string Cymenex { get; set; }
        public byte FCode { get; set; }
        public int GroupNumber { get; set; }
        public int UnitNumber { get; set; }
        public short Mode { get; set; }
        public short Offset { get; set; }
    }

    private static ReqPresStruct ParseReqPresData(byte[] data)
    {
        var result = new ReqPresStruct();
        var span = data.AsSpan();

        // The tuple starts at (0, 1) for AaCode. Each CalculateSlide call moves Start to the end
        // of the previous field, so the order of these statements is the order of the fields on
        // the wire.
        var slide = (Start: 0, Length: 1);
        result.AaCode = span.Slice(slide.Start, slide.Length).ConvertToShort();

        slide = SlideCalculator.CalculateSlide(slide, 15);
        result.Cymenex = span.Slice(slide.Start, slide.Length).ConvertToString();

        slide = SlideCalculator.CalculateSlide(slide, 1);
        result.FCode = span.Slice(slide.Start, slide.Length).ConvertToByte();

        // Only CLIQ_GO_REMOTE uses a 3-byte group number and a 1-byte unit number; all other codes
        // use two 2-byte fields. Either way the pair spans bytes 17 to 20, so Mode lands at byte
        // 21 and Offset at bytes 22 to 23.
        if (result.FCode == CLIQAPIConversions.CLIQAPIFCodeToByte(CLIQAPI.Types.General.CLIQAPIFCode.CLIQ_GO_REMOTE))
        {
            slide = SlideCalculator.CalculateSlide(slide, 3);
            result.GroupNumber = span.Slice(slide.Start, slide.Length).ConvertToInt();

            slide = SlideCalculator.CalculateSlide(slide, 1);
            result.UnitNumber = span.Slice(slide.Start, slide.Length).ConvertToShort();
        }
        else
        {
            slide = SlideCalculator.CalculateSlide(slide, 2);
            result.GroupNumber = span.Slice(slide.Start, slide.Length).ConvertToUnsignedShort();

            slide = SlideCalculator.CalculateSlide(slide, 2);
            result.UnitNumber = span.Slice(slide.Start, slide.Length).ConvertToUnsignedShort();
        }

        slide = SlideCalculator.CalculateSlide(slide, 1);
        // Only the low four bits of the mode byte are kept.
        result.Mode = CorrectMode(span.Slice(slide.Start, slide.Length).ConvertToShort());
        slide = SlideCalculator.CalculateSlide(slide, 2);
        result.Offset = span.Slice(slide.Start, slide.Length).ConvertToShort();

        return result;
    }

    /// <summary>
    /// Masks to the low nibble, e.g. 0x2B becomes 0x0B (11).
    /// </summary>
    private static short CorrectMode(short value)
    {
        return (short)(value & 0b1111);
    }
    #endregion

    #region dld
    /// <summary>
    /// Three packed ushorts, 6 bytes, which is the length passed to the validator for dld
    /// responses.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private readonly struct DldRqvRawStruct
    {
        public readonly ushort DownloaderKey;
        public readonly ushort DeviceCode;
        public readonly ushort ApplicationVersion;
    }

    public RequestDownloaderEntity ParseRequestDownloaderResponse(CLIQAPIResponseCommand response)
    {
        int structSize = NativeSupport.GetRawStructSize<DldRqvRawStruct>();
        _cliqResponseParserValidator.ValidateResponse(response, structSize);

        var val = response.DTA.AsRawStruct<DldRqvRawStruct>();
        return new RequestDownloaderEntity(val.DownloaderKey, val.DeviceCode, val.ApplicationVersion);
    }
    #endregion

    #region Structures

    /// <summary>
    /// Field order and widths must match the rqv payload byte for byte. Because Pack = 1 removes
    /// padding, reordering or resizing a field changes both the decoded values and the accepted
    /// length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private readonly struct ReqVerRawStruct
    {
        public readonly byte FCode;
        public readonly byte AaCode;
        public readonly short FlavorCode;
        public readonly short StandardVersion;
        public readonly short VersionStamp;
        public readonly byte BoardNumber;
        public readonly byte BoardVersion;
        public readonly byte CvInfo;
        public readonly byte CaCode;
        public readonly short BoardTestDateStamp;
        public readonly short HwData;
        public readonly int SerialNumber;
    }

    /// <summary>
    /// Counter4 arrives as two ushorts that CreateRequestDiagnosticEntity merges into one int.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private readonly struct ReqDiagRawStruct
    {
        public readonly int Counter1;
        public readonly int Counter2;
        public readonly short Counter3;
        public readonly ushort Counter4_Date;
        public readonly ushort Counter4_Time;
        public readonly byte BatteryStatus;
        public readonly byte DiagStatus1;
        public readonly byte DiagStatus2;
        public readonly byte DiagStatus3;
        public readonly byte DiagStatus4;
        public readonly byte DiagStatus5;
    }
    #endregion
}
