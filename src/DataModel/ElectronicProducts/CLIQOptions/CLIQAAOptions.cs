/*
 * Gives named settings over the eight-byte option block inherited from CLIQOptions. Each setting
 * is mapped to a nibble, a whole byte or a single bit. Every setter writes through the base
 * helpers, which throw ElectronicProductsCLIQOptionsException for out-of-range input. It then
 * calls Changed with the property's name. Bytes 0 to 3 are used here and the rest stay untouched.
 */
using Interfaces.Entities.ElectronicProducts;
using CustomExceptions.Entities.ElectronicProducts;

namespace DataModel.ElectronicProducts.CLIQOptions {
	public class CLIQAAOptions : CLIQOptions, ICLIQAAOptions {

		/// <summary>
		/// Byte 0 holds two 4-bit values: this one in the low nibble and CriticalBatterySettings in
		/// the high nibble. SetNibble rejects values above 15.
		/// </summary>
		public byte LowBatterySettings {
			get {
				return this.GetNibble(0, false);
			}
			set {
				this.SetNibble(0, false, value);
			    this.Changed("LowBatterySettings");
			}
		}

		public byte CriticalBatterySettings {
			get {
				return this.GetNibble(0, true);
			}
			set {
				this.SetNibble(0, true, value);
			    this.Changed("CriticalBatterySettings");
			}
		}

		/// <summary>
		/// Byte 1 stores the value divided by 3, so the setter accepts only multiples of 3. For
		/// example, 30 is stored as 10 and read back as 30. Values read through the getter run from
		/// 0 to 765 in steps of 3.
		/// </summary>
		public int ShutdownTimeOut {
			get {
				return this.GetByte(1) * 3;
			}
			set {
				if ((value % 3) != 0) { throw new ElectronicProductsCLIQOptionsException(); }
				this.SetByte(1, (byte)(value / 3));
			    this.Changed("ShutdownTimeOut");
			}
		}

		public bool ElectricalClosing {
			get {
				return this.GetBit(2, 0);
			}
			set {
				this.SetBit(2, 0, value);
			    this.Changed("ElectricalClosing");
			}
		}

		public bool AuditTrailUsePermitted {
			get {
				return this.GetBit(2, 1);
			}
			set {
				this.SetBit(2, 1, value);
			    this.Changed("AuditTrailUsePermitted");
			}
		}

		public bool CircularAuditTrail {
			get {
				return this.GetBit(2, 2);
			}
			set {
				this.SetBit(2, 2, value);
			    this.Changed("CircularAuditTrail");
			}
		}

		public bool DWipeIDActivated {
			get {
				return this.GetBit(2, 3);
			}
			set {
				this.SetBit(2, 3, value);
			    this.Changed("DWipeIDActivated");
			}
		}

		public bool SysLogActivated {
			get {
				return this.GetBit(2, 4);
			}
			set {
				this.SetBit(2, 4, value);
			    this.Changed("SysLogActivated");
			}
		}

		/// <summary>
		/// Read-only view of bit 5 of byte 2, the same bit that HandleExpirationRights reads and
		/// writes.
		/// </summary>
		public bool LOALExtensionsActivated {
			get {
				return this.GetBit(2, 5);
			}
		}

		public bool HandleExpirationRights {
			get {
				return this.GetBit(2, 5);
			}
			// Both names are notified because both properties read this one bit.
			set {
				this.SetBit(2, 5, value);
			    this.Changed("HandleExpirationRights");
			    this.Changed("LOALExtensionsActivated");
			}
		}

		public bool NATIndexActivated {
			get {
				return this.GetBit(2, 6);
			}
			set {
				this.SetBit(2, 6, value);
			    this.Changed("NATIndexActivated");
			}
		}

		public bool LogicalGroupActivated {
			get {
				return this.GetBit(2, 7);
			}
			set {
				this.SetBit(2, 7, value);
			    this.Changed("LogicalGroupActivated");
			}
		}

		/// <summary>
		/// Byte 3 holds a second set of flags; only bits 0 and 1 are given names here.
		/// </summary>
		public bool LockLoadsBigCapsTo2_7Volts {
			get {
				return this.GetBit(3, 0);
			}
			set {
				this.SetBit(3, 0, value);
			    this.Changed("LockLoadsBigCapsTo2_7Volts");
			}
		}

		public bool WriteFlashWritings {
			get {
				return this.GetBit(3, 1);
			}
			set {
				this.SetBit(3, 1, value);
			    this.Changed("WriteFlashWritings");
			}
		}
	}
}
