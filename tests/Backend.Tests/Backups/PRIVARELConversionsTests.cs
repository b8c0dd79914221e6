using System.Collections.Generic;
using System.IO;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.Users;
using OnlineSOs.Enumerations.ElectronicProducts;
using OnlineSOs.Enumerations.Users;
using TransceiverUtils;
using Xunit;
using ZenriTor;
using ZenriTor.Entities;
using ZenriTor.Sections.ElectronicProducts;
using ZenriTor.Sections.ElectronicProducts.Bootloaders;
using ZenriTor.Sections.ElectronicProducts.Downloaders;
using ZenriTor.Sections.Users;
using ZenriTor.Types;
using ZenriTor.Utils;

namespace Backend.Tests.Backups
{
    public class PRIVARELConversionsTests
    {
        [Fact]
        public void AServerUserIsBackedUpWithItsContactInformation()
        {
            var userSO = new UserSO { Username = "ann" };
            userSO.PersonName.FirstName = "Ann";
            userSO.ContactInformationItems.Add(new UserContactInformationItemSO { Type = UserContactInformationItemSOType.USERDEFINED, Name = "Night desk", Value = "555 01 02", Guid = "g-1" });

            var writer = new PRIVAREL();
            writer.SectionDataWrite += (s, e) => e.SectionData = PRIVAREL_Conversions.UserSOToPRIVARELUser(writer, userSO);
            var toc = new PRIVAREL_TOCItem { SectionId = 23, SectionRecords = 1 };
            toc.SectionVersion.MajorVersion = 1;
            toc.SectionVersion.MinorVersion = 1;
            var output = new MemoryStream();
            writer.Write(output, PRIVAREL_FileType.sftsHeimdalBackup, 0, new List<PRIVAREL_TOCItem> { toc });

            var reader = new PRIVAREL();
            var user = new PRIVAREL_Users_1_1(reader);
            reader.BeforeReadSection += (s, e) => e.SectionData = user;
            reader.Read(new MemoryStream(output.ToArray()));

            Assert.Equal("ann", user.UserName);
            Assert.Equal("Ann", user.FirstName);
            Assert.Equal("555 01 02", Assert.Single(ContactInformationParser.RawToContactInformation(user.ContactInformation).Items).Value);
        }

        [Fact]
        public void APairingModeIsRestoredOnlyForCLIQConnectProducts()
        {
            var section = new PRIVAREL_ElectronicProducts_1_2(null);
            section.Clear();
            section.Features_PairingMode = PairingMode.NoPairing;
            section.Features_MotorDriverOptions = new string('0', 32);

            Assert.Null(PRIVAREL_Conversions.PrivarelElectronicProductToElectronicProductSo(section).ElectronicProductKeyFeatures.PairingMode);

            section.ForCLIQConnect = true;
            Assert.Equal(PairingMode.NoPairing, PRIVAREL_Conversions.PrivarelElectronicProductToElectronicProductSo(section).ElectronicProductKeyFeatures.PairingMode);
        }

        [Fact]
        public void DeletedLoadersAreBackedUpAsDeleted()
        {
            var downloader = (PRIVAREL_Downloaders_1_0)PRIVAREL_Conversions.DownloaderSOToPRIVARELDownloader(null, new DownloaderSO { Deleted = true }, new byte[0]);
            var bootloader = (PRIVAREL_Bootloaders_1_0)PRIVAREL_Conversions.BootloaderSOToPRIVARELDownloader(null, new BootloaderSO { Deleted = true }, new byte[0]);

            Assert.True(downloader.Deleted);
            Assert.True(bootloader.Deleted);
        }
    }
}
