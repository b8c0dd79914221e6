using System;
using ZenriTor.Types;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the TOC section. This section contains a list of each one of the sections of
    /// the file
    /// </summary>
    public class PRIVAREL_TOC
    {
        /// <summary>
        /// Number of PRIVAREL sections in file
        /// </summary>
        private int _NumberOfSectionDefine;
        /// <summary>
        /// Each one of the sections in the file
        /// </summary>
        private PRIVAREL_TOCItem[] _TOCITems;

        /// <summary>
        /// Number of PRIVAREL sections in file
        /// </summary>
        public int NumberOfSectionDefine
        {
            // Kept apart from TOCItems.Length; nothing here keeps the two in step.
            get
            {
                return _NumberOfSectionDefine;
            }
            set
            {
                _NumberOfSectionDefine = value;
            }
        }
        /// <summary>
        /// Each one of the sections in the file
        /// </summary>
        public PRIVAREL_TOCItem[] TOCItems
        {
            get
            {
                return _TOCITems;
            }
            set
            {
                _TOCITems = value;
            }
        }

    /// <summary>
    /// Clear the TOC list
    /// </summary>
    public void ClearTOC()
        {
            NumberOfSectionDefine = 0;
            // The property is copied to a local because Array.Resize needs a ref variable, and a
            // property cannot be passed by ref.
            PRIVAREL_TOCItem[] array = TOCItems;
      // Array.Resize on a null array creates an empty one, so after this call TOCItems is never
      // null.
      Array.Resize(ref array, 0);
            TOCItems = array;
        }
        
        /// <summary>
        /// Clear the TOC list
        /// </summary>
        private void ClearTOCINfo()
        {
            // Does the same as ClearTOC but resizes the field directly.
            NumberOfSectionDefine = 0;
            Array.Resize(ref _TOCITems, 0);
        }
    }
}
