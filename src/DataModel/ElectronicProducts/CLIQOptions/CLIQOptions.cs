/*
 * Owns an eight-byte option block and gives bounded access to single bits, 4-bit nibbles and whole
 * bytes. The product-specific subclasses build their named properties on these helpers. Each
 * helper checks that the byte index lies in 0 to 7, and the bit helpers also check the bit
 * position. Bad indexes throw ElectronicProductsCLIQOptionsException. The block starts zeroed,
 * Reset zeros it again, and GetBytes hands out the array itself.
 */
using System;
using Interfaces.Entities.ElectronicProducts;
using CustomExceptions.Entities.ElectronicProducts;
using Utilities;

namespace DataModel.ElectronicProducts.CLIQOptions {
	public class CLIQOptions : PropertyChangedNotifierSource, ICLIQOptions {

		/// <summary>
		/// Always 8 bytes long; the 0 to 7 index checks in every helper keep access inside it.
		/// </summary>
		private byte[] _Options;

		public CLIQOptions() {
			_Options = new byte[8];
		}

		/// <summary>
		/// Returns the live array, not a copy. A caller's writes change these options directly and
		/// raise no change notification.
		/// </summary>
		public byte[] GetBytes() {
			return _Options;
		}

		/// <summary>
		/// Zeros the block in place, so an array already obtained from GetBytes sees the reset. No
		/// notification is raised.
		/// </summary>
		public void Reset() {
			for (var i = 0; i < 8; i++) {
				_Options[i] = 0;
			}
		}

		/// <summary>
		/// ORs in the mask 2^optionBit; for example, bit 3 gives 0b00001000, and the other bits are
		/// unchanged.
		/// </summary>
		public void AddBit(byte optionByte, int optionBit) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			_Options[optionByte] = (byte)(_Options[optionByte] | ((byte)System.Math.Pow(2, optionBit)));
		}

		/// <summary>
		/// ANDs with the inverted mask; for example, clearing bit 3 of 0xFF leaves 0xF7.
		/// </summary>
		public void RemoveBit(byte optionByte, int optionBit) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			_Options[optionByte] = (byte)(_Options[optionByte] & ~((byte)System.Math.Pow(2, optionBit)));
		}

		/// <summary>
		/// Clears the bit first and sets it again only when value is true. The result is the
		/// requested state whatever the bit held before.
		/// </summary>
		public void SetBit(byte optionByte, int optionBit, bool value) {
			this.RemoveBit(optionByte, optionBit);
			if (value == true) {
				this.AddBit(optionByte, optionBit);
			}
		}

		public bool GetBit(byte optionByte, int optionBit) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionBit > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			return (_Options[optionByte] & (byte)System.Math.Pow(2, optionBit)) != 0;
		}

		/// <summary>
		/// Clears the target nibble, then ORs in the value, leaving the other nibble as it was. For
		/// example, byte 0xA5 with the high nibble set to 3: value becomes 0x30, masking leaves
		/// 0x05, and the result is 0x35.
		/// </summary>
		public void SetNibble(byte optionByte, bool highNibble, byte value) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			if (value < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (value > 15) { throw new ElectronicProductsCLIQOptionsException(); }
			if (highNibble == true) {
				value = (byte)(value << 4);
			}
			if (highNibble == false) {
				_Options[optionByte] = (byte)(_Options[optionByte] & unchecked((byte)0b11110000));
			} else {
				_Options[optionByte] = (byte)(_Options[optionByte] & unchecked((byte)0b00001111));
			}
			_Options[optionByte] = (byte)(_Options[optionByte] | value);
		}

		/// <summary>
		/// Masks out the wanted half and shifts it down for the high nibble. For example, 0x35
		/// gives 3 for high and 5 for low.
		/// </summary>
		public byte GetNibble(byte optionByte, bool highNibble) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			byte mask = unchecked((byte)0b00001111);
			if (highNibble == true) {
				mask = (byte)(mask << 4);
			}
			var value = (byte)(_Options[optionByte] & mask);
			if (highNibble == true) {
				value = (byte)(value >> 4);
			}
			return value;
		}

		/// <summary>
		/// Replaces the whole byte, so any bit or nibble properties that share this byte change
		/// with it.
		/// </summary>
		public void SetByte(byte optionByte, byte value) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			_Options[optionByte] = value;
		}

		public byte GetByte(byte optionByte) {
			if (optionByte < 0) { throw new ElectronicProductsCLIQOptionsException(); }
			if (optionByte > 7) { throw new ElectronicProductsCLIQOptionsException(); }
			return _Options[optionByte];
		}

	}


}
