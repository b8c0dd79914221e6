/*
 * Shows a downloader key as hex, with a comment only for known key codes.
 */
using Optional;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class DownloaderKeyEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, int>(entity);
            return new ValueEntityWithOptionalComment(
                $"0x{value:X}",
                GetCommentForCode(value));
        }

        private static Option<string> GetCommentForCode(int code)
        {
            // The inclusive range 42657–42670 shares one comment and is tested before the exact
            // codes.
            if (code >= 42657 && code <= 42670)
            {
                return "Overlay active".SomeNotNull();
            }

            switch (code)
            {
                case 42671:
                    return "Dumper overlay active".SomeNotNull();
                case 50014:
                    return "Downloader or only base application active".SomeNotNull();
                // Any other code gets no comment, so only the hex value is shown.
                default:
                    return Option.None<string>();
            }
        }
    }
}
