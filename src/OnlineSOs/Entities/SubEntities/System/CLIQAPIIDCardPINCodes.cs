/*
 * Holds an ID card's PIN code list together with a count, a code length and a threshold. The list
 * starts empty, and NumPINCodes is a separate property that is not read from the list.
 */
namespace OnlineSOs.Entities.SubEntities.System
{
    using global::System;
    using global::System.Collections.Generic;

    [Serializable]
    public class CLIQAPIIDCardPINCodes
    {
        public CLIQAPIIDCardPINCodes()
        {
            this.PINCodes = new List<String>();
        }

        public int NumPINCodes { get; set; }

        public byte PINCodeLength { get; set; }

        public byte Threshold { get; set; }

        public List<String> PINCodes { get; set; }

    }
}
