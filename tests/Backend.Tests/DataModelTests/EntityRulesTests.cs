using System.Collections.Generic;
using DataModel.ElectronicProducts;
using DataModel.General;
using DataModel.Misc.ElectronicProducts;
using DataModel.Systems;
using DataModel.Systems.Cylinders;
using DataModel.Systems.Cylinders.CylinderSides;
using DataModel.Systems.KeyAccesses;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Types.Accesses;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.Systems;
using Xunit;

namespace Backend.Tests.DataModelTests
{
	public class EntityRulesTests
	{
		[Fact]
		public void CylinderTellsSideChangesAndDerivesItsElectronicFlagsFromTheSides()
		{
			ICylinder cylinder = new Cylinder(null) { ASide = new CylinderSideElectronic(), BSide = new CylinderSideMechanical() };
			Assert.True(cylinder.IsSingleElectronic);
			Assert.False(cylinder.IsDoubleElectronic);

			var changes = new List<string>();
			cylinder.OnChanged += (s, e) => changes.Add(e.PropertyName);
			cylinder.BSide.SideType = CylinderSideType.Electronic;

			Assert.Contains("BSide", changes);
			Assert.Contains("IsDoubleElectronic", changes);
			Assert.True(cylinder.IsDoubleElectronic);
			Assert.False(cylinder.IsSingleElectronic);

			// A side that was replaced is no longer heard.
			var oldSide = cylinder.ASide;
			cylinder.ASide = new CylinderSideMechanical();
			changes.Clear();
			oldSide.Length = "30";
			Assert.Empty(changes);
		}

		[Fact]
		public void CylinderCloneHasItsOwnSidesAndComparesByContent()
		{
			ICylinder cylinder = new Cylinder(null) { Name = "Door", ASide = new CylinderSideMechanical { Length = "30" }, BSide = new CylinderSideMechanical() };
			ICylinder clone = cylinder.Clone();

			Assert.NotSame(cylinder.ASide, clone.ASide);
			Assert.True(cylinder.AreCylindersEqual(clone));
			clone.ASide.Length = "35";
			Assert.False(cylinder.AreCylindersEqual(clone));
			Assert.Equal("30", cylinder.ASide.Length);
		}

		[Fact]
		public void ProductClonesCopyNestedPartsIntoNewObjects()
		{
			IElectronicProduct product = new ElectronicProduct { Name = "Key" };
			product.CLIQListSizes.LOTMaxSize = 7;
			IElectronicProduct productClone = product.Clone();
			Assert.NotSame(product.CLIQListSizes, productClone.CLIQListSizes);
			Assert.Equal(7, productClone.CLIQListSizes.LOTMaxSize);
			Assert.Equal("Key", productClone.Name);

			IFirmware firmware = new Firmware { Name = "fw", FirmwareType = (FirmwareType)1 };
			firmware.Version.Major = 3;
			firmware.Features.SupportCLIQGO = true;
			IFirmware firmwareClone = firmware.Clone();
			Assert.NotSame(firmware.Version, firmwareClone.Version);
			Assert.NotSame(firmware.Features, firmwareClone.Features);
			Assert.Equal(3, firmwareClone.Version.Major);
			Assert.True(firmwareClone.Features.SupportCLIQGO);
			Assert.Equal("fw", firmwareClone.Name);
			Assert.Equal(firmware.FirmwareType, firmwareClone.FirmwareType);
		}

		[Fact]
		public void ListSizesAsArrayStandInDeclarationOrder()
		{
			var sizes = new CLIQListSizes { LOTMaxSize = 1, LOALMaxSize = 2, NATMaxSize = 3, FATMaxSize = 4, ATBufferMaxSize = 5, LOAKMaxSize = 6, LOUKMaxSize = 7, SysLogMaxSize = 8, MaxTimeWindows = 9 };
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, sizes.ToArray());
		}

		[Fact]
		public void SysLogLevelsPackedIntoOneValueUnpackToTheSameLevels()
		{
			var sysLog = new CLIQSysLog();
			sysLog.CalculateSysLogLevel(true, false, true, false);
			sysLog.CalculateSysLogLevels();
			Assert.Equal(new[] { true, false, true, false }, sysLog.SysLogLevels);
		}

		[Fact]
		public void MechanicalPositionCloneKeepsCountersAndTellsTheSystemChangeWithItsId()
		{
			IMechanicalPosition position = new MechanicalPosition { ID = 4, Name = "A" };
			position.Counters.GetNextMechanicalKeyMarking();
			IMechanicalPosition clone = position.Clone();
			Assert.True(position.AreMechanicalPositionsEqual(clone));
			Assert.Equal(2, clone.Counters.NextMechanicalKeyMarking);

			var changes = new List<string>();
			clone.OnChanged += (s, e) => changes.Add(e.PropertyName);
			clone.IDSystem = 9;
			Assert.Equal(new[] { "IDSystem", "System" }, changes);
			Assert.False(position.AreMechanicalPositionsEqual(clone));
		}

		[Fact]
		public void KeyAccessesAnswerTheDefaultForAnUnsetCylinderAndCopyReplacesTheTargets()
		{
			var accesses = new KeyAccesses(KeyAccessesKeyType.ElectronicKey) { IDKey = 5 };
			accesses.SetAccess(1, (KeyAccessType)2);
			var target = new KeyAccesses(KeyAccessesKeyType.ElectronicKey);
			target.SetAccess(7, (KeyAccessType)2);

			accesses.CopyTo(target);

			Assert.Equal((KeyAccessType)2, target.GetAccess(1));
			Assert.Equal(default(KeyAccessType), target.GetAccess(7));
			Assert.Equal(accesses.ID, target.ID);
			Assert.NotEqual(accesses.ID, new KeyAccesses(KeyAccessesKeyType.MechanicalKey) { IDKey = 5 }.ID);
		}

		[Fact]
		public void BrandingCodeStringNamesTheBrandWhenThereIsOne()
		{
			Assert.Equal("12 - Acme", new BrandingCode { Code = 12, Brand = "Acme" }.GetBrandingCodeString());
			Assert.Equal("-1", new BrandingCode { Code = -1, Brand = "" }.GetBrandingCodeString());
		}
	}
}
