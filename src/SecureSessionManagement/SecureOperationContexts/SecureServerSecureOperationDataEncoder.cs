/*
 * Turns the per-operation data held by a secure operation context into a flat byte array, and
 * turns such arrays back into result objects. EncodeData chooses a layout from context.Operation,
 * asks the context for the matching data class, writes its fields one after another through typed
 * writer calls, and copies the finished memory stream into a new array. Each Decode method reads
 * one operation's array with a reader, in exactly the order its encode case wrote the fields. The
 * array holds no operation marker, so callers must pick the decoder that matches the operation
 * that produced the bytes; if one read is reordered or skipped, every field after it is misread.
 */
using System.IO;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses;
using OnlineSOUtils.Conversions;
using SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses;
using CLIQAPI.Utils.Conversions;
using CustomExceptions.Online.SecureServer.OperationContext;
using System.Text;
using System;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Enumerations;
using Optional;
using OperationContextManagerClasses = SecureSessionManagement.OperationContextManager.OperationContextDataClasses;

namespace SecureSessionManagement.SecureOperationContexts
{
    /// <summary>
    /// This class is responsible for encoding the data of a secure operation context.
    /// The encoding process is mainly used to persist the operation context data, and to be able to "decode" this persisted data afterwards.
    /// </summary>
    public static class SecureServerSecureOperationDataEncoder
    {
        /// <summary>
        /// Marks an absent protected-command index. EncodeData writes this value when Index is
        /// empty, and DecodeExecuteProtectedCommandResult turns it back into Option.None. A present
        /// index equal to -1 therefore also decodes as none, so real indices have to stay apart
        /// from this value for the round trip to keep them.
        /// </summary>
        private const int EmptyValue = -1;

        /// <summary>
        /// Encodes simple operation context data.
        /// </summary>
        /// <param name="context">An operation context.</param>
        /// <returns>An array of bytes containing encoded data.</returns>
        public static byte[] EncodeData(OperationContextManager.SecureOperationContext context)
        {
            // Every field is written into this in-memory stream, which grows as the switch writes.
            // It is copied into the returned array only after the switch, so an operation that
            // throws inside the switch produces no array at all.
            var memStream = new MemoryStream();
            // The writer supplies the typed Write calls used below. Each call needs a Read call of
            // the same type in the same position in that operation's decoder, because the layout
            // is defined only by the order of these calls.
            var writer = new StreamWriter(memStream);

            // The operation decides both which data class GetContextData is asked for and which
            // field layout is written. The operation itself is never written, so nothing in the
            // resulting bytes tells a later reader which Decode method applies.
            switch (context.Operation)
            {
                // Login layout: token key AA company byte, F code byte, group, UID, CYMENEX, then
                // program type byte and the master replacement flag. DecodeLogin reads the same
                // sequence into the result's TokenKey.
                case MulticommandOperation.Login:
                    // Context data for login.
                    var contextDataLogin = context.GetContextData<OperationContextDataLogin>();

                    // Initiator Token Key.
                    writer.WriteByte(CLIQAPIConversions.AACompanyCodeToByte(context.TokenKey.AACompany));
                    // Encoding uses CLIQAPIConversions for the company and F code bytes, while
                    // DecodeLogin turns them back with GeneralCLIQSOConversions. Both helper sets
                    // must give each code the same byte value, or the token key decodes with a
                    // different company or F code.
                    writer.WriteByte(CLIQAPIConversions.CLIQAPIFCodeToByte(context.TokenKey.FCode));
                    writer.WriteInt32(context.TokenKey.Group);
                    writer.WriteInt32(context.TokenKey.UID);
                    writer.WriteString(context.TokenKey.CYMENEX);

                    // Program Type.
                    writer.WriteByte(InstallationSOConversions.InstallationSOTypeToByte(contextDataLogin.ProgramType));

                    // Is Master AAKey Replacement.
                    writer.WriteBool(contextDataLogin.IsMasterAAKeyReplacement);

                    break;
                // AuthenticateTokenKey stores the sub-operation as one byte from a plain enum
                // cast, followed by the sub-data array. DecodeAuthenticateTokenKey casts that byte
                // straight back, so sub-operation values must fit in 0 to 255 to come back
                // unchanged; for example, 256 would be stored as 0 in an unchecked cast.
                case MulticommandOperation.AuthenticateTokenKey:
                    // Context data for AuthenticateTokenKey.
                    var contextDataAuthenticateTokenKey = context.GetContextData<OperationContextDataAuthenticateTokenKey>();

                    // Subroutine.
                    writer.WriteByte((byte)contextDataAuthenticateTokenKey.SubOperation);

                    // Subdata.
                    writer.WriteByteArray(contextDataAuthenticateTokenKey.SubData);
                    break;
                case MulticommandOperation.CLIQPreparation:
                    // Context data for CLIQPreparation.
                    var contextDataCLIQPreparation = context.GetContextData<OperationContextDataCLIQPreparation>();
                    // The element type goes through CLIQPreparationSOConversions as one byte, and
                    // DecodeCLIQPreparation maps it back with ByteToCLIQPreparationElementTypeSO
                    // before reading anything else.
                    writer.WriteByte(CLIQPreparationSOConversions.CLIQPreparationElementTypeSOToByte(contextDataCLIQPreparation.ElementType));
                    // The serial number is written as an unsigned 32-bit value and read back with
                    // ReadUInt32, so values above the signed range keep their meaning. The element
                    // marking string follows it.
                    writer.WriteUInt32(contextDataCLIQPreparation.SerialNo);
                    // For Create Element.
                    writer.WriteString(contextDataCLIQPreparation.ElementMarking);

                    break;
                case MulticommandOperation.CLIQPreparationRemotePD:
                    // Context data for CLIQPreparation.
                    var contextDataCLIQPreparationRemotePD = context.GetContextData<OperationContextDataCLIQPreparationRemotePD>();
                    writer.WriteByte(CLIQPreparationSOConversions.CLIQPreparationElementTypeSOToByte(contextDataCLIQPreparationRemotePD.ElementType));
                    // Unlike the CLIQPreparation case, this variant carries its serial number as a
                    // string, followed by the MAC address string. The decoder reads both as
                    // strings in the same order and has no way to tell them apart, so swapping
                    // these two lines would silently exchange the fields.
                    writer.WriteString(contextDataCLIQPreparationRemotePD.SerialNo);
                    writer.WriteString(contextDataCLIQPreparationRemotePD.MACAddress);
                    // For Create Element.
                    writer.WriteString(contextDataCLIQPreparationRemotePD.ElementMarking);

                    break;
                case MulticommandOperation.DeleteAAKey:
                    // Context data for DeleteAAKey.
                    var contextDataDeleteAAKey = context.GetContextData<OperationContextDataDeleteAAKey>();

                    // DeleteAAKey stores just two ints, the key ID and its previous state.
                    // DecodeDeleteAAKey puts the second one into AAKeyPreviousSecureStat.
                    writer.WriteInt32(contextDataDeleteAAKey.IDAAKey);
                    writer.WriteInt32(contextDataDeleteAAKey.PreviousAAKeyState);

                    break;
                case MulticommandOperation.DeleteRKey:
                    // Context data for DeleteRKey.
                    var contextDataDeleteRKey = context.GetContextData<OperationContextDataDeleteRKey>();

                    // Same two-int layout as DeleteAAKey, with the RKey ID first and its previous
                    // state second; DecodeDeleteRKey reads the second one into
                    // RKeyPreviousSecureStat.
                    writer.WriteInt32(contextDataDeleteRKey.IDRKey);
                    writer.WriteInt32(contextDataDeleteRKey.PreviousRKeyState);

                    break;
                case MulticommandOperation.GenerateNewPINCodeBatch:
                    // Context data for GenerateNewPINCodesBatch.
                    var contextDataGenerateNewPINCodeBatch = context.GetContextData<OperationContextDataGenerateNewPINCodeBatch>();

                    // The ID card string is always written. The flag after it decides whether the
                    // whole card block follows. DecodeGenerateNewPINCodeBatch reads the same flag
                    // before that block, so when the flag is false the payload ends right after
                    // it.
                    writer.WriteString(contextDataGenerateNewPINCodeBatch.IDCard);
                    writer.WriteBool(contextDataGenerateNewPINCodeBatch.IDCardPINCodesInformationAvailable);
                    if (contextDataGenerateNewPINCodeBatch.IDCardPINCodesInformationAvailable)
                    {
                        // When the flag is true, IDCardInformation and its PINCodes must be set,
                        // because every field from here to the end of the block is read from them.
                        writer.WriteString(contextDataGenerateNewPINCodeBatch.IDCardInformation.CYMENEX);
                        writer.WriteString(contextDataGenerateNewPINCodeBatch.IDCardInformation.IDCard);
                        writer.WriteByte(CLIQAPIConversions.CLIQAPIIDCardStatusToByte(contextDataGenerateNewPINCodeBatch.IDCardInformation.IDCardStatus));
                        writer.WriteInt32(contextDataGenerateNewPINCodeBatch.IDCardInformation.NextIDCardPINCodePosition);
                        writer.WriteInt32(contextDataGenerateNewPINCodeBatch.IDCardInformation.IDCardPINCodeListID);
                        // The count is written before the PIN length, threshold and codes, so the
                        // decoder knows how many strings to read. For example, a count of 3 makes
                        // this loop write entries 0, 1 and 2, and the decoder loop runs i = 1 to
                        // 3, reading three strings. A count of zero or below writes and reads no
                        // codes.
                        writer.WriteInt32(contextDataGenerateNewPINCodeBatch.IDCardInformation.PINCodes.NumPINCodes);
                        writer.WriteByte(contextDataGenerateNewPINCodeBatch.IDCardInformation.PINCodes.PINCodeLength);
                        writer.WriteByte(contextDataGenerateNewPINCodeBatch.IDCardInformation.PINCodes.Threshold);
                        // The loop indexes PINCodes up to NumPINCodes - 1, so the list must hold
                        // at least NumPINCodes entries. Any extra entries beyond that count are
                        // not written and are absent after decoding.
                        for (var i = 0; i < contextDataGenerateNewPINCodeBatch.IDCardInformation.PINCodes.NumPINCodes; i++)
                        {
                            writer.WriteString(contextDataGenerateNewPINCodeBatch.IDCardInformation.PINCodes.PINCodes[i]);
                        }
                    }

                    break;
                case MulticommandOperation.OpenSystemByIDCard:
                    // Context data for OpenSystemByIDCard.
                    var contextDataOpenSystemByIDCard = context.GetContextData<OperationContextManagerClasses.OperationContextDataOpenSystemByIdCard>();

                    // This case gets its data class through the OperationContextManagerClasses
                    // alias rather than the imported OperationContextDataClasses namespace.
                    // GetContextData is called with that exact type here.
                    writer.WriteString(contextDataOpenSystemByIDCard.Cymenex);
                    writer.WriteString(contextDataOpenSystemByIDCard.CardId);
                    writer.WriteBool(contextDataOpenSystemByIDCard.UseIdCardPinCodes);
                    writer.WriteInt32(contextDataOpenSystemByIDCard.NumTries);
                    // The PIN code is unwrapped with GetData and written with WriteString.
                    // DecodeOpenSystemByIDCard reads it back with ReadString into PINCode, which
                    // sits between NumTries and ShowThresholdMessage in both methods.
                    writer.WriteString(contextDataOpenSystemByIDCard.PinCode.GetData());
                    writer.WriteBool(contextDataOpenSystemByIDCard.ShowThresholdMessage);
                    writer.WriteInt32(contextDataOpenSystemByIDCard.Position);

                    break;
                case MulticommandOperation.OpenResellerSystemByFactory:
                    // Context data for OpenResellerSystemByFactory.
                    var contextDataOpenResellerSystemByFactory = context.GetContextData<OperationContextDataOpenResellerSystemByFactory>();

                    // Three fields, CYMENEX followed by the installation and system IDs, read back
                    // in the same order by DecodeOpenResellerSystemByFactory.
                    writer.WriteString(contextDataOpenResellerSystemByFactory.CYMENEX);
                    writer.WriteInt32(contextDataOpenResellerSystemByFactory.IDInstallation);
                    writer.WriteInt32(contextDataOpenResellerSystemByFactory.IDSystem);

                    break;
                case MulticommandOperation.CreateDownloader:
                    // Context data for CreateDownloader.
                    var contextDataCreateDownloader = context.GetContextData<OperationContextDataCreateDownloader>();

                    // Only the downloader's metadata and BinaryLength are written, not the binary
                    // itself. The decoded result therefore carries the size but no file content.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataCreateDownloader.AACompany));
                    writer.WriteInt32(contextDataCreateDownloader.IDDownloader);
                    writer.WriteString(contextDataCreateDownloader.Name);
                    writer.WriteInt32(contextDataCreateDownloader.MajorVersion);
                    writer.WriteInt32(contextDataCreateDownloader.MinorVersion);
                    writer.WriteInt32(contextDataCreateDownloader.VersionStamp);
                    writer.WriteString(contextDataCreateDownloader.Filename);
                    writer.WriteBool(contextDataCreateDownloader.Active);
                    writer.WriteString(contextDataCreateDownloader.Notes);
                    writer.WriteInt32(contextDataCreateDownloader.BinaryLength);

                    break;
                case MulticommandOperation.CreateBootloader:
                    // Context data for CreateBootloader.
                    var contextDataCreateBootloader = context.GetContextData<OperationContextDataCreateBootloader>();

                    // The bootloader layout differs from the downloader layout by a leading
                    // bootloader type byte placed before the company byte. DecodeCreateBootloader
                    // expects that same order.
                    writer.WriteByte(BootloaderSOConversions.BootloaderTypeToByte(contextDataCreateBootloader.BootloaderType));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataCreateBootloader.AACompany));
                    writer.WriteInt32(contextDataCreateBootloader.IDBootloader);
                    writer.WriteString(contextDataCreateBootloader.Name);
                    writer.WriteInt32(contextDataCreateBootloader.MajorVersion);
                    writer.WriteInt32(contextDataCreateBootloader.MinorVersion);
                    writer.WriteInt32(contextDataCreateBootloader.VersionStamp);
                    writer.WriteString(contextDataCreateBootloader.Filename);
                    writer.WriteBool(contextDataCreateBootloader.Active);
                    writer.WriteString(contextDataCreateBootloader.Notes);
                    writer.WriteInt32(contextDataCreateBootloader.BinaryLength);

                    break;
                case MulticommandOperation.CreateFirmware:
                    // Context data for CreateFirmware.
                    var contextDataCreateFirmware = context.GetContextData<OperationContextDataCreateFirmware>();

                    // Firmware puts the company byte before the firmware type byte, the opposite
                    // of the bootloader case above. After BinaryLength it adds three flags, two
                    // type bytes and a final flag, which DecodeCreateFirmware reads last in the
                    // same order.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataCreateFirmware.AACompany));
                    writer.WriteByte(FirmwareSOConversions.FirmwareTypeSOToByte(contextDataCreateFirmware.FirmwareType));
                    writer.WriteInt32(contextDataCreateFirmware.IDFirmware);
                    writer.WriteString(contextDataCreateFirmware.Name);
                    writer.WriteInt32(contextDataCreateFirmware.MajorVersion);
                    writer.WriteInt32(contextDataCreateFirmware.MinorVersion);
                    writer.WriteInt32(contextDataCreateFirmware.VersionStamp);
                    writer.WriteString(contextDataCreateFirmware.Filename);
                    writer.WriteBool(contextDataCreateFirmware.Active);
                    writer.WriteString(contextDataCreateFirmware.Notes);
                    writer.WriteInt32(contextDataCreateFirmware.BinaryLength);
                    writer.WriteBool(contextDataCreateFirmware.Unreleased);
                    writer.WriteBool(contextDataCreateFirmware.SupportCLIQGo);
                    writer.WriteBool(contextDataCreateFirmware.SupportRemotePDAlternativeFCodes);
                    // The RemotePD options and ASIC type each go through FirmwareSOConversions as
                    // a single byte. DecodeCreateFirmware maps them back with the matching ByteTo
                    // helpers.
                    writer.WriteByte(FirmwareSOConversions.RemotePDOptionsTypeSOToByte(contextDataCreateFirmware.RemotePDOptionsType));
                    writer.WriteByte(FirmwareSOConversions.ASICTypeSOToByte(contextDataCreateFirmware.ASICType));
                    writer.WriteBool(contextDataCreateFirmware.ForCLIQConnectKeys);

                    break;
                case MulticommandOperation.DeleteDownloader:
                    // Context data for DeleteDownloader.
                    var contextDataDeleteDownloader = context.GetContextData<OperationContextDataDeleteDownloader>();

                    // Unlike the create cases, the delete cases store the full binary data as a
                    // byte array after the company byte and the ID, so their payload grows with
                    // the size of the binary.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataDeleteDownloader.AACompany));
                    writer.WriteInt32(contextDataDeleteDownloader.IDDownloader);
                    writer.WriteByteArray(contextDataDeleteDownloader.BinaryData);
                    break;
                case MulticommandOperation.DeleteBootloader:
                    // Context data for DeleteBootloader.
                    var contextDataDeleteBootloader = context.GetContextData<OperationContextDataDeleteBootloader>();

                    // Same three-field layout as DeleteDownloader: company byte, bootloader ID,
                    // then the binary data array.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataDeleteBootloader.AACompany));
                    writer.WriteInt32(contextDataDeleteBootloader.IDBootloader);
                    writer.WriteByteArray(contextDataDeleteBootloader.BinaryData);

                    break;
                case MulticommandOperation.DeleteFirmware:
                    // Context data for DeleteFirmware.
                    var contextDataDeleteFirmware = context.GetContextData<OperationContextDataDeleteFirmware>();

                    // Same three-field layout again, with the firmware ID in the middle;
                    // DecodeDeleteFirmware reads company, ID and binary data in this order.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataDeleteFirmware.AACompany));
                    writer.WriteInt32(contextDataDeleteFirmware.IDFirmware);
                    writer.WriteByteArray(contextDataDeleteFirmware.BinaryData);

                    break;
                case MulticommandOperation.GetAuditEventsRange:
                    // Context data for GetAuditEventsRange.
                    var contextDataGetAuditEventsRange = context.GetContextData<OperationContextDataGetAuditEventsRange>();

                    // Every filter field is written, including values whose Use flag is false. The
                    // filter part therefore has the same shape whatever filters are active, and
                    // only the event list below varies in size.
                    writer.WriteBool(contextDataGetAuditEventsRange.FilterInformation.UseEventTypeFilter);
                    // The event type filter is converted with false as the second argument, while
                    // the per-event types below use true. DecodeGetAuditEventsRange passes the
                    // same flag at each spot, and the two places must stay paired.
                    writer.WriteInt32(AuditEventsSOConversions.AuditEventSOTypeToInt(contextDataGetAuditEventsRange.FilterInformation.EventTypeFilter, false));
                    writer.WriteBool(contextDataGetAuditEventsRange.FilterInformation.UseDateTimeFilter);
                    // A null From or To date is written as default(DateTime), which is
                    // DateTime.MinValue. After decoding, the filter holds that value rather than
                    // null.
                    writer.WriteDateTime(contextDataGetAuditEventsRange.FilterInformation.FromDateTimeFilter.GetValueOrDefault());
                    writer.WriteDateTime(contextDataGetAuditEventsRange.FilterInformation.ToDateTimeFilter.GetValueOrDefault());
                    writer.WriteBool(contextDataGetAuditEventsRange.FilterInformation.UseCYMENEXFilter);
                    // The CYMENEX filter string is written even when UseCYMENEXFilter is false, so
                    // the decoder always finds a string here.
                    writer.WriteString(contextDataGetAuditEventsRange.FilterInformation.CYMENEXFilter);
                    writer.WriteBool(contextDataGetAuditEventsRange.FilterInformation.UseUserFilter);
                    writer.WriteInt32(contextDataGetAuditEventsRange.FilterInformation.UserIDInstallationFilter);
                    writer.WriteInt32(contextDataGetAuditEventsRange.FilterInformation.UserIDFilter);
                    writer.WriteInt32(contextDataGetAuditEventsRange.RangeFrom);
                    writer.WriteInt32(contextDataGetAuditEventsRange.RangeTo);

                    // The count is taken once and written ahead of the events, and the decoder
                    // uses it to know how many eight-field records follow. For example, two events
                    // give the count 2, then two records of ID, type, time, CYMENEX, installation
                    // ID, user ID, result and event data.
                    var numAuditEvents = contextDataGetAuditEventsRange.AuditEvents.Count;
                    writer.WriteInt32(numAuditEvents);

                    for (var i = 0; i < numAuditEvents; i++)
                    {
                        writer.WriteInt32(contextDataGetAuditEventsRange.AuditEvents[i].ID);
                        writer.WriteInt32(AuditEventsSOConversions.AuditEventSOTypeToInt(contextDataGetAuditEventsRange.AuditEvents[i].EventType, true));
                        writer.WriteDateTime(contextDataGetAuditEventsRange.AuditEvents[i].EventDateTime);
                        writer.WriteString(contextDataGetAuditEventsRange.AuditEvents[i].CYMENEX);
                        writer.WriteInt32(contextDataGetAuditEventsRange.AuditEvents[i].UserIDInstallation);
                        writer.WriteInt32(contextDataGetAuditEventsRange.AuditEvents[i].UserID);
                        writer.WriteInt32(contextDataGetAuditEventsRange.AuditEvents[i].EventResult);
                        // EventData closes each record as a byte array. The next record's ID, or
                        // TotalAuditEvents after the last record, comes straight after it.
                        writer.WriteByteArray(contextDataGetAuditEventsRange.AuditEvents[i].EventData);
                    }

                    // TotalAuditEvents is written after the list, so the decoder reaches it only
                    // after reading every record. It is a separate value from the count written
                    // above.
                    writer.WriteInt32(contextDataGetAuditEventsRange.TotalAuditEvents);

                    break;
                case MulticommandOperation.ProgramAAKey:
                    // Context data for ProgramAAKey.
                    var contextDataProgramAAKey = context.GetContextData<OperationContextDataProgramAAKey>();

                    // ProgramAAKey writes the key identity (ID, company byte, group, UID,
                    // marking), then PIN and PUK, wafer data, and board and firmware details.
                    // ProgramRKey, ProgramReplacementKey and ProgramReplacementKeyForPaperKeys
                    // write the same sequence. The ElectronicKey, CylinderSide and CKey cases
                    // follow it from the wafer data onward.
                    writer.WriteInt32(contextDataProgramAAKey.IDAAKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramAAKey.AAKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramAAKey.AAKeyGroup);
                    writer.WriteInt32(contextDataProgramAAKey.AAKeyUID);
                    writer.WriteString(contextDataProgramAAKey.AAKeyMarking);
                    // PIN and PUK are unwrapped with GetData and written as byte arrays.
                    // DecodeProgramAAKey turns those bytes back into strings with ASCII, which
                    // replaces any byte above 127 with '?', so only ASCII bytes come back
                    // unchanged.
                    writer.WriteByteArray(contextDataProgramAAKey.PIN.GetData());
                    writer.WriteByteArray(contextDataProgramAAKey.PUK.GetData());
                    // The wafer data is the sort date, the lot string, then the wafer number and X
                    // and Y coordinates. The last three are single bytes, so each holds 0 to 255.
                    writer.WriteDateTime(contextDataProgramAAKey.WaferData.Sort);
                    writer.WriteString(contextDataProgramAAKey.WaferData.Lot);
                    writer.WriteByte(contextDataProgramAAKey.WaferData.Number);
                    writer.WriteByte(contextDataProgramAAKey.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramAAKey.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramAAKey.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramAAKey.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramAAKey.AAOptions);
                    writer.WriteByteArray(contextDataProgramAAKey.COptions);
                    writer.WriteInt32(contextDataProgramAAKey.SerialNo);
                    writer.WriteInt32(contextDataProgramAAKey.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramAAKey.HardwareBoardDateStamp);
                    // The downloaded status, firmware board company code and F code each take one
                    // byte through their conversion helpers. Four ints then describe the board
                    // firmware's flavor, major and minor version, and stamp.
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramAAKey.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramAAKey.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramAAKey.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramAAKey.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramAAKey.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramAAKey.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramAAKey.FirmwareBoardStamp);

                    break;
                case MulticommandOperation.ProgramRKey:
                    // Context data for ProgramRKey.
                    var contextDataProgramRKey = context.GetContextData<OperationContextDataProgramRKey>();

                    // ProgramRKey repeats the ProgramAAKey layout field for field under RKey
                    // names. DecodeProgramRKey reads the same order, so a change to this list has
                    // to be made there as well.
                    writer.WriteInt32(contextDataProgramRKey.IDRKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramRKey.RKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramRKey.RKeyGroup);
                    writer.WriteInt32(contextDataProgramRKey.RKeyUID);
                    writer.WriteString(contextDataProgramRKey.RKeyMarking);
                    writer.WriteByteArray(contextDataProgramRKey.PIN.GetData());
                    writer.WriteByteArray(contextDataProgramRKey.PUK.GetData());
                    writer.WriteDateTime(contextDataProgramRKey.WaferData.Sort);
                    writer.WriteString(contextDataProgramRKey.WaferData.Lot);
                    writer.WriteByte(contextDataProgramRKey.WaferData.Number);
                    writer.WriteByte(contextDataProgramRKey.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramRKey.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramRKey.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramRKey.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramRKey.AAOptions);
                    writer.WriteByteArray(contextDataProgramRKey.COptions);
                    writer.WriteInt32(contextDataProgramRKey.SerialNo);
                    writer.WriteInt32(contextDataProgramRKey.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramRKey.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramRKey.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramRKey.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramRKey.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramRKey.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramRKey.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramRKey.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramRKey.FirmwareBoardStamp);

                    break;
                case MulticommandOperation.GetPINPUK:
                    // Context data for GetPINPUK.
                    var contextDataGetPINPUK = context.GetContextData<OperationContextDataGetPINPUK>();

                    // GetPINPUK writes the AAKey ID, group, ID and F code byte, then PIN and PUK
                    // as byte arrays from GetData. DecodeGetPINPUK turns both arrays into ASCII
                    // strings.
                    writer.WriteInt32(contextDataGetPINPUK.IDAAKey);
                    writer.WriteInt32(contextDataGetPINPUK.Group);
                    writer.WriteInt32(contextDataGetPINPUK.ID);
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataGetPINPUK.FCode));
                    writer.WriteByteArray(contextDataGetPINPUK.PIN.GetData());
                    writer.WriteByteArray(contextDataGetPINPUK.PUK.GetData());

                    break;
                case MulticommandOperation.ListPINPUK:
                    // Context data for ListPINPUK.
                    var contextDataListPINPUK = context.GetContextData<OperationContextDataListPINPUK>();

                    // ListPINPUK writes the installation ID and name, then a count, then six
                    // fields per item, with PIN and PUK passed to WriteString. DecodeListPINPUK
                    // reads the count and loops that many times.
                    writer.WriteInt32(contextDataListPINPUK.IDInstallation);
                    writer.WriteString(contextDataListPINPUK.InstallationName);

                    // For example, a list of two items writes 2, followed by two groups of group,
                    // ID, key name, marking, PIN and PUK. An empty list writes just 0.
                    var numPinPukItems = contextDataListPINPUK.PinPukList.Count;
                    writer.WriteInt32(numPinPukItems);
                    for (var i = 0; i < numPinPukItems; i++)
                    {
                        writer.WriteInt32(contextDataListPINPUK.PinPukList[i].CLIQIdentityGroup);
                        writer.WriteInt32(contextDataListPINPUK.PinPukList[i].CLIQIdentityID);
                        writer.WriteString(contextDataListPINPUK.PinPukList[i].KeyName);
                        writer.WriteString(contextDataListPINPUK.PinPukList[i].KeyMarking);
                        writer.WriteString(contextDataListPINPUK.PinPukList[i].PIN);
                        writer.WriteString(contextDataListPINPUK.PinPukList[i].PUK);
                    }

                    break;
                case MulticommandOperation.CKeyListPINPUK:
                    // Context data for ListPINPUKFromCylinder.
                    var contextDataCKeyListPINPUK = context.GetContextData<OperationContextManagerClasses.OperationContextDataCKeyListPINPUK>();

                    // CKeyListPINPUK adds the system ID and system number after the installation
                    // fields and before the count. The per-item part has the same six fields as
                    // ListPINPUK.
                    writer.WriteInt32(contextDataCKeyListPINPUK.IDInstallation);
                    writer.WriteString(contextDataCKeyListPINPUK.InstallationName);
                    writer.WriteInt32(contextDataCKeyListPINPUK.IDSystem);
                    writer.WriteString(contextDataCKeyListPINPUK.SystemNumber);

                    var cKeyNumPinPukItems = contextDataCKeyListPINPUK.PinPukList.Count;
                    writer.WriteInt32(cKeyNumPinPukItems);
                    for (var i = 0; i < cKeyNumPinPukItems; i++)
                    {
                        writer.WriteInt32(contextDataCKeyListPINPUK.PinPukList[i].CLIQIdentityGroup);
                        writer.WriteInt32(contextDataCKeyListPINPUK.PinPukList[i].CLIQIdentityID);
                        writer.WriteString(contextDataCKeyListPINPUK.PinPukList[i].KeyName);
                        writer.WriteString(contextDataCKeyListPINPUK.PinPukList[i].KeyMarking);
                        writer.WriteString(contextDataCKeyListPINPUK.PinPukList[i].PIN);
                        writer.WriteString(contextDataCKeyListPINPUK.PinPukList[i].PUK);
                    }

                    break;
                case MulticommandOperation.ChangePIN:
                    // Context data for ChangePIN.
                    var contextDataChangePIN = context.GetContextData<OperationContextManagerClasses.OperationContextDataChangePIN>();

                    // ChangePIN stores only the AAKey ID, and DecodeChangePIN reads back that
                    // single int.
                    writer.WriteInt32(contextDataChangePIN.IDAAKey);

                    break;
                case MulticommandOperation.ProgramElectronicKey:
                    // Context data for ProgramElectronicKey.
                    var contextDataProgramElectronicKey = context.GetContextData<OperationContextDataProgramElectronicKey>();

                    // Electronic keys start with the installation, system and key IDs, then follow
                    // the shared programming layout without PIN or PUK, and end with the two DST
                    // dates.
                    writer.WriteInt32(contextDataProgramElectronicKey.IDInstallation);
                    writer.WriteInt32(contextDataProgramElectronicKey.IDSystem);
                    writer.WriteInt32(contextDataProgramElectronicKey.IDElectronicKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramElectronicKey.ElectronicKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramElectronicKey.ElectronicKeyGroup);
                    writer.WriteInt32(contextDataProgramElectronicKey.ElectronicKeyUID);
                    writer.WriteString(contextDataProgramElectronicKey.ElectronicKeyMarking);
                    writer.WriteDateTime(contextDataProgramElectronicKey.WaferData.Sort);
                    writer.WriteString(contextDataProgramElectronicKey.WaferData.Lot);
                    writer.WriteByte(contextDataProgramElectronicKey.WaferData.Number);
                    writer.WriteByte(contextDataProgramElectronicKey.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramElectronicKey.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramElectronicKey.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramElectronicKey.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramElectronicKey.AAOptions);
                    writer.WriteByteArray(contextDataProgramElectronicKey.COptions);
                    writer.WriteInt32(contextDataProgramElectronicKey.SerialNo);
                    writer.WriteInt32(contextDataProgramElectronicKey.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramElectronicKey.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramElectronicKey.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramElectronicKey.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramElectronicKey.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramElectronicKey.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramElectronicKey.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramElectronicKey.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramElectronicKey.FirmwareBoardStamp);
                    // A missing DST start or end is written as DateTime.MinValue. The decoder
                    // cannot tell that apart from a real MinValue, so it gets MinValue back
                    // instead of null.
                    writer.WriteDateTime(contextDataProgramElectronicKey.DSTStart ?? DateTime.MinValue);
                    writer.WriteDateTime(contextDataProgramElectronicKey.DSTEnd ?? DateTime.MinValue);

                    break;
                case MulticommandOperation.ProgramCylinderSide:
                    // Context data for ProgramCylinderSide.
                    var contextDataProgramCylinderSide = context.GetContextData<OperationContextDataProgramCylinderSide>();

                    writer.WriteInt32(contextDataProgramCylinderSide.IDInstallation);
                    writer.WriteInt32(contextDataProgramCylinderSide.IDSystem);
                    writer.WriteInt32(contextDataProgramCylinderSide.IDCylinder);
                    // The cylinder side is written as one byte between the cylinder ID and the
                    // company byte, and DecodeProgramCylinderSide reads it in that position.
                    writer.WriteByte(CylinderSOConversions.ProgrammingCylinderSideSOToByte(contextDataProgramCylinderSide.Side));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramCylinderSide.CylinderAACompanyCode));
                    writer.WriteInt32(contextDataProgramCylinderSide.CylinderGroup);
                    writer.WriteInt32(contextDataProgramCylinderSide.CylinderUID);
                    writer.WriteString(contextDataProgramCylinderSide.CylinderMarking);
                    writer.WriteDateTime(contextDataProgramCylinderSide.WaferData.Sort);
                    writer.WriteString(contextDataProgramCylinderSide.WaferData.Lot);
                    writer.WriteByte(contextDataProgramCylinderSide.WaferData.Number);
                    writer.WriteByte(contextDataProgramCylinderSide.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramCylinderSide.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramCylinderSide.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramCylinderSide.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramCylinderSide.AAOptions);
                    writer.WriteByteArray(contextDataProgramCylinderSide.COptions);
                    writer.WriteInt32(contextDataProgramCylinderSide.SerialNo);
                    writer.WriteInt32(contextDataProgramCylinderSide.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramCylinderSide.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramCylinderSide.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramCylinderSide.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramCylinderSide.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramCylinderSide.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramCylinderSide.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramCylinderSide.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramCylinderSide.FirmwareBoardStamp);
                    // ReprogramCyl is the last field, and DecodeProgramCylinderSide reads it last.
                    writer.WriteBool(contextDataProgramCylinderSide.ReprogramCyl);

                    break;
                case MulticommandOperation.ProgramCKey:
                    // Context data for ProgramCKey.
                    var contextDataProgramCKey = context.GetContextData<OperationContextDataProgramCKey>();

                    // ProgramCKey uses the same layout as ProgramElectronicKey without the two DST
                    // dates.
                    writer.WriteInt32(contextDataProgramCKey.IDInstallation);
                    writer.WriteInt32(contextDataProgramCKey.IDSystem);
                    writer.WriteInt32(contextDataProgramCKey.IDCKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramCKey.CKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramCKey.CKeyGroup);
                    writer.WriteInt32(contextDataProgramCKey.CKeyUID);
                    writer.WriteString(contextDataProgramCKey.CKeyMarking);
                    writer.WriteDateTime(contextDataProgramCKey.WaferData.Sort);
                    writer.WriteString(contextDataProgramCKey.WaferData.Lot);
                    writer.WriteByte(contextDataProgramCKey.WaferData.Number);
                    writer.WriteByte(contextDataProgramCKey.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramCKey.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramCKey.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramCKey.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramCKey.AAOptions);
                    writer.WriteByteArray(contextDataProgramCKey.COptions);
                    writer.WriteInt32(contextDataProgramCKey.SerialNo);
                    writer.WriteInt32(contextDataProgramCKey.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramCKey.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramCKey.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramCKey.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramCKey.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramCKey.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramCKey.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramCKey.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramCKey.FirmwareBoardStamp);

                    break;
                case MulticommandOperation.WipeElement:
                    // WipeElement writes no fields, so the encoded array is empty and
                    // DecodeWipeElement builds its result without reading anything.
                    context.GetContextData<OperationContextDataWipeElement>();

                    break;
                case MulticommandOperation.ProgramReplacementKey:
                    var contextDataProgramReplacementKey = context.GetContextData<OperationContextDataProgramReplacementKey>();

                    // ProgramReplacementKey writes the full ProgramAAKey layout first. It then
                    // appends the current master and replacement UIDs and IDs, and the token key's
                    // company, F code, group and UID.
                    writer.WriteInt32(contextDataProgramReplacementKey.IDAAKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramReplacementKey.AAKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramReplacementKey.AAKeyGroup);
                    writer.WriteInt32(contextDataProgramReplacementKey.AAKeyUID);
                    writer.WriteString(contextDataProgramReplacementKey.AAKeyMarking);
                    writer.WriteByteArray(contextDataProgramReplacementKey.PIN.GetData());
                    writer.WriteByteArray(contextDataProgramReplacementKey.PUK.GetData());
                    writer.WriteDateTime(contextDataProgramReplacementKey.WaferData.Sort);
                    writer.WriteString(contextDataProgramReplacementKey.WaferData.Lot);
                    writer.WriteByte(contextDataProgramReplacementKey.WaferData.Number);
                    writer.WriteByte(contextDataProgramReplacementKey.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramReplacementKey.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramReplacementKey.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramReplacementKey.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramReplacementKey.AAOptions);
                    writer.WriteByteArray(contextDataProgramReplacementKey.COptions);
                    writer.WriteInt32(contextDataProgramReplacementKey.SerialNo);
                    writer.WriteInt32(contextDataProgramReplacementKey.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramReplacementKey.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramReplacementKey.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramReplacementKey.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramReplacementKey.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramReplacementKey.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramReplacementKey.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramReplacementKey.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramReplacementKey.FirmwareBoardStamp);
                    // These eight trailing fields come after the firmware board stamp.
                    // DecodeProgramReplacementKey reads them in the same order after its shared
                    // part.
                    writer.WriteInt32(contextDataProgramReplacementKey.CurrentMasterUID);
                    writer.WriteInt32(contextDataProgramReplacementKey.CurrentReplacementUID);
                    writer.WriteInt32(contextDataProgramReplacementKey.CurrentMasterID);
                    writer.WriteInt32(contextDataProgramReplacementKey.CurrentReplacementID);
                    // Here the token key's company and F code go through GeneralCLIQSOConversions,
                    // whereas the Login case uses CLIQAPIConversions for its token key bytes.
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramReplacementKey.TokenKeyAACompany));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramReplacementKey.TokenKeyFCode));
                    writer.WriteInt32(contextDataProgramReplacementKey.TokenKeyGroup);
                    writer.WriteInt32(contextDataProgramReplacementKey.TokenKeyUID);

                    break;
                case MulticommandOperation.ProgramRemotePD:
                    // Context data for ProgramRemotePD.
                    var contextDataProgramRemotePD = context.GetContextData<OperationContextDataProgramRemotePD>();

                    // RemotePD carries no wafer data, PIN, PUK or firmware board fields. After the
                    // identity it writes the product ID, two flags and three strings; the last
                    // string is the marking, which the decoder stores in Marking.
                    writer.WriteInt32(contextDataProgramRemotePD.IDInstallation);
                    writer.WriteInt32(contextDataProgramRemotePD.IDSystem);
                    writer.WriteInt32(contextDataProgramRemotePD.IDRemotePD);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramRemotePD.RemotePDAACompanyCode));
                    writer.WriteInt32(contextDataProgramRemotePD.RemotePDGroup);
                    writer.WriteInt32(contextDataProgramRemotePD.RemotePDUID);
                    writer.WriteInt32(contextDataProgramRemotePD.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramRemotePD.FirmwareDownloaded);
                    writer.WriteBool(contextDataProgramRemotePD.UseAlternativeFCode);
                    writer.WriteString(contextDataProgramRemotePD.MACAddress);
                    writer.WriteString(contextDataProgramRemotePD.SerialNumber);
                    writer.WriteString(contextDataProgramRemotePD.RemotePDMarking);

                    break;
                case MulticommandOperation.ProgramReplacementKeyForPaperKeys:
                    // Context data for ProgramReplacementKeyForPaperKeys.
                    var contextDataProgramReplacementKeyForPaperKeys = context.GetContextData<OperationContextDataProgramReplacementKeyForPaperKeys>();

                    // Same field sequence as ProgramAAKey, without the current master, replacement
                    // and token key fields that the ProgramReplacementKey case appends.
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.IDAAKey);
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramReplacementKeyForPaperKeys.AAKeyAACompanyCode));
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.AAKeyGroup);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.AAKeyUID);
                    writer.WriteString(contextDataProgramReplacementKeyForPaperKeys.AAKeyMarking);
                    writer.WriteByteArray(contextDataProgramReplacementKeyForPaperKeys.PIN.GetData());
                    writer.WriteByteArray(contextDataProgramReplacementKeyForPaperKeys.PUK.GetData());
                    writer.WriteDateTime(contextDataProgramReplacementKeyForPaperKeys.WaferData.Sort);
                    writer.WriteString(contextDataProgramReplacementKeyForPaperKeys.WaferData.Lot);
                    writer.WriteByte(contextDataProgramReplacementKeyForPaperKeys.WaferData.Number);
                    writer.WriteByte(contextDataProgramReplacementKeyForPaperKeys.WaferData.CoordinateX);
                    writer.WriteByte(contextDataProgramReplacementKeyForPaperKeys.WaferData.CoordinateY);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.IDElectronicProduct);
                    writer.WriteBool(contextDataProgramReplacementKeyForPaperKeys.FirmwareDownloaded);
                    writer.WriteByteArray(contextDataProgramReplacementKeyForPaperKeys.AAOptions);
                    writer.WriteByteArray(contextDataProgramReplacementKeyForPaperKeys.COptions);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.SerialNo);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.HardwareCompVersion);
                    writer.WriteDateTime(contextDataProgramReplacementKeyForPaperKeys.HardwareBoardDateStamp);
                    writer.WriteByte(CLIQProgrammingSOConversions.DownloadedStatusToByte(contextDataProgramReplacementKeyForPaperKeys.FirmwareDownloadedStatus));
                    writer.WriteByte(GeneralCLIQSOConversions.AACompanyCodeSOToByte(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardAACode));
                    writer.WriteByte(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardFCode));
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardFlavorCode);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardMajorVersion);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardMinorVersion);
                    writer.WriteInt32(contextDataProgramReplacementKeyForPaperKeys.FirmwareBoardStamp);


                    break;
                case MulticommandOperation.GetSIQFileContent:
                    // Context data for GetSIQFileContent.
                    var contextDataGetSIQFileContent = context.GetContextData<OperationContextDataGetSIQFileContent>();

                    writer.WriteString(contextDataGetSIQFileContent.CYMENEX);
                    // The secret data is unwrapped with GetData and written as plain bytes after
                    // CYMENEX. DecodeGetSIQFileContent assigns the read array to SecretData.
                    writer.WriteByteArray(contextDataGetSIQFileContent.SecretData.GetData());
                    break;
                case MulticommandOperation.ExecuteProtectedCommand:
                    // Context data for ExecuteProtectedCommand.
                    var contextDataOperationExecuteProtectedCommand = context.GetContextData<OperationContextManager.OperationContextDataClasses.OperationContextDataExecuteProtectedCommand>();
                    // The result count is written first, so DecodeExecuteProtectedCommandResult
                    // knows how many triples of result bytes, result code and index follow.
                    writer.WriteInt32(contextDataOperationExecuteProtectedCommand.ProtectedCommandResults.Count);
                    foreach (var protectedCommandResult in contextDataOperationExecuteProtectedCommand.ProtectedCommandResults)
                    {
                        writer.WriteByteArray(protectedCommandResult.CommandResult.GetData());
                        writer.WriteInt32(protectedCommandResult.CommandResultCode);
                        // An empty Index is written as EmptyValue. For example, results with
                        // Some(3) and None give 3 and -1, which decode back to Some(3) and None.
                        writer.WriteInt32(protectedCommandResult.Index.ValueOr(EmptyValue));
                    }
                    break;
                default:
                    // Any operation without a case throws here with its byte value, and no array
                    // is produced. A new operation needs a case here plus a decoder that reads the
                    // same field order.
                    throw new OnlineSecureServerOperationContextOperationNotValidException((byte)context.Operation);
            }

            // Stream to byte array.
            memStream.Position = 0;
            // The stream was rewound just above, so this buffer receives every written byte from
            // the start; its size is the stream length at this point.
            var data = new byte[memStream.Length];
            // A short read raises the same exception type, built without an operation value, so no
            // partial array is returned.
            if (memStream.Read(data, 0, data.Length) != data.Length)
            {
                throw new OnlineSecureServerOperationContextOperationNotValidException();
            }

            return data;
        }

        /// <summary>
        /// Decodes Login related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the LoginOperation class decoded from the'data' array.</returns>
        public static MulticommandResultSecureLogin DecodeLogin(byte[] data)
        {
            // Reads the Login layout. The nested TokenKey = { ... } initializer sets properties on
            // the TokenKey instance the new result already holds rather than creating one, so the
            // result type has to create TokenKey itself.
            var stream = new MemoryStream(data);
            // Object initializer members run in the order written, and here that order is also the
            // read order. Reordering initializer lines changes which bytes land in which field.
            var reader = new StreamReader(stream);

            // Return data.
            var loginData = new MulticommandResultSecureLogin
            {
                // Token Key.
                TokenKey =
                {
                    AACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                    FCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte()),
                    Group = reader.ReadInt32(),
                    UID = reader.ReadInt32(),
                    CYMENEX = reader.ReadString()
                },
                // Program Type.
                ProgramType = InstallationSOConversions.ByteToInstallationSOType(reader.ReadByte()),
                // Is Master AAKey Replacement.
                IsMasterAAKeyReplacement = reader.ReadBool()
            };

            return loginData;
        }
        
        /// <summary>
        /// Decodes AuthenticateTokenKey operation related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the AuthenticateTokenKeyOperation class decoded from the'data' array.</returns>
        public static MulticommandResultSecureAuthenticateTokenKey DecodeAuthenticateTokenKey(byte[] data)
        {
            // The sub-operation byte is cast straight to AuthenticateTokenKeySubOperation. A cast
            // does not check that the value is a defined member, so any byte yields some enum
            // value.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var authenticateTokenKeyData = new MulticommandResultSecureAuthenticateTokenKey
            {
                // Subroutine.
                SubOperation = (AuthenticateTokenKeySubOperation)reader.ReadByte(),

                // Subdata.
                SubData = reader.ReadByteArray()
            };

            return authenticateTokenKeyData;
        }

        /// <summary>
        /// Decodes SearchForCLIQProgrammingPreparationData related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the CLIQPreparation class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCLIQPreparation DecodeCLIQPreparation(byte[] data)
        {
            // Reads the element type byte, the unsigned serial number and the marking, in the
            // order the CLIQPreparation case writes them.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var flushKeyData = new MulticommandResultSecureCLIQPreparation
            {
                ElementType = CLIQPreparationSOConversions.ByteToCLIQPreparationElementTypeSO(reader.ReadByte()),
                SerialNo = reader.ReadUInt32(),
                ElementMarking = reader.ReadString()
            };

            return flushKeyData;
        }

        /// <summary>
        /// Decodes SearchForCLIQProgrammingPreparationDataRemotePD related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the CLIQPreparationRemotePD class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCLIQPreparationRemotePD DecodeCLIQPreparationRemotePD(byte[] data)
        {
            // The serial number and MAC address are both strings here, read serial first and MAC
            // second, followed by the marking.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var flushKeyData = new MulticommandResultSecureCLIQPreparationRemotePD
            {
                ElementType = CLIQPreparationSOConversions.ByteToCLIQPreparationElementTypeSO(reader.ReadByte()),
                SerialNo = reader.ReadString(),
                MACAddress = reader.ReadString(),
                ElementMarking = reader.ReadString()
            };

            return flushKeyData;
        }

        /// <summary>
        /// Decodes DeleteAAKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteAAKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteAAKey DecodeDeleteAAKey(byte[] data)
        {
            // The second int, written from PreviousAAKeyState, lands in AAKeyPreviousSecureStat.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteAAKeyData = new MulticommandResultSecureDeleteAAKey
            {
                IDAAKey = reader.ReadInt32(),
                AAKeyPreviousSecureStat = reader.ReadInt32()
            };

            return deleteAAKeyData;
        }

        /// <summary>
        /// Decodes DeleteRKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteRKeyData class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteRKey DecodeDeleteRKey(byte[] data)
        {
            // The second int, written from PreviousRKeyState, lands in RKeyPreviousSecureStat.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteRKeyData = new MulticommandResultSecureDeleteRKey
            {
                IDRKey = reader.ReadInt32(),
                RKeyPreviousSecureStat = reader.ReadInt32()
            };

            return deleteRKeyData;
        }

        /// <summary>
        /// Decodes GenerateNewPINCodeBatch related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the GenerateNewPINCodeBatch class decoded from the'data' array.</returns>
        public static MulticommandResultSecureGenerateNewPINCodesBatch DecodeGenerateNewPINCodeBatch(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // The result is built with plain assignments so the flag can be tested before the
            // optional block. IDCardInformation and its PINCodes are written into directly, so the
            // new result must already create them.
            var generateNewPINCodeBatch = new MulticommandResultSecureGenerateNewPINCodesBatch();
            generateNewPINCodeBatch.IDCard = reader.ReadString();
            generateNewPINCodeBatch.IDCardPINCodesInformationAvailable = reader.ReadBool();
            if (generateNewPINCodeBatch.IDCardPINCodesInformationAvailable)
            {
                generateNewPINCodeBatch.IDCardInformation.CYMENEX = reader.ReadString();
                generateNewPINCodeBatch.IDCardInformation.IDCard = reader.ReadString();
                generateNewPINCodeBatch.IDCardInformation.IDCardStatus = CLIQAPIConversions.ByteToCLIQAPIIDCardStatus(reader.ReadByte());
                generateNewPINCodeBatch.IDCardInformation.NextIDCardPINCodePosition = reader.ReadInt32();
                generateNewPINCodeBatch.IDCardInformation.IDCardPINCodeListID = reader.ReadInt32();
                generateNewPINCodeBatch.IDCardInformation.PINCodes.NumPINCodes = reader.ReadInt32();
                generateNewPINCodeBatch.IDCardInformation.PINCodes.PINCodeLength = reader.ReadByte();
                generateNewPINCodeBatch.IDCardInformation.PINCodes.Threshold = reader.ReadByte();
                // Counting from 1 to NumPINCodes runs the loop NumPINCodes times, the same number
                // of passes as the encoder's 0-based loop. Each code is appended to the existing
                // PINCodes list.
                for (var i = 1; i <= generateNewPINCodeBatch.IDCardInformation.PINCodes.NumPINCodes; i++)
                {
                    generateNewPINCodeBatch.IDCardInformation.PINCodes.PINCodes.Add(reader.ReadString());
                }
            }

            return generateNewPINCodeBatch;
        }

        /// <summary>
        /// Decodes OpenSystemByIDCard related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the OpenSystemByIDCard class decoded from the'data' array.</returns>
        public static MulticommandResultSecureOpenSystemByIDCard DecodeOpenSystemByIDCard(byte[] data)
        {
            // Reads the seven OpenSystemByIDCard fields in order. The card ID goes into the
            // result's idCard member, and the PIN code comes back as a plain string.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var openSystemIDCardData = new MulticommandResultSecureOpenSystemByIDCard
            {
                CYMENEX = reader.ReadString(),
                idCard = reader.ReadString(),
                UseIDCardPinCodes = reader.ReadBool(),
                NumTries = reader.ReadInt32(),
                PINCode = reader.ReadString(),
                ShowThresholdMessage = reader.ReadBool(),
                Position = reader.ReadInt32()
            };

            return openSystemIDCardData;
        }

        /// <summary>
        /// Decodes OpenResellerSystemByFactory related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the OperationContextDataOpenResellerSystemByFactory class decoded from the'data' array.</returns>
        public static MulticommandResultSecureOpenResellerSystemByFactory DecodeOpenResellerSystemByFactory(byte[] data)
        {
            // Reads CYMENEX, then the installation ID, then the system ID.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var openResellerSystemByFactoryData = new MulticommandResultSecureOpenResellerSystemByFactory
            {
                CYMENEX = reader.ReadString(),
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32()
            };

            return openResellerSystemByFactoryData;
        }

        /// <summary>
        /// Decodes CreateDownloader related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the CreateDownloader class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCreateDownloader DecodeCreateDownloader(byte[] data)
        {
            // Reads the downloader metadata. BinaryLength is only a size, and no binary bytes
            // follow it.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var createDownloaderData = new MulticommandResultSecureCreateDownloader
            {
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                IDDownloader = reader.ReadInt32(),
                Name = reader.ReadString(),
                MajorVersion = reader.ReadInt32(),
                MinorVersion = reader.ReadInt32(),
                VersionStamp = reader.ReadInt32(),
                Filename = reader.ReadString(),
                Active = reader.ReadBool(),
                Notes = reader.ReadString(),
                BinaryLength = reader.ReadInt32()
            };

            return createDownloaderData;
        }

        /// <summary>
        /// Decodes CreateBootloader related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the CreateBootloader class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCreateBootloader DecodeCreateBootloader(byte[] data)
        {
            // The bootloader type byte is read before the company byte, matching the encoder.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var createBootloaderData = new MulticommandResultSecureCreateBootloader
            {
                BootloaderType = BootloaderSOConversions.ByteToBootloaderType(reader.ReadByte()),
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                IDBootloader = reader.ReadInt32(),
                Name = reader.ReadString(),
                MajorVersion = reader.ReadInt32(),
                MinorVersion = reader.ReadInt32(),
                VersionStamp = reader.ReadInt32(),
                Filename = reader.ReadString(),
                Active = reader.ReadBool(),
                Notes = reader.ReadString(),
                BinaryLength = reader.ReadInt32()
            };

            return createBootloaderData;
        }


        /// <summary>
        /// Decodes CreateFirmware related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the CreateFirmware class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCreateFirmware DecodeCreateFirmware(byte[] data)
        {
            // The company byte comes first, then the firmware type, which is the reverse of the
            // bootloader order. The flags and type bytes after BinaryLength are read last.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var createFirmwareData = new MulticommandResultSecureCreateFirmware
            {
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                FirmwareType = FirmwareSOConversions.ByteToFirmwareTypeSO(reader.ReadByte()),
                IDFirmware = reader.ReadInt32(),
                Name = reader.ReadString(),
                MajorVersion = reader.ReadInt32(),
                MinorVersion = reader.ReadInt32(),
                VersionStamp = reader.ReadInt32(),
                Filename = reader.ReadString(),
                Active = reader.ReadBool(),
                Notes = reader.ReadString(),
                BinaryLength = reader.ReadInt32(),
                Unreleased = reader.ReadBool(),
                SupportCLIQGo = reader.ReadBool(),
                SupportRemotePDAlternativeFCodes = reader.ReadBool(),
                RemotePDOptionsType = FirmwareSOConversions.ByteToRemotePDOptionsTypeSO(reader.ReadByte()),
                ASICType = FirmwareSOConversions.ByteToASICTypeSO(reader.ReadByte()),
                ForCLIQConnectKeys = reader.ReadBool()
            };

            return createFirmwareData;
        }


        /// <summary>
        /// Decodes DeleteDownloader related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteDownloader class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteDownloader DecodeDeleteDownloader(byte[] data)
        {
            // Reads the company byte, the downloader ID and the binary data array.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteDownloaderData = new MulticommandResultSecureDeleteDownloader
            {
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                IDDownloader = reader.ReadInt32(),
                BinaryData = reader.ReadByteArray()
            };

            return deleteDownloaderData;
        }

        /// <summary>
        /// Decodes DeleteBootloader related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteBootloader class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteBootloader DecodeDeleteBootloader(byte[] data)
        {
            // Reads the company byte, the bootloader ID and the binary data array.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteBootloaderData = new MulticommandResultSecureDeleteBootloader
            {
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                IDBootloader = reader.ReadInt32(),
                BinaryData = reader.ReadByteArray()
            };

            return deleteBootloaderData;
        }




        /// <summary>
        /// Decodes DeleteFirmware related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteFirmware class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteFirmware DecodeDeleteFirmware(byte[] data)
        {
            // Reads the company byte, the firmware ID and the binary data array.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteFirmwareData = new MulticommandResultSecureDeleteFirmware
            {
                AACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                IDFirmware = reader.ReadInt32(),
                BinaryData = reader.ReadByteArray()
            };

            return deleteFirmwareData;
        }

        /// <summary>
        /// Decodes GetAuditEventsRange related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the GetAuditEventsRange class decoded from the'data' array.</returns>
        public static MulticommandResultSecureGetAuditEventsRange DecodeGetAuditEventsRange(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            var auditEvents = new MulticommandResultSecureGetAuditEventsRange();
            // The filter fields are read in a fixed order whether or not each Use flag is set,
            // because the encoder always writes them all.
            auditEvents.FilterInformation.UseEventTypeFilter = reader.ReadBool();
            auditEvents.FilterInformation.EventTypeFilter = AuditEventsSOConversions.IntToAuditEventSOType(reader.ReadInt32(), false);
            auditEvents.FilterInformation.UseDateTimeFilter = reader.ReadBool();
            // The From and To filters receive a DateTime even when the encoded filter was null,
            // since a null filter was written as DateTime.MinValue.
            auditEvents.FilterInformation.FromDateTimeFilter = reader.ReadDateTime();
            auditEvents.FilterInformation.ToDateTimeFilter = reader.ReadDateTime();
            auditEvents.FilterInformation.UseCYMENEXFilter = reader.ReadBool();
            auditEvents.FilterInformation.CYMENEXFilter = reader.ReadString();
            auditEvents.FilterInformation.UseUserFilter = reader.ReadBool();
            auditEvents.FilterInformation.UserIDInstallationFilter = reader.ReadInt32();
            auditEvents.FilterInformation.UserIDFilter = reader.ReadInt32();
            auditEvents.RangeFrom = reader.ReadInt32();
            auditEvents.RangeTo = reader.ReadInt32();

            // The count drives the loop below. Zero or a negative count reads no records and goes
            // straight on to TotalAuditEvents.
            var numAuditEvents = reader.ReadInt32();

            // Counting from 1 to numAuditEvents gives the same number of passes as the encoder's
            // 0-based loop. Each pass reads one eight-field record in the encoder's order.
            for (var i = 1; i <= numAuditEvents; i++)
            {
                var idAuditEvent = reader.ReadInt32();
                // Uses true as the second argument, matching the per-event conversion in
                // EncodeData; the filter's type above used false.
                var eventType = AuditEventsSOConversions.IntToAuditEventSOType(reader.ReadInt32(), true);
                var eventDateTime = reader.ReadDateTime();
                var AEMKS = reader.ReadString();
                var userIDInstallation = reader.ReadInt32();
                var userID = reader.ReadInt32();
                var eventResult = reader.ReadInt32();
                var eventData = reader.ReadByteArray();

                // The record's CYMENEX string, held in AEMKS, is passed as the fourth constructor
                // argument. The new event is then appended to the result's AuditEvents list, which
                // the result must already hold.
                var auditEventSO = new AuditEventSO(idAuditEvent, eventType, eventDateTime, AEMKS, userIDInstallation, userID, eventResult, eventData);
                auditEvents.AuditEvents.Add(auditEventSO);
            }

            // Read only after every record, because the encoder writes it after the list.
            auditEvents.TotalAuditEvents = reader.ReadInt32();

            return auditEvents;
        }

        /// <summary>
        /// Decodes DeleteSystem related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the DeleteSystem class decoded from the'data' array.</returns>
        public static MulticommandResultSecureDeleteSystem DecodeDeleteSystem(byte[] data)
        {
            // Layout: installation ID, system ID, CYMENEX, the set-as-deleted flag and a system type
            // byte, decoded with false as the second argument.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var deleteSystemData = new MulticommandResultSecureDeleteSystem
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32(),
                CYMENEX = reader.ReadString(),
                SetAsDeleted = reader.ReadBool(),
                SystemType = SystemSOConversions.ByteToSystemSOType(reader.ReadByte(), false)
            };

            return deleteSystemData;
        }

        /// <summary>
        /// Decodes SetSystemAsDeleted related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the SetSystemAsDeleted class decoded from the'data' array.</returns>
        public static MulticommandResultSecureSetSystemAsDeleted DecodeSetSystemAsDeleted(byte[] data)
        {
            // Reads the installation ID, then the system ID.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var setSystemAsDeletedData = new MulticommandResultSecureSetSystemAsDeleted
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32()
            };

            return setSystemAsDeletedData;
        }

        /// <summary>
        /// Decodes ProgramAAKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramAAKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramAAKey DecodeProgramAAKey(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var programAAKeyData = new MulticommandResultSecureProgramAAKey
            {
                IDAAKey = reader.ReadInt32(),
                AAKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                AAKeyGroup = reader.ReadInt32(),
                AAKeyUID = reader.ReadInt32(),
                AAKeyMarking = reader.ReadString()
            };
            // PIN and PUK arrive as byte arrays and become text through ASCII. Any byte above 127
            // turns into '?', and an empty array gives an empty string.
            var pinByte = reader.ReadByteArray();
            string pin = Encoding.ASCII.GetString(pinByte);
            programAAKeyData.PIN = pin;

            var pukByte = reader.ReadByteArray();
            string puk = Encoding.ASCII.GetString(pukByte);
            programAAKeyData.PUK = puk;
            // From here on, fields are set one by one on the result's WaferData and its own
            // properties, in the shared programming order used by the encoder.
            programAAKeyData.WaferData.Sort = reader.ReadDateTime();
            programAAKeyData.WaferData.Lot = reader.ReadString();
            programAAKeyData.WaferData.Number = reader.ReadByte();
            programAAKeyData.WaferData.CoordinateX = reader.ReadByte();
            programAAKeyData.WaferData.CoordinateY = reader.ReadByte();
            programAAKeyData.IDElectronicProduct = reader.ReadInt32();
            programAAKeyData.FirmwareDownloaded = reader.ReadBool();
            programAAKeyData.AAOptions = reader.ReadByteArray();
            programAAKeyData.COptions = reader.ReadByteArray();
            programAAKeyData.SerialNo = reader.ReadInt32();
            // The context's HardwareCompVersion and HardwareBoardDateStamp values land in
            // HwCompVersion and HwBoardDateStamp here.
            programAAKeyData.HwCompVersion = reader.ReadInt32();
            programAAKeyData.HwBoardDateStamp = reader.ReadDateTime();
            programAAKeyData.FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte());
            programAAKeyData.FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte());
            programAAKeyData.FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte());
            programAAKeyData.FirmwareBoardFlavorCode = reader.ReadInt32();
            programAAKeyData.FirmwareBoardMajorVersion = reader.ReadInt32();
            programAAKeyData.FirmwareBoardMinorVersion = reader.ReadInt32();
            programAAKeyData.FirmwareBoardStamp = reader.ReadInt32();

            return programAAKeyData;
        }

        /// <summary>
        /// Decodes ProgramRKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramRKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramRKey DecodeProgramRKey(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var programRKeyData = new MulticommandResultSecureProgramRKey
            {
                IDRKey = reader.ReadInt32(),
                RKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                RKeyGroup = reader.ReadInt32(),
                RKeyUID = reader.ReadInt32(),
                RKeyMarking = reader.ReadString()
            };
            // Same read sequence as DecodeProgramAAKey under RKey names: PIN, then PUK as ASCII
            // text, then wafer data and board fields.
            var pinByte = reader.ReadByteArray();
            string pin = Encoding.ASCII.GetString(pinByte);
            programRKeyData.PIN = pin;

            var pukByte = reader.ReadByteArray();
            string puk = Encoding.ASCII.GetString(pukByte);
            programRKeyData.PUK = puk;

            programRKeyData.WaferData.Sort = reader.ReadDateTime();
            programRKeyData.WaferData.Lot = reader.ReadString();
            programRKeyData.WaferData.Number = reader.ReadByte();
            programRKeyData.WaferData.CoordinateX = reader.ReadByte();
            programRKeyData.WaferData.CoordinateY = reader.ReadByte();
            programRKeyData.IDElectronicProduct = reader.ReadInt32();
            programRKeyData.FirmwareDownloaded = reader.ReadBool();
            programRKeyData.AAOptions = reader.ReadByteArray();
            programRKeyData.COptions = reader.ReadByteArray();
            programRKeyData.SerialNo = reader.ReadInt32();
            programRKeyData.HwCompVersion = reader.ReadInt32();
            programRKeyData.HwBoardDateStamp = reader.ReadDateTime();
            programRKeyData.FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte());
            programRKeyData.FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte());
            programRKeyData.FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte());
            programRKeyData.FirmwareBoardFlavorCode = reader.ReadInt32();
            programRKeyData.FirmwareBoardMajorVersion = reader.ReadInt32();
            programRKeyData.FirmwareBoardMinorVersion = reader.ReadInt32();
            programRKeyData.FirmwareBoardStamp = reader.ReadInt32();

            return programRKeyData;
        }


        /// <summary>
        /// Decodes GetPINPUK related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the GetPINPUK class decoded from the'data' array.</returns>
        public static MulticommandResultSecureGetPINPUK DecodeGetPINPUK(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var getPINPUKData = new MulticommandResultSecureGetPINPUK
            {
                IDAAKey = reader.ReadInt32(),
                Group = reader.ReadInt32(),
                ID = reader.ReadInt32(),
                FCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte()),
            };
            // After the four header fields, the PIN and PUK arrays are read and turned into ASCII
            // strings.
            var pinResult = reader.ReadByteArray();
            string pin = Encoding.ASCII.GetString(pinResult);
            getPINPUKData.PIN = pin;
            var pukResult = reader.ReadByteArray();
            string puk = Encoding.ASCII.GetString(pukResult);
            getPINPUKData.PUK = puk;

            return getPINPUKData;
        }

        /// <summary>
        /// Decodes ListPINPUK related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ListPINPUK class decoded from the'data' array.</returns>
        public static MulticommandResultSecureListPINPUK DecodeListPINPUK(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var listPINPUKData = new MulticommandResultSecureListPINPUK
            {
                IDInstallation = reader.ReadInt32(),
                InstallationName = reader.ReadString()
            };

            // Read after the installation ID and name; it gives the number of six-field items that
            // follow.
            var numPINPUKs = reader.ReadInt32();

            for (var i = 1; i <= numPINPUKs; i++)
            {
                // Each pass reads group, ID, key name and marking, then PIN and PUK as byte arrays
                // converted with ASCII. A count of zero leaves the list empty.
                var pinPukGroup = reader.ReadInt32();
                var pinPukId = reader.ReadInt32();
                var pinPukKeyName = reader.ReadString();
                var pinPukKeyMarking = reader.ReadString();
                var resultPIN = reader.ReadByteArray();
                string pin = Encoding.ASCII.GetString(resultPIN);
                var resultPUK = reader.ReadByteArray();
                string puk = Encoding.ASCII.GetString(resultPUK);
                // Each item is built as a PinPukListItemSO and appended to the result's
                // PinPukList, which the new result must already hold.
                var pinPukList = new PinPukListItemSO(pinPukGroup, pinPukId, pinPukKeyName, pinPukKeyMarking, pin, puk);
                listPINPUKData.PinPukList.Add(pinPukList);
            }

            return listPINPUKData;
        }

        /// <summary>
        /// Decodes ChangePIN related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ChangePIN class decoded from the'data' array.</returns>
        public static MulticommandResultSecureChangePIN DecodeChangePIN(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var changePINData = new MulticommandResultSecureChangePIN
            {
                IDAAKey = reader.ReadInt32()
            };

            return changePINData;
        }

        /// <summary>
        /// Decodes ProgramElectronicKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramElectronicKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramElectronicKey DecodeProgramElectronicKey(byte[] data)
        {
            // Reads the ElectronicKey layout in one initializer. The WaferData = { ... } block
            // sets members on the WaferData the result already has rather than creating a new one,
            // and it reads in the middle of the sequence, between the marking and the product ID.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var programElectronicKeyData = new MulticommandResultSecureProgramElectronicKey
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32(),
                IDElectronicKey = reader.ReadInt32(),
                ElectronicKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                ElectronicKeyGroup = reader.ReadInt32(),
                ElectronicKeyUID = reader.ReadInt32(),
                ElectronicKeyMarking = reader.ReadString(),
                WaferData =
                {
                    Sort =  reader.ReadDateTime(),
                    Lot = reader.ReadString(),
                    Number = reader.ReadByte(),
                    CoordinateX = reader.ReadByte(),
                    CoordinateY = reader.ReadByte()
                },
                IDElectronicProduct = reader.ReadInt32(),
                FirmwareDownloaded = reader.ReadBool(),
                AAOptions = reader.ReadByteArray(),
                COptions = reader.ReadByteArray(),
                SerialNo = reader.ReadInt32(),
                HwCompVersion = reader.ReadInt32(),
                HwBoardDateStamp = reader.ReadDateTime(),
                FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte()),
                FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte()),
                FirmwareBoardFlavorCode = reader.ReadInt32(),
                FirmwareBoardMajorVersion = reader.ReadInt32(),
                FirmwareBoardMinorVersion = reader.ReadInt32(),
                FirmwareBoardStamp = reader.ReadInt32(),
                DSTStart = reader.ReadDateTime(),
                DSTEnd = reader.ReadDateTime()
            };
            return programElectronicKeyData;
        }

        /// <summary>
        /// Decodes ProgramCylinderSide related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramCylinderSide class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramCylinderSide DecodeProgramCylinderSide(byte[] data)
        {
            // Unlike the other programming decoders, this one passes false as a second argument
            // when converting FirmwareBoardAACode. The side byte is read between the cylinder ID
            // and the company byte.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var programCylinderSideData = new MulticommandResultSecureProgramCylinderSide
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32(),
                IDCylinder = reader.ReadInt32(),
                Side = CylinderSOConversions.ByteToProgrammingCylinderSideSO(reader.ReadByte()),
                CylinderAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                CylinderGroup = reader.ReadInt32(),
                CylinderUID = reader.ReadInt32(),
                CylinderMarking = reader.ReadString(),
                WaferData =
                {
                    Sort =  reader.ReadDateTime(),
                    Lot = reader.ReadString(),
                    Number = reader.ReadByte(),
                    CoordinateX = reader.ReadByte(),
                    CoordinateY = reader.ReadByte()
                },
                IDElectronicProduct = reader.ReadInt32(),
                FirmwareDownloaded = reader.ReadBool(),
                AAOptions = reader.ReadByteArray(),
                COptions = reader.ReadByteArray(),
                SerialNo = reader.ReadInt32(),
                HwCompVersion = reader.ReadInt32(),
                HwBoardDateStamp = reader.ReadDateTime(),
                FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte()),
                FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte(), false),
                FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte()),
                FirmwareBoardFlavorCode = reader.ReadInt32(),
                FirmwareBoardMajorVersion = reader.ReadInt32(),
                FirmwareBoardMinorVersion = reader.ReadInt32(),
                FirmwareBoardStamp = reader.ReadInt32(),
                ReprogramCyl = reader.ReadBool()
            };

            return programCylinderSideData;
        }

        /// <summary>
        /// Decodes ProgramCKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramCKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramCKey DecodeProgramCKey(byte[] data)
        {
            // Same read sequence as DecodeProgramElectronicKey without the two DST dates.
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var programCKeyData = new MulticommandResultSecureProgramCKey
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32(),
                IDCKey = reader.ReadInt32(),
                CKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                CKeyGroup = reader.ReadInt32(),
                CKeyUID = reader.ReadInt32(),
                CKeyMarking = reader.ReadString(),
                WaferData =
                {
                    Sort =  reader.ReadDateTime(),
                    Lot = reader.ReadString(),
                    Number = reader.ReadByte(),
                    CoordinateX = reader.ReadByte(),
                    CoordinateY = reader.ReadByte()
                },
                IDElectronicProduct = reader.ReadInt32(),
                FirmwareDownloaded = reader.ReadBool(),
                AAOptions = reader.ReadByteArray(),
                COptions = reader.ReadByteArray(),
                SerialNo = reader.ReadInt32(),
                HwCompVersion = reader.ReadInt32(),
                HwBoardDateStamp = reader.ReadDateTime(),
                FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte()),
                FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte()),
                FirmwareBoardFlavorCode = reader.ReadInt32(),
                FirmwareBoardMajorVersion = reader.ReadInt32(),
                FirmwareBoardMinorVersion = reader.ReadInt32(),
                FirmwareBoardStamp = reader.ReadInt32()
            };

            return programCKeyData;
        }

        /// <summary>
        /// Decodes ListPINPUKFromCylinder related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ListPINPUKFromCylinder class decoded from the'data' array.</returns>
        public static MulticommandResultSecureCKeyListPINPUK DecodeCKeyListPINPUK(byte[] data)
        {
            var stream = new MemoryStream(data);
            // Reads the installation ID and name, then the system ID and number, before the item
            // count.
            var reader = new StreamReader(stream);

            // Return data.
            var listPINPUKFromCylinderData = new MulticommandResultSecureCKeyListPINPUK
            {
                IDInstallation = reader.ReadInt32(),
                InstallationName = reader.ReadString(),
                IDSystem = reader.ReadInt32(),
                SystemNumber = reader.ReadString()
            };


            var numPINPUKs = reader.ReadInt32();

            // Same per-item reads as DecodeListPINPUK, appended to the result's PinPukList; a
            // count of zero leaves the list empty.
            for (var i = 1; i <= numPINPUKs; i++)
            {
                var pinPukGroup = reader.ReadInt32();
                var pinPukId = reader.ReadInt32();
                var pinPukKeyName = reader.ReadString();
                var pinPukKeyMarking = reader.ReadString();
                var resultPIN = reader.ReadByteArray();
                var pin = Encoding.ASCII.GetString(resultPIN);
                var resultPUK = reader.ReadByteArray();
                var puk = Encoding.ASCII.GetString(resultPUK);
                var pinPukList = new PinPukListItemSO(pinPukGroup, pinPukId, pinPukKeyName, pinPukKeyMarking, pin, puk);
                listPINPUKFromCylinderData.PinPukList.Add(pinPukList);
            }

            return listPINPUKFromCylinderData;
        }

        /// <summary>
        /// Decodes WipeElement related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the WipeElement class decoded from the'data' array.</returns>
        public static MulticommandResultSecureWipeElement DecodeWipeElement(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Nothing is read from data, because the WipeElement case writes no fields; any
            // content in the array is ignored.
            var wipeElementData = new MulticommandResultSecureWipeElement();

            return wipeElementData;
        }

        /// <summary>
        /// Decodes ProgramReplacementKey related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramReplacementKey class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramReplacementKey DecodeProgramReplacementKey(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Reads the ProgramAAKey sequence first, then the eight replacement and token key
            // fields.
            var prepareECyForProgData = new MulticommandResultSecureProgramReplacementKey
            {
                IDAAKey = reader.ReadInt32(),
                AAKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                AAKeyGroup = reader.ReadInt32(),
                AAKeyUID = reader.ReadInt32(),
                AAKeyMarking = reader.ReadString()
            };

            var pinByte = reader.ReadByteArray();
            string pin = Encoding.ASCII.GetString(pinByte);
            prepareECyForProgData.PIN = pin;

            var pukByte = reader.ReadByteArray();
            string puk = Encoding.ASCII.GetString(pukByte);
            prepareECyForProgData.PUK = puk;
            prepareECyForProgData.WaferData.Sort = reader.ReadDateTime();
            prepareECyForProgData.WaferData.Lot = reader.ReadString();
            prepareECyForProgData.WaferData.Number = reader.ReadByte();
            prepareECyForProgData.WaferData.CoordinateX = reader.ReadByte();
            prepareECyForProgData.WaferData.CoordinateY = reader.ReadByte();
            prepareECyForProgData.IDElectronicProduct = reader.ReadInt32();
            prepareECyForProgData.FirmwareDownloaded = reader.ReadBool();
            prepareECyForProgData.AAOptions = reader.ReadByteArray();
            prepareECyForProgData.COptions = reader.ReadByteArray();
            prepareECyForProgData.SerialNo = reader.ReadInt32();
            prepareECyForProgData.HwCompVersion = reader.ReadInt32();
            prepareECyForProgData.HwBoardDateStamp = reader.ReadDateTime();
            prepareECyForProgData.FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardFlavorCode = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardMajorVersion = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardMinorVersion = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardStamp = reader.ReadInt32();
            // The current master and replacement UIDs and IDs follow the firmware board stamp. The
            // token key's company byte, F code byte, group and UID come last.
            prepareECyForProgData.CurrentMasterUID = reader.ReadInt32();
            prepareECyForProgData.CurrentReplacementUID = reader.ReadInt32();
            prepareECyForProgData.CurrentMasterID = reader.ReadInt32();
            prepareECyForProgData.CurrentReplacementID = reader.ReadInt32();
            prepareECyForProgData.TokenKeyAACompany = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte());
            prepareECyForProgData.TokenKeyFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte());
            prepareECyForProgData.TokenKeyGroup = reader.ReadInt32();
            prepareECyForProgData.TokenKeyUID = reader.ReadInt32();

            return prepareECyForProgData;
        }

        /// <summary>
        /// Decodes ProgramReplacementKeyForPaperKeys related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramReplacementKeyForPaperKeys class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramReplacementKeyForPaperKeys DecodeProgramReplacementKeyForPaperKeys(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Same read sequence as DecodeProgramAAKey; the payload ends after the firmware board
            // stamp.
            var prepareECyForProgData = new MulticommandResultSecureProgramReplacementKeyForPaperKeys
            {
                IDAAKey = reader.ReadInt32(),
                AAKeyAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                AAKeyGroup = reader.ReadInt32(),
                AAKeyUID = reader.ReadInt32(),
                AAKeyMarking = reader.ReadString()
            };

            var pinByte = reader.ReadByteArray();
            string pin = Encoding.ASCII.GetString(pinByte);
            prepareECyForProgData.PIN = pin;

            var pukByte = reader.ReadByteArray();
            string puk = Encoding.ASCII.GetString(pukByte);
            prepareECyForProgData.PUK = puk;

            prepareECyForProgData.WaferData.Sort = reader.ReadDateTime();
            prepareECyForProgData.WaferData.Lot = reader.ReadString();
            prepareECyForProgData.WaferData.Number = reader.ReadByte();
            prepareECyForProgData.WaferData.CoordinateX = reader.ReadByte();
            prepareECyForProgData.WaferData.CoordinateY = reader.ReadByte();
            prepareECyForProgData.IDElectronicProduct = reader.ReadInt32();
            prepareECyForProgData.FirmwareDownloaded = reader.ReadBool();
            prepareECyForProgData.AAOptions = reader.ReadByteArray();
            prepareECyForProgData.COptions = reader.ReadByteArray();
            prepareECyForProgData.SerialNo = reader.ReadInt32();
            prepareECyForProgData.HwCompVersion = reader.ReadInt32();
            prepareECyForProgData.HwBoardDateStamp = reader.ReadDateTime();
            prepareECyForProgData.FirmwareDownloadedStatus = CLIQProgrammingSOConversions.ByteToDownloadedStatus(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardAACode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardFCode = GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(reader.ReadByte());
            prepareECyForProgData.FirmwareBoardFlavorCode = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardMajorVersion = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardMinorVersion = reader.ReadInt32();
            prepareECyForProgData.FirmwareBoardStamp = reader.ReadInt32();

            return prepareECyForProgData;
        }

        /// <summary>
        /// Decodes ProgramRemotePD related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the ProgramRemotePD class decoded from the'data' array.</returns>
        public static MulticommandResultSecureProgramRemotePD DecodeProgramRemotePD(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var prepareRemotePDForProgrammingData = new MulticommandResultSecureProgramRemotePD
            {
                IDInstallation = reader.ReadInt32(),
                IDSystem = reader.ReadInt32(),
                IDRemotePD = reader.ReadInt32(),
                RemotePDAACompanyCode = GeneralCLIQSOConversions.ByteToAACompanyCodeSO(reader.ReadByte()),
                RemotePDGroup = reader.ReadInt32(),
                RemotePDUID = reader.ReadInt32(),
                IDElectronicProduct = reader.ReadInt32(),
                FirmwareDownloaded = reader.ReadBool(),
                UseAlternativeFCode = reader.ReadBool(),
                MACAddress = reader.ReadString(),
                SerialNumber = reader.ReadString(),
                Marking = reader.ReadString()
            };

            return prepareRemotePDForProgrammingData;
        }

        /// <summary>
        /// Decodes GetSIQFileContent related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        /// <returns>An instance of the GetSIQFileContent class decoded from the'data' array.</returns>
        public static MulticommandResultSecureGetSIQFileContent DecodeGetSIQFileContent(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);

            // Return data.
            var getSIQFileContent = new MulticommandResultSecureGetSIQFileContent
            {
                CYMENEX = reader.ReadString(),
                SecretData = reader.ReadByteArray()
            };

            return getSIQFileContent;
        }

        /// <summary>
        /// Decodes ExecuteProtectedCommandResult related data.
        /// </summary>
        /// <param name="data">Encoded data.</param>
        public static OperationContextManagerClasses.OperationContextDataExecuteProtectedCommand DecodeExecuteProtectedCommandResult(byte[] data)
        {
            var stream = new MemoryStream(data);
            var reader = new StreamReader(stream);
            // Unlike the other decoders, this returns OperationContextDataExecuteProtectedCommand,
            // the same type EncodeData asks the context for when handling this operation.
            var executeProtectedCommandDataResult = new OperationContextManagerClasses.OperationContextDataExecuteProtectedCommand();
            var numResults = reader.ReadInt32();
            // Runs numResults times. Each pass reads one triple of result bytes, result code and
            // index; zero or a negative count gives an empty list.
            for (var i = 0; i < numResults; ++i)
            {
                // Each result's bytes are wrapped in a new CLIQAPIProtectedBytes, after the
                // encoder unwrapped them with GetData.
                var protectedResult = new CLIQAPIProtectedBytes(reader.ReadByteArray());
                var resultCode = reader.ReadInt32();
                var resultIndex = reader.ReadInt32();
                // -1 becomes Option.None, and any other value becomes Some(value); for example, 3
                // gives Some(3).
                executeProtectedCommandDataResult.ProtectedCommandResults.Add(new OperationContextManagerClasses.ProtectedCommandResultsDto(protectedResult, resultCode, resultIndex == EmptyValue ? Option.None<int>() : resultIndex.Some()));
            }

            return executeProtectedCommandDataResult;
        }
    }
}
