using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Interfaces.MagneticCards;

namespace DataModel.Systems
{
	/// <summary>
	/// The PIN codes of a system's ID card; the codes are addressed from 1.
	/// The byte layout of the codes is not in the program, so the serializing members throw.
	/// </summary>
	public class IDCardPINCodes : IIDCardPINCodes
	{
		public int PINCodeListID { get; set; }
		public int PINCodePosition { get; set; }
		public int NumPINCodes { get; set; }
		public int PINCodeLength { get; set; }
		public int Threshold { get; set; }
		public List<string> PINCodes { get; set; } = new List<string>();

		public string GetPINCode(int index1B)
		{
			return PINCodes[index1B - 1];
		}

		public void SetPINCode(int index1B, string pinCode)
		{
			PINCodes[index1B - 1] = pinCode;
		}

		/// <summary>
		/// A PIN of PINCodeLength decimal digits, drawn from a cryptographic generator.
		/// </summary>
		public string GenerateOnePINCode()
		{
			var digits = new char[PINCodeLength];
			var buffer = new byte[1];
			using (var random = new RNGCryptoServiceProvider())
			{
				for (int i = 0; i < digits.Length; i++)
				{
					// Bytes of 250 and above are drawn again so that every digit is equally likely.
					do
					{
						random.GetBytes(buffer);
					} while (buffer[0] >= 250);
					digits[i] = (char)('0' + buffer[0] % 10);
				}
			}
			return new string(digits);
		}

		public byte[] GetBytes()
		{
			throw new NotSupportedException("The byte layout of the ID card PIN codes is not in the program.");
		}

		public IIDCardPINCodes FromBytes(int position, int page, byte[] pinCodesData)
		{
			throw new NotSupportedException("The byte layout of the ID card PIN codes is not in the program.");
		}

		public byte[] EncodeParsePINCodesToDatabase(IIDCardPINCodes data)
		{
			throw new NotSupportedException("The database encoding of the ID card PIN codes is not in the program.");
		}
	}
}
