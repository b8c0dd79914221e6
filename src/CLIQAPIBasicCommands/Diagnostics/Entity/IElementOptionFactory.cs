/*
 * Declares a factory that turns raw option bytes read from an element into ElementOptionCollection
 * values, with one method per option field.
 */
using CLIQAPI.Types.Communication;
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    public interface IElementOptionFactory
    {
        ElementOptionCollection AuditRepeatTime(byte value);
        ElementOptionCollection COption1(byte cOption1);
        ElementOptionCollection COption_3_4(byte cOption3, byte cOption4);
        ElementOptionCollection COption5(byte byte6);
        ElementOptionCollection COption6(byte byte7);
        /// <summary>
        /// Takes an index with the value, so one method serves several reserved option positions.
        /// </summary>
        ElementOptionCollection COptionReserved(int index, byte value);
        /// <summary>
        /// Takes two bytes because this option spans two positions.
        /// </summary>
        ElementOptionCollection COptionPvet(byte byte9, byte byte10);
        ElementOptionCollection COption2(byte cOption2);
        ElementOptionCollection AAOpt1(byte aaOption1);
        ElementOptionCollection AAOpt2(byte aaOption2);
        ElementOptionCollection AAOpt3(byte aaOption3);
        /// <summary>
        /// Unlike the other options, the result also depends on the element type and the isAsic2
        /// flag.
        /// </summary>
        ElementOptionCollection AAOpt4(byte aaOption4, DebuggableElement elementType, bool isAsic2);
    }
}
