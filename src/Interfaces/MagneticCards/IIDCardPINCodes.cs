using System.Collections.Generic;

namespace Interfaces.MagneticCards
{
    /// <summary>
    /// Interface for a IDCardPINCodes.
    /// </summary>
    public interface IIDCardPINCodes
    {
        /// <summary>
        /// Gets or sets the pincode list id.
        /// </summary>
        int PINCodeListID { get; set; }

        /// <summary>
        /// Gets or sets the pincode position.
        /// </summary>
        int PINCodePosition { get; set; }

        /// <summary>
        /// Gets or sets the number of pincodes.
        /// </summary>
        int NumPINCodes { get; set; }

        /// <summary>
        /// Gets or sets the length of each pincode.
        /// </summary>
        int PINCodeLength { get; set; }

        /// <summary>
        /// Gets or sets the threshold for PINCodes discover.
        /// </summary>
        int Threshold { get; set; }

        /// <summary>
        /// Gets or sets the list of PINCodes finded.
        /// </summary>
        List<string> PINCodes { get; set; }

        /// <summary>
        /// Returns the PINCode for the given index (1-Base).
        /// </summary>
        /// <param name="index1B">The index of the pin code to retrieve.</param>
        /// <returns></returns>
        string GetPINCode(int index1B);

        /// <summary>
        /// Sets the PIN Code at the target index
        /// </summary>
        /// <param name="index1B">The index of the pin code to set.</param>
        /// <param name="pinCode">The PIN as a string.</param>
        void SetPINCode(int index1B, string pinCode);

        /// <summary>
        /// Generates a random PIN.
        /// </summary>
        /// <returns></returns>
        string GenerateOnePINCode();

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns></returns>
        byte[] GetBytes();

        /// <summary>
        /// Deserializes from the given array of bytes.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="page">The page where the data exists</param>
        /// <param name="pinCodesData">The PIN codes data.</param>
        /// <returns></returns>
        IIDCardPINCodes FromBytes(int position, int page, byte[] pinCodesData);

        /// <summary>
        /// Encode front + back + version of IIDCardPINCodes.
        /// </summary>
        /// <returns></returns>
        byte[] EncodeParsePINCodesToDatabase(IIDCardPINCodes data);
    }
}
