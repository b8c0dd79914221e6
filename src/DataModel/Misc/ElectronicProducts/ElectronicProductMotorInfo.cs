/*
 * Holds motor-drive settings for an electronic product as three alternative option sets, chosen by
 * MotorDriver, and packs the chosen set into a 16-byte block. Each checked setter range-tests its
 * value, stores it only when it passes, and then raises Changed with the property name, and the
 * interface's OnChanged event is wired to PropertyChanged. The two array properties of option set
 * 2 are checked against the MotorDriverOptions_2_NumberOfPulses already stored, so that count must
 * be set before the arrays. Clone and CopyTo follow that order. GetMotorDriverOptionsBytes reads
 * the properties and throws for an unknown driver.
 */
using System;
using System.ComponentModel;
using CustomExceptions.CLIQ.CylinderMotor;
using Interfaces.Entities.Misc.ElectronicProducts;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Utilities;

namespace DataModel.Misc.ElectronicProducts
{
	public class ElectronicProductMotorInfo : PropertyChangedNotifierSource, IElectronicProductMotorInfo
	{
		private Int16 _MotorDriver;
		private Int16 _MotorHardTry;
		private MotorDirectionTypeSO _MotorDirection;
		/// <summary>
		/// Counts and lengths whose setters reject zero start at 1, so a fresh instance already
		/// holds values those setters would accept.
		/// </summary>
		private Byte _MotorDriverOptions_1_NumberOfPulses = 1;
		private Byte _MotorDriverOptions_1_PulseLength = 1;
		private Byte _MotorDriverOptions_1_DelayBetweenPulses;
		private Byte _MotorDriverOptions_1_NumberOfTries = 1;
		private UInt16 _MotorDriverOptions_1_DelayBetweenTries;
		private Byte _MotorDriverOptions_1_LowForceTailLength;
		private Byte _MotorDriverOptions_2_NumberOfPulses = 1;
		private Byte _MotorDriverOptions_2_NumberOfTries = 1;
		/// <summary>
		/// Per-pulse lengths for option set 2; the constructor gives it six entries, one for each
		/// pulse allowed.
		/// </summary>
		private Byte[] _MotorDriverOptions_2_PulseLength;
		private UInt16 _MotorDriverOptions_2_DelayBetweenTries;
		/// <summary>
		/// Delays between consecutive pulses for option set 2; the constructor gives it five
		/// entries, one for each gap between six pulses.
		/// </summary>
		private Byte[] _MotorDriverOptions_2_PulseDelay;
		private Byte _MotorDriverOptions_2_LowForceTailLength;
		private Byte _MotorDriverOptions_3_NumberOfPulses = 1;
		private UInt16 _MotorDriverOptions_3_PulseLength = 1;
		private UInt16 _MotorDriverOptions_3_DelayBetweenPulses;
		private Byte _MotorDriverOptions_3_AmountOfTries = 1;
		private UInt16 _MotorDriverOptions_3_DelayBetweenTries;
		private Byte _MotorDriverOptions_3_LowForceTailLength;


		public ElectronicProductMotorInfo()
		{
			// Six lengths of 1 cover the six-pulse maximum and the per-entry lower bound of 1, and
			// five zero delays cover the gaps, so both arrays can be indexed for any pulse count
			// the setter allows.
			_MotorDriverOptions_2_PulseLength = new Byte[6] {1,1,1,1,1,1};
			_MotorDriverOptions_2_PulseDelay = new Byte[5];
		}

		#region IElectronicProductMotorInfo methods

		/// <summary>
		/// Chooses which option set GetMotorDriverOptionsBytes packs; any Int16 is stored here, and
		/// a value other than 1, 2 or 3 fails only there, with CLIQCylinderMotorNotValidException.
		/// </summary>
		public Int16 MotorDriver
		{
			get { return _MotorDriver; }
			set { _MotorDriver = value; Changed("MotorDriver"); }
		}
		public Int16 MotorHardTry
		{
			get { return _MotorHardTry; }
			// Only 0..255 is stored; a value such as -1 or 300 leaves the old value in place, yet
			// Changed is still raised, as it is in every checked setter of this class.
			set { if(value >= 0 && value <= 255) _MotorHardTry = value; Changed("MotorHardTry"); }
		}
		public MotorDirectionTypeSO MotorDirection
		{
			get { return _MotorDirection; }
			set { _MotorDirection = value; Changed("MotorDirection"); }
		}
		public Byte MotorDriverOptions_1_NumberOfPulses
		{
			get { return _MotorDriverOptions_1_NumberOfPulses; }
			// Zero is rejected and leaves the old count; every other Byte passes, since a Byte
			// cannot exceed 255.
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_1_NumberOfPulses = value; Changed("MotorDriverOptions_1_NumberOfPulses"); }
		}
		public Byte MotorDriverOptions_1_PulseLength
		{
			get { return _MotorDriverOptions_1_PulseLength; }
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_1_PulseLength = value; Changed("MotorDriverOptions_1_PulseLength"); }
		}
		public Byte MotorDriverOptions_1_DelayBetweenPulses
		{
			get { return _MotorDriverOptions_1_DelayBetweenPulses; }
			// The check admits every Byte value, so any value is stored.
			set { if(value >= 0 && value <= 255) _MotorDriverOptions_1_DelayBetweenPulses = value; Changed("MotorDriverOptions_1_DelayBetweenPulses"); }
		}
		public Byte MotorDriverOptions_1_NumberOfTries
		{
			get { return _MotorDriverOptions_1_NumberOfTries; }
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_1_NumberOfTries = value; Changed("MotorDriverOptions_1_NumberOfTries"); }
		}
		public UInt16 MotorDriverOptions_1_DelayBetweenTries
		{
			get { return _MotorDriverOptions_1_DelayBetweenTries; }
			// UInt16 spans exactly 0..65535, so any value is stored; GetMotorDriverOptionsBytes
			// later splits it into two bytes.
			set { if(value >= 0 && value <= 65535) _MotorDriverOptions_1_DelayBetweenTries = value; Changed("MotorDriverOptions_1_DelayBetweenTries"); }
		}
		public Byte MotorDriverOptions_1_LowForceTailLength
		{
			get { return _MotorDriverOptions_1_LowForceTailLength; }
			set { if(value >= 0 && value <= 255) _MotorDriverOptions_1_LowForceTailLength = value; Changed("MotorDriverOptions_1_LowForceTailLength"); }
		}
		public Byte MotorDriverOptions_2_NumberOfPulses
		{
			get { return _MotorDriverOptions_2_NumberOfPulses; }
			// Option set 2 allows at most six pulses, matching the six-entry length array and the
			// six bytes (2 to 7) reserved for it in the packed block; 0 or 7 leaves the old count.
			set { if(value >= 1 && value <= 6) _MotorDriverOptions_2_NumberOfPulses = value; Changed("MotorDriverOptions_2_NumberOfPulses"); }
		}
		public Byte MotorDriverOptions_2_NumberOfTries
		{
			get { return _MotorDriverOptions_2_NumberOfTries; }
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_2_NumberOfTries = value; Changed("MotorDriverOptions_2_NumberOfTries"); }
		}
		public Byte[] MotorDriverOptions_2_PulseLength
		{
			get { return _MotorDriverOptions_2_PulseLength; }
			// The array is stored only if CheckMotorDriverOptions_2_PulseLength accepts it under
			// the count currently held, and the reference itself is kept, not a copy of its
			// contents.
			set { if(CheckMotorDriverOptions_2_PulseLength(value)) _MotorDriverOptions_2_PulseLength = value; Changed("MotorDriverOptions_2_PulseLength"); }
		}
		public UInt16 MotorDriverOptions_2_DelayBetweenTries
		{
			get { return _MotorDriverOptions_2_DelayBetweenTries; }
			set { if(value >=0 && value <= 65535) _MotorDriverOptions_2_DelayBetweenTries = value; Changed("MotorDriverOptions_2_DelayBetweenTries"); }
		}
		public Byte[] MotorDriverOptions_2_PulseDelay
		{
			get { return _MotorDriverOptions_2_PulseDelay; }
			// Stored only if CheckMotorDriverOptions_2_PulseDelay accepts it under the current
			// count; the reference is kept, so later changes to the caller's array show here.
			set { if(CheckMotorDriverOptions_2_PulseDelay(value)) _MotorDriverOptions_2_PulseDelay = value; Changed("MotorDriverOptions_2_PulseDelay"); }
		}
		public Byte MotorDriverOptions_2_LowForceTailLength
		{
			get { return _MotorDriverOptions_2_LowForceTailLength; }
			set { if(value >= 0 && value <= 255) _MotorDriverOptions_2_LowForceTailLength = value; Changed("MotorDriverOptions_2_LowForceTailLength"); }
		}
		public Byte MotorDriverOptions_3_NumberOfPulses
		{
			get { return _MotorDriverOptions_3_NumberOfPulses; }
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_3_NumberOfPulses = value; Changed("MotorDriverOptions_3_NumberOfPulses"); }
		}
		public UInt16 MotorDriverOptions_3_PulseLength
		{
			get { return _MotorDriverOptions_3_PulseLength; }
			// Zero is rejected; any other UInt16 is stored.
			set { if(value >= 1 && value <= 65535) _MotorDriverOptions_3_PulseLength = value; Changed("MotorDriverOptions_3_PulseLength"); }
		}
		public UInt16 MotorDriverOptions_3_DelayBetweenPulses
		{
			get { return _MotorDriverOptions_3_DelayBetweenPulses; }
			set { if(value >= 0 && value <= 65535) _MotorDriverOptions_3_DelayBetweenPulses = value; Changed("MotorDriverOptions_3_DelayBetweenPulses"); }
		}
		public Byte MotorDriverOptions_3_AmountOfTries
		{
			get { return _MotorDriverOptions_3_AmountOfTries; }
			set { if(value >= 1 && value <= 255) _MotorDriverOptions_3_AmountOfTries = value; Changed("MotorDriverOptions_3_AmountOfTries"); }
		}
		public UInt16 MotorDriverOptions_3_DelayBetweenTries
		{
			get { return _MotorDriverOptions_3_DelayBetweenTries; }
			set { if(value >= 0 && value <= 65535) _MotorDriverOptions_3_DelayBetweenTries = value; Changed("MotorDriverOptions_3_DelayBetweenTries"); }
		}
		public Byte MotorDriverOptions_3_LowForceTailLength
		{
			get { return _MotorDriverOptions_3_LowForceTailLength; }
			set { if(value >= 0 && value <= 255) _MotorDriverOptions_3_LowForceTailLength = value; Changed("MotorDriverOptions_3_LowForceTailLength"); }
		}

		/// <summary>
		/// Returns 16 bytes laid out for the selected MotorDriver; bytes a set does not use stay
		/// zero, and 16-bit values are written high byte first.
		/// </summary>
		public Byte[] GetMotorDriverOptionsBytes()
		{
			Byte[] motorDriverOptions = new Byte[16];

			switch(MotorDriver)
			{
				case 1:
					motorDriverOptions[0] = MotorDriverOptions_1_NumberOfPulses;
					motorDriverOptions[1] = MotorDriverOptions_1_PulseLength;
					motorDriverOptions[2] = MotorDriverOptions_1_DelayBetweenPulses;
					motorDriverOptions[3] = MotorDriverOptions_1_NumberOfTries;
					// Example: a DelayBetweenTries of 300 (0x012C) gives byte 4 = 0x01 and byte 5
					// = 0x2C.
					motorDriverOptions[4] = (Byte)(MotorDriverOptions_1_DelayBetweenTries >> 8);
					motorDriverOptions[5] = (Byte)(MotorDriverOptions_1_DelayBetweenTries & 0xFF);
					motorDriverOptions[6] = MotorDriverOptions_1_LowForceTailLength;
					break;

				case 2:
					motorDriverOptions[0] = MotorDriverOptions_2_NumberOfPulses;
					motorDriverOptions[1] = MotorDriverOptions_2_NumberOfTries;

					// Pulse lengths fill bytes from 2 onward, one per pulse, so six pulses reach
					// byte 7; the array must hold at least NumberOfPulses entries or the indexing
					// throws.
					for(Int32 i = 0; i < MotorDriverOptions_2_NumberOfPulses; ++i)
					{ motorDriverOptions[2+i] = MotorDriverOptions_2_PulseLength[i]; }

					motorDriverOptions[8] = (Byte)(MotorDriverOptions_2_DelayBetweenTries >> 8);
					motorDriverOptions[9] = (Byte)(MotorDriverOptions_2_DelayBetweenTries & 0xFF);
				
					// There is one delay per gap, so NumberOfPulses - 1 entries are written from
					// byte 10; with 3 pulses, lengths go to bytes 2-4, delays to bytes 10-11, and
					// bytes 5-7 and 12-14 stay zero.
					for(Int32 i = 0; i < (MotorDriverOptions_2_NumberOfPulses - 1); ++i)
					{ motorDriverOptions[10+i] = MotorDriverOptions_2_PulseDelay[i]; }

					// The tail length sits in the last byte whatever the pulse count.
					motorDriverOptions[15] = MotorDriverOptions_2_LowForceTailLength;
					break;

				case 3:
					// Option set 3 uses a 16-bit pulse length and pulse delay, so its fields fill
					// bytes 0-8 and bytes 9-15 stay zero.
					motorDriverOptions[0] = MotorDriverOptions_3_NumberOfPulses;
					
					motorDriverOptions[1] = (Byte)(MotorDriverOptions_3_PulseLength >> 8);
					motorDriverOptions[2] = (Byte)(MotorDriverOptions_3_PulseLength & 0xFF);
					motorDriverOptions[3] = (Byte)(MotorDriverOptions_3_DelayBetweenPulses >> 8);
					motorDriverOptions[4] = (Byte)(MotorDriverOptions_3_DelayBetweenPulses & 0xFF);

					motorDriverOptions[5] = MotorDriverOptions_3_AmountOfTries;
					
					motorDriverOptions[6] = (Byte)(MotorDriverOptions_3_DelayBetweenTries >> 8);
					motorDriverOptions[7] = (Byte)(MotorDriverOptions_3_DelayBetweenTries & 0xFF);
					
					motorDriverOptions[8] = MotorDriverOptions_3_LowForceTailLength;
					break;

				default:
					// A MotorDriver other than 1, 2 or 3 has no layout and throws instead of
					// returning a zeroed block.
					throw new CLIQCylinderMotorNotValidException();
			}

			return motorDriverOptions;
		}

		#endregion

		#region IChangeable methods

		/// <summary>
		/// Handlers added through IElectronicProductMotorInfo are attached to PropertyChanged
		/// itself, so they get the same notifications as direct PropertyChanged subscribers.
		/// </summary>
		event PropertyChangedEventHandler IElectronicProductMotorInfo.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IElectronicProductMotorInfo Clone()
		{
			// Builds a fresh instance and assigns each property through its setter, so each value
			// passes the same checks. The option-2 arrays are assigned by reference, so the clone
			// and the source share them. NumberOfPulses is assigned before the arrays, so their
			// checks use the copied count.
			ElectronicProductMotorInfo output = new ElectronicProductMotorInfo();

			((IElectronicProductMotorInfo) output).MotorDriver = MotorDriver;
			((IElectronicProductMotorInfo) output).MotorHardTry = MotorHardTry;
			((IElectronicProductMotorInfo) output).MotorDirection = MotorDirection;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_NumberOfPulses = MotorDriverOptions_1_NumberOfPulses;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_PulseLength = MotorDriverOptions_1_PulseLength;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_DelayBetweenPulses = MotorDriverOptions_1_DelayBetweenPulses;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_NumberOfTries = MotorDriverOptions_1_NumberOfTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_DelayBetweenTries = MotorDriverOptions_1_DelayBetweenTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_1_LowForceTailLength = MotorDriverOptions_1_LowForceTailLength;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_NumberOfPulses = MotorDriverOptions_2_NumberOfPulses;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_NumberOfTries = MotorDriverOptions_2_NumberOfTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_PulseLength = MotorDriverOptions_2_PulseLength;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_DelayBetweenTries = MotorDriverOptions_2_DelayBetweenTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_PulseDelay = MotorDriverOptions_2_PulseDelay;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_2_LowForceTailLength = MotorDriverOptions_2_LowForceTailLength;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_NumberOfPulses = MotorDriverOptions_3_NumberOfPulses;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_PulseLength = MotorDriverOptions_3_PulseLength;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_DelayBetweenPulses = MotorDriverOptions_3_DelayBetweenPulses;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_AmountOfTries = MotorDriverOptions_3_AmountOfTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_DelayBetweenTries = MotorDriverOptions_3_DelayBetweenTries;
			((IElectronicProductMotorInfo) output).MotorDriverOptions_3_LowForceTailLength = MotorDriverOptions_3_LowForceTailLength;

			return output;
		}
		
		/// <summary>
		/// Pushes every property into target through its setters in the same order as Clone, so the
		/// target's option-2 count is in place before its arrays are checked; the arrays are handed
		/// over as references, and a null target throws.
		/// </summary>
		public void CopyTo(IElectronicProductMotorInfo target)
		{
			target.MotorDriver = MotorDriver;
			target.MotorHardTry = MotorHardTry;
			target.MotorDirection = MotorDirection;
			target.MotorDriverOptions_1_NumberOfPulses = MotorDriverOptions_1_NumberOfPulses;
			target.MotorDriverOptions_1_PulseLength = MotorDriverOptions_1_PulseLength;
			target.MotorDriverOptions_1_DelayBetweenPulses = MotorDriverOptions_1_DelayBetweenPulses;
			target.MotorDriverOptions_1_NumberOfTries = MotorDriverOptions_1_NumberOfTries;
			target.MotorDriverOptions_1_DelayBetweenTries = MotorDriverOptions_1_DelayBetweenTries;
			target.MotorDriverOptions_1_LowForceTailLength = MotorDriverOptions_1_LowForceTailLength;
			target.MotorDriverOptions_2_NumberOfPulses = MotorDriverOptions_2_NumberOfPulses;
			target.MotorDriverOptions_2_NumberOfTries = MotorDriverOptions_2_NumberOfTries;
			target.MotorDriverOptions_2_PulseLength = MotorDriverOptions_2_PulseLength;
			target.MotorDriverOptions_2_DelayBetweenTries = MotorDriverOptions_2_DelayBetweenTries;
			target.MotorDriverOptions_2_PulseDelay = MotorDriverOptions_2_PulseDelay;
			target.MotorDriverOptions_2_LowForceTailLength = MotorDriverOptions_2_LowForceTailLength;
			target.MotorDriverOptions_3_NumberOfPulses = MotorDriverOptions_3_NumberOfPulses;
			target.MotorDriverOptions_3_PulseLength = MotorDriverOptions_3_PulseLength;
			target.MotorDriverOptions_3_DelayBetweenPulses = MotorDriverOptions_3_DelayBetweenPulses;
			target.MotorDriverOptions_3_AmountOfTries = MotorDriverOptions_3_AmountOfTries;
			target.MotorDriverOptions_3_DelayBetweenTries = MotorDriverOptions_3_DelayBetweenTries;
			target.MotorDriverOptions_3_LowForceTailLength = MotorDriverOptions_3_LowForceTailLength;
		}

		#endregion

		/// <summary>
		/// Checks a candidate pulse-length array against the count already stored in
		/// MotorDriverOptions_2_NumberOfPulses. Entry 0 is always checked, and entry i only while
		/// the count exceeds i; the method returns true as soon as the count is reached, and each
		/// checked entry must be at least 1. Example: with 3 pulses, {2, 0, 4} fails at entry 1 and
		/// the setter keeps the old array, while {2, 5, 4} passes without reading further. A null
		/// array throws, and so does one shorter than the count.
		/// </summary>
		private Boolean CheckMotorDriverOptions_2_PulseLength(Byte[] newMotorDriverOptions_2_PulseLength)
		{
			if(newMotorDriverOptions_2_PulseLength[0] < 1 || newMotorDriverOptions_2_PulseLength[0] > 255)
				return false;

			if(MotorDriverOptions_2_NumberOfPulses > 1)
			{
				if(newMotorDriverOptions_2_PulseLength[1] < 1 || newMotorDriverOptions_2_PulseLength[1] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 2)
			{
				if(newMotorDriverOptions_2_PulseLength[2] < 1 || newMotorDriverOptions_2_PulseLength[2] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 3)
			{
				if(newMotorDriverOptions_2_PulseLength[3] < 1 || newMotorDriverOptions_2_PulseLength[3] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 4)
			{
				if(newMotorDriverOptions_2_PulseLength[4] < 1 || newMotorDriverOptions_2_PulseLength[4] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 5)
			{
				if(newMotorDriverOptions_2_PulseLength[5] < 1 || newMotorDriverOptions_2_PulseLength[5] > 255)
					return false;
			}
			else
				return true;

			// Reached only with six pulses, after all six entries passed.
			return true;
		}

		/// <summary>
		/// Walks entries 0 to 4 the same way, reading entry i while the count exceeds i, so with 3
		/// pulses it reads entries 0-2 although only two delays get packed. Every Byte lies within
		/// 0..255, so none of these comparisons fails: the result is true for any array long enough
		/// to index, and a null or shorter array throws.
		/// </summary>
		private Boolean CheckMotorDriverOptions_2_PulseDelay(Byte[] newMotorDriverOptions_2_PulseDelay)
		{
			if(newMotorDriverOptions_2_PulseDelay[0] < 0 || newMotorDriverOptions_2_PulseDelay[0] > 255)
				return false;

			if(MotorDriverOptions_2_NumberOfPulses > 1)
			{
				if(newMotorDriverOptions_2_PulseDelay[1] < 0 || newMotorDriverOptions_2_PulseDelay[1] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 2)
			{
				if(newMotorDriverOptions_2_PulseDelay[2] < 0 || newMotorDriverOptions_2_PulseDelay[2] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 3)
			{
				if(newMotorDriverOptions_2_PulseDelay[3] < 0 || newMotorDriverOptions_2_PulseDelay[3] > 255)
					return false;
			}
			else
				return true;

			if(MotorDriverOptions_2_NumberOfPulses > 4)
			{
				if(newMotorDriverOptions_2_PulseDelay[4] < 0 || newMotorDriverOptions_2_PulseDelay[4] > 255)
					return false;
			}
			else
				return true;

			// Reached when the count is 5 or more, after entries 0-4 were read.
			return true;
		}

	}
}
