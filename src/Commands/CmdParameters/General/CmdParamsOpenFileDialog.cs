/*
 * Bundles the values for a file-dialog command: a default path, the chosen file, image bytes with
 * a fallback image, a view type, a message, an identifier and a size limit. Each property is a
 * plain wrapper around its field with no checks, so code that uses these values must validate them
 * itself.
 */
using System;
using Types.Views;

namespace Commands.CmdParameters.General
{
    public class CmdParamsOpenFileDialog
    {
        private string _DefaultPath;
        private string _File;
        /// <summary>
        /// Both arrays keep the reference passed in, so later changes to the caller's array show
        /// through Image and DefaultImage.
        /// </summary>
        private byte[] _Image;
        private byte[] _DefaultImage;
        private ViewType _ViewType;
        private string _Message;
        /// <summary>
        /// If it is never set, Guid stays at Guid.Empty.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// MaxFileSize defaults to 0 and accepts any int, including zero or negative values, since
        /// no range is enforced here.
        /// </summary>
        private int _MaxFileSize;
       
        public string DefaultPath
        {
            set
            {
                this._DefaultPath = value;
            }
            get
            {
                return (_DefaultPath);
            }
        }

        public string File
        {
            set
            {
                _File = value;
            }
            get
            {
                return (_File);
            }
        }

        public string Message
        {
            set
            {
                _Message = value;
            }
            get
            {
                return (_Message);
            }
        }
        public byte[] Image
        {
            set
            {
                _Image = value;
            }
            get
            {
                return (_Image);
            }
        }

        public byte[] DefaultImage
        {
            set
            {
                _DefaultImage = value;
            }
            get
            {
                return (_DefaultImage);
            }
        }

        public ViewType ViewType
        {
            set
            {
                _ViewType = value;
            }
            get
            {
                return (_ViewType);
            }
        }

        public Guid Guid
        {
            set
            {
                _Guid = value;
            }
            get
            {
                return (_Guid);
            }
        }

        public int MaxFileSize
        {
            set
            {
                _MaxFileSize = value;
            }
            get
            {
                return (_MaxFileSize);
            }
        }
    }
}
