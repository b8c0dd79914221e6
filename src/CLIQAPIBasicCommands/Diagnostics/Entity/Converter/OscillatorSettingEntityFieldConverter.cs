/*
 * Turns a raw oscillator setting value into an entry whose text is the number and whose comment
 * lists oscillator states by name. Convert reads the entity as a short and passes it to
 * ConvertOscillatorSetting. That method hands the value to a FlagsFormatter built from static name
 * and order data, with ", " as the separator.
 */
using System.Collections.Generic;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class OscillatorSettingEntityFieldConverter : IEntityFieldConverter
    {
        /// <summary>
        /// Each converter instance gets its own formatter, but all of them share the static flag
        /// data.
        /// </summary>
        private readonly FlagsFormatter<OscillatorSetting> _formatter = new FlagsFormatter<OscillatorSetting>(FlagsFormatterData);

        /// <summary>
        /// Each member appears both in SetFlagStrings and in FlagFormatOrder below.
        /// </summary>
        private enum OscillatorSetting
        {
            LfOscillatorDoubleTrimmed = 0,
            KrmLoaded = 1,
            NormalFrequency = 2
        }

        /// <summary>
        /// FlagFormatOrder sets the order in which the names of set flags are joined.
        /// </summary>
        private static readonly FlagsFormatterData<OscillatorSetting> FlagsFormatterData = new FlagsFormatterData<OscillatorSetting>
        {
            SetFlagStrings =
            {
                {OscillatorSetting.LfOscillatorDoubleTrimmed, "LF oscillator double-trimmed"},
                {OscillatorSetting.KrmLoaded, "Krm loaded"},
                {OscillatorSetting.NormalFrequency, "LF oscillator in normal frequency"}
            },
            FlagFormatOrder = new List<OscillatorSetting>
            {
                OscillatorSetting.LfOscillatorDoubleTrimmed,
                OscillatorSetting.KrmLoaded,
                OscillatorSetting.NormalFrequency
            }
        };

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var status = EntityValueConverter.GetValue<T, short>(entity);
            return ConvertOscillatorSetting(status);
        }

        private ValueEntityWithOptionalComment ConvertOscillatorSetting(short oscillatorSetting)
        {
            // Some is used rather than SomeNotNull, so the comment option always has a value,
            // whatever Format returns.
            return new ValueEntityWithOptionalComment(
                oscillatorSetting.ToString(), 
                _formatter.Format(oscillatorSetting, ", ").Some());
        }
    }
}
