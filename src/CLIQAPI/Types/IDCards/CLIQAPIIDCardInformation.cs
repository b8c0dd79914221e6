namespace CLIQAPI.Types.IDCards
{
    using System;

    using OnlineSOs.Entities.SubEntities.System;

    /// <summary>
    /// Struct CLIQAPIIDCardInformation [TD1409].
    /// </summary>
    [Serializable]
    public class CLIQAPIIDCardInformation
    {
        /// <summary>
        /// PINCodes starts as an empty set, so an ID card can be built up without a null check.
        /// </summary>
        public CLIQAPIIDCardInformation()
        {
            this.PINCodes = new CLIQAPIIDCardPINCodes();
        }

        /// <summary>
        /// Field CYMENEX represents a 5-byte field [TD0011].
        /// </summary>
        public string CYMENEX { get; set; }

        /// <summary>
        /// Field IDCard represents a 9-byte field [TD0010].
        /// </summary>
        public string IDCard { get; set; }

        /// <summary>
        /// Field Version represents a 1-byte field [TD1465].
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Field IDCardStatus represents a 1-byte field [TD1554].
        /// </summary>
        public CLIQAPIIDCardStatus IDCardStatus { get; set; }

        /// <summary>
        /// Field NextIDCardPINCodeStart represents a 1-byte field [TD0595].
        /// </summary>
        public int NextIDCardPINCodePosition { get; set; }

        /// <summary>
        /// Field IDPINCodeListID represents a 1-byte field [TD0595].
        /// </summary>
        public int IDCardPINCodeListID { get; set; }

        /// <summary>
        /// Field PINCodes represents a variable length field [TD1473].
        /// </summary>
        public CLIQAPIIDCardPINCodes PINCodes { get; set; }

        /// <summary>
        /// Field IDSystem
        /// </summary>
        public int IDSystem { get; set; }
    }
}
