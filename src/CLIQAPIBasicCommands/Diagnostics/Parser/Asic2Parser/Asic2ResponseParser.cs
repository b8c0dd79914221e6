/*
 * Turns the data payloads of ASIC2 diagnostic responses into entity objects. Every parse method
 * follows the same order. It takes the size of a packed private struct, passes the response and
 * that size to the injected validator, reads DTA as that struct, and then maps the struct fields
 * into an entity. Most methods map fields one to one. Firmware data also branches on the requested
 * port and on a motor driver type byte, and it combines byte pairs into shorts. Hardware
 * configuration data is built by the injected factory instead of by a constructor.
 */
using System;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using CLIQAPIBasicCommands.Extensions;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
	/// <inheritdoc />
	public class Asic2ResponseParser : IAsic2ResponseParser
	{
		/// <summary>
		/// Every parse method calls this with the byte size of the struct it is about to read,
		/// before DTA is read.
		/// </summary>
		private readonly ICliqResponseParserValidator _cliqResponseParserValidator;

		/// <summary>
		/// Holds the factory passed in, which only ParseHardwareConfigurationDataResponse uses.
		/// </summary>
		private readonly IHardwareConfigurationDataFactory _hardwareConfigurationDataEntity;

		/// <inheritdoc />
		public Asic2ResponseParser(
			ICliqResponseParserValidator cliqResponseParserValidator,
			IHardwareConfigurationDataFactory hardwareConfigurationDataFactory)
		{
			_cliqResponseParserValidator = cliqResponseParserValidator;
			_hardwareConfigurationDataEntity = hardwareConfigurationDataFactory;
		}

		/// <summary>
		/// With sequential layout and Pack = 1, the twelve byte fields sit at payload offsets 0 to
		/// 11 with no padding, so the size handed to the validator is 12.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		private struct RdHwDataRawStruct
		{
			public readonly byte HwData1;
			public readonly byte HwData2;
			public readonly byte HwData3;

			/// <summary>
			/// Offsets 3 to 8 are gathered into one six-byte array by ParseWaferDataResponse.
			/// </summary>
			public readonly byte HwData4;
			public readonly byte HwData5;
			public readonly byte HwData6;
			public readonly byte HwData7;
			public readonly byte HwData8;
			public readonly byte HwData9;

			public readonly byte HwData10;
			public readonly byte HwData11;
			public readonly byte HwData12;
		}

		/// <summary>
		/// Four bytes at offsets 0 to 3, shared by the calibration, hardware configuration and
		/// board manufacturing parsers, which each map them in order.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		private struct FourBytesRdHwDataRawStruct
		{
			public readonly byte HwData1;
			public readonly byte HwData2;
			public readonly byte HwData3;

			public readonly byte HwData4;
		}

		/// <summary>
		/// Packed to 23 bytes: driver type at offset 0, sixteen option bytes at 1 to 16, then hard
		/// try, motor direction and two byte pairs for the delays. The driver type decides which
		/// option bytes are read.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		private struct RdFwDataRawStruct
		{
			public readonly byte MotorDriver;

			public readonly byte MotorDriverOption0;

			public readonly byte MotorDriverOption1;

			public readonly byte MotorDriverOption2;

			public readonly byte MotorDriverOption3;

			public readonly byte MotorDriverOption4;

			public readonly byte MotorDriverOption5;

			public readonly byte MotorDriverOption6;

			public readonly byte MotorDriverOption7;

			public readonly byte MotorDriverOption8;

			public readonly byte MotorDriverOption9;

			public readonly byte MotorDriverOption10;

			public readonly byte MotorDriverOption11;

			public readonly byte MotorDriverOption12;

			public readonly byte MotorDriverOption13;

			public readonly byte MotorDriverOption14;

			public readonly byte MotorDriverOption15;

			public readonly byte HardTry;

			public readonly byte MotorDirection;

			/// <summary>
			/// Each delay pair is joined by ToShort with Byte2 passed first, the reverse of the
			/// struct order.
			/// </summary>
			public readonly byte DelayGoodConditions_Byte1;

			public readonly byte DelayGoodConditions_Byte2;

			public readonly byte DelayBadConditions_Byte1;

			public readonly byte DelayBadConditions_Byte2;
		}

		/// <summary>
		/// One signed 16-bit field over the first two payload bytes, read by
		/// ParseHardwareDataResponse.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		private struct TwoBytesShortRdHwDataRawStruct
		{
			public readonly short HwData1_HwData2;
		}

		/// <summary>
		/// The same two bytes read as unsigned, for ParseHardwareTestDateResponse.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		private struct TwoBytesUshortRdHwDataRawStruct
		{
			public readonly ushort HwData1_HwData2;
		}

		/// <inheritdoc />
		public WaferDataEntity ParseWaferDataResponse(CLIQAPIResponseCommand response)
		{
			// The struct type fixes both the expected length and the field layout, so changing a
			// field changes what the validator checks.
			var rawStructSize = NativeSupport.GetRawStructSize<RdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<RdHwDataRawStruct>();

			// Payload bytes b0 to b11 map as b0, b1, b2, then the array { b3 to b8 }, then b9,
			// b10, b11.
			return new WaferDataEntity(
				rawStruct.HwData1,
				rawStruct.HwData2,
				rawStruct.HwData3,
				new[]
				{
					rawStruct.HwData4,
					rawStruct.HwData5,
					rawStruct.HwData6,
					rawStruct.HwData7,
					rawStruct.HwData8,
					rawStruct.HwData9
				},
				rawStruct.HwData10,
				rawStruct.HwData11,
				rawStruct.HwData12);
		}

		/// <inheritdoc />
		public CalibrationDataEntity ParseCalibrationDataResponse(CLIQAPIResponseCommand response)
		{
			var rawStructSize = NativeSupport.GetRawStructSize<FourBytesRdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<FourBytesRdHwDataRawStruct>();

			// Each byte widens to short, so the values stay between 0 and 255.
			return new CalibrationDataEntity(
				rawStruct.HwData1,
				rawStruct.HwData2,
				rawStruct.HwData3,
				rawStruct.HwData4);
		}

		/// <inheritdoc />
		public HardwareConfigurationDataEntity ParseHardwareConfigurationDataResponse(
			CLIQAPIResponseCommand response, CLIQAPIPDPort port)
		{
			var rawStructSize = NativeSupport.GetRawStructSize<FourBytesRdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<FourBytesRdHwDataRawStruct>();

			// The port goes to the factory unchanged, together with the four bytes in payload
			// order.
			return _hardwareConfigurationDataEntity.Create(
				port,
				rawStruct.HwData1,
				rawStruct.HwData2,
				rawStruct.HwData3,
				rawStruct.HwData4);
		}

		public HardwareTestDateEntity ParseHardwareTestDateResponse(CLIQAPIResponseCommand response)
		{
			// The whole two-byte payload is read as one ushort (0 to 65535) and passed on without
			// conversion.
			var rawStructSize = NativeSupport.GetRawStructSize<TwoBytesUshortRdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<TwoBytesUshortRdHwDataRawStruct>();

			return new HardwareTestDateEntity(rawStruct.HwData1_HwData2);
		}

		/// <inheritdoc />
		public BoardManufacturingDataEntity ParseBoardManufacturingDataResponse(CLIQAPIResponseCommand response)
		{
			var rawStructSize = NativeSupport.GetRawStructSize<FourBytesRdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<FourBytesRdHwDataRawStruct>();

			return new BoardManufacturingDataEntity(
				rawStruct.HwData1,
				rawStruct.HwData2,
				rawStruct.HwData3,
				rawStruct.HwData4);
		}

		public HardwareDataEntity ParseHardwareDataResponse(CLIQAPIResponseCommand response)
		{
			// These are the same two bytes as the test date, but signed: a pattern that reads
			// 65535 unsigned reads -1 here.
			var rawStructSize = NativeSupport.GetRawStructSize<TwoBytesShortRdHwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<TwoBytesShortRdHwDataRawStruct>();

			return new HardwareDataEntity(rawStruct.HwData1_HwData2);
		}

		/// <summary>
		/// Public, packed to 8 bytes in the offsets noted on each field.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
		public struct RdSysLogRawStruct
		{
			//---- byte 0-1
			public readonly ushort BinaryDate;

			//---- byte 2-3
			public readonly ushort BinaryTime;

			//---- byte 4
			public readonly byte Second;

			//---- byte 5
			public readonly byte EventCode;

			//---- byte 6-7
			public readonly ushort Data;
		}

		/// <inheritdoc />
		public FirmwareDataEntity ParseFirmwareDataResponse(CLIQAPIResponseCommand response, CLIQAPIPDPort cliqPort)
		{
			// Puts the two bytes into an array in argument order and lets
			// SpanConverter.ConvertToShort combine them, so each caller sets the byte order
			// through the order of its arguments.
			short ToShort(byte b1, byte b2)
			{
				byte[] coefficients = {
					b1,
					b2
				};

				return Converter.SpanConverter.ConvertToShort(coefficients);
			}

			var rawStructSize = NativeSupport.GetRawStructSize<RdFwDataRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<RdFwDataRawStruct>();

			// Read before the port is checked, but only the cylinder branch uses it.
			var motorDriverType = rawStruct.MotorDriver;

			// For a key only hard try and the two delays are used. The driver, direction and
			// option bytes are ignored, and HardTry widens from byte to short.
			if (cliqPort == CLIQAPIPDPort.Key)
			{
				return FirmwareDataEntity.ForKey(
					rawStruct.HardTry,
					ToShort(rawStruct.DelayGoodConditions_Byte2, rawStruct.DelayGoodConditions_Byte1),
					ToShort(rawStruct.DelayBadConditions_Byte2, rawStruct.DelayBadConditions_Byte1));
			}

			if (cliqPort == CLIQAPIPDPort.Cylinder)
			{
				// Driver type 0 uses only driver and direction and ignores all option bytes.
				if (motorDriverType == 0)
				{
					return FirmwareDataEntity.ForCylinder(
						rawStruct.MotorDriver,
						rawStruct.MotorDirection);
				}

				// Type 1 reads options 0 to 3 and 6 as bytes and joins options 4 and 5 into one
				// short. Options 7 to 15 are ignored.
				if (motorDriverType == 1)
				{
					return new FirmwareDataMotorDriver1(
						rawStruct.MotorDriver,
						rawStruct.MotorDirection,
						rawStruct.MotorDriverOption0,
						rawStruct.MotorDriverOption1,
						rawStruct.MotorDriverOption2,
						rawStruct.MotorDriverOption3,
						ToShort(rawStruct.MotorDriverOption4, rawStruct.MotorDriverOption5),
						rawStruct.MotorDriverOption6);
				}

				// Type 2 uses all sixteen option bytes, and only options 8 and 9 are joined into a
				// short.
				if (motorDriverType == 2)
				{
					return new FirmwareDataMotorDriver2(
						rawStruct.MotorDriver,
						rawStruct.MotorDirection,
						rawStruct.MotorDriverOption0,
						rawStruct.MotorDriverOption1,
						rawStruct.MotorDriverOption2,
						rawStruct.MotorDriverOption3,

						rawStruct.MotorDriverOption4,
						rawStruct.MotorDriverOption5,
						rawStruct.MotorDriverOption6,
						rawStruct.MotorDriverOption7,

						ToShort(rawStruct.MotorDriverOption8, rawStruct.MotorDriverOption9),

						rawStruct.MotorDriverOption10,
						rawStruct.MotorDriverOption11,
						rawStruct.MotorDriverOption12,
						rawStruct.MotorDriverOption13,
						rawStruct.MotorDriverOption14,
						rawStruct.MotorDriverOption15);
				}

				// Type 3 joins pairs 1 and 2, 3 and 4, and 6 and 7, and keeps 0, 5 and 8 as bytes.
				// Options 9 to 15 are ignored.
				if (motorDriverType == 3)
				{
					return new FirmwareDataMotorDriver3(
						rawStruct.MotorDriver,
						rawStruct.MotorDirection,
						rawStruct.MotorDriverOption0,

						ToShort(rawStruct.MotorDriverOption1, rawStruct.MotorDriverOption2),

						ToShort(rawStruct.MotorDriverOption3, rawStruct.MotorDriverOption4),

						rawStruct.MotorDriverOption5,

						ToShort(rawStruct.MotorDriverOption6, rawStruct.MotorDriverOption7),

						rawStruct.MotorDriverOption8);
				}

				// Any other driver byte throws, for example 4 gives "Unknown Motor driver (4)",
				// after validation has already passed.
				throw new ArgumentException($"Unknown Motor driver ({rawStruct.MotorDriver})");
			}

			// Any port other than Key or Cylinder throws here, once the payload has been validated
			// and read.
			throw new ArgumentException($"Not supported port {cliqPort}");
		}

		/// <inheritdoc />
		public SystemLogEntry ParseSystemLogDataResponse(CLIQAPIResponseCommand response)
		{
			var rawStructSize = NativeSupport.GetRawStructSize<RdSysLogRawStruct>();

			_cliqResponseParserValidator.ValidateResponse(response, rawStructSize);

			var rawStruct = response.DTA.AsRawStruct<RdSysLogRawStruct>();

			// The date stays as its raw 16-bit value, while the binary time and the separate
			// seconds byte are combined into one CliqBinaryTimeDto.
			return new SystemLogEntry
			{
				Data = rawStruct.Data,
				Date = rawStruct.BinaryDate,
				EventCode = rawStruct.EventCode,
				Time = new CliqBinaryTimeDto(rawStruct.BinaryTime, rawStruct.Second)
			};
		}
	}
}
