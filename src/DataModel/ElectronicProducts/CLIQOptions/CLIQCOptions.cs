/*
 * Maps this variant's option bytes to typed properties. Byte 0 is an audit repeat count. Bytes 1
 * and 2 carry flags, byte 3 a syslog time, byte 4 the syslog level flags and byte 5 a
 * sequence-lock timeout. Setters range-check where the stored byte allows more than the property
 * should take, write through the base bit and byte helpers, then call Changed. The four syslog
 * levels are reached through SetSysLogLevel and GetSysLogLevel, not through one property per
 * level.
 */
using Interfaces.Entities.ElectronicProducts;
using CustomExceptions.Entities.ElectronicProducts;

namespace DataModel.ElectronicProducts.CLIQOptions {
	public class CLIQCOptions : CLIQOptions, ICLIQCOptions {

		/// <summary>
		/// Accepts only 0 to 99, a narrower range than the byte it is stored in.
		/// </summary>
		public int AuditRepeatTime {
			get {
				return this.GetByte(0);
			}
			set {
				if (value < 0) { throw new ElectronicProductsCLIQOptionsException(); }
				if (value > 99) { throw new ElectronicProductsCLIQOptionsException(); }
				this.SetByte(0, (byte)value);
			    this.Changed("AuditRepeatTime");
			}
		}

		public bool RecordingInAuditTrailActivated {
			get {
				return this.GetBit(1, 0);
			}
			set {
				this.SetBit(1, 0, value);
			    this.Changed("RecordingInAuditTrailActivated");
			}
		}

		public bool BuzzerActivated {
			get {
				return this.GetBit(1, 1);
			}
			set {
				this.SetBit(1, 1, value);
			    this.Changed("BuzzerActivated");
			}
		}

		public bool LEDOperationActivated {
			get {
				return this.GetBit(1, 2);
			}
			set {
				this.SetBit(1, 2, value);
			    this.Changed("LEDOperationActivated");
			}
		}

		public bool AutomaticDSTAdjustment {
			get {
				return this.GetBit(1, 3);
			}
			set {
				this.SetBit(1, 3, value);
			    this.Changed("AutomaticDSTAdjustment");
			}
		}

		public bool LockSaunaSchedule {
			get {
				return this.GetBit(1, 4);
			}
			set {
				this.SetBit(1, 4, value);
			    this.Changed("LockSaunaSchedule");
			}
		}

		/// <summary>
		/// This flag sits at bit 6 of byte 1; bit 5 of that byte has no property here.
		/// </summary>
		public bool CloseEventRecordingInAuditTrail {
			get {
				return this.GetBit(1, 6);
			}
			set {
				this.SetBit(1, 6, value);
			    this.Changed("CloseEventRecordingInAuditTrail");
			}
		}

		public bool LogicalGroupsActivated {
			get {
				return this.GetBit(2, 1);
			}
			set {
				this.SetBit(2, 1, value);
			    this.Changed("LogicalGroupsActivated");
			}
		}

		public bool SequenceLock {
			get {
				return this.GetBit(2, 6);
			}
			set {
				this.SetBit(2, 6, value);
			    this.Changed("SequenceLock");
			}
		}

		public bool SequenceLockKeyGroup {
			get {
				return this.GetBit(2, 7);
			}
			set {
				this.SetBit(2, 7, value);
			    this.Changed("SequenceLockKeyGroup");
			}
		}

		public byte SequenceLockTimeOut {
			get {
				return this.GetByte(5);
			}
			set {
				if (value > 255) { throw new ElectronicProductsCLIQOptionsException(); }
				this.SetByte(5, value);
			    this.Changed("SequenceLockTimeOut");
			}
		}

		/// <summary>
		/// Levels 1 to 4 map to bits 2 to 5 of byte 4; for example, level 3 toggles bit 4. Any
		/// other level throws before anything changes. The notification uses the name SysLogLevels,
		/// matching the array property.
		/// </summary>
		public void SetSysLogLevel(byte level, bool enabled) {
			if (level < 1) { throw new ElectronicProductsCLIQOptionsException(); }
			if (level > 4) { throw new ElectronicProductsCLIQOptionsException(); }
			switch (level) {
				case 1: this.SetBit(4, 2, enabled); break;
				case 2: this.SetBit(4, 3, enabled); break;
				case 3: this.SetBit(4, 4, enabled); break;
				case 4: this.SetBit(4, 5, enabled); break;
			}
		    this.Changed("SysLogLevels");
		}

		public bool GetSysLogLevel(byte level) {
			if (level < 1) { throw new ElectronicProductsCLIQOptionsException(); }
			if (level > 4) { throw new ElectronicProductsCLIQOptionsException(); }
			switch (level) {
				case 1: return this.GetBit(4, 2);
				case 2: return this.GetBit(4, 3);
				case 3: return this.GetBit(4, 4);
				// After the range checks only level 4 can reach this branch.
				default: return this.GetBit(4, 5);
			}
		}

		/// <summary>
		/// Builds a new array on each read, with index 0 holding level 1. Changing the returned
		/// array does not write back to the option block.
		/// </summary>
		public bool[] SysLogLevels {
			get {
				return new bool[] {
					this.GetSysLogLevel(1),
					this.GetSysLogLevel(2),
					this.GetSysLogLevel(3),
					this.GetSysLogLevel(4),
				};
			}
		}

		public int SysLogTime {
			get {
				return this.GetByte(3);
			}
			set {
				// Zero is rejected here. A block that is freshly built or after Reset still reads
				// 0 until this setter runs.
				if (value < 1) { throw new ElectronicProductsCLIQOptionsException(); }
				if (value > 255) { throw new ElectronicProductsCLIQOptionsException(); }
				this.SetByte(3, (byte)value);
			    this.Changed("SysLogTime");
			}
		}
	}
}
