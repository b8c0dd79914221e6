using DataModel.ElectronicProducts;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOUtils.Conversions;
using Types.ElectronicProducts.Firmwares;
using Xunit;

namespace Backend.Tests.DataModelTests
{
	public class FirmwareConversionTests
	{
		[Fact]
		public void ServerFirmwareFillsTheNestedPartsTheNewFirmwareHolds()
		{
			var so = new FirmwareSO { ID = 3, Name = "fw", ASICType = ASICTypeSO.CLIQGO, FirmwareType = FirmwareTypeSO.Factory };
			so.Version.Major = 2;
			so.Features.SupportCLIQGO = true;

			var firmware = FirmwareSOConversions.FirmwareSOToFirmware(so);

			Assert.IsType<Firmware>(firmware);
			Assert.Equal(FirmwareType.Factory, firmware.FirmwareType);
			Assert.Equal(2, firmware.Version.Major);
			Assert.True(firmware.Features.SupportCLIQGO);
			Assert.Equal("fw", firmware.Clone().Name);
		}
	}
}
