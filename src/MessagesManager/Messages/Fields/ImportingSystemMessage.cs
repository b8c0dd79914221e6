namespace MessagesManager.Messages.Fields
{
    using Interfaces.Managers;
    using Types.Services.FileFormatServices.LegacyFileFormatServices.SuperlockWinForKeybank;

    /// <summary>
    /// Represents a message to show information about importing a section of a file.
    /// </summary>
    public class ImportingSystemMessage : IMessageBase
    {
        /// <summary>
        /// SectionType property counter.
        /// </summary>
        private SuperlockWinForKeybankSectionType _SectionType;

        /// <summary>
        /// Start property counter.
        /// </summary>
        private int _Start;

        /// <summary>
        /// End property counter.
        /// </summary>
        private int _End;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportingSystemMessage"/> class.
        /// ImportingSystemMessage default constructor.
        /// </summary>
        /// <param name="sectionType">The type of the section.</param>
        public ImportingSystemMessage(SuperlockWinForKeybankSectionType sectionType)
        {
            // Without explicit offsets, both Start and End are zero.
            this._SectionType = sectionType;
            this._Start = 0;
            this._End = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportingSystemMessage"/> class.
        /// ImportingSystemMessage complete constructor.
        /// </summary>
        /// <param name="sectionType">The type of the section.</param>
        /// <param name="start">The start offset of the section.</param>
        /// <param name="end">The end offset of the section.</param>
        public ImportingSystemMessage(SuperlockWinForKeybankSectionType sectionType, int start, int end)
        {
            this._SectionType = sectionType;
            this._Start = start;
            this._End = end;
        }

        /// <summary>
        /// Gets or sets SectionType property.
        /// </summary>
        public SuperlockWinForKeybankSectionType SectionType
        {
            get { return this._SectionType; }
            set { this._SectionType = value; }
        }

        /// <summary>
        /// Gets or sets Start property.
        /// </summary>
        public int Start
        {
            get { return this._Start; }
            set { this._Start = value; }
        }

        /// <summary>
        /// Gets or sets End property.
        /// </summary>
        public int End
        {
            get { return this._End; }
            set { this._End = value; }
        }
    }
}
