/*
 * Carries the import file type chosen together with the installation the import targets. Both
 * values are read-only once set.
 */
namespace ParametersManager.Parameters.FileFormat
{
    using ParametersManager.Parameters.Base;
    using Types.FileFormats;
    using Interfaces.Entities.Installation;

    /// <summary>
    /// The installation is held by reference and passed through unchanged.
    /// </summary>
    public class ImportFileTypeParameter: BaseParameter
    {
        private ImportFileType _FileType;
        private IInstallation _Installation;

        public ImportFileTypeParameter(ImportFileType fileType,
            IInstallation installation)
        {
            _FileType = fileType;
            _Installation = installation;
        }

        public ImportFileType FileType => _FileType;
        public IInstallation Installation => _Installation;
    }
}
