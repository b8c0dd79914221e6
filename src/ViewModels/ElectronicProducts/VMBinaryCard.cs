using System.IO;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts
{
    /// <summary>
    /// What the firmware, bootloader and downloader cards share: the file a new one is read from,
    /// whose content is sent with it and whose name is its file name.
    /// </summary>
    public abstract class VMBinaryCard : VMLanguage
    {
        private string _filePath;

        public string FilePath
        {
            get => _filePath;
            set
            {
                _filePath = value;
                TakeFile(Path.GetFileName(value), File.ReadAllBytes(value));
                Changed(nameof(FilePath));
            }
        }

        protected abstract void TakeFile(string fileName, byte[] binaryData);
    }
}
